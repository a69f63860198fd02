// Stand-in for Unity's engine, not Unity itself: the immediate-mode GUI draws nothing; it records
// each button, texture and label for the host to print, and answers buttons from the pointer.
namespace UnityEngine
{
    public static class GUI
    {
        public static GUISkin skin;

        /// <summary>True on the frame the pointer goes down inside position.</summary>
        public static bool Button(Rect position, string text, GUIStyle style)
        {
            Engine.Gui.Add(("Button", position, text));
            return Engine.PointerDown && !Engine.pointerWasDown && position.Contains(new Vector3(Engine.Pointer.x, Engine.Pointer.y, 0));
        }

        public static bool Button(Rect position, Texture image, GUIStyle style) => Button(position, image?.name, style);

        public static void DrawTexture(Rect position, Texture image) => Engine.Gui.Add(("DrawTexture", position, image?.name));

        public static void Label(Rect position, string text, GUIStyle style) => Engine.Gui.Add(("Label", position, text));
    }

    public class GUIStyle
    {
        public int fontSize;
        public float fixedWidth;
        public float fixedHeight;
    }

    public class GUISkin : Object
    {
        public GUIStyle[] customStyles = new GUIStyle[0];
        public GUIStyle horizontalSlider = new GUIStyle();
        public GUIStyle horizontalSliderThumb = new GUIStyle();
    }
}
