// Stand-in for ControlFreak2's touch input: reads the engine stand-in's Input, as CF2Input does
// when no touch control overrides it.
using UnityEngine;

namespace ControlFreak2
{
    public static class CF2Input
    {
        public static float GetAxis(string axisName) { return Input.GetAxis(axisName); }
        public static bool GetButton(string buttonName) { return Input.GetButton(buttonName); }
        public static bool GetKey(KeyCode key) { return Input.GetKey(key); }
        public static bool GetKeyDown(KeyCode key) { return Input.GetKeyDown(key); }
    }
}
