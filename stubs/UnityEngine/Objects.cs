// Stand-in for Unity's engine, not Unity itself: objects, components and the assets that the
// scripts hold. Nothing is drawn, heard or simulated; each member does plainly what its callers need.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class Object
    {
        internal bool destroyed;

        public string name { get; set; }

        /// <summary>True for an object that is neither null nor destroyed.</summary>
        public static implicit operator bool(Object exists) => exists is not null && !exists.Destroyed;

        internal virtual bool Destroyed => destroyed;

        /// <summary>A live copy of a GameObject with copies of its components.</summary>
        public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
        {
            // The cast takes only a GameObject and copies no child objects, unlike Unity, which
            // also clones a component's GameObject and the whole child hierarchy.
            var source = (GameObject)original;
            var copy = new GameObject(source.name + "(Clone)") { layer = source.layer, tag = source.tag };
            copy.SetActive(source.activeSelf);
            copy.transform.position = position;
            copy.transform.rotation = rotation;
            foreach (var component in source.components.Where(c => c is not Transform))
            {
                var clone = (Component)component.MemberwiseClone();
                clone.gameObject = copy;
                if (clone is MonoBehaviour behaviour)
                    behaviour.started = false;
                copy.components.Add(clone);
            }
            return copy;
        }

        public static void Destroy(Object obj) => Destroy(obj, 0);

        /// <summary>The object goes at the end of the frame in which t seconds have passed.</summary>
        public static void Destroy(Object obj, float t)
        {
            // Only a GameObject can be destroyed here; Unity also accepts a component and removes
            // just that component.
            var gameObject = (GameObject)obj;
            gameObject.destroyAt = Math.Min(gameObject.destroyAt ?? float.MaxValue, Time.time + t);
        }
    }

    public sealed class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        internal float? destroyAt;
        public int layer;
        public string tag = "Untagged";

        public GameObject() : this("New Game Object")
        {
        }

        public GameObject(string name)
        {
            this.name = name;
            transform = new Transform { gameObject = this };
            components.Add(transform);
            Engine.live.Add(this);
        }

        public Transform transform { get; }
        public GameObject gameObject => this;
        public bool activeSelf { get; private set; } = true;
        public bool activeInHierarchy => activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);
        public Animation animation => GetComponent<Animation>();
        public AudioSource audio => GetComponent<AudioSource>();
        public Rigidbody rigidbody => GetComponent<Rigidbody>();
        public Renderer renderer => GetComponent<Renderer>();
        public Light light => GetComponent<Light>();
        public Camera camera => GetComponent<Camera>();

        public void SetActive(bool value) => activeSelf = value;

        public T GetComponent<T>() where T : Component => components.OfType<T>().FirstOrDefault();

        public Component AddComponent(Type componentType)
        {
            var component = (Component)Activator.CreateInstance(componentType);
            component.gameObject = this;
            components.Add(component);
            return component;
        }

        public T AddComponent<T>() where T : Component => (T)AddComponent(typeof(T));

        /// <summary>Components of the type on this object and its live descendants, active or not.</summary>
        public Component[] GetComponentsInChildren(Type type) =>
            components.Where(type.IsInstanceOfType)
                .Concat(transform.children.SelectMany(child => child.gameObject.GetComponentsInChildren(type)))
                .ToArray();

        /// <summary>
        /// The name must match exactly; Unity's Find also accepts a path separated by slashes.
        /// </summary>
        public static GameObject Find(string name) => Engine.live.FirstOrDefault(o => o.name == name && o.activeInHierarchy);
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;
        public string tag => gameObject.tag;
        public Animation animation => gameObject.animation;
        public AudioSource audio => gameObject.audio;
        public Rigidbody rigidbody => gameObject.rigidbody;
        public Camera camera => gameObject.camera;
        internal override bool Destroyed => gameObject.destroyed;

        public T GetComponent<T>() where T : Component => gameObject.GetComponent<T>();
    }

    public class Behaviour : Component
    {
        public bool enabled = true;
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool started;

        /// <summary>Calls the named method time seconds later; one returning IEnumerator starts as a coroutine.</summary>
        public void Invoke(string methodName, float time) => Engine.invokes.Add((Time.time + time, this, methodName));

        /// <summary>Runs the routine at once up to its first yield, then a step each frame it is due.</summary>
        public void StartCoroutine(IEnumerator routine) =>
            Engine.Step(new Engine.Routine { owner = this, steps = routine });

        public static void print(object message) => Debug.Log(message);
    }

    public class Transform : Component
    {
        internal readonly List<Transform> children = new List<Transform>();
        Transform parentTransform;

        /// <summary>Relative to the parent's position.</summary>
        public Vector3 localPosition { get; set; }
        /// <summary>
        /// This is not combined with the parent's rotation, unlike Unity, where rotation is in
        /// world space.
        /// </summary>
        public Quaternion rotation { get; set; } = Quaternion.identity;

        public Vector3 position
        {
            // Only the parent's position is added; Unity also applies the parent's rotation and
            // scale.
            get => parent == null ? localPosition : parent.position + localPosition;
            set => localPosition = parent == null ? value : value - parent.position;
        }

        public Vector3 eulerAngles
        {
            get => rotation.eulerAngles;
            set => rotation = Quaternion.Euler(value.x, value.y, value.z);
        }

        public Transform parent
        {
            get => parentTransform;
            set
            {
                parentTransform?.children.Remove(this);
                parentTransform = value;
                // The local position is kept, so the world position jumps; Unity keeps the world
                // position by default when the parent is set.
                value?.children.Add(this);
            }
        }

        public Vector3 forward => rotation * Vector3.forward;

        public void Rotate(float xAngle, float yAngle, float zAngle) => rotation = rotation * Quaternion.Euler(xAngle, yAngle, zAngle);
        public void Rotate(Vector3 axis, float angle) => rotation = rotation * Quaternion.AngleAxis(angle, axis);
        public Vector3 TransformDirection(Vector3 direction) => rotation * direction;
        public Vector3 TransformDirection(float x, float y, float z) => TransformDirection(new Vector3(x, y, z));
    }

    public enum WrapMode { Default = 0, Once = 1, Loop = 2 }

    public class AnimationClip : Object
    {
    }

    public class AnimationState
    {
        internal bool playing;
        internal float startTime;
        public WrapMode wrapMode;
        public int layer;
        public float speed = 1;
        public float length = 1;

        /// <summary>From Play until stopped or, unless looping, until length / speed seconds have passed.</summary>
        internal bool Playing => playing && (wrapMode == WrapMode.Loop || Time.time - startTime < length / speed);
    }

    public class Animation : Behaviour
    {
        readonly Dictionary<string, AnimationState> states = new Dictionary<string, AnimationState>();

        /// <summary>
        /// Any name gets a new state with length 1, unlike Unity, which gives null for a name with
        /// no clip.
        /// </summary>
        public AnimationState this[string name] => states.TryGetValue(name, out var state) ? state : states[name] = new AnimationState();
        public bool isPlaying => states.Values.Any(s => s.Playing);

        public void Play(string animation)
        {
            var state = this[animation];
            state.playing = true;
            state.startTime = Time.time;
        }

        public void Stop()
        {
            foreach (var state in states.Values)
                state.playing = false;
        }

        public void Stop(string name) => this[name].playing = false;
        public bool IsPlaying(string name) => states.TryGetValue(name, out var state) && state.Playing;
    }

    public class AudioClip : Object
    {
        public float length;
    }

    public class AudioSource : Behaviour
    {
        public AudioClip clip;
        public float volume = 1;
        public float minDistance = 1;

        public void Play() => Engine.Write("sound " + clip.name);
        public void PlayOneShot(AudioClip clip) => PlayOneShot(clip, 1);
        /// <summary>
        /// volumeScale is ignored here, while Unity scales the clip's volume by it.
        /// </summary>
        public void PlayOneShot(AudioClip clip, float volumeScale) => Engine.Write("sound " + clip.name);
        public static void PlayClipAtPoint(AudioClip clip, Vector3 position) => Engine.Write("sound " + clip.name);
    }

    public class AudioListener : Behaviour
    {
        public static float volume = 1;
    }

    public enum RigidbodyConstraints
    {
        None = 0,
        FreezePositionX = 2,
        FreezePositionY = 4,
        FreezePositionZ = 8,
        FreezeRotationX = 16,
        FreezeRotationY = 32,
        FreezeRotationZ = 64,
        FreezePosition = 14,
        FreezeRotation = 112,
        FreezeAll = 126
    }

    /// <summary>Nothing is simulated: MovePosition moves the object and forces are only kept.</summary>
    public class Rigidbody : Component
    {
        internal Vector3 force;
        public RigidbodyConstraints constraints;
        public bool isKinematic;

        public Vector3 position
        {
            get => transform.position;
            set => transform.position = value;
        }

        public void MovePosition(Vector3 position) => this.position = position;
        public void AddForce(Vector3 force) => this.force = this.force + force;
    }

    /// <summary>Every collider is a sphere of its radius around its object's position.</summary>
    public class Collider : Component
    {
        public bool enabled = true;
        public float radius = 0.5f;
    }

    public class CapsuleCollider : Collider
    {
    }

    public class CharacterController : Collider
    {
    }

    public class Renderer : Component
    {
        public bool enabled = true;
    }

    public class Light : Behaviour
    {
    }

    public class Camera : Behaviour
    {
        public float fieldOfView = 60;

        /// <summary>The enabled camera on an active object tagged MainCamera.</summary>
        public static Camera main =>
            Engine.live.Where(o => o.tag == "MainCamera" && o.activeInHierarchy)
                .Select(o => o.camera).FirstOrDefault(c => c != null && c.enabled);

        /// <summary>From the camera through that point of its view; the centre is straight ahead.</summary>
        public Ray ViewportPointToRay(Vector3 position)
        {
            var height = 2 * (float)Math.Tan(fieldOfView * Math.PI / 360);
            var width = height * Screen.width / Screen.height;
            var direction = new Vector3((position.x - 0.5f) * width, (position.y - 0.5f) * height, 1);
            return new Ray(transform.position, transform.rotation * direction);
        }
    }

    public class Texture : Object
    {
        public int width;
        public int height;
    }

    public class GUIText : Behaviour
    {
    }
}
