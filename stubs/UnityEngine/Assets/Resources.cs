// Stand-in for UnityEngine.Resources and TextAsset: Resources/<path>.<any extension> beside the program, as text.
using System;
using System.IO;
using System.Linq;

namespace UnityEngine
{
    public static class Resources
    {
        public static Object Load(string path)
        {
            string dir = Path.Combine(AppContext.BaseDirectory, "Resources", Path.GetDirectoryName(path) ?? "");
            string file = Directory.Exists(dir) ? Directory.EnumerateFiles(dir, Path.GetFileName(path) + ".*").FirstOrDefault() : null;
            // Every match is returned as a TextAsset holding the file's text, even an image or
            // other binary file, which Unity would load as its own asset type.
            return file == null ? null : new TextAsset(File.ReadAllText(file)) { name = Path.GetFileName(path) };
        }
    }

    public class TextAsset : Object
    {
        public TextAsset(string text) { this.text = text; }
        public string text { get; }
        public override string ToString() => text;
    }
}
