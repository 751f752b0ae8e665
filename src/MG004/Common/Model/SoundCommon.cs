using UnityEngine;

namespace MG004.Common.Model
{
    /// <summary>
    /// Common sound effects, played by the AudioSources on the lobby's BGM object
    /// (HallController.BGMAudioManager, named "BGMAudioSource"), one child per effect.
    /// </summary>
    public static class SoundCommon
    {
        public static void PlayBtnClick()
        {
            Play("BtnClick");
        }

        public static void PlayGetReward()
        {
            Play("GetReward");
        }

        // Nothing plays before the BGM object has loaded.
        private static void Play(string effect)
        {
            GameObject go = GameObject.Find("BGMAudioSource/" + effect);
            AudioSource source = go == null ? null : go.GetComponent<AudioSource>();
            if (source != null)
            {
                source.Play();
            }
        }
    }
}
