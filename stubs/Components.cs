// Plain stand-in for the Unity engine's input, immediate-mode GUI, rendering, animation and audio
// (UnityEngine). Nothing is drawn or heard: each keeps the state that the scripts set and read.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }

    public enum KeyCode { Escape = 27 }

    public struct Touch
    {
        public Vector2 position;
        public TouchPhase phase;
    }

    /// <summary>The host sets the touches, keys and acceleration of the coming frame.</summary>
    public static class Input
    {
        public static Touch[] touches = new Touch[0];
        public static Vector3 acceleration;
        public static string keyDown, keyUp;

        public static int touchCount => touches.Length;
        public static Touch GetTouch(int index) => touches[index];
        public static bool GetKeyDown(string name) => keyDown == name;
        public static bool GetKeyDown(KeyCode key) => GetKeyDown(key.ToString().ToLowerInvariant());
        public static bool GetKeyUp(string name) => keyUp == name;
        public static bool GetKeyUp(KeyCode key) => GetKeyUp(key.ToString().ToLowerInvariant());
    }

    public static class GUI
    {
        public static Matrix4x4 matrix;
        /// <summary>What TextArea drew during this frame's OnGUI.</summary>
        public static readonly List<string> drawn = new List<string>();
        static readonly Stack<Vector2> groups = new Stack<Vector2>();

        internal static void Begin()
        {
            drawn.Clear();
            groups.Clear();
            matrix = Matrix4x4.TRS(Vector3.zero, Quaternion.identity, new Vector3(1, 1, 1));
        }

        static Vector2 Offset => groups.Count > 0 ? groups.Peek() : new Vector2(0, 0);

        public static void BeginGroup(Rect position) => groups.Push(new Vector2(Offset.x + position.x, Offset.y + position.y));
        public static void EndGroup() => groups.Pop();

        /// <summary>True when a touch ends this frame inside the rect, GUI.matrix undone (GUI y runs down from the top).</summary>
        public static bool Button(Rect position, Texture image, GUIStyle style) => Input.touches.Any(t =>
            t.phase == TouchPhase.Ended && position.Contains(new Vector2(
                (t.position.x - matrix.translation.x) / matrix.scale.x - Offset.x,
                (Screen.height - t.position.y - matrix.translation.y) / matrix.scale.y - Offset.y)));

        public static string TextArea(Rect position, string text, GUIStyle style)
        {
            drawn.Add(text);
            return text;
        }
    }

    public class GUISkin : Object
    {
        public GUIStyle[] customStyles;
    }

    public class GUIStyle
    {
    }

    public class Renderer : Component
    {
        public bool enabled = true;
        public Material material;
    }

    public class Material : Object
    {
    }

    public class Animation : Component
    {
        /// <summary>The clip that plays, or null.</summary>
        public string playing;
        public void CrossFade(string animation) => playing = animation;
        public void Stop(string name) { if (playing == name) playing = null; }
    }

    public class TextMesh : Component
    {
        public string text;
    }

    public class GUIText : Component
    {
        public string text;
    }

    /// <summary>Says "sound NAME" when it plays, unless the listener is paused.</summary>
    public class AudioSource : Component
    {
        public void Play()
        {
            if (!AudioListener.pause) Console.WriteLine("sound " + name);
        }
    }

    public static class AudioListener
    {
        public static bool pause;
    }
}
