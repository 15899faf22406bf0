/*
 * Fits a camera to a target aspect ratio by shrinking its viewport rect and centering it, leaving
 * bars above and below or at the sides. Start applies the GameScreenSet ratio of GameManagerBasic.
 */
namespace GarriVel
{
    using UnityEngine;
    using UnityEngine.UI;

    public class CameraManger : Statemachine
    {
        public static CameraManger Get;
        public Camera Camera;
        //카메라 화면비율 설정
        public virtual void SetScreenSize(bool Edit = false)
        {
            SetScreenSize(GameManagerBasic.Get.GameScreenSet.x, GameManagerBasic.Get.GameScreenSet.y);
        }
        public virtual void SetScreenSize(float w, float h)
        {
            if (Camera == null) { return; }
            // Resets to the full viewport first, so the aspect read below is that of the whole
            // screen rather than the previous bars.
            Rect rect = Camera.rect;
            rect.x = 0;
            rect.y = 0;
            rect.width = 1;
            rect.height = 1;
            Camera.rect = rect;
            // The orthographic terms cancel, leaving screen aspect divided by target aspect.
            // Example: a 4:3 screen with a 16:9 target gives 1.333 / 1.778 = 0.75, so the height
            // becomes 0.75 and y becomes 0.125.
            float scaleheight = (Camera.orthographicSize * 2) * Camera.aspect / (Camera.orthographicSize * 2) / (w / h);
            float scalewidth = 1f / scaleheight;
            if (scaleheight < 1)
            {
                rect.height = scaleheight;
                rect.y = (1f - scaleheight) / 2f;

            }
            else
            {
                rect.width = scalewidth;
                rect.x = (1f - scalewidth) / 2f;
            }

            Camera.rect = rect;
        }
        private void Awake()
        {
            Get = this;
        }
        private void Start()
        {
            SetScreenSize(false);
        }
    }
}
