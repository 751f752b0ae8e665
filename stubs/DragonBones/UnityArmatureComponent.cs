// Stands in for DragonBones' Unity runtime: an armature whose animations play unseen (nothing is drawn).
using UnityEngine;

namespace DragonBones
{
    public class Animation
    {
        public void Play(string animationName, int playTimes) { }

        public void GotoAndPlayByTime(string animationName, float time, int playTimes) { }
    }

    public class UnityArmatureComponent : MonoBehaviour
    {
        public Animation animation { get; } = new Animation();
    }
}
