// Stand-in for Unity's immediate-mode GUI: the members that the scripts call. Nothing is rendered:
// a pass either handles one click or wheel turn, or records each draw for the player's `screen`.
using System;
using System.Collections.Generic;
using System.Globalization;

namespace UnityEngine
{
    public class GUIStyleState
    {
        public Texture2D background;
        public Color textColor;
    }

    public class GUIStyle
    {
        public string name = "";
        public GUIStyleState normal = new GUIStyleState();
        public GUIStyleState hover = new GUIStyleState();
        public GUIStyleState active = new GUIStyleState();
        public Font font;
        public FontStyle fontStyle;
        public int fontSize;
        public TextAnchor alignment;
    }

    public class GUISkin : Object
    {
        public GUIStyle[] customStyles = new GUIStyle[0];
    }

    public static class GUIUtility
    {
        /// <summary>
        /// Keeps only a running angle and the latest pivot, unlike Unity, which multiplies
        /// GUI.matrix by a rotation about the pivot; the angle is just printed with later draws.
        /// </summary>
        public static void RotateAroundPivot(float angle, Vector2 pivot) => GUI.matrix = new Matrix4x4 { angle = GUI.matrix.angle + angle, pivot = pivot };
    }

    public static class GUI
    {
        public static GUISkin skin;
        public static Matrix4x4 matrix = Matrix4x4.identity;

        /// <summary>The click of this pass, in GUI pixels (y down); null once a button took it.</summary>
        public static Vector2? click;
        public static Vector2? wheel;
        public static float wheelDelta;
        /// <summary>The draws of a repaint pass; null in a click or wheel pass.</summary>
        public static List<string> drawn;

        static readonly Stack<(Vector2 offset, Rect clip)> views = new Stack<(Vector2, Rect)>();

        /// <summary>Starts a pass over every script's OnGUI.</summary>
        public static void Pass(Vector2? click, Vector2? wheel, float wheelDelta, List<string> drawn)
        {
            GUI.click = click;
            GUI.wheel = wheel;
            GUI.wheelDelta = wheelDelta;
            GUI.drawn = drawn;
            matrix = Matrix4x4.identity;
            views.Clear();
        }

        public static bool Button(Rect position, string text) => Button(position, text, new GUIStyle { name = "button" });

        /// <summary>True for the first button of a click pass whose visible rect holds the click.</summary>
        public static bool Button(Rect position, string text, GUIStyle style)
        {
            Rect rect = OnScreen(position);
            Record("button", rect, Describe(style, text));
            if (click == null || !rect.Contains(click.Value) || (views.Count > 0 && !views.Peek().clip.Contains(click.Value))) return false;
            click = null;
            return true;
        }

        public static void Box(Rect position, string text) => Box(position, text, new GUIStyle { name = "box" });
        public static void Box(Rect position, string text, GUIStyle style) => Record("box", OnScreen(position), Describe(style, text));
        public static void Label(Rect position, string text, GUIStyle style) => Record("label", OnScreen(position), Describe(style, text));
        public static void DrawTexture(Rect position, Texture image) => Record("texture", OnScreen(position), image == null ? "null" : image.name);
        /// <summary>
        /// scaleMode, alphaBlend and imageAspect are ignored, and the texture is recorded as if
        /// stretched over position.
        /// </summary>
        public static void DrawTexture(Rect position, Texture image, ScaleMode scaleMode, bool alphaBlend, float imageAspect) => DrawTexture(position, image);

        /// <summary>A wheel turn over the view moves the scroll position within the content.</summary>
        public static Vector2 BeginScrollView(Rect position, Vector2 scrollPosition, Rect viewRect, bool alwaysShowHorizontal, bool alwaysShowVertical)
        {
            Rect screen = OnScreen(position);
            // Only a vertical wheel scroll is handled and no scrollbars exist, whatever
            // alwaysShowHorizontal and alwaysShowVertical say, unlike Unity.
            if (wheel != null && screen.Contains(wheel.Value))
            {
                scrollPosition.y = Mathf.Clamp(scrollPosition.y + wheelDelta, 0f, Math.Max(0f, viewRect.height - position.height));
                wheel = null;
            }
            views.Push((new Vector2(screen.x - viewRect.x - scrollPosition.x, screen.y - viewRect.y - scrollPosition.y), screen));
            return scrollPosition;
        }

        public static void EndScrollView() => views.Pop();

        static Rect OnScreen(Rect rect)
        {
            if (views.Count == 0) return rect;
            Vector2 offset = views.Peek().offset;
            return new Rect(rect.x + offset.x, rect.y + offset.y, rect.width, rect.height);
        }

        static string Describe(GUIStyle style, string text)
        {
            string background = style.normal.background == null ? "" : " (" + style.normal.background.name + ")";
            return style.name + background + (text.Length == 0 ? "" : " \"" + text + "\"");
        }

        static void Record(string kind, Rect rect, string what)
        {
            if (drawn == null) return;
            if (views.Count > 0)
            {
                Rect clip = views.Peek().clip;
                if (rect.x >= clip.x + clip.width || rect.x + rect.width <= clip.x || rect.y >= clip.y + clip.height || rect.y + rect.height <= clip.y) return;
            }
            string turned = matrix.angle == 0f ? "" : string.Format(CultureInfo.InvariantCulture, " turned {0}", matrix.angle);
            drawn.Add(kind + " " + rect + " " + what + turned);
        }
    }
}
