// Stand-in for the Unity engine (not Unity): assets carry only a name; the built-in components keep
// their values and simulate nothing (no physics, rendering or sound).
using System.Collections.Generic;

namespace UnityEngine
{
    public class Sprite : Object
    {
    }

    /// <summary>A blank clip: only a name, and one second long.</summary>
    public class AudioClip : Object
    {
    }

    public static class Resources
    {
        public static Object Load(string path) => new AudioClip { name = path };
    }

    public class SpriteRenderer : Component
    {
        public Sprite sprite;
        public bool enabled = true;
    }

    public class AudioSource : Component
    {
        private double endsAt = -1;
        public AudioClip clip;

        /// <summary>From Play until Stop, or until the clip's second has passed.</summary>
        public bool isPlaying => Engine.time < endsAt;

        public void Play()
        {
            if (clip != null)
                endsAt = Engine.time + 1 - 1e-4;
        }

        public void Stop() => endsAt = -1;
    }

    public class Animator : Component
    {
        private readonly Dictionary<string, int> integers = new Dictionary<string, int>();

        public void SetInteger(string name, int value) => integers[name] = value;

        public int GetInteger(string name) => integers.GetValueOrDefault(name);
    }

    public class Camera : Component
    {
        public float orthographicSize;
    }

    public class Rigidbody2D : Component
    {
        public Vector3 velocity;

        public void AddForce(Vector3 force) => velocity = velocity + force;
    }

    public class Collider2D : Component
    {
    }

    public class BoxCollider2D : Collider2D
    {
    }

    public class Collision2D
    {
        public Collision2D(GameObject gameObject) => this.gameObject = gameObject;

        public GameObject gameObject { get; }
    }
}
