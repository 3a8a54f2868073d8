using System;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// The engine stand-in's state is static, so no two tests may run at once.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Each test starts from a clean scene, time, input and PlayerPrefs.</summary>
public abstract class Scene_Test : IDisposable
{
    protected Scene_Test()
    {
        Host.Reset();
        UnityEngine.Random.InitState(7);
    }

    public void Dispose() { Host.Reset(); }
}

/// <summary>
/// Does the scene's part: builds the objects a scene would hold, with the names the scripts look
/// up, and sets the inspector references a scene would have set.
/// </summary>
public static class World
{
    // Fields the scripts fill in themselves at run time (lookups by name, clones, targets); a scene
    // leaves them empty.
    static readonly string[] Runtime_Fields =
    {
        "Game_Data_Save", "Game_Data", "Enemy_Found", "Target", "Current_Canvas", "Civilian_Run_Clone",
        "Player_Found", "Mission_Clone", "Entity_Clone", "Object_Detected", "Web_Projectile_Clone",
        "Target_Enemy", "Target_Enemy_to_Damage", "Entity_Spawner", "Spine_1", "Free_Button",
        "Web_Mesh_Pivots_Sent", "Air_Trails_Sent", "Start_Clicked_Timed",
    };

    public static T Add<T>(string name) where T : Component
    {
        return new GameObject(name, typeof(T)).GetComponent<T>();
    }

    public static T Add<T>(GameObject go) where T : Component
    {
        return go.AddComponent<T>();
    }

    public static GameObject Child(GameObject parent, string name, params Type[] components)
    {
        var go = new GameObject(name, components);
        go.transform.SetParent(parent.transform, false);
        return go;
    }

    /// <summary>The save object every script finds by name; boss names are its scene data.</summary>
    public static GameData Game_Data()
    {
        GameData data = Add<GameData>("Game_Data_Save");
        data.Boss_Names = new string[11];
        for (int i = 0; i < 11; i++) data.Boss_Names[i] = "Boss " + (i + 1);
        return data;
    }

    /// <summary>The sound objects the buttons and missions find by name.</summary>
    public static void Sounds()
    {
        foreach (string name in new[] { "Select_Sound", "Buy_Sound", "Wear_Sound", "Success_Sound", "FirstAid_Sound" })
            Add<AudioSource>(name);
    }

    public static int Played(string sound)
    {
        return GameObject.Find(sound).GetComponent<AudioSource>().Play_Count;
    }

    public static Text Text(string name)
    {
        return new GameObject(name, typeof(RectTransform), typeof(Text)).GetComponent<Text>();
    }

    static bool Fillable(Type type)
    {
        return type == typeof(GameObject) || typeof(Component).IsAssignableFrom(type)
            || type == typeof(AudioClip) || type == typeof(Material) || type == typeof(Avatar);
    }

    static object Make(Type type, string name)
    {
        if (type == typeof(GameObject)) return new GameObject(name);
        if (type == typeof(Transform)) return new GameObject(name).transform;
        if (typeof(Component).IsAssignableFrom(type))
        {
            var go = type == typeof(Text) || type == typeof(Image) ? new GameObject(name, typeof(RectTransform)) : new GameObject(name);
            return go.AddComponent(type);
        }
        var asset = (UnityEngine.Object)Activator.CreateInstance(type);
        asset.name = name;
        return asset;
    }

    /// <summary>
    /// Sets every empty inspector reference of a script to a plain object of its type, named after
    /// the field (arrays get 16), as a scene would. References set before are kept, and so are
    /// the fields the scripts fill in themselves and those named in leave_empty.
    /// </summary>
    public static T Wire<T>(T component, params string[] leave_empty) where T : Component
    {
        foreach (FieldInfo field in component.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance))
        {
            if (field.DeclaringType.Assembly != component.GetType().Assembly) continue;
            if (Array.IndexOf(Runtime_Fields, field.Name) >= 0 || Array.IndexOf(leave_empty, field.Name) >= 0) continue;
            object value = field.GetValue(component);
            if (value is UnityEngine.Object obj ? obj : value != null) continue;
            Type type = field.FieldType;
            if (type.IsArray && Fillable(type.GetElementType()))
            {
                var array = Array.CreateInstance(type.GetElementType(), 16);
                for (int i = 0; i < array.Length; i++) array.SetValue(Make(type.GetElementType(), field.Name + "_" + i), i);
                field.SetValue(component, array);
            }
            else if (Fillable(type))
            {
                field.SetValue(component, Make(type, field.Name));
            }
        }
        return component;
    }

    /// <summary>Sends a physics trigger message where the engine's physics would.</summary>
    public static void Trigger(Component receiver, string message, GameObject other)
    {
        Collider collider = other.GetComponent<Collider>() ?? other.AddComponent<BoxCollider>();
        receiver.SendMessage(message, collider);
    }
}
