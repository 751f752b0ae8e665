using System;

/// <summary>
/// Versions saved on the device (IOHelper): the app version the files belong to, the asset version
/// in use, the newest one whose Update.bin was downloaded, and the JSON record of files being
/// downloaded.
/// </summary>
[Serializable]
public class InfoVersion
{
    public string Gameversion = "";
    public string Assetversion = "1";
    public string NewestUpdateVersion = "";
    public string DownLoadingFileVersion = "";
}
