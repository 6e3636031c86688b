// Stand-in for the game engine's object model (Object, GameObject, Component, MonoBehaviour, Transform,
// RectTransform). It is not the engine: it holds only what src/ calls, so that the scripts run without it.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using StandIn;

namespace UnityEngine
{
    public class Object
    {
        internal bool destroyed;

        public string name { get; set; }

        // A destroyed object compares equal to null, as in the engine.
        public static bool operator ==(Object a, Object b)
        {
            return IsNull(a) ? IsNull(b) : !IsNull(b) && ReferenceEquals(a, b);
        }

        public static bool operator !=(Object a, Object b)
        {
            return !(a == b);
        }

        public static implicit operator bool(Object o)
        {
            return !IsNull(o);
        }

        static bool IsNull(Object o)
        {
            return ReferenceEquals(o, null) || o.destroyed;
        }

        public override bool Equals(object other)
        {
            return other is Object o && this == o;
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

        /// <summary>
        /// Only a GameObject can be cloned here: a component passed in fails the cast with
        /// InvalidCastException, whereas Unity clones the component's whole object and returns the
        /// copy's matching component.
        /// </summary>
        public static T Instantiate<T>(T original) where T : Object
        {
            return (T)(Object)Host.Clone((GameObject)(Object)original);
        }

        // The object leaves the scene at the end of the frame; null is ignored.
        public static void Destroy(Object obj)
        {
            if (!ReferenceEquals(obj, null))
            {
                Host.doomed.Add(obj);
            }
        }

        public static T FindObjectOfType<T>() where T : Object
        {
            return Host.Scene().SelectMany(g => g.components).OfType<T>().FirstOrDefault();
        }
    }

    public class Component : Object
    {
        internal GameObject owner;

        public GameObject gameObject
        {
            get { return owner; }
        }

        public Transform transform
        {
            get { return owner.transform; }
        }

        public T GetComponent<T>()
        {
            return owner.GetComponent<T>();
        }
    }

    public class MonoBehaviour : Component
    {
        internal bool started;

        // Runs the coroutine at once up to its first yield.
        public void StartCoroutine(IEnumerator routine)
        {
            Host.StartRoutine(this, routine);
        }

        public void StartCoroutine(string methodName)
        {
            MethodInfo method = GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null);
            StartCoroutine((IEnumerator)method.Invoke(this, null));
        }

        public void StopAllCoroutines()
        {
            Host.StopRoutines(this);
        }
    }

    public sealed class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        internal bool sceneRoot;
        bool active = true;
        readonly RectTransform rect;

        // A new object joins the loaded scene, active, at the root.
        public GameObject(string name) : this(name, Host.roots)
        {
        }

        internal GameObject(string name, List<Transform> root)
        {
            this.name = name;
            // Every object gets a RectTransform, while Unity gives an object made with new
            // GameObject a plain Transform.
            rect = new RectTransform();
            rect.owner = this;
            components.Add(rect);
            sceneRoot = root == Host.roots;
            root.Add(rect);
        }

        public Transform transform
        {
            get { return rect; }
        }

        public bool activeSelf
        {
            get { return active; }
        }

        public bool activeInHierarchy
        {
            get { return active && !destroyed && (rect.parentTransform == null || rect.parentTransform.owner.activeInHierarchy); }
        }

        // A destroyed object throws, as in the engine.
        public void SetActive(bool value)
        {
            if (destroyed)
            {
                // The exception type differs from Unity, which throws MissingReferenceException.
                throw new InvalidOperationException("The object " + name + " has been destroyed.");
            }
            active = value;
        }

        public T AddComponent<T>() where T : Component
        {
            // No Awake runs here when the component is added; Unity calls Awake at once on an
            // active object.
            T component = (T)Activator.CreateInstance(typeof(T), true);
            component.owner = this;
            components.Add(component);
            return component;
        }

        public T GetComponent<T>()
        {
            return components.OfType<T>().FirstOrDefault();
        }

        // The first active object of the loaded scene with exactly that name, or null.
        public static GameObject Find(string name)
        {
            // The name is matched whole, so a path such as "Parent/Child", which Unity's Find
            // accepts, finds nothing here.
            return Host.Scene().FirstOrDefault(g => g.name == name);
        }
    }

    public class Transform : Component
    {
        internal Transform parentTransform;
        internal readonly List<Transform> children = new List<Transform>();

        public Vector3 localPosition { get; set; }

        public Vector3 position
        {
            // Local positions are only added up, so the rotation and scale of parents, which Unity
            // applies, play no part.
            get { return parentTransform == null ? localPosition : parentTransform.position + localPosition; }
            set { localPosition = parentTransform == null ? value : value - parentTransform.position; }
        }

        public void Translate(float x, float y, float z)
        {
            position += new Vector3(x, y, z);
        }

        public void SetParent(Transform parent, bool worldPositionStays)
        {
            Vector3 world = position;
            Siblings().Remove(this);
            parentTransform = parent;
            Siblings().Add(this);
            if (worldPositionStays)
            {
                position = world;
            }
        }

        public void SetAsFirstSibling()
        {
            SetSiblingIndex(0);
        }

        public void SetAsLastSibling()
        {
            SetSiblingIndex(Siblings().Count);
        }

        public void SetSiblingIndex(int index)
        {
            List<Transform> siblings = Siblings();
            siblings.Remove(this);
            siblings.Insert(Math.Clamp(index, 0, siblings.Count), this);
        }

        public int GetSiblingIndex()
        {
            return Siblings().IndexOf(this);
        }

        internal List<Transform> Siblings()
        {
            if (parentTransform != null)
            {
                return parentTransform.children;
            }
            return owner.sceneRoot ? Host.roots : Host.assets;
        }
    }

    public class RectTransform : Transform
    {
        public Vector2 sizeDelta { get; set; }
    }
}
