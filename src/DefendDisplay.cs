/*
 * Drives the "Warn" Animator bool on this object from the enemy that the player's MeleeMechanic is
 * targeting. The bool is true while that enemy's CriminalAI is alive and blocking, and false when
 * it is dead or not blocking.
 */
using UnityEngine;

public class DefendDisplay : MonoBehaviour
{
    public GameObject Player_Controller;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        // With no target this frame nothing is written, so Warn keeps the value it last had.
        if (Player_Controller.GetComponent<MeleeMechanic>().Target_Enemy != null)
        {
            if (Player_Controller.GetComponent<MeleeMechanic>().Target_Enemy.GetComponent<EnemyDamageDetection>().Criminal_AI.GetComponent<CriminalAI>().Dead == false)
            {
                if (Player_Controller.GetComponent<MeleeMechanic>().Target_Enemy.GetComponent<EnemyDamageDetection>().Criminal_AI.GetComponent<CriminalAI>().Blocking == true)
                {
                    gameObject.GetComponent<Animator>().SetBool("Warn", true);
                }
                else
                {
                    gameObject.GetComponent<Animator>().SetBool("Warn", false);
                }
            }
            else
            {
                gameObject.GetComponent<Animator>().SetBool("Warn", false);
            }
        }
    }
}
