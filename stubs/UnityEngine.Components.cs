// Stand-in for the Unity engine's built-in components that the game's scripts use: colliders with
// a point test, renderers, audio, particles, the animator, and the UI Image, Text and Button. They
// draw and play nothing; they keep the state the scripts set and read.
namespace UnityEngine
{
    /// <summary>A box of size world units around the transform's position.</summary>
    public class Collider2D : Behaviour
    {
        public Vector2 size = new Vector2(1, 1);
        public bool OverlapPoint(Vector2 point) => InBox(this, size, point);

        internal static bool InBox(Component c, Vector2 size, Vector2 point) =>
            System.Math.Abs(point.x - c.transform.position.x) <= size.x / 2 && System.Math.Abs(point.y - c.transform.position.y) <= size.y / 2;
    }

    public class BoxCollider2D : Collider2D { }

    public class Collider : Behaviour
    {
        public Vector3 size = new Vector3(1, 1, 1);
        internal bool Contains(Vector2 point) => Collider2D.InBox(this, size, point);
    }

    public class BoxCollider : Collider { }

    public class Renderer : Behaviour { }

    public class SpriteRenderer : Renderer
    {
        public Sprite sprite;
    }

    public class AudioSource : Behaviour
    {
        public AudioClip clip;
        public bool isPlaying { get; private set; }
        public void Play() => isPlaying = true;
        public void Stop() => isPlaying = false;
    }

    public class ParticleSystem : Component
    {
        public void Play() { }
    }

    public class Animator : Behaviour
    {
        public void SetTrigger(string name) { }
    }
}

namespace UnityEngine.UI
{
    public class Image : Behaviour
    {
        public Sprite sprite;
        public float fillAmount;
    }

    public class Text : Behaviour
    {
        public string text = "";
        public int fontSize;
    }

    public class Button : Behaviour { }
}
