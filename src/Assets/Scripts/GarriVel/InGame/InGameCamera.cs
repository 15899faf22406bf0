/*
 * Prepares the scene's main camera. It keeps an assigned camera, otherwise adopts Camera.main,
 * otherwise creates one tagged MainCamera. It then draws first at depth 0 with mask 31 (layers 0
 * to 4), leaving layer 5 to UI_Camera.
 */
namespace GarriVel
{
    using UnityEngine;
    public class InGameCamera : CameraManger
    {
        /// <summary>
        /// Hides the base static, so this class and UI_Camera each keep their own instance.
        /// </summary>
        new public static InGameCamera Get;
        public void E_Initialize(bool Edit = false)
        {
            Get = this;
            if (Camera == null)
            {
                if (Camera.main)
                {
                    Camera = Camera.main;
                }
                else
                {
                    GameObject createobject = new GameObject("InGameCamera");
                    Camera = createobject.AddComponent<Camera>();
                    Camera.tag = "MainCamera";
                }
            }
            Camera.depth = 0;
            Camera.cullingMask = 31;
        }
        private void Awake()
        {
            Get = this;
        }
    }
}
