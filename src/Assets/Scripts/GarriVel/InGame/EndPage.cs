/*
 * Page manager for the end screen; it only adds an EndPage folder to the inherited prefab path.
 */
namespace GarriVel
{
    using UnityEngine;
    using UnityEngine.UI;
    public class EndPage : PageManger
    {
        protected override string PreDirectoryPath
        {
            get
            {
                return base.PreDirectoryPath + "/EndPage";
            }
        }
    }
}
