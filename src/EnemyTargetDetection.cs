/*
 * Tracks which enemy damage trigger overlaps this trigger and tells the player's MeleeMechanic
 * whether a live enemy can be targeted. On each stay frame with an "EnemyDamageDetect" collider,
 * it re-checks the owning CriminalAI's Dead flag. A dead enemy clears both the target and the
 * permission, and so does leaving the trigger.
 */
using UnityEngine;

public class EnemyTargetDetection : MonoBehaviour
{
    public GameObject Enemy_Found;

    public GameObject Player_Controller;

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
        if (Col.gameObject.tag == "EnemyDamageDetect")
        {
            // When several enemies overlap, whichever collider is reported last in a frame becomes
            // Enemy_Found.
            Enemy_Found = Col.gameObject;

            if (Enemy_Found.GetComponent<EnemyDamageDetection>().Criminal_AI.GetComponent<CriminalAI>().Dead == false)
            {
                Player_Controller.GetComponent<MeleeMechanic>().Allow_Enemy_Target = true;
            }
            else
            {
                Player_Controller.GetComponent<MeleeMechanic>().Allow_Enemy_Target = false;

                Enemy_Found = null;
            }
        }
    }

    void OnTriggerExit(Collider Col)
    {
        if (Col.gameObject.tag == "EnemyDamageDetect")
        {
            // Any tagged collider leaving clears the target, even if another live enemy still
            // overlaps; that enemy is picked up again on its next stay callback.
            Enemy_Found = null;

            Player_Controller.GetComponent<MeleeMechanic>().Allow_Enemy_Target = false;
        }
    }
}
