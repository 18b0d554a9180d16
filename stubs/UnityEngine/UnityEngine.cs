// Stand-in for Unity's UnityEngine, not Unity: only the members the game's scripts call, so they build
// and run under the player stand-in (example/) and the tests. Controls are drawn as lines on standard output.
using System;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class MonoBehaviour
    {
        /// <summary>Calls this script's own method of that name, whatever its access, as Unity sends its messages.</summary>
        public void SendMessage(string methodName) =>
            GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, Type.EmptyTypes)?.Invoke(this, null);
    }

    public class GUISkin { }
    public class GUIStyle { }
    public enum KeyCode { None, Escape }

    public struct Vector3
    {
        public float x, y, z;
        public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
        public static Vector3 zero => new Vector3(0, 0, 0);
    }

    public struct Quaternion
    {
        public float x, y, z, w;
        public static Quaternion identity => new Quaternion { w = 1 };

        internal Vector3 Rotate(Vector3 v)
        {
            // v + 2w(q x v) + 2q x (q x v)
            float cx = y * v.z - z * v.y, cy = z * v.x - x * v.z, cz = x * v.y - y * v.x;
            return new Vector3(v.x + 2 * (w * cx + y * cz - z * cy), v.y + 2 * (w * cy + z * cx - x * cz), v.z + 2 * (w * cz + x * cy - y * cx));
        }
    }

    public struct Rect
    {
        public float x, y, width, height;
        public Rect(float x, float y, float width, float height) { this.x = x; this.y = y; this.width = width; this.height = height; }
    }

    public struct Matrix4x4
    {
        Vector3 position, scale;
        Quaternion rotation;

        public static Matrix4x4 TRS(Vector3 pos, Quaternion q, Vector3 s) => new Matrix4x4 { position = pos, rotation = q, scale = s };

        /// <summary>Scales, rotates, then translates a point.</summary>
        public Vector3 MultiplyPoint(Vector3 p)
        {
            var r = rotation.Rotate(new Vector3(p.x * scale.x, p.y * scale.y, p.z * scale.z));
            return new Vector3(r.x + position.x, r.y + position.y, r.z + position.z);
        }

        /// <summary>Undoes MultiplyPoint: from the screen back to the layout.</summary>
        public Vector3 InversePoint(Vector3 p)
        {
            var q = rotation;
            q.x = -q.x; q.y = -q.y; q.z = -q.z;
            var r = q.Rotate(new Vector3(p.x - position.x, p.y - position.y, p.z - position.z));
            return new Vector3(r.x / scale.x, r.y / scale.y, r.z / scale.z);
        }
    }

    public static class Screen
    {
        public static int width = 1280, height = 800;
    }

    public static class GUI
    {
        public static Matrix4x4 matrix = Matrix4x4.TRS(Vector3.zero, Quaternion.identity, new Vector3(1, 1, 1));
        public static GUISkin skin;
        /// <summary>This frame's click in screen pixels, origin top left; set by the host, null for none.</summary>
        public static Vector3? click;

        public static void Label(Rect position, string text, GUIStyle style = null) => Draw("Label", position, text);

        public static bool Button(Rect position, string text, GUIStyle style = null)
        {
            Draw("Button", position, text);
            if (click is not Vector3 c) return false;
            var p = matrix.InversePoint(c);
            return p.x >= position.x && p.x <= position.x + position.width && p.y >= position.y && p.y <= position.y + position.height;
        }

        static void Draw(string kind, Rect r, string text)
        {
            var a = matrix.MultiplyPoint(new Vector3(r.x, r.y, 0));
            var b = matrix.MultiplyPoint(new Vector3(r.x + r.width, r.y + r.height, 0));
            Console.WriteLine($"{kind} {a.x:0.##},{a.y:0.##} {b.x - a.x:0.##}x{b.y - a.y:0.##} \"{text.Replace("\n", "\\n")}\"");
        }
    }

    public static class Input
    {
        /// <summary>The key the host pressed this frame.</summary>
        public static KeyCode key;
        public static bool GetKeyDown(KeyCode k) => key == k;
    }

    public static class Application
    {
        /// <summary>The scene last asked for, and whether the player is to quit; read by the host.</summary>
        public static string requestedLevel;
        public static bool quit;
        public static void LoadLevel(string name) => requestedLevel = name;
        public static void Quit() => quit = true;
    }

    /// <summary>Kept on disk between runs, as in Unity: one key=value a line.</summary>
    public static class PlayerPrefs
    {
        public static string path = "playerprefs.txt";

        public static int GetInt(string key) => !File.Exists(path) ? 0 : File.ReadLines(path).Select(l => l.Split('=', 2))
            .Where(kv => kv.Length == 2 && kv[0] == key).Select(kv => int.TryParse(kv[1], out var v) ? v : 0).LastOrDefault();

        public static void DeleteAll() => File.Delete(path);
    }
}
