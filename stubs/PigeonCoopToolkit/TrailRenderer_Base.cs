// Stand-in for PigeonCoopToolkit's trail effect: holds whether the trail emits and its size
// curve; nothing is drawn.
using UnityEngine;

namespace PigeonCoopToolkit.Effects.Trails
{
    [System.Serializable]
    public class PCTrailRendererData
    {
        public AnimationCurve SizeOverLife = new AnimationCurve();
    }

    public class TrailRenderer_Base : MonoBehaviour
    {
        public bool Emit;
        public PCTrailRendererData TrailData = new PCTrailRendererData();
    }
}
