// Stand-in for the Unity engine, written from the game's calls: cameras, canvas, 2D physics, input and time.
// There is no renderer: the screen is 1920x1080 pixels, and a pixel is one unit of the (unscaled) canvas.
namespace UnityEngine
{
    using System;
    using System.Linq;

    public enum CameraClearFlags { Skybox, Depth }

    public enum RenderMode { ScreenSpaceOverlay, ScreenSpaceCamera }

    public class Camera : Component
    {
        internal const float ScreenWidth = 1920, ScreenHeight = 1080;
        public Rect rect = new Rect(0, 0, 1, 1);
        public bool orthographic;
        public float orthographicSize = 5;
        public float depth;
        public int cullingMask = -1;
        public CameraClearFlags clearFlags;
        public float farClipPlane = 1000;
        public float aspect => ScreenWidth * rect.width / (ScreenHeight * rect.height);
        public static Camera main => FindObjectsOfType<Camera>().FirstOrDefault(c => c.tag == "MainCamera");

        /// <summary>The camera looks at the centre of its viewport; z is the distance in front of it.</summary>
        public Vector3 ScreenToWorldPoint(Vector3 p)
        {
            return transform.position + new Vector3(p.x - ScreenWidth * (rect.x + rect.width / 2), p.y - ScreenHeight * (rect.y + rect.height / 2), p.z);
        }
    }

    public class Canvas : Component
    {
        public bool pixelPerfect;
        public RenderMode renderMode;
        public Camera worldCamera;
    }

    public class CanvasGroup : Component
    {
        public float alpha = 1;
        public bool blocksRaycasts = true;
    }

    /// <summary>There is no animation controller: nothing to play.</summary>
    public class Animator : Component
    {
        public void CrossFade(string stateName, float normalizedTransitionDuration)
        {
        }
    }

    public static class LayerMask
    {
        public static int NameToLayer(string layerName) => layerName == "UI" ? 5 : -1;
    }

    public class BoxCollider2D : Component
    {
        public Vector2 size = new Vector2(1, 1);
    }

    public struct RaycastHit2D
    {
        public Transform transform;
        public static implicit operator bool(RaycastHit2D hit) => hit.transform != null;
    }

    public static class Physics2D
    {
        /// <summary>The game's rays have no length in 2D (they point into the screen): a point test against the boxes.</summary>
        public static RaycastHit2D Raycast(Vector2 origin, Vector2 direction)
        {
            foreach (BoxCollider2D box in Object.FindObjectsOfType<BoxCollider2D>())
            {
                Vector3 centre = box.transform.position, half = Vector3.Scale(box.transform.lossyScale, box.size) / 2;
                if (Math.Abs(origin.x - centre.x) <= half.x && Math.Abs(origin.y - centre.y) <= half.y)
                {
                    return new RaycastHit2D { transform = box.transform };
                }
            }
            return new RaycastHit2D();
        }
    }

    public static class Debug
    {
        /// <summary>There is no renderer to draw on.</summary>
        public static void DrawRay(Vector3 start, Vector3 dir, Color color)
        {
        }
    }

    public static class Input
    {
        /// <summary>The pointer in screen pixels; the example sets it from the player's input.</summary>
        public static Vector3 mousePosition { get; set; }
    }

    public static class Time
    {
        public static float deltaTime { get; internal set; }
    }

    public static class Application
    {
        public static string dataPath => Environment.CurrentDirectory + "/Assets";
        public static string persistentDataPath => Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData);
    }
}
