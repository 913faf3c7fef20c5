// Stand-in for the Unity engine (it can't run here): objects, copying, destroying and finding them.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;

namespace UnityEngine
{
    /// <summary>
    /// Base of everything the engine manages. A destroyed object compares equal to null, as in the engine.
    /// </summary>
    public class Object
    {
        private string objectName = "";
        public virtual string name { get => objectName; set => objectName = value; }
        [NonSerialized] internal bool destroyed;

        public static bool operator ==(Object a, Object b) => ReferenceEquals(a, b) || (a is null || a.destroyed) && (b is null || b.destroyed);
        public static bool operator !=(Object a, Object b) => !(a == b);
        public override bool Equals(object other) => ReferenceEquals(this, other);
        public override int GetHashCode() => RuntimeHelpers.GetHashCode(this);

        /// <summary>
        /// Copies a game object with its children and components (or a component's game object, or an asset);
        /// references inside the copied hierarchy point at the copies.
        /// </summary>
        public static T Instantiate<T>(T original) where T : Object
        {
            var root = original as GameObject ?? (original as Component)?.gameObject;
            var map = new Dictionary<Object, Object>();
            foreach (var item in root == null ? new Object[] { original } : root.Hierarchy().SelectMany(go => go.components.Prepend<Object>(go)))
                map[item] = (Object)RuntimeHelpers.GetUninitializedObject(item.GetType());
            foreach (var pair in map)
                for (var type = pair.Key.GetType(); type != typeof(object); type = type.BaseType)
                    foreach (var field in type.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                        if (!field.IsNotSerialized)
                            field.SetValue(pair.Value, Copy(field.GetValue(pair.Key), map));
            if (root != null)
            {
                ((GameObject)map[root]).transform.parentTransform = null;
                GameObject.scene.AddRange(map.Values.OfType<GameObject>());
            }
            return (T)map[original];
        }

        /// <summary>
        /// Copies an object and places the copy under a parent.
        /// </summary>
        public static T Instantiate<T>(T original, Transform parent) where T : Object
        {
            var copy = Instantiate(original);
            (copy as GameObject ?? (copy as Component).gameObject).transform.SetParent(parent);
            return copy;
        }

        private static object Copy(object value, Dictionary<Object, Object> map)
        {
            switch (value)
            {
                case Object item:
                    return map.TryGetValue(item, out var copy) ? copy : item;
                case Array array:
                    var newArray = (Array)array.Clone();
                    for (int i = 0; i < array.Length; i++) newArray.SetValue(Copy(array.GetValue(i), map), i);
                    return newArray;
                case IList list when value.GetType().IsGenericType:
                    var newList = (IList)Activator.CreateInstance(value.GetType());
                    foreach (var element in list) newList.Add(Copy(element, map));
                    return newList;
                case IDictionary dictionary:
                    return Activator.CreateInstance(value.GetType(), dictionary);
                default:
                    return value;
            }
        }

        /// <summary>
        /// Removes an object: a game object leaves the scene with its children, a component leaves its game object.
        /// </summary>
        public static void Destroy(Object obj)
        {
            if (obj is GameObject gameObject)
            {
                foreach (var go in gameObject.Hierarchy().ToList())
                {
                    GameObject.scene.Remove(go);
                    go.components.ForEach(component => component.destroyed = true);
                    go.destroyed = true;
                }
                gameObject.transform.SetParent(null);
            }
            else if (obj is Component component)
                component.gameObject.components.Remove(component);
            obj.destroyed = true;
        }

        /// <summary>
        /// The live components of a type on the active game objects of the scene.
        /// </summary>
        public static T[] FindObjectsOfType<T>() where T : Object =>
            GameObject.scene.Where(go => go.activeInHierarchy).SelectMany(go => go.components).OfType<T>().ToArray();

        public static T FindObjectOfType<T>() where T : Object => FindObjectsOfType<T>().FirstOrDefault();
    }

    /// <summary>
    /// A data asset.
    /// </summary>
    public class ScriptableObject : Object
    {
    }
}
