// Stand-in for the Unity engine's player loop: keeps the objects of the running scene, calls the
// scripts' messages by name (Awake, Start, FixedUpdate, Update, LateUpdate), runs coroutines and
// copies objects for Instantiate. Host.cs is the host's side of it.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    internal static class Scene
    {
        internal static readonly List<GameObject> Objects = new List<GameObject>();
        internal static bool Running;
        static float Fixed_Time_Left;
        static readonly Dictionary<(Type, string), MethodInfo> Methods = new Dictionary<(Type, string), MethodInfo>();

        internal static void Clear()
        {
            foreach (GameObject go in Objects) go.Destroyed = true;
            Objects.Clear();
            Running = false;
            Fixed_Time_Left = 0;
        }

        static MethodInfo Find_Method(Type type, string name)
        {
            if (Methods.TryGetValue((type, name), out MethodInfo found)) return found;
            for (Type t = type; t != null && found == null; t = t.BaseType)
                foreach (MethodInfo method in t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                    if (method.Name == name && method.GetParameters().Length <= 1) { found = method; break; }
            Methods[(type, name)] = found;
            return found;
        }

        /// <summary>Calls a message method by name, private ones too, where the script has one.</summary>
        internal static void Call(Component component, string name, object value = null)
        {
            MethodInfo method = Find_Method(component.GetType(), name);
            if (method == null) return;
            object[] arguments = method.GetParameters().Length == 1 ? new[] { value } : null;
            try
            {
                method.Invoke(component, arguments);
            }
            catch (TargetInvocationException e)
            {
                // The script's exception goes up to whatever ran the frame and ends it, whereas
                // Unity logs an exception thrown in a message and goes on with the other scripts.
                System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(e.InnerException).Throw();
            }
        }

        static IEnumerable<GameObject> Below(GameObject root)
        {
            yield return root;
            foreach (Transform child in root.transform.Children.ToArray())
                foreach (GameObject go in Below(child.gameObject)) yield return go;
        }

        internal static IEnumerable<MonoBehaviour> Behaviours_Below(GameObject root)
        {
            foreach (GameObject go in Below(root))
                foreach (Component component in go.Components.ToArray())
                    if (component is MonoBehaviour behaviour) yield return behaviour;
        }

        internal static void Wake_Component(Component component)
        {
            if (component is MonoBehaviour behaviour && !behaviour.Awoken)
            {
                behaviour.Awoken = true;
                Call(behaviour, "Awake");
            }
        }

        /// <summary>Awake for every behaviour of an object that has just become active.</summary>
        internal static void Wake(GameObject root)
        {
            if (!Running) return;
            foreach (GameObject go in Below(root))
                if (go.activeInHierarchy && go.In_Scene)
                    foreach (Component component in go.Components.ToArray()) Wake_Component(component);
        }

        static List<MonoBehaviour> Live_Behaviours()
        {
            var list = new List<MonoBehaviour>();
            foreach (GameObject go in Objects.ToArray())
                if (go.In_Scene && go.activeInHierarchy)
                    foreach (Component component in go.Components)
                        if (component is MonoBehaviour behaviour) list.Add(behaviour);
            return list;
        }

        static bool Runs(MonoBehaviour behaviour)
        {
            return !behaviour.Destroyed && behaviour.enabled && behaviour.gameObject.In_Scene && behaviour.gameObject.activeInHierarchy;
        }

        static void Send_All(string message)
        {
            foreach (MonoBehaviour behaviour in Live_Behaviours())
                if (Runs(behaviour) && behaviour.Started) Call(behaviour, message);
        }

        /// <summary>One frame of the player loop.</summary>
        internal static void Frame(float delta)
        {
            Running = true;
            // Scene objects wake in the first frame, after the host has set their fields.
            foreach (MonoBehaviour behaviour in Live_Behaviours())
                if (!behaviour.Destroyed && behaviour.gameObject.activeInHierarchy) Wake_Component(behaviour);
            foreach (MonoBehaviour behaviour in Live_Behaviours())
                if (Runs(behaviour) && !behaviour.Started)
                {
                    behaviour.Started = true;
                    Call(behaviour, "Start");
                }

            float scaled = delta * Time.timeScale;
            Fixed_Time_Left += scaled;
            // Runs as many fixed steps as the elapsed time holds, with no cap, whereas Unity
            // limits how much time one frame can catch up by Time.maximumDeltaTime.
            while (Time.timeScale > 0 && Fixed_Time_Left >= Time.fixedDeltaTime)
            {
                Fixed_Time_Left -= Time.fixedDeltaTime;
                Time.deltaTime = Time.fixedDeltaTime;
                Send_All("FixedUpdate");
            }

            Time.deltaTime = scaled;
            Time.time += scaled;
            Send_All("Update");
            foreach (MonoBehaviour behaviour in Live_Behaviours())
                foreach (Coroutine coroutine in behaviour.Coroutines.ToArray())
                    if (Ready(coroutine)) Advance(coroutine);
            Send_All("LateUpdate");
            Input.End_Frame();
        }

        static bool Ready(Coroutine coroutine)
        {
            if (coroutine.Done) return false;
            // Only WaitForSeconds makes a coroutine wait; any other yielded value, a nested
            // IEnumerator or Coroutine included, resumes it next frame, where Unity would wait for
            // the nested routine to finish.
            if (coroutine.Waiting_On is WaitForSeconds) return Time.time >= coroutine.Resume_Time;
            return true;
        }

        /// <summary>Runs a coroutine to its next yield: null waits a frame, WaitForSeconds scaled time.</summary>
        internal static void Advance(Coroutine coroutine)
        {
            if (coroutine.Routine.MoveNext())
            {
                coroutine.Waiting_On = coroutine.Routine.Current;
                if (coroutine.Waiting_On is WaitForSeconds wait) coroutine.Resume_Time = Time.time + wait.Seconds;
                return;
            }
            coroutine.Done = true;
            coroutine.Owner.Coroutines.Remove(coroutine);
        }

        internal static void Destroy_Object(GameObject go)
        {
            foreach (GameObject below in new List<GameObject>(Below(go)))
            {
                foreach (Component component in below.Components)
                {
                    if (component is MonoBehaviour behaviour) behaviour.StopAllCoroutines();
                    component.Destroyed = true;
                }
                below.Destroyed = true;
                Objects.Remove(below);
            }
            go.transform.Detach();
        }

        internal static void Destroy_Component(Component component)
        {
            if (component is MonoBehaviour behaviour) behaviour.StopAllCoroutines();
            component.Destroyed = true;
            component.gameObject.Components.Remove(component);
        }

        /// <summary>Instantiate: copies an object with its children and components; references
        /// into the original point into the copy.</summary>
        internal static Object Clone(Object original, Vector3 position, Quaternion rotation)
        {
            GameObject source = original is Component part ? part.gameObject : (GameObject)original;
            var map = new Dictionary<object, object>(ReferenceEqualityComparer.Instance);
            GameObject copy = Copy_Tree(source, map);
            copy.name = source.name + "(Clone)";
            foreach (var pair in new List<KeyValuePair<object, object>>(map))
                if (pair.Key is Component from && !(from is Transform)) Copy_Fields(from, (Component)pair.Value, map);
            copy.transform.position = position;
            copy.transform.rotation = rotation;
            Wake(copy);
            return (Object)map[original];
        }

        static GameObject Copy_Tree(GameObject source, Dictionary<object, object> map)
        {
            var copy = new GameObject(source.name, source.transform is RectTransform ? new[] { typeof(RectTransform) } : Type.EmptyTypes);
            copy.tag = source.tag;
            copy.layer = source.layer;
            copy.Active_Self = source.Active_Self;
            copy.transform.localPosition = source.transform.localPosition;
            copy.transform.localRotation = source.transform.localRotation;
            copy.transform.localScale = source.transform.localScale;
            map[source] = copy;
            map[source.transform] = copy.transform;
            foreach (Component component in source.Components)
            {
                if (component is Transform) continue;
                var twin = (Component)Activator.CreateInstance(component.GetType(), true);
                copy.Attach(twin);
                map[component] = twin;
            }
            foreach (Transform child in source.transform.Children)
                Copy_Tree(child.gameObject, map).transform.SetParent(copy.transform, false);
            return copy;
        }

        static void Copy_Fields(Component from, Component to, Dictionary<object, object> map)
        {
            bool engine = from.GetType().Assembly == typeof(Scene).Assembly;
            for (Type type = from.GetType(); type != typeof(MonoBehaviour) && type != typeof(Behaviour) && type != typeof(Component); type = type.BaseType)
                foreach (FieldInfo field in type.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    // Like Unity, only serialized fields are copied; a running coroutine never is.
                    bool serialized = engine || field.IsPublic;
                    if (!serialized || field.IsNotSerialized || field.FieldType == typeof(Coroutine)) continue;
                    field.SetValue(to, Copy_Value(field.GetValue(from), map));
                }
            if (from is Behaviour behaviour) ((Behaviour)to).enabled = behaviour.enabled;
        }

        static object Copy_Value(object value, Dictionary<object, object> map)
        {
            if (value == null || value is string || value.GetType().IsValueType) return value;
            if (map.TryGetValue(value, out object mapped)) return mapped;
            if (value is Object) return value;
            if (value is Array array)
            {
                var copy = (Array)array.Clone();
                for (int i = 0; i < copy.Length; i++) copy.SetValue(Copy_Value(array.GetValue(i), map), i);
                return copy;
            }
            if (value is IList list && value.GetType().IsGenericType)
            {
                var copy = (IList)Activator.CreateInstance(value.GetType());
                foreach (object item in list) copy.Add(Copy_Value(item, map));
                return copy;
            }
            if (value.GetType().IsSerializable && !(value is Delegate))
            {
                object copy = Activator.CreateInstance(value.GetType(), true);
                foreach (FieldInfo field in value.GetType().GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic))
                    field.SetValue(copy, Copy_Value(field.GetValue(value), map));
                return copy;
            }
            // Any other object, such as a delegate or an instance of a class without
            // [Serializable], is shared with the original; Unity does not serialize such fields,
            // so its copy keeps what the field initializer gave.
            return value;
        }
    }
}
