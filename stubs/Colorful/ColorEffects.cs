// Stand-in for the Colorful camera effects: behaviours that are only turned on and off.
using UnityEngine;

namespace Colorful
{
    public class SmartSaturation : MonoBehaviour { }
    public class ContrastGain : MonoBehaviour { }
}
