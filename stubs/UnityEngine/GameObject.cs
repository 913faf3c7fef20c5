// Stand-in for the Unity engine (it can't run here): game objects, their components and transforms.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    /// <summary>
    /// An object of the scene holding its components; a new one is in the scene.
    /// </summary>
    public class GameObject : Object
    {
        internal static List<GameObject> scene = new List<GameObject>();
        internal List<Component> components = new List<Component>();

        public GameObject(string name = "GameObject")
        {
            this.name = name;
            transform = AddComponent<Transform>();
            scene.Add(this);
        }

        public Transform transform { get; private set; }
        public bool activeSelf { get; private set; } = true;
        public bool activeInHierarchy => activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);
        public void SetActive(bool value) => activeSelf = value;

        /// <summary>
        /// Host side: takes this object and its children out of the scene, as an asset (a prefab) is.
        /// </summary>
        public GameObject AsPrefab()
        {
            scene.RemoveAll(go => Hierarchy().Contains(go));
            return this;
        }

        /// <summary>
        /// Adds a component; its null serialized fields (arrays, lists, strings, events) are made empty, as the engine's serializer does.
        /// </summary>
        public T AddComponent<T>() where T : Component => (T)AddComponent(typeof(T));

        public Component AddComponent(Type componentType)
        {
            var component = (Component)Activator.CreateInstance(componentType, true);
            component.gameObject = this;
            foreach (var field in componentType.GetFields().Where(field => !field.IsStatic && field.GetValue(component) == null))
            {
                var type = field.FieldType;
                if (type.IsArray)
                    field.SetValue(component, Array.CreateInstance(type.GetElementType(), 0));
                else if (type == typeof(string))
                    field.SetValue(component, "");
                else if (type.IsGenericType && type.GetGenericTypeDefinition() == typeof(List<>) || type.Assembly == typeof(Object).Assembly && !typeof(Object).IsAssignableFrom(type))
                    field.SetValue(component, Activator.CreateInstance(type));
            }
            components.Add(component);
            return component;
        }

        public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();
        public T GetComponentInChildren<T>() => GetComponentsInChildren<T>().FirstOrDefault();
        public T[] GetComponentsInChildren<T>() =>
            Hierarchy().Where(go => go.activeInHierarchy).SelectMany(go => go.components).OfType<T>().ToArray();

        internal IEnumerable<GameObject> Hierarchy() =>
            transform.children.SelectMany(child => child.gameObject.Hierarchy()).Prepend(this);
    }

    /// <summary>
    /// A part of a game object.
    /// </summary>
    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;
        public override string name { get => gameObject.name; set => gameObject.name = value; }
        public T GetComponent<T>() => gameObject.GetComponent<T>();
        public T GetComponentInChildren<T>() => gameObject.GetComponentInChildren<T>();
        public T[] GetComponentsInChildren<T>() => gameObject.GetComponentsInChildren<T>();
    }

    /// <summary>
    /// A component that can be enabled and disabled.
    /// </summary>
    public class Behaviour : Component
    {
        public bool enabled = true;
    }

    /// <summary>
    /// A script: the frame (<see cref="Engine.RunFrame"/>) calls its Awake and Start once, then its Update.
    /// </summary>
    public class MonoBehaviour : Behaviour
    {
        [NonSerialized] internal bool awoken, started;
    }

    /// <summary>
    /// Place, turn and parent of a game object. World values add the parent's (scale and the parent's turn on positions are left out).
    /// </summary>
    public class Transform : Component, IEnumerable
    {
        internal Transform parentTransform;
        internal List<Transform> children = new List<Transform>();
        public Vector3 localPosition;
        public Vector3 localEulerAngles;

        public Transform parent { get => parentTransform; set => SetParent(value); }
        public int childCount => children.Count;
        public Transform GetChild(int index) => children[index];
        public IEnumerator GetEnumerator() => children.ToList().GetEnumerator();

        public void SetParent(Transform newParent)
        {
            parentTransform?.children.Remove(this);
            parentTransform = newParent;
            newParent?.children.Add(this);
        }

        public Vector3 position
        {
            get => parent == null ? localPosition : parent.position + localPosition;
            set => localPosition = parent == null ? value : value - parent.position;
        }

        public Vector3 eulerAngles
        {
            get => parent == null ? localEulerAngles : parent.eulerAngles + localEulerAngles;
            set => localEulerAngles = parent == null ? value : value - parent.eulerAngles;
        }

        public Vector3 forward
        {
            get
            {
                float pitch = eulerAngles.x * Mathf.Deg2Rad, yaw = eulerAngles.y * Mathf.Deg2Rad;
                return new Vector3(Mathf.Sin(yaw) * Mathf.Cos(pitch), -Mathf.Sin(pitch), Mathf.Cos(yaw) * Mathf.Cos(pitch));
            }
        }

        public Vector3 right => new Vector3(Mathf.Cos(eulerAngles.y * Mathf.Deg2Rad), 0, -Mathf.Sin(eulerAngles.y * Mathf.Deg2Rad));

        public void Rotate(float xAngle, float yAngle, float zAngle) => localEulerAngles += new Vector3(xAngle, yAngle, zAngle);
    }
}
