// Stands in for DragonBones' Unity runtime: an armature that keeps which animation plays (no rendering).
using UnityEngine;

namespace DragonBones
{
    public class Animation
    {
        public string lastAnimationName { get; private set; }

        public void Play(string animationName, int playTimes = -1) => lastAnimationName = animationName;

        public void GotoAndPlayByTime(string animationName, float time = 0f, int playTimes = -1) => lastAnimationName = animationName;
    }

    public class UnityArmatureComponent : MonoBehaviour
    {
        Animation m_Animation; // made on first use, so a copied armature gets its own
        public Animation animation => m_Animation ??= new Animation();
    }
}
