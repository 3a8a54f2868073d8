/*
 * Decides each frame whether this activator's Mission_System object is shown, using a coin-flip
 * Mission_Display_Chance of 0 or 1 and state shared on the GameData of Game_Data_Save. Only the
 * activator recorded as Current_Mission, or any activator when none is recorded, may show or
 * finish its mission, and entering a mission claims Current_Mission. A finish raises
 * GameData.Mission_Finished once, activators then reroll their chance, and a half-second coroutine
 * clears the flags. During a boss fight one activator is picked at random, and only it shows its
 * mission.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class MissionActivation : MonoBehaviour
{
    public GameObject Mission_System;
    public int Mission_Display_Chance;
    public int Max_Chance = 3;
    public bool Mission_Activated;
    public Coroutine Start_Mission_Timed;
    public GameObject Game_Data_Save;
    public bool Mission_Is_Finished;
    public Coroutine Start_Mission_Finished_Timed;
    public bool Set_Mission_Timed;
    public bool Set_Mission_Finished;
    public bool Allow_Mission_Functions;
    public bool Set_Current_Mission;
    public bool Testing;
    public int Boss_Chance;
    public bool Set_Random_Mission;
    public bool Mission_Used;

    void Start()
    {
        // Random.Range with int arguments excludes the maximum, so the chance is 0 or 1.
        Mission_Display_Chance = Random.Range(0, 2);
        Mission_Display_Chance = Random.Range(0, 2);
    }

    void Update()
    {
        // Mission_Activated is cleared further down when a finish is seen, so the clearing
        // coroutine starts one frame later; Set_Mission_Timed lets it start once per finish and
        // resets when Mission_Is_Finished drops.
        if (Mission_Activated == false)
        {
            if (Mission_Is_Finished == true)
            {
                if (Set_Mission_Timed == false)
                {
                    Start_Mission_Finished_Timed = StartCoroutine(Mission_Finished_Timed());
                    Set_Mission_Timed = true;
                }
            }
            else
            {
                Set_Mission_Timed = false;
            }
        }
        if (Game_Data_Save != null)
        {
            if (Game_Data_Save.GetComponent<GameData>().Current_Mission != null)
            {
                if (Game_Data_Save.GetComponent<GameData>().Current_Mission == this.gameObject)
                {
                    Allow_Mission_Functions = true;
                }
                else
                {
                    Allow_Mission_Functions = false;
                }
            }
            else
            {
                Allow_Mission_Functions = true;
            }
            if (Mission_System.GetComponent<MissionSystem>().Inside_Mission == true)
            {
                // Claiming Current_Mission here locks other activators out through the check above
                // on later frames.
                Game_Data_Save.GetComponent<GameData>().Current_Mission = this.gameObject;
            }
            if (Allow_Mission_Functions == true)
            {
                if (Mission_Is_Finished == false)
                {
                    if (Mission_Display_Chance == 1)
                    {
                        Mission_System.SetActive(true);
                        Mission_Activated = true;
                    }
                    else
                    {
                        Mission_System.SetActive(false);
                    }
                    Set_Mission_Finished = false;
                }
                else
                {
                    Mission_System.SetActive(false);
                    if (Set_Mission_Finished == false)
                    {
                        Game_Data_Save.GetComponent<GameData>().Mission_Finished = true;
                        Set_Mission_Finished = true;
                    }
                    Mission_Activated = false;
                }
            }
            else
            {
                Mission_System.SetActive(false);
            }
            if (Game_Data_Save.GetComponent<GameData>().Current_Mission == this.gameObject)
            {
                Mission_Used = true;
            }
            // Set_Random_Mission lets each activator react once per raise of the shared flag. The
            // activator that ran the mission is forced to 0 for the next round, and the others
            // reroll 0 or 1.
            if (Game_Data_Save.GetComponent<GameData>().Mission_Finished == true)
            {
                if (Set_Random_Mission == false)
                {
                    Mission_System.GetComponent<MissionSystem>().Mission_Finished = false;
                    if (Mission_Used == false)
                    {
                        Mission_Display_Chance = Random.Range(0, 2);
                        Mission_Display_Chance = Random.Range(0, 2);
                    }
                    else
                    {
                        Mission_Display_Chance = 0;
                        Mission_Used = false;
                    }
                    Set_Random_Mission = true;
                }
            }
            else
            {
                Set_Random_Mission = false;
            }
            // In a boss fight, the first activator whose Boss_Chance roll is 1 claims
            // Mission_Activator. From then on only that activator gets chance 1, and all others
            // get 0.
            if (Game_Data_Save.GetComponent<GameData>().Fighting_Boss == true)
            {
                Max_Chance = 2;
                if (Game_Data_Save.GetComponent<GameData>().Mission_Activator != null)
                {
                    if (Game_Data_Save.GetComponent<GameData>().Mission_Activator == this.gameObject)
                    {
                        Mission_Display_Chance = 1;
                    }
                    else
                    {
                        Mission_Display_Chance = 0;
                    }
                }
                else
                {
                    Boss_Chance = Random.Range(0, 2);
                    if (Boss_Chance == 1)
                    {
                        Game_Data_Save.GetComponent<GameData>().Mission_Activator = this.gameObject;
                    }
                }
            }
            else if (Game_Data_Save.GetComponent<GameData>().Respect == 100)
            {
                // Outside a boss fight, a Respect of exactly 100 keeps this activator's chance at
                // 0.
                Mission_Display_Chance = 0;
            }
        }
        else
        {
            // Until the save object is found by name, all mission logic above is skipped and the
            // lookup repeats every frame.
            Game_Data_Save = GameObject.Find("Game_Data_Save");
        }
        if (Testing == true)
        {
            // This overrides every assignment above, but the display check has already run, so it
            // takes effect on the next frame.
            Mission_Display_Chance = 1;
        }
    }

    IEnumerator Mission_Timed()
    {
        yield return new WaitForSeconds(10);
        Mission_System.GetComponent<MissionSystem>().Mission_Finished = false;
        Mission_Display_Chance = Random.Range(0, 2);
        Mission_Display_Chance = Random.Range(0, 2);
        Max_Chance = 3;
    }

    /// <summary>
    /// Clears the shared and local finish flags after half a second, which gives activators time to
    /// see GameData.Mission_Finished and reroll before it drops.
    /// </summary>
    IEnumerator Mission_Finished_Timed()
    {
        yield return new WaitForSeconds(0.5f);
        Game_Data_Save.GetComponent<GameData>().Mission_Finished = false;
        Mission_Is_Finished = false;
    }
}
