// Stand-in for Unity's renderers, text, light, sound and animation components. Unity is not rebuilt
// here: nothing is drawn or heard; the host reads these to print what the player would see, and a
// sound played is printed by its clip's name.
using System.Collections.Generic;

namespace UnityEngine
{
    public class Texture : Object { }

    public class Texture2D : Texture { }

    public class AudioClip : Object { }

    public class Material
    {
        public Color color = Color.white;
        public Texture mainTexture;
    }

    public class Renderer : Component
    {
        public bool enabled = true;
        public Material material = new Material();
    }

    public class MeshRenderer : Renderer { }

    public class SkinnedMeshRenderer : Renderer { }

    public class TextMesh : Component
    {
        public string text = "";
    }

    public class Light : Behaviour
    {
        public float intensity = 1f;
    }

    public class AudioSource : Behaviour
    {
        public float volume = 1f;

        /// <summary>
        /// Empty in this stub; Unity halts playback.
        /// </summary>
        public void Stop() { }

        /// <summary>
        /// Ignores volumeScale and volume here; Unity scales the loudness by both.
        /// </summary>
        public void PlayOneShot(AudioClip clip, float volumeScale)
        {
            if (enabled && gameObject.activeSelf) Engine.Print("sound: " + clip.name);
        }
    }

    public class AnimationState
    {
        public float speed = 1f;
        public float time;
        /// <summary>
        /// Fixed at one here; in Unity the length is read-only and comes from the clip.
        /// </summary>
        public float length = 1f;
        public WrapMode wrapMode;
        internal bool playing;
    }

    public enum WrapMode { Default, Loop }

    public class Animation : Behaviour
    {
        readonly Dictionary<string, AnimationState> states = new Dictionary<string, AnimationState>();

        public AnimationState this[string name]
        {
            get
            {
                AnimationState state;
                // An unknown name makes a new state in this stub, where Unity returns null.
                if (!states.TryGetValue(name, out state)) states[name] = state = new AnimationState();
                return state;
            }
        }

        public bool isPlaying { get { foreach (AnimationState s in states.Values) if (s.playing) return true; return false; } }

        public bool IsPlaying(string name) { return this[name].playing; }

        public List<string> Playing()
        {
            List<string> names = new List<string>();
            foreach (KeyValuePair<string, AnimationState> pair in states) if (pair.Value.playing) names.Add(pair.Key);
            return names;
        }

        public void Play(string name)
        {
            AnimationState state = this[name];
            foreach (AnimationState other in states.Values)
                if (other != state) Stop(other);
            if (!state.playing) state.time = 0f;
            state.playing = true;
        }

        public void Stop(string name) { Stop(this[name]); }

        public void Rewind(string name) { this[name].time = 0f; }

        internal void Advance(float deltaTime)
        {
            foreach (AnimationState state in states.Values)
            {
                if (!state.playing) continue;
                state.time += deltaTime * state.speed;
                if (state.time < state.length) continue;
                if (state.wrapMode == WrapMode.Loop) state.time %= state.length;
                else Stop(state);
            }
        }

        static void Stop(AnimationState state)
        {
            state.playing = false;
            state.time = 0f;
        }
    }
}
