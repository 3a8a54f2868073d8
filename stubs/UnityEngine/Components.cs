// Stand-in for the Unity engine's built-in components and assets (colliders, Rigidbody, Animator,
// Animation, AudioSource, Camera, Renderer and the UI's Text, Image, Slider): they hold the state
// the scripts set and read; nothing is drawn, heard or simulated.
using System.Collections.Generic;

namespace UnityEngine
{
    public class Collider : Component
    {
        public bool enabled = true;

        /// <summary>Simple world bounds for Physics.Raycast; rotation is not taken into account.</summary>
        internal virtual void Bounds(out Vector3 min, out Vector3 max)
        {
            min = max = transform.position;
        }
    }

    public class BoxCollider : Collider
    {
        public Vector3 center;
        public Vector3 size = Vector3.one;

        internal override void Bounds(out Vector3 min, out Vector3 max)
        {
            Vector3 middle = transform.TransformPoint(center);
            Vector3 half = Vector3.Scale(size, transform.localScale) / 2;
            min = middle - half;
            max = middle + half;
        }
    }

    public class SphereCollider : Collider
    {
        public Vector3 center;
        public float radius = 0.5f;

        internal override void Bounds(out Vector3 min, out Vector3 max)
        {
            Vector3 middle = transform.TransformPoint(center);
            min = middle - Vector3.one * radius;
            max = middle + Vector3.one * radius;
        }
    }

    public class CharacterController : Collider
    {
        public Vector3 center;
        public float radius = 0.5f;
        public float height = 2f;

        internal override void Bounds(out Vector3 min, out Vector3 max)
        {
            Vector3 middle = transform.TransformPoint(center);
            var half = new Vector3(radius, height / 2, radius);
            min = middle - half;
            max = middle + half;
        }
    }

    public class Rigidbody : Component
    {
        public Vector3 velocity;
        /// <summary>The force goes straight into the velocity, as for a body of mass 1.</summary>
        public void AddForce(Vector3 force) { velocity += force; }
    }

    public class Avatar : Object { }
    public class AudioClip : Object { }
    public class Material : Object { }

    public class AnimationCurve
    {
        public AnimationCurve() { }
    }

    public struct AnimatorStateInfo
    {
        internal string State;
        public bool IsName(string name) { return State == name; }
    }

    public class Animator : Behaviour
    {
        readonly Dictionary<string, bool> Bools = new Dictionary<string, bool>();
        public float speed = 1;
        public Avatar avatar;
        /// <summary>The state Play or CrossFade last set; the host sets it where a clip would move on.</summary>
        public string Current_State = "";

        public void SetBool(string name, bool value) { Bools[name] = value; }
        public bool GetBool(string name) { return Bools.TryGetValue(name, out bool value) && value; }
        public void Play(string stateName) { Current_State = stateName; }
        public void CrossFade(string stateName, float normalizedTransitionDuration) { Current_State = stateName; }
        public AnimatorStateInfo GetCurrentAnimatorStateInfo(int layerIndex) { return new AnimatorStateInfo { State = Current_State }; }
    }

    public class Animation : Behaviour
    {
        /// <summary>The clip Play last started.</summary>
        public string Playing;
        public bool Play(string animation) { Playing = animation; return true; }
    }

    public class AudioSource : Behaviour
    {
        public AudioClip clip;
        public bool mute;
        public float volume = 1;
        public bool isPlaying;
        /// <summary>How often Play was called, so the host can tell a sound was played.</summary>
        public int Play_Count;

        public void Play()
        {
            isPlaying = true;
            Play_Count++;
        }
        public void Stop() { isPlaying = false; }
    }

    public class Camera : Behaviour
    {
        public float fieldOfView = 60;
        public float nearClipPlane = 0.3f;
    }

    public class Renderer : Component
    {
        public bool enabled = true;
        public Material material;
    }
}

namespace UnityEngine.UI
{
    public class Text : MonoBehaviour
    {
        public string text = "";
        public Color color = Color.white;
        public int fontSize = 14;
    }

    public class Image : MonoBehaviour
    {
        public Color color = Color.white;
    }

    public class Slider : MonoBehaviour
    {
        public float value;
    }
}
