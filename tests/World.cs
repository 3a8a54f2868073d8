using System;
using System.Reflection;
using Colorful;
using PigeonCoopToolkit.Effects.Trails;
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

    /// <summary>The menu's save object and sounds, and one button that uses the save object.</summary>
    public static GameData Menu()
    {
        Sounds();
        return Game_Data();
    }

    public static UIButton Button(string name)
    {
        UIButton button = Wire(Add<UIButton>(name));
        button.Using_Game_Data = true;
        button.Game_Data_Save = GameObject.Find("Game_Data_Save");
        return button;
    }

    static GameObject[] Trails(string name)
    {
        return new[] { new GameObject(name + "_0", typeof(TrailRenderer_Base)), new GameObject(name + "_1", typeof(TrailRenderer_Base)) };
    }

    /// <summary>
    /// The player as the game scene holds it: Player_Controller with its scripts, the camera rig,
    /// the detectors around it and its PlayerDetect trigger. Build the save object first.
    /// </summary>
    public static Player_Rig Player()
    {
        var rig = new Player_Rig();
        rig.Player = new GameObject("Player_Controller", typeof(CharacterController), typeof(PlayerController), typeof(Animator),
            typeof(WebMechanic), typeof(MeleeMechanic), typeof(DefendMechanic), typeof(FlyMechanic), typeof(SuperSpeedMechanic),
            typeof(PlayerLand), typeof(PlayerHealth), typeof(PlayerFootstepSounds), typeof(InjuredPickup), typeof(ArrowTarget),
            typeof(SpineIdentfier), typeof(DisablePickup));
        GameObject player = rig.Player;
        rig.Camera = new GameObject("Player_Camera", typeof(Camera), typeof(CameraController), typeof(Animator), typeof(UniqueCamera)).GetComponent<UniqueCamera>();
        rig.Building_Detector = Add<BuildingDetection>("Building_Detector");
        rig.Air_Detector = Add<Air_Detection>("Air_Detector");
        rig.Ground_Detector = Add<SecondaryGroundDetector>("Secondary_Ground_Detector");
        rig.Wall_Detector = Add<WallDetection>("Wall_Detector");
        rig.Web_Stop_Detector = Add<WebStop>("Web_Stop_Detector");
        rig.Player_Detect = Child(player, "Player_Detect", typeof(PlayerContain));
        rig.Player_Detect.tag = "PlayerDetect";
        rig.Player_Detect.GetComponent<PlayerContain>().Player_Controller = player;

        UniqueCamera camera = rig.Camera;
        camera.Player_Controller = player;
        camera.Building_Detector = rig.Building_Detector.gameObject;
        camera.Air_Detector = rig.Air_Detector.gameObject;
        camera.Secondary_Ground_Detector = rig.Ground_Detector.gameObject;
        camera.Raw_Camera = new GameObject("Raw_Camera", typeof(Camera), typeof(SmartSaturation), typeof(ContrastGain)).GetComponent<Camera>();
        Wire(camera);

        // The side probes look left and right from chest height.
        BuildingDetection building = rig.Building_Detector;
        building.Player_Controller = player;
        building.Raycast_Left = Child(player, "Raycast_Left").transform;
        building.Raycast_Left.localPosition = new Vector3(0, 1, 0);
        building.Raycast_Left.localRotation = Quaternion.Euler(0, -90, 0);
        building.Raycast_Right = Child(player, "Raycast_Right").transform;
        building.Raycast_Right.localPosition = new Vector3(0, 1, 0);
        building.Raycast_Right.localRotation = Quaternion.Euler(0, 90, 0);
        Wire(building);
        rig.Air_Detector.Building_Detector = building.gameObject;
        rig.Ground_Detector.Player_Controller = player;
        Wire(rig.Ground_Detector);
        rig.Web_Stop_Detector.Player_Controller = player;

        WebMechanic web = player.GetComponent<WebMechanic>();
        web.Building_Detector = building.gameObject;
        web.Player_Camera = camera.gameObject;
        web.Web_Stop_Detector = rig.Web_Stop_Detector.gameObject;
        web.Web_Mesh_Pivot = new GameObject("Web_Mesh_Pivot", typeof(Animator));
        web.Web_Mesh_Pivots_Sent = new Transform[2];
        web.Air_Trails_Sent = new GameObject[2];
        web.Air_Trails = Trails("Air_Trail");
        Wire(web);

        MeleeMechanic melee = player.GetComponent<MeleeMechanic>();
        melee.Player_Camera = camera.gameObject;
        melee.Ground_Detector = rig.Ground_Detector.gameObject;
        melee.Combat_Trails = Trails("Combat_Trail");
        // The attack ray starts at chest height and looks ahead.
        melee.Attack_Raycast = Child(player, "Attack_Raycast").transform;
        melee.Attack_Raycast.localPosition = new Vector3(0, 1, 0.6f);
        melee.Web_Spawn = Child(player, "Web_Spawn").transform;
        melee.Web_Spawn.localPosition = new Vector3(0, 1, 0.6f);
        melee.Web_Projectile_Prefab = Host.Prefab(new GameObject("Web_Projectile", typeof(Rigidbody), typeof(SphereCollider)));
        melee.Web_Projectile_Prefab.tag = "WebAttack";
        Wire(melee);

        DefendMechanic defend = player.GetComponent<DefendMechanic>();
        defend.Secondary_Ground_Detector = rig.Ground_Detector.gameObject;
        defend.Wall_Detector = rig.Wall_Detector.gameObject;
        Wire(defend);
        player.GetComponent<FlyMechanic>().Player_Camera = camera.transform;
        player.GetComponent<SuperSpeedMechanic>().Speed_FX = new GameObject("Speed_FX");

        PlayerLand land = player.GetComponent<PlayerLand>();
        land.Player_Camera = camera.gameObject;
        land.Player_Land_Meshes = new GameObject[15];
        for (int i = 0; i < 15; i++) land.Player_Land_Meshes[i] = new GameObject("Player_Land_Mesh_" + (i + 1), typeof(Animator));
        Wire(land);

        PlayerHealth health = player.GetComponent<PlayerHealth>();
        health.Game_Data_Save = GameObject.Find("Game_Data_Save");
        Wire(health, "InGame_Canvas");
        Wire(player.GetComponent<PlayerFootstepSounds>());
        Wire(player.GetComponent<InjuredPickup>());
        Wire(player.GetComponent<ArrowTarget>());
        Wire(player.GetComponent<SpineIdentfier>());
        return rig;
    }

    /// <summary>The in-game canvas with its controls, heal prompts, mission timer and dialog.</summary>
    public static AbilityDisplay InGame_Canvas(Player_Rig rig)
    {
        AbilityDisplay canvas = Add<AbilityDisplay>("InGame_Canvas");
        canvas.Player_Controller = rig.Player;
        canvas.Secondary_Ground_Detector = rig.Ground_Detector.gameObject;
        rig.Get<PlayerHealth>().InGame_Canvas = canvas.gameObject;
        canvas.Timer_Canvas = new GameObject("Timer_Canvas", typeof(TimerUI));
        Wire(canvas.Timer_Canvas.GetComponent<TimerUI>());
        canvas.Timer_Canvas.SetActive(false);
        canvas.Dialog_Canvas_1 = new GameObject("Dialog_Canvas_1", typeof(RandomDialog));
        Wire(canvas.Dialog_Canvas_1.GetComponent<RandomDialog>());
        canvas.Dialog_Canvas_1.SetActive(false);
        Wire(canvas);
        canvas.Heal_Canvas.SetActive(false);
        canvas.No_Heal_Canvas.SetActive(false);
        return canvas;
    }

    /// <summary>The interface parts and sounds that missions find by name.</summary>
    public static void Mission_UI()
    {
        MissionMessage message = Add<MissionMessage>("Mission_Message_UI");
        message.gameObject.AddComponent<Animation>();
        message.Mission_Text = Text("Mission_Text");
        foreach (string name in new[] { "Respect_Bar_UI", "Perfect_UI" }) Add<Animation>(name);
        Text("SpiderCoins_Add_UI").gameObject.AddComponent<Animation>();
        Wire(Add<ObjectiveManager>("Objective_Manager"));
        Add<AudioSource>("Ambient_Music");
        foreach (string name in new[] { "Hospital_1_Target", "Hospital_2_Target" }) new GameObject(name);
    }

    /// <summary>The criminal prefab: CriminalAI on the body, and the EnemyDamageDetect box the
    /// player's attack ray and web projectile hit.</summary>
    public static GameObject Criminal_Prefab()
    {
        GameObject criminal = Host.Prefab(new GameObject("Criminal", typeof(Animator), typeof(CriminalAI)));
        GameObject detect = Child(criminal, "Enemy_Damage_Detect", typeof(BoxCollider), typeof(EnemyDamageDetection));
        detect.tag = "EnemyDamageDetect";
        detect.GetComponent<BoxCollider>().center = new Vector3(0, 1, 0);
        detect.GetComponent<BoxCollider>().size = new Vector3(1, 2, 1);
        EnemyDamageDetection damage = detect.GetComponent<EnemyDamageDetection>();
        damage.Criminal_AI = criminal;
        Wire(damage);
        return criminal;
    }

    /// <summary>A thug mission prefab whose spawners put one criminal at each place given,
    /// relative to the mission zone.</summary>
    public static GameObject Thug_Mission_Prefab(params Vector3[] spawns)
    {
        GameObject criminal = Criminal_Prefab();
        GameObject mission = Host.Prefab(new GameObject("Thug_Mission", typeof(AudioSource), typeof(ThugManager), typeof(MissionTextSender)));
        ThugManager thugs = Wire(mission.GetComponent<ThugManager>(), "Mission_System", "Ambient_Music");
        thugs.Criminal_Amount = spawns.Length;
        mission.GetComponent<MissionTextSender>().Mission_Start_Text = "Beat the thugs";
        mission.GetComponent<MissionTextSender>().Mission_Complete_Text = "Thugs beaten";
        for (int i = 0; i < spawns.Length; i++)
        {
            EntitySpawner spawner = Child(mission, "Spawner_" + i, typeof(EntitySpawner)).GetComponent<EntitySpawner>();
            spawner.transform.localPosition = spawns[i];
            spawner.Mission_Manager = mission;
            spawner.Entity_Types = new[] { criminal };
            spawner.Max_Entity_Type = 1;
        }
        return mission;
    }

    /// <summary>A mission zone (MissionSystem) and its activator (MissionActivation), with every
    /// mission slot holding the prefab given.</summary>
    public static MissionSystem Mission_Zone(GameObject mission, Vector3 position)
    {
        MissionActivation activator = Add<MissionActivation>("Mission_Activator");
        MissionSystem zone = new GameObject("Mission_Zone", typeof(SphereCollider), typeof(MiniMapComponent), typeof(MissionSystem)).GetComponent<MissionSystem>();
        zone.transform.position = position;
        activator.Mission_System = zone.gameObject;
        zone.Mission_Activator = activator.gameObject;
        zone.Missions = new GameObject[12];
        zone.Boss_Missions = new GameObject[11];
        for (int i = 0; i < 12; i++) zone.Missions[i] = mission;
        for (int i = 0; i < 11; i++) zone.Boss_Missions[i] = mission;
        zone.Ambient_Music = GameObject.Find("Ambient_Music");
        zone.InGame_Canvas = GameObject.Find("InGame_Canvas");
        return Wire(zone);
    }

    /// <summary>The criminals a mission clone's spawners have spawned.</summary>
    public static CriminalAI[] Criminals(MissionSystem zone)
    {
        var criminals = new System.Collections.Generic.List<CriminalAI>();
        foreach (Transform child in zone.Mission_Clone.transform)
            if (child.GetComponent<CriminalAI>()) criminals.Add(child.GetComponent<CriminalAI>());
        return criminals.ToArray();
    }

    /// <summary>Sends a physics trigger message where the engine's physics would.</summary>
    public static void Trigger(Component receiver, string message, GameObject other)
    {
        Collider collider = other.GetComponent<Collider>() ?? other.AddComponent<BoxCollider>();
        receiver.SendMessage(message, collider);
    }
}

/// <summary>The player's objects, as World.Player builds them.</summary>
public class Player_Rig
{
    public GameObject Player;
    public UniqueCamera Camera;
    public BuildingDetection Building_Detector;
    public Air_Detection Air_Detector;
    public SecondaryGroundDetector Ground_Detector;
    public WallDetection Wall_Detector;
    public WebStop Web_Stop_Detector;
    public GameObject Player_Detect;

    public T Get<T>() { return Player.GetComponent<T>(); }
    public PlayerController Controller { get { return Player.GetComponent<PlayerController>(); } }
    public Animator Animator { get { return Player.GetComponent<Animator>(); } }
}
