// Stand-in for Unity's engine components and assets: they keep the state the game's scripts set and read.
using System.Collections.Generic;

namespace UnityEngine
{
    public class Sprite : Object { }

    public class AudioClip : Object { }

    public class SpriteRenderer : Behaviour
    {
        public Sprite sprite { get; set; }
        /// <summary>
        /// Always a 1 by 1 box centred on the position in this stub. Unity derives a
        /// SpriteRenderer's bounds from its sprite and the transform's scale.
        /// </summary>
        public Bounds bounds => new Bounds(transform.position, new Vector3(1, 1, 0));
    }

    public class Collider2D : Behaviour { }

    public class Rigidbody2D : Component
    {
        public Vector2 velocity { get; set; }
        public void AddForce(Vector2 force) => velocity = new Vector2(velocity.x + force.x, velocity.y + force.y);
    }

    public struct AnimatorStateInfo
    {
        internal string state;
        public bool IsName(string name) => state == name;
    }

    public class Animator : Behaviour
    {
        internal readonly SortedDictionary<string, bool> bools = new SortedDictionary<string, bool>();
        internal string state = "";
        public float speed { get; set; } = 1;
        public void SetBool(string name, bool value) => bools[name] = value;
        public AnimatorStateInfo GetCurrentAnimatorStateInfo(int layer) => new AnimatorStateInfo { state = state };
    }

    public class AudioSource : Behaviour
    {
        internal AudioClip played;
        public AudioClip clip { get; set; }
        public bool mute { get; set; }
        public bool loop { get; set; }
        public bool isPlaying { get; private set; }
        public void Play() { isPlaying = true; played = clip; }
    }

    public class Camera : Behaviour
    {
        static Camera _main;
        public static Camera main => _main ??= new Camera();
        // World and screen coordinates are the same.
        public Vector3 ScreenToWorldPoint(Vector3 position) => position;
    }
}
