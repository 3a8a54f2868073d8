/*
 * Runs a paid heal at a pickup point. The player's trigger shows Health_Pickup, and once Picked_Up
 * is set by HealthPickup on a purchase, the first frame restores player health to 100, takes 10
 * SpiderCoins and saves both to PlayerPrefs. Picked_Up then stays set for 5 seconds, which keeps
 * the pickup hidden and stops entry from showing it, before Picked_Up_Timed clears it.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class HealthActivator : MonoBehaviour
{
    public GameObject Health_Pickup;

    public bool Picked_Up;

    public bool Set_Picked_Up_Timed;

    public Coroutine Start_Picked_Up_Timed;

    public GameObject Game_Data_Save;

    // Start is called before the first frame update
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        // The GameData object is looked up by name on each frame until it is found.
        if(Game_Data_Save == null)
        {
            Game_Data_Save = GameObject.Find("Game_Data_Save");
        }

        #region Health Update

        if (Picked_Up == true)
        {
            Health_Pickup.SetActive(false);

            // The flag limits the heal and the charge to once per pickup instead of every frame of
            // the cooldown.
            if (Set_Picked_Up_Timed == false)
            {
                GameObject.Find("Player_Controller").GetComponent<PlayerHealth>().Health = 100;

                PlayerPrefs.SetFloat("Health", GameObject.Find("Player_Controller").GetComponent<PlayerHealth>().Health);

                Game_Data_Save.GetComponent<GameData>().SpiderCoins -= 10;

                PlayerPrefs.SetInt("SpiderCoins", Game_Data_Save.GetComponent<GameData>().SpiderCoins);

                StartCoroutine(Picked_Up_Timed());

                Set_Picked_Up_Timed = true;
            }
        }
        else
        {
            // Clearing the flag once Picked_Up drops re-arms the charge for the next purchase.
            Set_Picked_Up_Timed = false;

            if (Start_Picked_Up_Timed != null)
            {
                StopCoroutine(Start_Picked_Up_Timed);
            }
        }

        #endregion
    }

    IEnumerator Picked_Up_Timed()
    {
        // This 5-second wait is the cooldown before the pickup can be offered again.
        yield return new WaitForSeconds(5f);

        Picked_Up = false;
    }

    void OnTriggerEnter(Collider Col)
    {
        // The Picked_Up check stops the pickup from reappearing during the cooldown.
        if(Col.gameObject.tag == "PlayerDetect" && Picked_Up == false)
        {
            Health_Pickup.SetActive(true);
        }
    }

    void OnTriggerExit(Collider Col)
    {
        if (Col.gameObject.tag == "PlayerDetect")
        {
            Health_Pickup.SetActive(false);
        }
    }
}
