// Stands in for the Unity engine: its objects, components and transforms, only as far as the
// game's scripts and the start (play/) use them. It is not the engine.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public class Object
    {
        public string name;

        // Gone at the end of the frame; a GameObject goes with its components.
        public static void Destroy(Object obj)
        {
            GameObject gameObject = obj as GameObject;
            if (gameObject != null)
            {
                Engine.doomed.Add(gameObject);
            }
        }

        // Survives level loads.
        public static void DontDestroyOnLoad(Object target)
        {
            ((GameObject)target).kept = true;
        }
    }

    public class GameObject : Object
    {
        public int layer;
        public readonly Transform transform;
        internal readonly List<Component> components = new List<Component>();
        internal bool kept, destroyed;

        public GameObject(string name)
        {
            this.name = name;
            transform = AddComponent<Transform>();
            Engine.objects.Add(this);
        }

        public T AddComponent<T>() where T : Component, new()
        {
            T component = new T();
            component.gameObject = this;
            components.Add(component);
            return component;
        }

        // The component of that type, added on first use so a scene need not list it.
        T Get<T>() where T : Component, new()
        {
            foreach (Component component in components)
            {
                if (component is T)
                {
                    return (T)component;
                }
            }
            return AddComponent<T>();
        }

        public Animation animation { get { return Get<Animation>(); } }
        public Renderer renderer { get { return Get<Renderer>(); } }
        public Camera camera { get { return Get<Camera>(); } }
        public ParticleEmitter particleEmitter { get { return Get<ParticleEmitter>(); } }

        public static GameObject CreatePrimitive(PrimitiveType type)
        {
            return new GameObject(type.ToString());
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform { get { return gameObject.transform; } }
        public Animation animation { get { return gameObject.animation; } }
        public Renderer renderer { get { return gameObject.renderer; } }
        public Camera camera { get { return gameObject.camera; } }
        public ParticleEmitter particleEmitter { get { return gameObject.particleEmitter; } }
    }

    public class Behaviour : Component
    {
        public bool enabled = true;
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool started;

        // Runs the named IEnumerator method up to its first yield; the frame goes on with it.
        public void StartCoroutine(string methodName)
        {
            Engine.StartRoutine(this, (System.Collections.IEnumerator)Engine.Call(this, methodName));
        }
    }

    public class Transform : Component
    {
        public Vector3 position;
        public Vector3 localScale = new Vector3(1f, 1f, 1f);
        Quaternion turn = Quaternion.identity;

        // A rotation of other than unit length is normalised, as the engine does.
        public Quaternion rotation
        {
            get { return turn; }
            set { turn = value.normalized; }
        }

        public void LookAt(Transform target)
        {
            LookAt(target.position);
        }

        // Turns the forward (+z) axis to the target, keeping the world's up.
        public void LookAt(Vector3 target)
        {
            Vector3 to = target - position;
            double flat = Math.Sqrt(to.x * to.x + to.z * to.z);
            if (flat == 0 && to.y == 0)
            {
                return;
            }
            rotation = Quaternion.Euler((float)(-Math.Atan2(to.y, flat) * 180 / Math.PI), (float)(Math.Atan2(to.x, to.z) * 180 / Math.PI), 0f);
        }

        public void Translate(Vector3 translation)
        {
            Translate(translation, Space.Self);
        }

        public void Translate(Vector3 translation, Space relativeTo)
        {
            position = position + (relativeTo == Space.Self ? turn * translation : translation);
        }

        public void Rotate(float xAngle, float yAngle, float zAngle)
        {
            Rotate(xAngle, yAngle, zAngle, Space.Self);
        }

        public void Rotate(float xAngle, float yAngle, float zAngle, Space relativeTo)
        {
            Quaternion by = Quaternion.Euler(xAngle, yAngle, zAngle);
            rotation = relativeTo == Space.Self ? turn * by : by * turn;
        }
    }
}
