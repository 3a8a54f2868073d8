/*
 * Applies the fourth super power, read from the GameData on the object named Game_Data_Save, to
 * the player's run speed and animation rate every frame. When Super_Power_4_Owned is 1 and
 * Super_Power_4_Disabled is 0, the controller's run multiple is 8. Outside wall climbing, holding
 * Sprint with stick input in the Movement state then plays the Animator at double speed and shows
 * Speed_FX; any other case in that branch returns the Animator to speed 1 and hides the effect.
 * Otherwise, the multiple is 2.3 and the Animator speed is reset to 1 unless climbing.
 */
using UnityEngine;
using ControlFreak2;

public class SuperSpeedMechanic : MonoBehaviour
{
    // --------------------
    //  ADD TO PLAYER. Speed in speed mode function
    // --------------------

    public GameObject Game_Data_Save;
    public GameObject Speed_FX;

    void Start()
    {

    }

    void Update()
    {
        // Until an object named Game_Data_Save is found, nothing else runs, and the run multiple
        // and Animator speed keep whatever values they had.
        if (Game_Data_Save != null)
        {
            if (Game_Data_Save.GetComponent<GameData>().Super_Power_4_Owned == 1)
            {
                if (Game_Data_Save.GetComponent<GameData>().Super_Power_4_Disabled == 0)
                {
                    gameObject.GetComponent<PlayerController>().movement.running.runSpeedMultiple = 8f;

                    // While climbing, only the effect is hidden; this class does not change the
                    // Animator speed in that case.
                    if (this.gameObject.GetComponent<PlayerController>().currentlyClimbingWall == false)
                    {
                        if (this.gameObject.GetComponent<Animator>().GetCurrentAnimatorStateInfo(0).IsName("Movement"))
                        {
                            if (CF2Input.GetAxis("Horizontal") != 0f || CF2Input.GetAxis("Vertical") != 0f)
                            {
                                // Speed 2 needs both stick input and the Sprint button, so holding
                                // Sprint while standing still keeps the Animator at speed 1 with
                                // no effect.
                                if (CF2Input.GetButton("Sprint"))
                                {
                                    Speed_FX.SetActive(true);

                                    this.gameObject.GetComponent<Animator>().speed = 2f;
                                }
                                else
                                {
                                    Speed_FX.SetActive(false);

                                    this.gameObject.GetComponent<Animator>().speed = 1f;
                                }
                            }
                            else
                            {
                                Speed_FX.SetActive(false);

                                this.gameObject.GetComponent<Animator>().speed = 1f;
                            }
                        }
                        else
                        {
                            Speed_FX.SetActive(false);

                            this.gameObject.GetComponent<Animator>().speed = 1f;
                        }
                    }
                    else
                    {
                        Speed_FX.SetActive(false);
                    }
                }
                else
                {
                    // 2.3 is the run multiple whenever the power is not active, whether it is
                    // disabled or not owned.
                    gameObject.GetComponent<PlayerController>().movement.running.runSpeedMultiple = 2.3f;

                    if (this.gameObject.GetComponent<PlayerController>().currentlyClimbingWall == false)
                    {
                        this.gameObject.GetComponent<Animator>().speed = 1f;
                    }
                }
            }
            else
            {
                gameObject.GetComponent<PlayerController>().movement.running.runSpeedMultiple = 2.3f;

                if (this.gameObject.GetComponent<PlayerController>().currentlyClimbingWall == false)
                {
                    this.gameObject.GetComponent<Animator>().speed = 1f;
                }
            }
        }
        else
        {
            Game_Data_Save = GameObject.Find("Game_Data_Save");
        }
    }
}
