/*
 * Page manager for the in-game screen; it only adds an InGamePage folder to the inherited prefab
 * path.
 */
namespace GarriVel
{
    using UnityEngine;
    using UnityEngine.UI;
    public class InGamePage : PageManger
    {
        protected override string PreDirectoryPath
        {
            get
            {
                return base.PreDirectoryPath + "/InGamePage";
            }
        }
    }
}
