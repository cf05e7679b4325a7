// Stand-in for Unity's objects, components and scene: the members that the scripts call. Physics is
// not rebuilt: bodies and wheels hold what is set on them, and the ground is the plane y = 0.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        public string name;

        /// <summary>
        /// Only a null reference gives false in this stub; Unity also gives false for an object
        /// that has been destroyed.
        /// </summary>
        public static implicit operator bool(Object o) => o != null;

        /// <summary>Copies a game object (its name, tag and pose) into the scene.</summary>
        public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
        {
            // Only a GameObject can be copied here, and the copy holds just its own new Transform,
            // whereas Unity clones every component of the original.
            GameObject source = (GameObject)original;
            GameObject copy = new GameObject(source.name + "(Clone)") { tag = source.tag };
            copy.transform.position = position;
            copy.transform.rotation = rotation;
            return copy;
        }
    }

    public class GameObject : Object
    {
        /// <summary>The objects of the loaded scene; the player fills and clears it.</summary>
        public static List<GameObject> scene = new List<GameObject>();

        public string tag = "Untagged";
        public readonly List<Component> components = new List<Component>();
        public Transform transform;

        public GameObject(string name)
        {
            this.name = name;
            transform = AddComponent<Transform>();
            scene.Add(this);
        }

        public Renderer renderer => GetComponent<Renderer>();

        public static GameObject Find(string name) => scene.Find(o => o.name == name);

        /// <summary>As Unity's serializer does, each public GUIStyle field left null gets a new style.</summary>
        public T AddComponent<T>() where T : Component, new()
        {
            T component = new T { gameObject = this, name = name };
            foreach (FieldInfo field in typeof(T).GetFields(BindingFlags.Public | BindingFlags.Instance))
            {
                if (field.FieldType == typeof(GUIStyle) && field.GetValue(component) == null)
                {
                    field.SetValue(component, new GUIStyle { name = field.Name });
                }
            }
            components.Add(component);
            return component;
        }

        public T GetComponent<T>() where T : Component => (T)GetComponent(typeof(T));

        public Component GetComponent(Type type) => components.Find(type.IsInstanceOfType);
    }

    public class Component : Object
    {
        public GameObject gameObject;
        public Transform transform => gameObject.transform;
        public string tag => gameObject.tag;
        public AudioSource audio => GetComponent<AudioSource>();
        public Rigidbody rigidbody => GetComponent<Rigidbody>();
        public T GetComponent<T>() where T : Component => gameObject.GetComponent<T>();
        public Component GetComponent(Type type) => gameObject.GetComponent(type);
    }

    public class Behaviour : Component
    {
        public bool enabled = true;
    }

    public class MonoBehaviour : Behaviour
    {
        public static void print(object message) => Debug.Log(message);
    }

    public class Transform : Component
    {
        public Vector3 position;
        public Quaternion rotation = Quaternion.identity;
        public Vector3 up => rotation * Vector3.up;
        public Vector3 TransformPoint(Vector3 point) => position + rotation * point;
        public void Translate(float x, float y, float z) => position = position + rotation * new Vector3(x, y, z);
    }

    public class Renderer : Component
    {
        public bool enabled = true;
    }

    public class Camera : Behaviour
    {
    }

    public class Rigidbody : Component
    {
        public Vector3 centerOfMass;
        public Vector3 velocity;
        public float drag;
        public bool sleeping;
        public void Sleep() => sleeping = true;
    }

    public class Collider : Component
    {
    }

    public class WheelCollider : Collider
    {
        public Vector3 center;
        public float radius = 0.5f;
        public float suspensionDistance = 0.1f;
        public float motorTorque, brakeTorque, steerAngle, rpm;
        /// <summary>What the wheel touches; physics would set it, the player's caller does.</summary>
        public WheelHit groundHit;

        public bool GetGroundHit(out WheelHit hit)
        {
            hit = groundHit;
            // Always true in this stub, with whatever groundHit holds; Unity gives false when the
            // wheel touches nothing.
            return true;
        }
    }

    public struct WheelHit
    {
        public Vector3 point;
        public float sidewaysSlip;
    }

    public struct RaycastHit
    {
        public Vector3 point;
    }

    public static class Physics
    {
        /// <summary>Casts against the ground, a flat plane at y = 0.</summary>
        public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hit, float maxDistance)
        {
            hit = default(RaycastHit);
            if (origin.y < 0f || direction.y >= 0f) return false;
            float along = origin.y / -direction.y;
            if (along * direction.magnitude > maxDistance) return false;
            hit.point = origin + direction * along;
            return true;
        }
    }

    public class Collision
    {
        public ContactPoint[] contacts;
    }

    public struct ContactPoint
    {
        public Collider otherCollider;
    }

    public class AudioClip : Object
    {
    }

    public class AudioSource : Behaviour
    {
        public AudioClip clip;
        public float pitch = 1f;
        public float volume = 1f;
        public bool isPlaying;
        public void Play() => isPlaying = true;
        /// <summary>
        /// The delay is ignored and isPlaying turns true at once; Unity starts the clip only after
        /// delay seconds.
        /// </summary>
        public void PlayDelayed(float delay) => isPlaying = true;
        public void Pause() => isPlaying = false;
        /// <summary>
        /// Empty in this stub, so nothing plays and isPlaying is untouched, whereas Unity plays the
        /// clip once on this source.
        /// </summary>
        public void PlayOneShot(AudioClip shot) { }
    }

    public static class AudioListener
    {
        public static float volume = 1f;
    }

    public struct Keyframe
    {
        public float time, value;
        public Keyframe(float time, float value) { this.time = time; this.value = value; }
    }

    public class AnimationCurve
    {
        public Keyframe[] keys;
        public AnimationCurve(params Keyframe[] keys) { this.keys = keys; }

        /// <summary>Straight lines between the keys, held flat past the ends; 0 with no keys.</summary>
        public float Evaluate(float time)
        {
            if (keys.Length == 0) return 0f;
            if (time <= keys[0].time) return keys[0].value;
            for (int i = 1; i < keys.Length; i++)
            {
                if (time <= keys[i].time)
                {
                    Keyframe a = keys[i - 1], b = keys[i];
                    return a.value + (b.value - a.value) * (time - a.time) / (b.time - a.time);
                }
            }
            return keys[keys.Length - 1].value;
        }
    }

    public class AsyncOperation
    {
    }

    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public class RequireComponent : Attribute
    {
        public RequireComponent(Type type) { }
    }
}
