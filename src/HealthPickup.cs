/*
 * Lets the player buy a heal for 10 SpiderCoins by pressing Y inside this object's trigger, and
 * shows the matching prompt on AbilityDisplay. While the player stays inside, Heal_Canvas is shown
 * when coins are at least 10 and health is not 100, and No_Heal_Canvas is shown when coins fall
 * short. A pending pickup or leaving the trigger hides both prompts. A purchase plays
 * FirstAid_Sound, hides the prompt and sets Picked_Up on Health_Activator, which then applies the
 * heal and the charge.
 */
using UnityEngine;
using ControlFreak2;

public class HealthPickup : MonoBehaviour
{
    public GameObject Health_Activator;

    public GameObject InGame_Canvas;

    public GameObject Game_Data_Save;

    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        #region Heal

        // The GameData object is looked up by name until it is found; the coin check below reads
        // it.
        if (Game_Data_Save == null)
        {
            Game_Data_Save = GameObject.Find("Game_Data_Save");
        }

        // Y is read whenever this object is active, which HealthActivator limits to times the
        // player is inside the trigger; it buys only when the prompt would be offered.
        if (CF2Input.GetKeyDown(KeyCode.Y) && Game_Data_Save.GetComponent<GameData>().SpiderCoins >= 10 && GameObject.Find("Player_Controller").GetComponent<PlayerHealth>().Health != 100)
        {
            GameObject.Find("FirstAid_Sound").GetComponent<AudioSource>().Play();

            InGame_Canvas.GetComponent<AbilityDisplay>().Heal_Canvas.SetActive(false);

            // The heal and the coin deduction happen in HealthActivator's next Update, not here.
            Health_Activator.GetComponent<HealthActivator>().Picked_Up = true;
        }

        #endregion
    }

    void OnTriggerStay(Collider Col)
    {
        if (Col.gameObject.tag == "PlayerDetect")
        {
            if(Health_Activator.GetComponent<HealthActivator>().Picked_Up == false)
            {
                // Exactly 10 coins is enough; 9 shows No_Heal_Canvas instead.
                if (Game_Data_Save.GetComponent<GameData>().SpiderCoins >= 10)
                {
                    // The player's health is reached through PlayerContain on the overlapping
                    // collider, and full health hides the heal prompt.
                    if (Col.gameObject.GetComponent<PlayerContain>().Player_Controller.GetComponent<PlayerHealth>().Health != 100)
                    {
                        InGame_Canvas.GetComponent<AbilityDisplay>().Heal_Canvas.SetActive(true);
                    }
                    else
                    {
                        InGame_Canvas.GetComponent<AbilityDisplay>().Heal_Canvas.SetActive(false);
                    }
                }
                else
                {
                    // No_Heal_Canvas is cleared only by the pending-pickup branch below or on
                    // exit.
                    InGame_Canvas.GetComponent<AbilityDisplay>().No_Heal_Canvas.SetActive(true);
                }
            }
            else
            {
                // Both prompts stay hidden during the 5-second pickup cooldown.
                InGame_Canvas.GetComponent<AbilityDisplay>().Heal_Canvas.SetActive(false);

                InGame_Canvas.GetComponent<AbilityDisplay>().No_Heal_Canvas.SetActive(false);
            }
        }
    }

    void OnTriggerExit(Collider Col)
    {
        if (Col.gameObject.tag == "PlayerDetect")
        {
            InGame_Canvas.GetComponent<AbilityDisplay>().Heal_Canvas.SetActive(false);

            InGame_Canvas.GetComponent<AbilityDisplay>().No_Heal_Canvas.SetActive(false);
        }
    }
}
