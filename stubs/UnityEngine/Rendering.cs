// Stand-in for Unity's rendering, sound and physics objects: plain holders of the values the scripts set and read.
using System.Collections.Generic;

namespace UnityEngine
{
    public sealed class Camera : Behaviour
    {
        /// <summary>The first enabled camera in an active object, else null.</summary>
        public static Camera main
        {
            get
            {
                foreach (var go in EngineLoop.objects)
                    foreach (var c in go.components)
                        if (c is Camera cam && cam.isActiveAndEnabled && !cam.destroyed) return cam;
                return null;
            }
        }

        public RenderTexture targetTexture { get; set; }
        public float fieldOfView { get; set; } = 60;
    }

    public sealed class Canvas : Behaviour
    {
        public int sortingOrder { get; set; }
    }

    public class Renderer : Component
    {
        public int sortingOrder { get; set; }
    }

    public class Material : Object
    {
        internal readonly Dictionary<string, float> floats = new Dictionary<string, float>();

        internal Material(string name) { this.name = name; }
        public Material(Shader shader) { }

        /// <summary>Shared by every Graphic without its own material.</summary>
        internal static readonly Material defaultUI = new Material("Default UI Material");

        public Texture mainTexture { get; set; }
        public void SetFloat(string name, float value) => floats[name] = value;
    }

    public sealed class Shader : Object
    {
        /// <summary>Every named shader is taken as built in.</summary>
        public static Shader Find(string name) => new Shader { name = name };
    }

    public sealed class Font : Object
    {
        /// <summary>Unity's built-in font, the default of Text.font.</summary>
        internal static readonly Font builtin = new Font { name = "Arial" };

        Material m_Material;
        public Material material => m_Material ??= new Material("Font Material") { mainTexture = new Texture2D(256, 256) };
        public void RequestCharactersInTexture(string characters) { }
    }

    public sealed class Sprite : Object
    {
        internal Rect rect;
        public static Sprite Create(Texture2D texture, Rect rect, Vector2 pivot) => new Sprite { rect = rect };
    }

    public sealed class AudioClip : Object { }

    /// <summary>Nothing is heard: playing does nothing.</summary>
    public sealed class AudioSource : Behaviour
    {
        public float pitch { get; set; } = 1;
        public void Play() { }
        public void PlayOneShot(AudioClip clip, float volumeScale) { }
    }
    public class Collider : Component { }
}

namespace UnityEngine.Events
{
    // Only imported by the scripts: a placeholder keeps the namespace present.
    internal static class Namespace { }
}

namespace UnityEngine.Rendering
{
    // Only imported by the scripts: a placeholder keeps the namespace present.
    internal static class Namespace { }
}
