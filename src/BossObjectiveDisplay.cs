/*
 * Shows the three Objective_Parts only while GameData reports Respect at exactly 100 and no boss
 * fight is under way, and hides them otherwise, re-evaluating every frame. Until the
 * Game_Data_Save object is found by name, each frame only retries the lookup and leaves the parts
 * untouched.
 */
using UnityEngine;

public class BossObjectiveDisplay : MonoBehaviour
{
    public GameObject Game_Data_Save;
    public GameObject[] Objective_Parts;

    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        if (Game_Data_Save != null)
        {
            // Exact float equality: a Respect of 99.9 counts as below the threshold and hides the
            // parts.
            if (Game_Data_Save.GetComponent<GameData>().Respect == 100f)
            {
                if (Game_Data_Save.GetComponent<GameData>().Fighting_Boss)
                {
                    Objective_Parts[0].SetActive(false);
                    Objective_Parts[1].SetActive(false);
                    Objective_Parts[2].SetActive(false);
                }
                else
                {
                    Objective_Parts[0].SetActive(true);
                    Objective_Parts[1].SetActive(true);
                    Objective_Parts[2].SetActive(true);
                }
            }
            else
            {
                Objective_Parts[0].SetActive(false);
                Objective_Parts[1].SetActive(false);
                Objective_Parts[2].SetActive(false);
            }
        }
        else
        {
            Game_Data_Save = GameObject.Find("Game_Data_Save");
        }
    }
}
