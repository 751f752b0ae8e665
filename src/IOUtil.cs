using System.IO;
using Google.Protobuf;
using UnityEngine;

public static class IOUtil
{
    /// <summary>
    /// Reads a protobuf file into a T, e.g. an Update.bin into Msg.UpdateInfo. Files under
    /// streamingAssets are read through BetterStreamingAssets, as on Android they sit in the APK.
    /// </summary>
    public static T ProtoBuf_Deserialize<T>(this string filePath) where T : IMessage<T>, new()
    {
        T message = new T();
        using (Stream stream = filePath.Contains(Application.streamingAssetsPath)
            ? BetterStreamingAssets.OpenRead(filePath.Replace(Application.streamingAssetsPath, ""))
            : File.OpenRead(filePath))
        {
            message.MergeFrom(stream);
        }
        return message;
    }

    /// <summary>
    /// Moves every file under sourcePath to the same place under destPath, replacing files already
    /// there and creating folders as needed; sourcePath is removed afterwards.
    /// </summary>
    public static void MoveDirectory(string sourcePath, string destPath)
    {
        Directory.CreateDirectory(destPath);
        foreach (string file in Directory.GetFiles(sourcePath))
        {
            File.Move(file, Path.Combine(destPath, Path.GetFileName(file)), true);
        }
        foreach (string dir in Directory.GetDirectories(sourcePath))
        {
            MoveDirectory(dir, Path.Combine(destPath, Path.GetFileName(dir)));
        }
        Directory.Delete(sourcePath);
    }
}
