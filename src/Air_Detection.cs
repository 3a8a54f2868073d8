/*
 * Reports whether this trigger overlaps Default-layer geometry: while touching, it clears
 * Off_Ground and BuildingDetection.Allow_Web_Input_Detect on Building_Detector, and on leaving, it
 * sets both.
 */
using UnityEngine;

public class Air_Detection : MonoBehaviour
{
    public GameObject Building_Detector;
    public bool Off_Ground;

    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }
    void OnTriggerStay(Collider Col)
    {
        if (Col.gameObject.layer == LayerMask.NameToLayer("Default"))
        {
            Off_Ground = false;
            Building_Detector.GetComponent<BuildingDetection>().Allow_Web_Input_Detect = false;
        }
    }
    /// <summary>
    /// Exit fires per collider, so leaving one of two overlapping Default colliders sets the flags
    /// until the next OnTriggerStay from the other clears them.
    /// </summary>
    void OnTriggerExit (Collider Col)
    {
        if (Col.gameObject.layer == LayerMask.NameToLayer("Default"))
        {
            Off_Ground = true;
            Building_Detector.GetComponent<BuildingDetection>().Allow_Web_Input_Detect = true;
        }
    }
}
