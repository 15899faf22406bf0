/*
 * Page manager for the intro screen; it only adds an IntroPage folder to the inherited prefab
 * path.
 */
namespace GarriVel
{
    using UnityEngine;
    using UnityEngine.UI;
    public class IntroPage : PageManger
    {
        protected override string PreDirectoryPath
        {
            get
            {
                return base.PreDirectoryPath + "/IntroPage";
            }
        }
    }
}
