// Stand-in for the Unity engine, written from the game's calls: objects, components and Instantiate/Destroy.
namespace UnityEngine
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Linq;
    using System.Reflection;

    public class Object
    {
        internal bool destroyed;
        public virtual string name { get; set; }

        static bool Alive(Object o) => !ReferenceEquals(o, null) && !o.destroyed;
        public static implicit operator bool(Object o) => Alive(o);
        public static bool operator ==(Object a, Object b) => Alive(a) || Alive(b) ? ReferenceEquals(a, b) : true;
        public static bool operator !=(Object a, Object b) => !(a == b);
        public override bool Equals(object o) => base.Equals(o);
        public override int GetHashCode() => base.GetHashCode();

        /// <summary>Clones the original's whole GameObject hierarchy; references into it point at the clone.</summary>
        public static T Instantiate<T>(T original) where T : Object
        {
            // Only a GameObject or Component can be copied here: a ScriptableObject throws a
            // NullReferenceException at the cast to Component, whereas Unity's Instantiate clones
            // it.
            GameObject source = original as GameObject ?? (original as Component).gameObject;
            var map = new Dictionary<Object, Object>();
            GameObject clone = GameObject.Clone(source, null, map);
            foreach (var pair in map)
            {
                if (pair.Key is Component) { CopyFields(pair.Key, pair.Value, map); }
            }
            clone.name = source.name + "(Clone)";
            Engine.Refresh(clone.transform);
            return (T)map[original];
        }

        // the fields Unity serializes: public or [SerializeField], of a type it can store
        static void CopyFields(object from, object to, Dictionary<Object, Object> map)
        {
            for (Type t = from.GetType(); t != null; t = t.BaseType)
            {
                foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    if ((f.IsPublic || f.IsDefined(typeof(SerializeField))) && !f.IsInitOnly && Stored(f.FieldType))
                    {
                        f.SetValue(to, Copy(f.GetValue(from), map));
                    }
                }
            }
        }

        static bool Stored(Type t) => t.IsArray ? Stored(t.GetElementType())
            : t.IsGenericType ? t.GetGenericTypeDefinition() == typeof(List<>) && Stored(t.GetGenericArguments()[0])
            : typeof(Object).IsAssignableFrom(t) || t.IsEnum || t.IsDefined(typeof(SerializableAttribute), false);

        static object Copy(object value, Dictionary<Object, Object> map)
        {
            switch (value)
            {
                case null:
                case string _:
                    return value;
                case Object o:
                    return map.TryGetValue(o, out Object mapped) ? mapped : o;
                case Array array:
                    Array newArray = (Array)array.Clone();
                    for (int i = 0; i < array.Length; i++) { newArray.SetValue(Copy(array.GetValue(i), map), i); }
                    return newArray;
                case IList list:
                    IList newList = (IList)Activator.CreateInstance(value.GetType());
                    foreach (object item in list) { newList.Add(Copy(item, map)); }
                    return newList;
            }
            if (value.GetType().IsValueType) { return value; }
            object copy = Activator.CreateInstance(value.GetType(), true);
            CopyFields(value, copy, map);
            return copy;
        }

        /// <summary>Destroys the object at the end of the frame.</summary>
        public static void Destroy(Object o)
        {
            Engine.Doomed.Add(o);
        }

        public static void DestroyImmediate(Object o)
        {
            if (!o) { return; }
            GameObject g = o as GameObject;
            if (g)
            {
                foreach (Transform t in Engine.Tree(g.transform))
                {
                    t.gameObject.destroyed = true;
                    t.gameObject.components.ForEach(c => c.destroyed = true);
                }
                Engine.Refresh(g.transform);
                g.transform.Siblings.Remove(g.transform);
                return;
            }
            o.destroyed = true;
            if (o is Component c)
            {
                Engine.Refresh(c.transform);
                c.gameObject.components.Remove(c);
            }
        }

        /// <summary>Components of type T on active objects, in hierarchy order.</summary>
        public static T[] FindObjectsOfType<T>() where T : Object
        {
            return Transform.Roots.ToList().SelectMany(Engine.Tree).Where(t => t.gameObject.activeInHierarchy)
                .SelectMany(t => t.gameObject.components.OfType<T>()).ToArray();
        }

        public static T FindObjectOfType<T>() where T : Object
        {
            return FindObjectsOfType<T>().FirstOrDefault();
        }
    }

    public class Component : Object
    {
        internal GameObject owner;
        public GameObject gameObject => owner;
        public Transform transform => owner.transform;
        public override string name { get => owner.name; set => owner.name = value; }
        public string tag { get => owner.tag; set => owner.tag = value; }
        public T GetComponent<T>() => owner.GetComponent<T>();
    }

    public class MonoBehaviour : Component
    {
        /// <summary>
        /// There is no enabled property, so every behaviour on an active object gets its messages,
        /// whereas Unity skips Update and the like for a disabled one.
        /// </summary>
        internal bool awoken, enabledNow, started;
    }

    public class ScriptableObject : Object
    {
        /// <summary>
        /// Only constructs the object, unlike Unity, whose CreateInstance also calls the
        /// ScriptableObject's Awake and OnEnable.
        /// </summary>
        public static T CreateInstance<T>() where T : ScriptableObject => Activator.CreateInstance<T>();
    }

    [AttributeUsage(AttributeTargets.Field)]
    public class SerializeField : Attribute
    {
    }

    [AttributeUsage(AttributeTargets.Class)]
    public class CreateAssetMenuAttribute : Attribute
    {
        public string fileName { get; set; }
        public string menuName { get; set; }
    }
}
