/*
 * Stands in for Unity's Input. Whoever plays the frames sets the tilt, the mouse and the touches;
 * a mouse press or release lasts one frame. Touches stand for the mouse too, as on a phone.
 */
namespace UnityEngine
{
    public static class Input
    {
        static Vector3 mouse;
        static readonly bool[] down = new bool[3];
        static readonly bool[] up = new bool[3];

        public static Vector3 acceleration { get; set; }
        public static Touch[] touches { get; set; } = new Touch[0];

        public static Vector3 mousePosition
        {
            get { return touches.Length > 0 ? touches[0].position : mouse; }
            set { mouse = value; }
        }

        public static int touchCount
        {
            get { return touches.Length; }
        }

        public static Touch GetTouch(int index)
        {
            return touches[index];
        }

        public static bool GetMouseButtonDown(int button)
        {
            return down[button];
        }

        public static bool GetMouseButtonUp(int button)
        {
            return up[button];
        }

        // The button goes down (true) or up (false) in the next frame.
        public static void SetMouseButton(int button, bool pressed)
        {
            (pressed ? down : up)[button] = true;
        }

        internal static void EndFrame()
        {
            System.Array.Clear(down);
            System.Array.Clear(up);
        }

        internal static void Reset()
        {
            EndFrame();
            mouse = new Vector3(0, 0, 0);
            acceleration = new Vector3(0, 0, 0);
            touches = new Touch[0];
        }
    }
}
