/*
 * Shows the held model that matches Which_Ped while Picking_Up_Injured is set, and hides all the
 * others, so at most one of the first ten Ped_Holds is active. Which_Ped is 1-based: a value n
 * activates Ped_Holds[n-1], while 0 or any value above 10 leaves all of them hidden. When not
 * picking up, all ten are hidden every frame. Injured_Saved is only stored here; HospitalObjective
 * sets it.
 */
using UnityEngine;

public class InjuredPickup : MonoBehaviour
{
    /// <summary>
    /// When this is false, every hold model is forced off whatever Which_Ped holds.
    /// </summary>
    public bool Picking_Up_Injured;
    /// <summary>
    /// This is a 1-based choice: for example, 3 activates Ped_Holds[2].
    /// </summary>
    public int Which_Ped;
    /// <summary>
    /// Needs at least ten entries, because indices 0 to 9 are accessed every frame on both
    /// branches.
    /// </summary>
    public GameObject [] Ped_Holds;
    /// <summary>
    /// Set true by HospitalObjective when the player enters its trigger.
    /// </summary>
    public bool Injured_Saved;

    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        // Each slot is set explicitly on every frame, so switching Which_Ped from 2 to 5 turns off
        // index 1 and turns on index 4 in the same frame.
        if(Picking_Up_Injured == true)
        {
            if(Which_Ped == 1)
            {
                Ped_Holds[0].SetActive(true);
            }
            else
            {
                Ped_Holds[0].SetActive(false);
            }

            if (Which_Ped == 2)
            {
                Ped_Holds[1].SetActive(true);
            }
            else
            {
                Ped_Holds[1].SetActive(false);
            }

            if (Which_Ped == 3)
            {
                Ped_Holds[2].SetActive(true);
            }
            else
            {
                Ped_Holds[2].SetActive(false);
            }

            if (Which_Ped == 4)
            {
                Ped_Holds[3].SetActive(true);
            }
            else
            {
                Ped_Holds[3].SetActive(false);
            }

            if (Which_Ped == 5)
            {
                Ped_Holds[4].SetActive(true);
            }
            else
            {
                Ped_Holds[4].SetActive(false);
            }

            if (Which_Ped == 6)
            {
                Ped_Holds[5].SetActive(true);
            }
            else
            {
                Ped_Holds[5].SetActive(false);
            }

            if (Which_Ped == 7)
            {
                Ped_Holds[6].SetActive(true);
            }
            else
            {
                Ped_Holds[6].SetActive(false);
            }

            if (Which_Ped == 8)
            {
                Ped_Holds[7].SetActive(true);
            }
            else
            {
                Ped_Holds[7].SetActive(false);
            }

            if (Which_Ped == 9)
            {
                Ped_Holds[8].SetActive(true);
            }
            else
            {
                Ped_Holds[8].SetActive(false);
            }

            if (Which_Ped == 10)
            {
                Ped_Holds[9].SetActive(true);
            }
            else
            {
                Ped_Holds[9].SetActive(false);
            }
        }
        else
        {
            // With no pickup in progress, all ten hold models are switched off each frame.
            Ped_Holds[0].SetActive(false);
            Ped_Holds[1].SetActive(false);
            Ped_Holds[2].SetActive(false);
            Ped_Holds[3].SetActive(false);
            Ped_Holds[4].SetActive(false);
            Ped_Holds[5].SetActive(false);
            Ped_Holds[6].SetActive(false);
            Ped_Holds[7].SetActive(false);
            Ped_Holds[8].SetActive(false);
            Ped_Holds[9].SetActive(false);
        }
    }
}
