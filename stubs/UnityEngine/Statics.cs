// Stands in for the Unity engine's time, input, screen, IMGUI and application calls, only as far
// as the game's scripts and the start (play/) use them. It is not the engine.
namespace UnityEngine
{
    public static class Time
    {
        // Game time, scaled by timeScale; the frame loop moves it on.
        public static float time { get; internal set; }
        public static float deltaTime { get; internal set; }
        // Static, so it lasts across level loads.
        public static float timeScale = 1f;
    }

    // The start sets the pointer, the left button and the key that goes down, frame by frame.
    public static class Input
    {
        // Screen pixels, origin bottom left.
        public static Vector3 mousePosition;
        public static bool button;
        public static KeyCode key;
        internal static bool buttonBefore;

        public static bool GetMouseButton(int index)
        {
            return index == 0 && button;
        }

        public static bool GetMouseButtonDown(int index)
        {
            return index == 0 && button && !buttonBefore;
        }

        public static bool GetKeyDown(KeyCode code)
        {
            return code != KeyCode.None && code == key;
        }
    }

    // The area the scripts draw in and take clicks from.
    public static class Screen
    {
        public static int width { get { return 600; } }
        public static int height { get { return 450; } }
        public static bool showCursor = true;
    }

    // Records what the frame drew; GUI rects count from the top left.
    public static class GUI
    {
        public static GUISkin skin;

        public static void Label(Rect position, string text)
        {
            Engine.Draw("label \"" + text + "\"", position);
        }

        public static void Label(Rect position, string text, GUIStyle style)
        {
            Label(position, text);
        }

        public static void DrawTexture(Rect position, Texture image)
        {
            Engine.Draw("texture " + image.name, position);
        }

        // True in the frame of a click inside the rect.
        public static bool Button(Rect position, string text)
        {
            Engine.Draw("button \"" + text + "\"", position);
            return Input.GetMouseButtonDown(0) && position.Contains(Input.mousePosition.x, Screen.height - Input.mousePosition.y);
        }
    }

    public static class Application
    {
        // Loaded when the next frame starts.
        public static void LoadLevel(int index)
        {
            Engine.next = index;
        }

        public static void LoadLevel(string name)
        {
            Engine.next = Engine.levels.FindIndex(level => level.name == name);
        }

        public static void Quit()
        {
            Engine.quit = true;
        }
    }
}
