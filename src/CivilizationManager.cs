/*
 * Hides the Civilization object 0.3 seconds after a mission begins, or after Respect reaches
 * exactly 100 while no mission is active, and shows it again otherwise. Both values come from the
 * GameData on the object named Game_Data_Save. Each condition has its own timer plus a flag that
 * stops it being started twice while the condition holds. The GameData object is looked up by name
 * until it is found, and nothing else happens on frames where it is missing.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class CivilizationManager : MonoBehaviour
{
    public bool Set_Civilization_Off_Timed_1, Set_Civilization_Off_Timed_2;

    public GameObject Game_Data_Save;
    public GameObject Civilization;

    public Coroutine Start_Civilization_Off_Timed_1;
    public Coroutine Start_Civilization_Off_Timed_2;

    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        if(Game_Data_Save != null)
        {
            if(Game_Data_Save.GetComponent<GameData>().Current_Mission != null)
            {
                if (Set_Civilization_Off_Timed_1 == false)
                {
                    Start_Civilization_Off_Timed_1 = StartCoroutine(Civilization_Off_Timed_1());

                    Set_Civilization_Off_Timed_1 = true;
                }

                // Clearing the respect flag during a mission lets that timer run again once the
                // mission ends.
                Set_Civilization_Off_Timed_2 = false;
            }
            else
            {
                // Clearing the mission flag outside a mission lets the next mission start a fresh
                // hide timer.
                Set_Civilization_Off_Timed_1 = false;

                // This is an exact comparison, so a Respect of 99 falls through to the branch that
                // shows Civilization.
                if (Game_Data_Save.GetComponent<GameData>().Respect == 100)
                {
                    if (Set_Civilization_Off_Timed_2 == false)
                    {
                        Start_Civilization_Off_Timed_2 = StartCoroutine(Civilization_Off_Timed_2());

                        Set_Civilization_Off_Timed_2 = true;
                    }
                }
                else
                {
                    // Showing the object again and stopping both timers keeps a pending hide from
                    // firing after its condition has gone.
                    Civilization.SetActive(true);

                    Set_Civilization_Off_Timed_2 = false;

                    if (Start_Civilization_Off_Timed_1 != null)
                    {
                        StopCoroutine(Start_Civilization_Off_Timed_1);
                    }

                    if (Start_Civilization_Off_Timed_2 != null)
                    {
                        StopCoroutine(Start_Civilization_Off_Timed_2);
                    }
                }
            }
        }
        else
        {
            Game_Data_Save = GameObject.Find("Game_Data_Save");
        }
    }

    /// <summary>
    /// Waits 0.3 seconds, then deactivates Civilization; the respect-path coroutine below does the
    /// same.
    /// </summary>
    IEnumerator Civilization_Off_Timed_1()
    {
        yield return new WaitForSeconds(0.3f);

        Civilization.SetActive(false);
    }

    IEnumerator Civilization_Off_Timed_2()
    {
        yield return new WaitForSeconds(0.3f);

        Civilization.SetActive(false);
    }
}
