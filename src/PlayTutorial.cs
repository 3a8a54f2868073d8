/*
 * Drives tutorial arrows through three ordered steps once Play_Tutorial_Started is set, using
 * GameData ownership values: Player_Skin_1_Owned, then Super_Power_1_Owned, then Playable_1_Owned,
 * each counted done when non-zero. Each finished step hides its own arrows and reveals the next
 * step's, and after all three the return arrows appear. While Play_Tutorial_Started is false no
 * arrow is touched.
 */
using UnityEngine;

public class PlayTutorial : MonoBehaviour
{
    public GameObject Game_Data_Save;
    public bool Play_Tutorial_Started;
    public bool Start_Exit_To_Play;
    public int Exit_To_Play;
    /// <summary>
    /// Indices 0 to 3 are used: 1, 2 and 3 mark steps one to three, while 0 stays on until all
    /// three are done.
    /// </summary>
    public GameObject[] Play_Tutorial_Arrows;
    /// <summary>
    /// Indices 0 to 6 are read; entry 4 appears as soon as step one is complete, the others only
    /// after step three.
    /// </summary>
    public GameObject[] Return_Tutorial_Arrows;
    public GameObject[] Tutorial_1_Arrows;
    public GameObject[] Tutorial_2_Arrows;
    public GameObject[] Tutorial_3_Arrows;

    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        if (Game_Data_Save != null)
        {
            if (Play_Tutorial_Started == true)
            {
                if (Game_Data_Save.GetComponent<GameData>().Player_Skin_1_Owned == 0)
                {
                    Play_Tutorial_Arrows[0].SetActive(true);
                    Play_Tutorial_Arrows[1].SetActive(true);
                    Tutorial_1_Arrows[0].SetActive(true);
                    Tutorial_1_Arrows[1].SetActive(true);
                    Tutorial_1_Arrows[2].SetActive(true);
                }
                else
                {
                    // For example, with the skin owned but no super power, play arrow 1 and the
                    // step-one arrows turn off, return arrow 4 and the step-two arrows turn on,
                    // and the step-three arrows are left as they were.
                    Play_Tutorial_Arrows[1].SetActive(false);
                    Return_Tutorial_Arrows[4].SetActive(true);
                    Tutorial_1_Arrows[0].SetActive(false);
                    Tutorial_1_Arrows[1].SetActive(false);
                    Tutorial_1_Arrows[2].SetActive(false);
                    // Nesting orders the steps: super power ownership is only checked after the
                    // skin is owned.
                    if (Game_Data_Save.GetComponent<GameData>().Super_Power_1_Owned == 0)
                    {
                        Play_Tutorial_Arrows[2].SetActive(true);
                        Tutorial_2_Arrows[0].SetActive(true);
                        Tutorial_2_Arrows[1].SetActive(true);
                    }
                    else
                    {
                        Play_Tutorial_Arrows[2].SetActive(false);
                        Tutorial_2_Arrows[0].SetActive(false);
                        Tutorial_2_Arrows[1].SetActive(false);
                        if (Game_Data_Save.GetComponent<GameData>().Playable_1_Owned == 0)
                        {
                            Play_Tutorial_Arrows[3].SetActive(true);
                            Tutorial_3_Arrows[0].SetActive(true);
                            Tutorial_3_Arrows[1].SetActive(true);
                        }
                        else
                        {
                            Play_Tutorial_Arrows[3].SetActive(false);
                            Play_Tutorial_Arrows[0].SetActive(false);
                            Tutorial_3_Arrows[0].SetActive(false);
                            Tutorial_3_Arrows[1].SetActive(false);
                            Return_Tutorial_Arrows[0].SetActive(true);
                            Return_Tutorial_Arrows[1].SetActive(true);
                            Return_Tutorial_Arrows[2].SetActive(true);
                            Return_Tutorial_Arrows[3].SetActive(true);
                            Return_Tutorial_Arrows[5].SetActive(true);
                            Return_Tutorial_Arrows[6].SetActive(true);
                        }
                    }
                }
            }
        }
        else
        {
            Game_Data_Save = GameObject.Find("Game_Data_Save");
        }
    }
}
