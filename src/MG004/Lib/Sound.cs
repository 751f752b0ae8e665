/*
 * Plays UI clips as one-shots on one shared AudioSource, built on first use from
 * Game.AudioSourcePrefab or a bare object, and rebuilt once it is gone.
 */
using UnityEngine;

namespace MG004.Lib
{
    public static class Sound
    {
        // The object UI sounds play on: a copy of Game.AudioSourcePrefab kept across scene loads.
        private static PlaySoundGo uiSound;

        public static void PlayUISound(AudioClip clip, float volume, float pitch)
        {
            if (clip == null)
            {
                return;
            }
            // Unity's == null is also true for a destroyed object, so a lost source is rebuilt
            // here.
            if (uiSound == null || uiSound.Go == null)
            {
                GameObject go = Game.AudioSourcePrefab != null ? GameObject.Instantiate(Game.AudioSourcePrefab) : new GameObject();
                go.name = "UISound";
                GameObject.DontDestroyOnLoad(go);
                AudioSource source = go.GetComponent<AudioSource>();
                if (source == null)
                {
                    source = go.AddComponent<AudioSource>();
                }
                uiSound = new PlaySoundGo { Go = go, AsComponent = source };
            }
            // Pitch belongs to the shared source, so it also changes clips still playing from
            // earlier calls.
            uiSound.AsComponent.pitch = pitch;
            uiSound.AsComponent.PlayOneShot(clip, volume);
        }
    }
}
