/*
 * Points Boss_Arrow_Target at the next boss destination each frame from GameData state. During a
 * boss fight it aims at the mission activator until the mission system reports the mission
 * started. Otherwise, while no dialog is shown and Respect is exactly 100, it picks one of two
 * police station targets once and keeps aiming there. Any other state hides the arrow and clears
 * the pick, so a fresh one is drawn next time.
 */
using UnityEngine;

public class BossTarget : MonoBehaviour
{
    public GameObject InGame_Canvas;
    public GameObject Boss_Arrow_Target;
    public GameObject Arrow_Camera;
    public GameObject Game_Data_Save;
    public bool Set_Target;
    public int Which_Target;
    public Transform[] Police_Station_Targets;

    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        if (Game_Data_Save != null)
        {
            if (Game_Data_Save.GetComponent<GameData>().Fighting_Boss)
            {
                // With a boss fight on but no Mission_Activator, the arrow and camera keep
                // whatever state they already had.
                if (Game_Data_Save.GetComponent<GameData>().Mission_Activator != null)
                {
                    if (Game_Data_Save.GetComponent<GameData>().Mission_Activator.GetComponent<MissionActivation>().Mission_System.GetComponent<MissionSystem>().Mission_Started)
                    {
                        Boss_Arrow_Target.SetActive(false);
                    }
                    else
                    {
                        Boss_Arrow_Target.SetActive(true);
                        Arrow_Camera.SetActive(true);
                        Boss_Arrow_Target.transform.LookAt(Game_Data_Save.GetComponent<GameData>().Mission_Activator.transform);
                    }
                }
            }
            else if (InGame_Canvas.GetComponent<AbilityDisplay>().Using_Dialog)
            {
                // Clearing Set_Target here means a new random station is chosen once the dialog
                // ends.
                Boss_Arrow_Target.SetActive(false);
                Arrow_Camera.SetActive(false);
                Set_Target = false;
            }
            else if (Game_Data_Save.GetComponent<GameData>().Respect == 100f)
            {
                if (Set_Target == false)
                {
                    // Integer Random.Range excludes the upper bound, so Which_Target is 0 or 1,
                    // matching the two entries read from Police_Station_Targets.
                    Which_Target = Random.Range(0, 2);
                    Set_Target = true;
                }
                Boss_Arrow_Target.SetActive(true);
                Arrow_Camera.SetActive(true);
                if (Which_Target == 0)
                {
                    Boss_Arrow_Target.transform.LookAt(Police_Station_Targets[0]);
                }
                else if (Which_Target == 1)
                {
                    Boss_Arrow_Target.transform.LookAt(Police_Station_Targets[1]);
                }
            }
            else
            {
                Set_Target = false;
                Boss_Arrow_Target.SetActive(false);
                Arrow_Camera.SetActive(false);
            }
        }
        else
        {
            Game_Data_Save = GameObject.Find("Game_Data_Save");
        }
    }
}
