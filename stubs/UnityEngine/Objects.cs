// Stand-in for the Unity engine's object model (Object, GameObject, Component, Behaviour,
// MonoBehaviour, Transform): the members the scripts call, plus AddComponent and AsPrefab for the
// start and the tests. Engine.cs plays the engine's frames.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    /// <summary>
    /// Object gives every instance an id and a destroyed flag, and its equality and bool conversion
    /// treat a destroyed object as null. GameObject keeps its components in a list and registers
    /// itself with Engine when built, while Component forwards lookups, tag and name to its
    /// GameObject.
    /// </summary>
    public class Object
    {
        static int lastId;
        internal int id = NewId();
        internal bool destroyed;
        string objectName = "";

        internal static int NewId() { return ++lastId; }

        public virtual string name { get { return objectName; } set { objectName = value; } }

        // A destroyed object compares equal to null, as in Unity.
        public static bool operator ==(Object a, Object b)
        {
            bool aNull = a is null || a.destroyed, bNull = b is null || b.destroyed;
            return aNull || bNull ? aNull && bNull : ReferenceEquals(a, b);
        }
        public static bool operator !=(Object a, Object b) { return !(a == b); }
        public static implicit operator bool(Object o) { return !(o is null) && !o.destroyed; }
        public override bool Equals(object other) { return ReferenceEquals(this, other); }
        public override int GetHashCode() { return id; }

        public static T Instantiate<T>(T original) where T : Object
        {
            // The original is cast to GameObject, so passing a component throws
            // InvalidCastException here, unlike Unity, which copies the component's object and
            // returns the copied component.
            return (T)(Object)Engine.Copy((GameObject)(Object)original);
        }
        public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation) where T : Object
        {
            GameObject copy = Engine.Copy((GameObject)(Object)original);
            copy.transform.position = position;
            copy.transform.rotation = rotation;
            return (T)(Object)copy;
        }
        public static void Destroy(Object obj) { if (!(obj is null)) Engine.destroys.Add(obj); }

        /// <summary>Stand-in only, for the tests: the components of that type on active scene objects.</summary>
        public static T[] FindObjectsOfType<T>() where T : Component
        {
            return Engine.Active().SelectMany(o => o.GetComponents<T>()).ToArray();
        }
    }

    public sealed class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        internal bool activeSelf = true;
        internal bool prefab;
        public string tag = "Untagged";
        public Transform transform { get; }
        public GameObject gameObject { get { return this; } }

        public GameObject(string name)
        {
            this.name = name;
            transform = AddComponent<Transform>();
            Engine.objects.Add(this);
        }

        public bool activeInHierarchy
        {
            get { return !destroyed && !prefab && activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
        }
        public void SetActive(bool value) { activeSelf = value; }

        /// <summary>Stand-in only: takes the object out of the scene, as an asset, for Instantiate.</summary>
        public GameObject AsPrefab() { prefab = true; return this; }

        public T AddComponent<T>() where T : Component, new()
        {
            T component = new T();
            component.gameObject = this;
            components.Add(component);
            return component;
        }

        public T GetComponent<T>() { return components.OfType<T>().FirstOrDefault(); }
        public T[] GetComponents<T>() { return components.OfType<T>().ToArray(); }
        public T GetComponentInChildren<T>() { return GetComponentsInChildren<T>().FirstOrDefault(); }
        public T[] GetComponentsInChildren<T>() { return Tree().SelectMany(o => o.components.OfType<T>()).ToArray(); }

        // This object and its active children, depth first.
        internal IEnumerable<GameObject> Tree()
        {
            yield return this;
            foreach (Transform child in transform.children.ToList())
                if (child.gameObject.activeSelf)
                    foreach (GameObject o in child.gameObject.Tree()) yield return o;
        }

        public static GameObject Find(string name) { return Engine.Active().FirstOrDefault(o => o.name == name); }
        public static GameObject FindGameObjectWithTag(string tag) { return Engine.Active().FirstOrDefault(o => o.tag == tag); }
        public static GameObject[] FindGameObjectsWithTag(string tag) { return Engine.Active().Where(o => o.tag == tag).ToArray(); }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform { get { return gameObject.transform; } }
        public string tag { get { return gameObject.tag; } set { gameObject.tag = value; } }
        public override string name { get { return gameObject.name; } set { gameObject.name = value; } }

        public T GetComponent<T>() { return gameObject.GetComponent<T>(); }
        public T[] GetComponents<T>() { return gameObject.GetComponents<T>(); }
        public T GetComponentInChildren<T>() { return gameObject.GetComponentInChildren<T>(); }
        public T[] GetComponentsInChildren<T>() { return gameObject.GetComponentsInChildren<T>(); }

        internal Component CopyTo(GameObject owner)
        {
            // MemberwiseClone leaves reference fields such as arrays shared with the original,
            // unlike Unity, which gives a copy its own arrays.
            Component copy = (Component)MemberwiseClone();
            copy.id = NewId();
            copy.gameObject = owner;
            owner.components.Add(copy);
            return copy;
        }
    }

    public class Behaviour : Component
    {
        public bool enabled = true;
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool awake, started;

        public void Invoke(string methodName, float time) { Engine.Schedule(this, methodName, time); }
        public void CancelInvoke(string methodName) { Engine.Unschedule(this, methodName); }
    }

    public class Transform : Component
    {
        Vector3 worldPosition;
        Transform parentTransform;
        internal readonly List<Transform> children = new List<Transform>();
        public Quaternion rotation = Quaternion.identity;
        public Vector3 localScale = new Vector3(1, 1, 1);

        // A child keeps its place relative to its parent.
        public Vector3 position
        {
            get { return worldPosition; }
            set
            {
                Vector3 moved = value - worldPosition;
                worldPosition = value;
                foreach (Transform child in children) child.position += moved;
            }
        }

        public Transform parent
        {
            get { return parentTransform; }
            set
            {
                if (parentTransform != null) parentTransform.children.Remove(this);
                parentTransform = value;
                if (value != null) value.children.Add(this);
            }
        }

        public void RotateAround(Vector3 point, Vector3 axis, float angle)
        {
            Quaternion turn = Quaternion.AngleAxis(angle, axis);
            position = point + turn * (position - point);
            rotation = turn * rotation;
        }
    }
}
