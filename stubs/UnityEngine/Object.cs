// Stand-in for the Unity engine (no registry serves it): objects, components and behaviours,
// only the members the game and the example call.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
    public class Object
    {
        public virtual string name { get; set; }

        // removes a scene object and its children t seconds from now, at the end of that frame
        public static void Destroy(Object obj, float t = 0)
        {
            Engine.destroys.Add(new Engine.Due { target = (GameObject)obj, at = Engine.time + t });
        }

        // copies a GameObject into the scene as NAME(Clone), each component member for member
        public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
        {
            GameObject source = (GameObject)original;
            GameObject copy = new GameObject(source.name + "(Clone)") { tag = source.tag };
            copy.transform.position = position;
            copy.transform.localScale = source.transform.localScale;
            foreach (Component c in source.components)
                if (!(c is Transform))
                    copy.Attach(c.Copy());
            return copy;
        }
    }

    public class GameObject : Object
    {
        public string tag = "Untagged";
        public bool activeSelf = true;
        internal bool destroyed;
        internal readonly List<Component> components = new List<Component>();
        public Transform transform { get; }

        public GameObject(string name)
        {
            this.name = name;
            transform = AddComponent<Transform>();
            Engine.objects.Add(this);
        }

        // active means active in hierarchy: a child of an inactive parent is inactive
        public bool activeInHierarchy => activeSelf && !destroyed && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);

        public void SetActive(bool value) { activeSelf = value; }

        public T AddComponent<T>() where T : Component, new() { return (T)Attach(new T()); }

        internal Component Attach(Component c)
        {
            c.gameObject = this;
            components.Add(c);
            return c;
        }

        public Component GetComponent(Type type) { return components.Find(type.IsInstanceOfType); }

        // true for this object and everything under it
        internal bool Under(GameObject root)
        {
            for (Transform t = transform; t != null; t = t.parent)
                if (t.gameObject == root) return true;
            return false;
        }

        public static GameObject Find(string name) { return Engine.objects.Find(o => o.activeInHierarchy && o.name == name); }

        public static GameObject FindGameObjectWithTag(string tag) { return Engine.objects.Find(o => o.activeInHierarchy && o.tag == tag); }

        public void BroadcastMessage(string methodName, object value = null)
        {
            foreach (GameObject o in Engine.objects.FindAll(o => o.Under(this)))
                Engine.Send(o, methodName, value);
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;
        public override string name { get => gameObject.name; set => gameObject.name = value; }
        public Component GetComponent(Type type) { return gameObject.GetComponent(type); }
        public T GetComponent<T>() where T : Component { return (T)gameObject.GetComponent(typeof(T)); }
        internal Component Copy() { return (Component)MemberwiseClone(); }
    }

    public class Transform : Component
    {
        public Vector3 position;
        public Vector3 localScale = new Vector3(1, 1, 1);
        public Transform parent;
    }

    public class Behaviour : Component
    {
        public bool enabled = true;
    }

    public class MonoBehaviour : Behaviour
    {
        // runs the routine up to its first yield now, then on as its waits run out
        public void StartCoroutine(IEnumerator routine)
        {
            Engine.Advance(new Engine.Routine { owner = this, body = routine });
        }

        public void Invoke(string methodName, float time) { InvokeRepeating(methodName, time, -1); }

        // a negative repeatRate calls only once
        public void InvokeRepeating(string methodName, float time, float repeatRate)
        {
            Engine.invokes.Add(new Engine.Due { owner = this, method = methodName, at = Engine.time + time, repeat = repeatRate });
        }
    }
}
