// Stand-in for the Unity engine's object model (Object, GameObject, Component, Behaviour,
// MonoBehaviour): a plain stand-in that lets the game's scripts run without the engine.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
    public class Object
    {
        string Object_Name = "";
        internal bool Destroyed;

        public virtual string name { get { return Object_Name; } set { Object_Name = value; } }

        static bool Is_Null(Object obj) { return (object)obj == null || obj.Destroyed; }

        // A destroyed object compares equal to null, as in Unity.
        public static implicit operator bool(Object obj) { return !Is_Null(obj); }
        public static bool operator ==(Object a, Object b)
        {
            if (Is_Null(a) || Is_Null(b)) return Is_Null(a) && Is_Null(b);
            return ReferenceEquals(a, b);
        }
        public static bool operator !=(Object a, Object b) { return !(a == b); }
        public override bool Equals(object other) { return other is Object obj ? this == obj : other == null && Is_Null(this); }
        public override int GetHashCode() { return base.GetHashCode(); }
        public override string ToString() { return name; }

        public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation) where T : Object { return (T)Scene.Clone(original, position, rotation); }

        /// <summary>
        /// Destruction happens at once here and sends no OnDisable or OnDestroy, whereas Unity
        /// defers it to the end of the current frame and sends those messages.
        /// </summary>
        public static void Destroy(Object obj)
        {
            if (Is_Null(obj)) return;
            if (obj is GameObject go) Scene.Destroy_Object(go);
            else if (obj is Component component) Scene.Destroy_Component(component);
            else obj.Destroyed = true;
        }
    }

    public sealed class GameObject : Object
    {
        internal readonly List<Component> Components = new List<Component>();
        internal bool Active_Self = true;
        internal bool Is_Prefab;

        public Transform transform { get; private set; }
        public string tag = "Untagged";
        public int layer;

        public GameObject(string name, params Type[] components)
        {
            this.name = name;
            bool rect = Array.IndexOf(components, typeof(RectTransform)) >= 0;
            transform = rect ? new RectTransform() : new Transform();
            Attach(transform);
            foreach (Type type in components)
                if (type != typeof(RectTransform)) AddComponent(type);
            Scene.Objects.Add(this);
        }

        internal void Attach(Component component)
        {
            component.gameObject = this;
            Components.Add(component);
        }

        public bool activeSelf { get { return Active_Self; } }
        public bool activeInHierarchy
        {
            get { return Active_Self && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
        }

        /// <summary>True while the object is part of the running scene, not a prefab the host keeps aside.</summary>
        internal bool In_Scene { get { return !Destroyed && !transform.root.gameObject.Is_Prefab; } }

        public void SetActive(bool value)
        {
            if (Active_Self == value) return;
            // Neither change sends OnEnable or OnDisable here, unlike Unity; turning an object on
            // only runs Awake for behaviours not yet awoken.
            Active_Self = value;
            // Deactivating stops the coroutines of every behaviour below, as Unity does.
            if (!value) foreach (MonoBehaviour behaviour in Scene.Behaviours_Below(this)) behaviour.StopAllCoroutines();
            else if (In_Scene && activeInHierarchy) Scene.Wake(this);
        }

        public Component AddComponent(Type type)
        {
            var component = (Component)Activator.CreateInstance(type, true);
            Attach(component);
            // Before Scene.Frame has first run, Awake waits for that frame, whereas Unity calls
            // Awake on an active object inside AddComponent.
            if (In_Scene && activeInHierarchy && Scene.Running) Scene.Wake_Component(component);
            return component;
        }

        public T AddComponent<T>() where T : Component { return (T)AddComponent(typeof(T)); }

        public T GetComponent<T>()
        {
            foreach (Component component in Components)
                if (component is T found && !component.Destroyed) return found;
            return default(T);
        }

        public void SendMessage(string methodName, object value = null)
        {
            // A component without the method is skipped silently, whereas Unity's SendMessage,
            // with its default options, logs an error when no component receives the message.
            foreach (Component component in Components.ToArray())
                Scene.Call(component, methodName, value);
        }

        /// <summary>Finds an active object of the scene by name.</summary>
        public static GameObject Find(string name)
        {
            foreach (GameObject go in Scene.Objects)
                if (go.name == name && go.In_Scene && go.activeInHierarchy) return go;
            return null;
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform { get { return gameObject.transform; } }
        public override string name { get { return gameObject.name; } set { gameObject.name = value; } }
        public string tag { get { return gameObject.tag; } set { gameObject.tag = value; } }

        public T GetComponent<T>() { return gameObject.GetComponent<T>(); }
        public void SendMessage(string methodName, object value = null) { gameObject.SendMessage(methodName, value); }
    }

    public class Behaviour : Component
    {
        public bool enabled = true;
    }

    public class Coroutine
    {
        internal IEnumerator Routine;
        internal MonoBehaviour Owner;
        internal object Waiting_On;
        internal float Resume_Time;
        internal bool Done;
    }

    public class YieldInstruction { }

    public class WaitForSeconds : YieldInstruction
    {
        internal readonly float Seconds;
        public WaitForSeconds(float seconds) { Seconds = seconds; }
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool Awoken, Started;
        internal readonly List<Coroutine> Coroutines = new List<Coroutine>();

        public Coroutine StartCoroutine(IEnumerator routine)
        {
            var coroutine = new Coroutine { Owner = this, Routine = routine };
            if (!gameObject.activeInHierarchy || Destroyed)
            {
                Debug.Log("Coroutine couldn't be started because the game object '" + name + "' is inactive");
                coroutine.Done = true;
                return coroutine;
            }
            Coroutines.Add(coroutine);
            Scene.Advance(coroutine);
            return coroutine;
        }

        public void StopCoroutine(Coroutine routine)
        {
            if (routine == null) return;
            routine.Done = true;
            Coroutines.Remove(routine);
        }

        public void StopCoroutine(IEnumerator routine)
        {
            foreach (Coroutine coroutine in Coroutines.ToArray())
                if (coroutine.Routine == routine) StopCoroutine(coroutine);
        }

        public void StopAllCoroutines()
        {
            foreach (Coroutine coroutine in Coroutines.ToArray()) StopCoroutine(coroutine);
        }
    }

    public sealed class HeaderAttribute : Attribute
    {
        public readonly string header;
        public HeaderAttribute(string header) { this.header = header; }
    }
}
