// Stand-in for the Unity engine, written for this project from what its scripts call; not Unity's
// code. A scene of GameObjects, each with its Transform and its components; scripts are
// MonoBehaviours, run by Engine.Frame.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class Object
    {
        public virtual string name { get; set; }

        /// <summary>Copies a GameObject into the scene, active, as "Name(Clone)".</summary>
        public static T Instantiate<T>(T original) where T : Object => (T)(Object)((GameObject)(Object)original).Copy();

        /// <summary>The GameObject leaves the scene at the end of the frame.</summary>
        public static void Destroy(Object obj) => Engine.destroyed.Add((GameObject)obj);

        /// <summary>The scripts of that type on the active scene objects.</summary>
        public static T[] FindObjectsOfType<T>() where T : Object =>
            Engine.scene.Where(o => o.activeSelf).SelectMany(o => o.components.OfType<T>()).ToArray();
    }

    public class GameObject : Object
    {
        public string tag = "Untagged";
        public bool activeSelf { get; private set; } = true;
        public Transform transform { get; }
        internal List<Component> components = new List<Component>();

        public GameObject(string name)
        {
            this.name = name;
            transform = new Transform { gameObject = this };
            Engine.scene.Add(this);
        }

        public GameObject gameObject => this;

        public void SetActive(bool value) => activeSelf = value;

        public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

        public Component GetComponent(Type type) => components.FirstOrDefault(type.IsInstanceOfType);

        public T AddComponent<T>() where T : Component, new()
        {
            var component = new T { gameObject = this };
            components.Add(component);
            return component;
        }

        /// <summary>The first active scene object of that name.</summary>
        public static GameObject Find(string name) => Engine.scene.FirstOrDefault(o => o.activeSelf && o.name == name);

        /// <summary>Calls the method of that name on each script, private ones too; an IEnumerator it
        /// returns runs as a coroutine.</summary>
        public void SendMessage(string methodName, object value = null)
        {
            foreach (var script in components.OfType<MonoBehaviour>().ToList())
            {
                var method = script.GetType().GetMethod(methodName, Engine.AnyMethod);
                if (method?.Invoke(script, method.GetParameters().Length == 0 ? null : new[] { value }) is IEnumerator routine)
                    script.StartCoroutine(routine);
            }
        }

        internal GameObject Copy()
        {
            var copy = new GameObject(name + "(Clone)") { tag = tag };
            copy.transform.position = transform.position;
            copy.transform.eulerAngles = transform.eulerAngles;
            copy.components = components.Select(c => c.CopyTo(copy)).ToList();
            // A copied sound starts at once, as an AudioSource set to play on awake does.
            foreach (var source in copy.components.OfType<AudioSource>())
                source.Play();
            return copy;
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;
        public string tag => gameObject.tag;

        public override string name { get => gameObject.name; set => gameObject.name = value; }

        public T GetComponent<T>() => gameObject.GetComponent<T>();

        public Component GetComponent(Type type) => gameObject.GetComponent(type);

        internal virtual Component CopyTo(GameObject owner)
        {
            var copy = (Component)MemberwiseClone();
            copy.gameObject = owner;
            return copy;
        }
    }

    public class Behaviour : Component
    {
        public bool enabled = true;
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool started;

        public void StartCoroutine(IEnumerator routine) => Engine.Resume(this, routine);


        public void InvokeRepeating(string methodName, float time, float repeatRate) =>
            Engine.invokes.Add(new Engine.Invocation { owner = this, method = methodName, at = Time.time + time, rate = repeatRate });
    }

    public class Transform : Component
    {
        public Vector3 position;
        Vector3 euler;

        /// <summary>Degrees, each kept in 0 to 360.</summary>
        public Vector3 eulerAngles
        {
            get => euler;
            set => euler = new Vector3(Wrap(value.x), Wrap(value.y), Wrap(value.z));
        }

        static float Wrap(float angle) => (angle % 360f + 360f) % 360f;

        public Vector3 forward
        {
            get
            {
                double x = euler.x * Math.PI / 180, y = euler.y * Math.PI / 180;
                return new Vector3((float)(Math.Cos(x) * Math.Sin(y)), (float)-Math.Sin(x), (float)(Math.Cos(x) * Math.Cos(y)));
            }
        }

        public void LookAt(Transform target) => LookAt(target.position);

        /// <summary>Turns the rotation so that forward points at the position.</summary>
        public void LookAt(Vector3 worldPosition)
        {
            var d = worldPosition - position;
            eulerAngles = new Vector3((float)(-Math.Atan2(d.y, Math.Sqrt(d.x * d.x + d.z * d.z)) * 180 / Math.PI),
                (float)(Math.Atan2(d.x, d.z) * 180 / Math.PI), 0f);
        }
    }
}
