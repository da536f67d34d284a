// Stand-in for the Unity engine (not Unity): its object model. Every GameObject's transform is a
// RectTransform; there is no world space, so position is the local one. Messages (Awake, OnEnable,
// Start, Update, OnDisable) are sent by Engine, in Unity's order.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
    public class Object
    {
        public virtual string name { get; set; }

        /// <summary>Copies the whole hierarchy; see Engine.Copy.</summary>
        public static T Instantiate<T>(T original) where T : Object
        {
            return (T)Engine.Copy(original);
        }

        /// <summary>Takes the object out of its parent at the end of the frame.</summary>
        public static void Destroy(Object obj)
        {
            Engine.toDestroy.Add((GameObject)obj);
        }
    }

    public class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();

        public GameObject(string name)
        {
            this.name = name;
            AddComponent<RectTransform>();
        }

        public string tag { get; set; } = "Untagged";
        public bool activeSelf { get; internal set; } = true;
        public GameObject gameObject => this;
        public Transform transform => (Transform)components[0];

        /// <summary>Active itself, under active parents, and in the loaded scene.</summary>
        public bool activeInHierarchy => activeSelf && (transform.parent != null
            ? transform.parent.gameObject.activeInHierarchy : Engine.roots.Contains(this));

        public T AddComponent<T>() where T : Component, new()
        {
            T component = new T();
            component.gameObject = this;
            components.Add(component);
            return component;
        }

        public T GetComponent<T>()
        {
            foreach (Component component in components)
                if (component is T found) return found;
            return default(T);
        }

        public void SetActive(bool value)
        {
            bool was = activeInHierarchy;
            activeSelf = value;
            Engine.Changed(this, was);
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;
        public string tag { get => gameObject.tag; set => gameObject.tag = value; }
        public override string name { get => gameObject.name; set => gameObject.name = value; }

        public T GetComponent<T>()
        {
            return gameObject.GetComponent<T>();
        }

        public void SendMessage(string methodName, object value)
        {
            foreach (Component component in gameObject.components.ToArray())
                if (component is MonoBehaviour behaviour) Engine.Call(behaviour, methodName, value);
        }
    }

    public class Behaviour : Component
    {
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool awoken, enabledNow, started;

        public void StartCoroutine(IEnumerator routine)
        {
            Engine.StartRoutine(this, routine);
        }

        public void StartCoroutine(string methodName)
        {
            Engine.StartRoutine(this, (IEnumerator)Engine.Call(this, methodName));
        }

        public static void print(object message)
        {
            Debug.Log(message);
        }
    }

    public class Transform : Component
    {
        internal Transform parentTransform;
        internal readonly List<Transform> children = new List<Transform>();
        public Vector3 localPosition;
        public Vector3 localScale = new Vector3(1, 1, 1);

        public Vector3 position { get => localPosition; set => localPosition = value; }
        public Transform parent { get => parentTransform; set => SetParent(value); }
        public Transform root => parentTransform == null ? this : parentTransform.root;
        public int childCount => children.Count;

        public Transform GetChild(int index)
        {
            return children[index];
        }

        /// <summary>Finds a descendant by an "a/b" path of names, hidden ones too.</summary>
        public Transform Find(string path)
        {
            Transform found = this;
            foreach (string part in path.Split('/'))
            {
                found = found.children.Find(child => child.name == part);
                if (found == null) return null;
            }
            return found;
        }

        public void SetParent(Transform parent)
        {
            SetParent(parent, true);
        }

        public void SetParent(Transform parent, bool worldPositionStays)
        {
            Move(parent, parent == null);
        }

        /// <summary>Moves under parent (or to the scene's roots) and sends the messages that follow.</summary>
        internal void Move(Transform parent, bool toRoots)
        {
            bool was = gameObject.activeInHierarchy;
            if (parentTransform != null) parentTransform.children.Remove(this);
            else Engine.roots.Remove(gameObject);
            parentTransform = parent;
            if (parent != null) parent.children.Add(this);
            else if (toRoots) Engine.roots.Add(gameObject);
            Engine.Changed(gameObject, was);
        }
    }

    public class RectTransform : Transform
    {
        public Vector2 sizeDelta;
        public Rect rect => new Rect { width = sizeDelta.x, height = sizeDelta.y };
    }

    public class HideInInspector : Attribute
    {
    }
}
