/*
 * Sets up a second camera that draws only the UI canvas over the in-game camera. E_Initialize
 * adopts the scene's Canvas or creates one and ensures it has a scaler and a raycaster. It puts
 * the canvas in camera render mode and finds or creates the camera, placing it under the canvas
 * 100 units back with mask 32 (layer 5). SetScreenSize applies the base letterboxing, then points
 * the scaler at a reference resolution built from the target ratio.
 */
namespace GarriVel
{
    using UnityEngine;
    using UnityEngine.UI;
    public class UI_Camera : CameraManger
    {
        new public static UI_Camera Get;
        public Canvas Canvas;
        public override void SetScreenSize(float w, float h)
        {
            base.SetScreenSize(w,h);
            // Without a canvas only the viewport changes. E_Initialize adds the CanvasScaler read
            // below.
            if (Canvas == null) { return; }
            CanvasScaler myscaler = Canvas.GetComponent<CanvasScaler>();
            myscaler.uiScaleMode = CanvasScaler.ScaleMode.ScaleWithScreenSize;
            Vector2 ReferenceResolution = new Vector2(w, h);
            // Small ratio values are scaled by 120 to become pixel sizes: 16 by 9 gives 1920 by
            // 1080. Values of 120 or more are kept, so 1280 by 720 stays as it is.
            if (ReferenceResolution.x / 120f < 1f)
            {
                ReferenceResolution.x *= 120f;
            }
            if (ReferenceResolution.y / 120f < 1f)
            {
                ReferenceResolution.y *= 120f;
            }
            myscaler.referenceResolution = ReferenceResolution;
            // Expand grows the canvas in whichever direction is needed, so the whole reference
            // area always fits on screen.
            myscaler.screenMatchMode = CanvasScaler.ScreenMatchMode.Expand;
            myscaler.referencePixelsPerUnit = 100f;
            // Clearing only depth keeps the in-game camera's image underneath, and depth 1 draws
            // after that camera's depth 0.
            Camera.clearFlags = CameraClearFlags.Depth;
            Camera.depth = 1;
            Camera.farClipPlane = 1000f;
        }
        public void E_Initialize(bool Edit = false)
        {
            Get = this;
            if (FindObjectOfType<Canvas>())
            {
                Canvas = FindObjectOfType<Canvas>();
            }
            else
            {
                GameObject createobject = new GameObject("Canvas");
                Canvas = createobject.AddComponent<Canvas>();
            }
            Canvas.gameObject.layer = LayerMask.NameToLayer("UI");
            Canvas.pixelPerfect = true;
            if (!Canvas.GetComponent<CanvasScaler>())
            {
                Canvas.gameObject.AddComponent<CanvasScaler>();
            }
            if (!Canvas.GetComponent<GraphicRaycaster>())
            {
                Canvas.gameObject.AddComponent<GraphicRaycaster>();
            }
            Canvas.renderMode =
            RenderMode.ScreenSpaceCamera;
            // Prefers the canvas's existing world camera and only creates one, and assigns it to
            // the canvas, when none is set.
            if (Camera == null)
            {
                if (Canvas.worldCamera == null)
                {
                    GameObject createobject = new GameObject("UI_Camera");
                    Camera = createobject.AddComponent<Camera>();
                    Canvas.worldCamera = Camera;
                }
                Camera = Canvas.worldCamera;
            }
            // The camera sits under the canvas, 100 units behind it on z, so it moves with the
            // canvas and faces it.
            Camera.transform.SetParent(Canvas.transform);
            Vector3 pos = Vector3.zero;
            pos.z = -100;
            Camera.transform.localPosition = pos;
            Camera.transform.localScale = Vector3.one;
            Camera.orthographic = true;
            Camera.cullingMask = 32;
        }
        private void Awake()
        {
            Get = this;
        }
    }
}
