// Stand-in for the Unity engine, written from the game's calls: game objects and their transforms.
namespace UnityEngine
{
    using System;
    using System.Collections.Generic;
    using System.Linq;

    public class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        public string tag = "Untagged";
        public int layer;
        public bool activeSelf { get; private set; } = true;
        public Transform transform => (Transform)components[0];
        public bool activeInHierarchy => activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);

        GameObject()
        {
        }

        public GameObject(string name)
        {
            this.name = name;
            components.Add(new Transform { owner = this });
            Transform.Roots.Add(transform);
        }

        internal static GameObject Clone(GameObject source, Transform parent, Dictionary<Object, Object> map)
        {
            GameObject clone = new GameObject { name = source.name, tag = source.tag, layer = source.layer, activeSelf = source.activeSelf };
            map[source] = clone;
            foreach (Component c in source.components)
            {
                Component copy = (Component)Activator.CreateInstance(c.GetType(), true);
                copy.owner = clone;
                clone.components.Add(copy);
                map[c] = copy;
            }
            clone.transform.parent = parent;
            clone.transform.Siblings.Add(clone.transform);
            foreach (Transform child in source.transform.children)
            {
                Clone(child.gameObject, clone.transform, map);
            }
            return clone;
        }

        public T AddComponent<T>() where T : Component
        {
            T c = Activator.CreateInstance<T>();
            c.owner = this;
            if (c is RectTransform r)
            {
                r.Replace(transform);
                components[0] = r;
            }
            else
            {
                components.Add(c);
            }
            Engine.Refresh(transform);
            return c;
        }

        public T GetComponent<T>()
        {
            return components.OfType<T>().FirstOrDefault();
        }

        public void SetActive(bool value)
        {
            if (activeSelf == value) { return; }
            activeSelf = value;
            Engine.Refresh(transform);
        }
    }

    public class Transform : Component
    {
        internal static readonly List<Transform> Roots = new List<Transform>();
        internal List<Transform> children = new List<Transform>();
        public Transform parent { get; internal set; }
        public Vector3 localPosition;
        public Vector3 localScale = Vector3.one;
        /// <summary>
        /// Always (0, 0, 1) in this stub, unlike Unity, where forward turns with the transform's
        /// rotation.
        /// </summary>
        public Vector3 forward => new Vector3(0, 0, 1);
        public int childCount => children.Count;
        internal List<Transform> Siblings => parent == null ? Roots : parent.children;
        internal Vector3 lossyScale => parent == null ? localScale : Vector3.Scale(parent.lossyScale, localScale);

        public Vector3 position
        {
            // There is no rotation here: world position is the parent's position plus its scaled
            // local position, while Unity also applies the parent's rotation.
            get => parent == null ? localPosition : parent.position + Vector3.Scale(parent.lossyScale, localPosition);
            set => localPosition = parent == null ? value : Divide(value - parent.position, parent.lossyScale);
        }

        static Vector3 Divide(Vector3 a, Vector3 b) => new Vector3(a.x / b.x, a.y / b.y, a.z / b.z);

        public Transform GetChild(int index) => children[index];
        public int GetSiblingIndex() => Siblings.IndexOf(this);

        public void SetSiblingIndex(int index)
        {
            Siblings.Remove(this);
            Siblings.Insert(Math.Min(index, Siblings.Count), this);
        }

        public void SetAsLastSibling() => SetSiblingIndex(int.MaxValue);

        /// <summary>
        /// Only position and scale are kept when worldPositionStays is true; Unity keeps the world
        /// rotation as well.
        /// </summary>
        public void SetParent(Transform newParent, bool worldPositionStays = true)
        {
            Vector3 worldPosition = position, worldScale = lossyScale;
            Siblings.Remove(this);
            parent = newParent;
            Siblings.Add(this);
            if (worldPositionStays)
            {
                position = worldPosition;
                localScale = parent == null ? worldScale : Divide(worldScale, parent.lossyScale);
            }
            Engine.Refresh(this);
        }

        // takes the old transform's place in the hierarchy (AddComponent<RectTransform>)
        internal void Replace(Transform old)
        {
            parent = old.parent;
            children = old.children;
            localPosition = old.localPosition;
            localScale = old.localScale;
            Siblings[Siblings.IndexOf(old)] = this;
            children.ForEach(c => c.parent = this);
            old.destroyed = true;
        }
    }

    public class RectTransform : Transform
    {
        public Vector2 anchorMin = new Vector2(.5f, .5f);
        public Vector2 anchorMax = new Vector2(.5f, .5f);
        public Vector2 pivot = new Vector2(.5f, .5f);
        public Vector2 sizeDelta = new Vector2(100, 100);

        /// <summary>The stand-in lays no rect out: the anchor point is the parent's pivot.</summary>
        public Vector2 anchoredPosition
        {
            get => localPosition;
            set => localPosition = new Vector3(value.x, value.y, localPosition.z);
        }
    }
}
