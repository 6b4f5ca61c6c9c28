// Stand-in for DOTween's DOTweenAnimation component (DG.Tweening), not its code: it animates nothing
// that can be seen; a played animation invokes onComplete once its duration has passed.
using UnityEngine;
using UnityEngine.Events;

namespace DG.Tweening
{
    public class DOTweenAnimation : MonoBehaviour
    {
        public string id = "";
        public float duration = 1;
        public UnityEvent onComplete = new UnityEvent();

        bool isPlaying, isComplete;
        float elapsed;

        /// <summary>Plays every animation on this game object.</summary>
        public void DOPlay()
        {
            foreach (DOTweenAnimation animation in gameObject.GetComponents<DOTweenAnimation>())
                animation.Play();
        }

        public void DOPlayById(string animationId)
        {
            foreach (DOTweenAnimation animation in gameObject.GetComponents<DOTweenAnimation>())
                if (animation.id == animationId)
                    animation.Play();
        }

        /// <summary>Puts every animation on this game object back to its start.</summary>
        public void DORewind()
        {
            foreach (DOTweenAnimation animation in gameObject.GetComponents<DOTweenAnimation>())
            {
                animation.elapsed = 0;
                animation.isPlaying = animation.isComplete = false;
            }
        }

        /// <summary>A finished animation plays again only after DORewind.</summary>
        void Play()
        {
            if (!isComplete)
                isPlaying = true;
        }

        void Update()
        {
            if (!isPlaying)
                return;
            elapsed += Time.deltaTime;
            if (elapsed >= duration)
            {
                isPlaying = false;
                isComplete = true;
                onComplete.Invoke();
            }
        }
    }
}
