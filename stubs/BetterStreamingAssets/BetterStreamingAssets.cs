// Stands in for the BetterStreamingAssets plug-in: files under Application.streamingAssetsPath.
using System.IO;
using UnityEngine;

public static class BetterStreamingAssets
{
    // Nothing to index outside an APK; the root is read on each call.
    public static void Initialize() { }

    public static bool FileExists(string path) => File.Exists(FullPath(path));

    public static Stream OpenRead(string path) => File.OpenRead(FullPath(path));

    // Callers pass paths like "/Android/…" relative to the streaming root.
    static string FullPath(string path) => Path.Combine(Application.streamingAssetsPath, path.TrimStart('/', '\\'));
}
