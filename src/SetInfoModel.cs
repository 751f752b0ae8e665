using System;
using UnityEngine;

/// <summary>
/// The player's settings, saved on the device (IOHelper) and read when first used.
/// </summary>
public class SetInfoModel : Singleton<SetInfoModel>
{
    public SetInfoStorage mSetInfo = new SetInfoStorage();

    public SetInfoModel()
    {
        IOHelper.Read<SetInfoStorage>(ref mSetInfo);
    }

    public void SaveData()
    {
        IOHelper.Save<SetInfoStorage>(mSetInfo);
    }

    /// <summary>
    /// rec 0: an ad is playing, the background music stops; 1: it plays again if the music is on.
    /// </summary>
    public void MuteMusic(int rec)
    {
        AudioSource bgm = HallController.BGMAudioManager == null ? null : HallController.BGMAudioManager.GetComponent<AudioSource>();
        if (bgm != null)
        {
            bgm.enabled = rec == 1 && mSetInfo.MusicOn;
        }
    }
}

[Serializable]
public class SetInfoStorage
{
    public bool MusicOn = true;
}
