// Stands in for the Unity engine's components and assets, only as far as the game's scripts and
// the start (play/) use them. It is not the engine: nothing is drawn or heard.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public class Camera : Behaviour
    {
        // The vertical field of view, in degrees, of a new camera in the engine.
        const double fieldOfView = 60;

        // The point at depth position.z in front of the camera, seen through screen pixel
        // (position.x, position.y) counted from the bottom left.
        public Vector3 ScreenToWorldPoint(Vector3 position)
        {
            float halfHeight = (float)Math.Tan(fieldOfView * Math.PI / 360) * position.z;
            float halfWidth = halfHeight * Screen.width / Screen.height;
            Vector3 seen = new Vector3((position.x / Screen.width * 2 - 1) * halfWidth, (position.y / Screen.height * 2 - 1) * halfHeight, position.z);
            return transform.position + transform.rotation * seen;
        }
    }

    public class AnimationState
    {
        public float speed = 1f;
        // Seconds at speed 1; a clip the scene doesn't give a length lasts 1 s.
        public float length = 1f;
        internal float time;
    }

    public class Animation : Behaviour
    {
        readonly Dictionary<string, AnimationState> clips = new Dictionary<string, AnimationState>();
        AnimationState playing;

        public AnimationState this[string name]
        {
            get
            {
                AnimationState state;
                if (!clips.TryGetValue(name, out state))
                {
                    clips[name] = state = new AnimationState();
                }
                return state;
            }
        }

        public void Play(string animation)
        {
            playing = this[animation];
            playing.time = 0;
        }

        public bool IsPlaying(string name)
        {
            return playing != null && playing == this[name];
        }

        public bool isPlaying { get { return playing != null; } }

        // A clip plays for its length at its speed in game time.
        internal void Advance(float deltaTime)
        {
            if (playing != null && (playing.time += deltaTime * playing.speed) >= playing.length)
            {
                playing = null;
            }
        }
    }

    public class ParticleEmitter : Component
    {
        public bool emit;
    }

    public class Material
    {
        public Color color;
    }

    public class Renderer : Component
    {
        public Material material = new Material();
    }

    // There is no sound device here: it plays nothing.
    public class AudioSource : Behaviour
    {
        public void Play()
        {
        }
    }

    public class Texture : Object
    {
    }

    public class Texture2D : Texture
    {
    }

    public class GUIStyle
    {
    }

    public class GUISkin : Object
    {
    }
}
