// Stand-in for Unity's sound, animation and material types. They keep their state and play
// nothing: there is no sound output and no rendering here.
using System.Collections.Generic;

namespace UnityEngine
{
    public class AudioClip
    {
        public string name;
    }

    public class AudioSource : Behaviour
    {
        bool playing;

        public bool isPlaying { get { return playing; } }

        /// <summary>A disabled source does not play, as in Unity.</summary>
        public void Play()
        {
            if (enabled)
                playing = true;
        }

        public void Pause()
        {
            playing = false;
        }

        public void Stop()
        {
            playing = false;
        }

        /// <summary>A one-shot sound overlaps the source without changing what it plays.</summary>
        public void PlayOneShot(AudioClip clip)
        {
        }
    }

    public class AnimationClip
    {
        public string name;
        public float length = 1;
    }

    public class AnimationState
    {
        public float speed = 1;
        public float time;
    }

    public enum PlayMode
    {
        StopAll
    }

    public class Animation : Behaviour
    {
        readonly Dictionary<string, AnimationState> states = new Dictionary<string, AnimationState>();
        string playing;

        /// <summary>The clip's state, made on first use.</summary>
        public AnimationState this[string name]
        {
            get
            {
                AnimationState state;
                if (!states.TryGetValue(name, out state))
                    states[name] = state = new AnimationState();
                return state;
            }
        }

        public bool Play(string animation, PlayMode mode)
        {
            playing = animation;
            return true;
        }

        public void Stop()
        {
            playing = null;
        }

        public bool IsPlaying(string name)
        {
            return playing == name;
        }
    }

    public class Animator : Behaviour
    {
        /// <summary>Nothing is animated here, so the trigger has no effect.</summary>
        public void SetTrigger(string name)
        {
        }
    }

    public class Material
    {
        public Color color = Color.white;
    }

    public class SkinnedMeshRenderer : Component
    {
        public Material material = new Material();
    }

    public class Sprite
    {
        public string name;
    }
}
