/*
 * An empty serializable class that GameManagerBasic holds as PlayerData.
 */
namespace GarriVel
{
    using System;
    [Serializable]
    public class PlayerData
    {
    }
}
