using UnityEngine;

/// <summary>
/// Marks the linked enemy as touching another enemy while it overlaps a "CriminalDetect" trigger.
/// </summary>
public class CriminalDetection : MonoBehaviour
{
    public GameObject Criminal_AI;
    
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
        if (Col.gameObject.tag == "CriminalDetect")
        {
            Criminal_AI.GetComponent<CriminalAI>().Touching_Another_Enemy = true;
        }
    }

    void OnTriggerExit(Collider Col)
    {
        if (Col.gameObject.tag == "CriminalDetect")
        {
            // Any single exit clears the flag, even if another enemy is still overlapping.
            Criminal_AI.GetComponent<CriminalAI>().Touching_Another_Enemy = false;
        }
    }
}
