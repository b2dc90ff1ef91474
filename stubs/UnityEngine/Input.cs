// Stand-in for Unity's input (Input, KeyCode, Touch, TouchScreenKeyboard). Unity is not rebuilt
// here: the host sets the press, the touch's movement and the keys, and types into the keyboard.
using System.Collections.Generic;

namespace UnityEngine
{
    public enum KeyCode { Escape }

    public struct Touch
    {
        public Vector2 deltaPosition;
    }

    public static class Input
    {
        static bool held, down, up;
        static Vector2 touchDelta;
        static readonly HashSet<KeyCode> keysDown = new HashSet<KeyCode>();

        public static Vector3 mousePosition;

        public static void Press(Vector3 position)
        {
            mousePosition = position;
            held = down = true;
        }

        public static void Release()
        {
            held = false;
            up = true;
        }

        public static void MoveTouch(Vector2 delta) { touchDelta = delta; }

        public static void PressKey(KeyCode key) { keysDown.Add(key); }

        internal static void EndFrame()
        {
            down = up = false;
            touchDelta = new Vector2(0f, 0f);
            keysDown.Clear();
        }

        /// <summary>
        /// Every button name and mouse button number reads the same single press here, unlike
        /// Unity, where each virtual button and mouse button is separate.
        /// </summary>
        public static bool GetButtonDown(string buttonName) { return down; }
        public static bool GetButton(string buttonName) { return held; }
        public static bool GetButtonUp(string buttonName) { return up; }
        public static bool GetMouseButtonDown(int button) { return down; }
        public static bool GetKeyDown(KeyCode key) { return keysDown.Contains(key); }

        public static int touchCount { get { return held ? 1 : 0; } }

        public static Touch GetTouch(int index) { return new Touch { deltaPosition = touchDelta }; }
    }

    public enum TouchScreenKeyboardType { Default }

    public class TouchScreenKeyboard
    {
        public static TouchScreenKeyboard current;

        public string text;
        public bool done;

        public static TouchScreenKeyboard Open(string text, TouchScreenKeyboardType keyboardType, bool autocorrection,
            bool multiline, bool secure, bool alert)
        {
            current = new TouchScreenKeyboard { text = text };
            return current;
        }
    }
}
