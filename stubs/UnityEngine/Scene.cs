// Stand-in for Unity's scene components: Camera, sprites, 2D colliders and raycasts, Animator and
// audio. Nothing renders and there is no sound device: sizes, hits and clip lengths are kept,
// and each sound played is printed.
using System;
using System.Linq;

namespace UnityEngine
{
    /// <summary>
    /// An orthographic camera looking along z.
    /// </summary>
    public class Camera : Behaviour
    {
        public float orthographicSize = 5f;

        public static Camera main
        {
            get { return GameObject.FindGameObjectsWithTag("MainCamera").Select(g => g.GetComponent<Camera>()).FirstOrDefault(c => c != null); }
        }

        private float UnitsPerPixel
        {
            get { return orthographicSize * 2f / Screen.height; }
        }

        public Vector3 ScreenToWorldPoint(Vector3 position)
        {
            Vector3 eye = transform.position;
            return new Vector3(eye.x + (position.x - Screen.width / 2f) * UnitsPerPixel, eye.y + (position.y - Screen.height / 2f) * UnitsPerPixel, eye.z + position.z);
        }

        public Vector3 WorldToScreenPoint(Vector3 position)
        {
            Vector3 eye = transform.position;
            return new Vector3((position.x - eye.x) / UnitsPerPixel + Screen.width / 2f, (position.y - eye.y) / UnitsPerPixel + Screen.height / 2f, position.z - eye.z);
        }
    }

    /// <summary>
    /// A blank placeholder of a given size in world units.
    /// </summary>
    public class Sprite : Object
    {
        public Sprite(float width, float height)
        {
            bounds = new Bounds(Vector3.zero, new Vector3(width, height, 0f));
        }

        public Bounds bounds { get; }
    }

    public class SpriteRenderer : Component
    {
        public Sprite sprite;
        public int sortingOrder;
        public bool enabled = true;

        /// <summary>
        /// The sprite's size times the scale, around the object.
        /// </summary>
        public Bounds bounds
        {
            get { return Scaled(transform, sprite.bounds.size); }
        }

        internal static Bounds Scaled(Transform transform, Vector3 size)
        {
            Vector3 scale = transform.localScale;
            return new Bounds(transform.position, new Vector3(size.x * Math.Abs(scale.x), size.y * Math.Abs(scale.y), size.z * Math.Abs(scale.z)));
        }
    }

    public class BoxCollider2D : Behaviour
    {
        public Vector2 size = new Vector2(1f, 1f);

        public Bounds bounds
        {
            get { return SpriteRenderer.Scaled(transform, size); }
        }
    }

    public struct LayerMask
    {
        public int value;
    }

    public struct RaycastHit2D
    {
        public BoxCollider2D collider;
    }

    public static class Physics2D
    {
        /// <summary>
        /// With a zero direction, as the scripts cast: a hit for each enabled collider of an
        /// active object under the point whose layer is in the mask.
        /// </summary>
        public static RaycastHit2D[] RaycastAll(Vector2 origin, Vector2 direction, float distance, int layerMask)
        {
            return EngineHost.scene.Where(g => g.activeInHierarchy && (layerMask & (1 << g.layer)) != 0)
                .SelectMany(g => g.components.OfType<BoxCollider2D>())
                .Where(c => c.enabled && Math.Abs(origin.x - c.bounds.center.x) <= c.bounds.size.x / 2f && Math.Abs(origin.y - c.bounds.center.y) <= c.bounds.size.y / 2f)
                .Select(c => new RaycastHit2D { collider = c }).ToArray();
        }
    }

    public class AnimationEvent
    {
        public string functionName;
        public float time;
    }

    public class AnimationClip : Object
    {
        public float length;
        public AnimationEvent[] events = new AnimationEvent[0];
    }

    public struct AnimatorClipInfo
    {
        public AnimationClip clip;
    }

    /// <summary>
    /// Plays the one clip the scene gave it from the start, calling its events' methods on the
    /// object as their times pass; triggers change nothing that can be seen.
    /// </summary>
    public class Animator : Behaviour
    {
        [SerializeField] private AnimationClip clip;
        private float clipTime;

        public void SetTrigger(string name)
        {
        }

        public AnimatorClipInfo[] GetCurrentAnimatorClipInfo(int layerIndex)
        {
            return clip == null ? new AnimatorClipInfo[0] : new[] { new AnimatorClipInfo { clip = clip } };
        }

        private void Update()
        {
            if (clip == null)
            {
                return;
            }
            float last = clipTime;
            clipTime += Time.deltaTime;
            foreach (AnimationEvent animationEvent in clip.events.Where(e => e.time >= last && e.time < clipTime))
            {
                foreach (MonoBehaviour behaviour in gameObject.components.OfType<MonoBehaviour>().ToList())
                {
                    EngineHost.Call(behaviour, animationEvent.functionName);
                }
            }
        }
    }

    public class AudioClip : Object
    {
    }

    /// <summary>
    /// There is no sound device: each clip played is printed.
    /// </summary>
    public class AudioSource : Behaviour
    {
        public AudioClip clip;

        public void Play()
        {
            Debug.Log("Sound: " + clip.name);
        }

        public void PlayOneShot(AudioClip clip, float volumeScale)
        {
            Debug.Log("Sound: " + clip.name);
        }
    }
}
