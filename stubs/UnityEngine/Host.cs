// The host's side of the engine stand-in, for the example and the tests: it does what Unity's
// editor and player would (step frames, set input, keep prefabs out of the scene, start clean).
namespace UnityEngine
{
    public static class Host
    {
        /// <summary>Clears the scene, time, input, saved values and what the services recorded.</summary>
        public static void Reset()
        {
            Scene.Clear();
            Input.Clear();
            PlayerPrefs.Use_File(null);
            SceneManagement.SceneManager.Clear();
            Time.time = Time.deltaTime = 0;
            Time.timeScale = 1;
            Screen.width = 1920;
            Screen.height = 1080;
            QualitySettings.SetQualityLevel(0);
            Application.Opened_URL = null;
            Application.Quit_Called = false;
            Billing.Store.Reset();
        }

        /// <summary>Keeps PlayerPrefs in this file from now on, reading what it already holds.</summary>
        public static void Use_Prefs_File(string path) { PlayerPrefs.Use_File(path); }

        /// <summary>Runs frames of the player loop, each delta seconds long.</summary>
        public static void Step(int frames = 1, float delta = 1f / 60f)
        {
            for (int i = 0; i < frames; i++) Scene.Frame(delta);
        }

        /// <summary>Steps frames until about this many seconds have passed.</summary>
        public static void Run(float seconds, float delta = 1f / 60f)
        {
            Step((int)System.Math.Ceiling(seconds / delta - 0.001f), delta);
        }

        /// <summary>Takes an object and its children out of the scene, as a prefab asset the scripts
        /// only copy with Instantiate.</summary>
        public static GameObject Prefab(GameObject go)
        {
            go.Is_Prefab = true;
            return go;
        }

        public static void Set_Axis(string axisName, float value) { Input.Axes[axisName] = value; }

        /// <summary>Holds a button ("Jump", "Sprint"), until Release.</summary>
        public static void Hold_Button(string buttonName) { Input.Held.Add("button " + buttonName); }
        public static void Release_Button(string buttonName) { Input.Held.Remove("button " + buttonName); }
        public static void Hold_Key(KeyCode key) { Input.Held.Add(Input.Key_Name(key)); }
        public static void Release_Key(KeyCode key) { Input.Held.Remove(Input.Key_Name(key)); }
        public static void Hold_Mouse(int button) { Input.Held.Add("mouse " + button); }
        public static void Release_Mouse(int button) { Input.Held.Remove("mouse " + button); }
    }
}
