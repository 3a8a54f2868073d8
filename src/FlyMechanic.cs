/*
 * Toggles a flight mode on the player in each LateUpdate, with E to enter or leave it, and drives
 * other player components from that mode. While flying, it sets the controller's move speeds to 50
 * and its maximum fall speed to 0. It also clears the speed and fall-speed flags on PlayerLand and
 * WebMechanic, maps the X and Z keys to the controller's up and down flags, and sets the
 * Animator's Fly and Flying bools. When not flying, it sets those flags back to true and clears
 * both bools.
 */
using UnityEngine;
using ControlFreak2;

public class FlyMechanic : MonoBehaviour
{
    // --------------------
    //  ADD TO PLAYER. Fly function
    // --------------------

    public Transform Player_Camera;
    /// <summary>
    /// Set by the E toggle and forced off while the controller reports wall climbing; read each
    /// LateUpdate to choose which branch runs.
    /// </summary>
    public bool Flying;

    void Start()
    {

    }

    private void LateUpdate()
    {
        // Checked before the branch so that climbing cancels flight in the same frame, sending
        // control straight to the non-flying branch.
        if (this.gameObject.GetComponent<PlayerController>().currentlyClimbingWall == true)
        {
            Flying = false;
        }
        if(Flying == true)
        {
            this.gameObject.GetComponent<PlayerLand>().AllowSpeed4 = false;

            this.gameObject.GetComponent<PlayerController>().movement.forwardSpeed = 50f;
            this.gameObject.GetComponent<PlayerController>().movement.sideSpeed = 50f;
            this.gameObject.GetComponent<PlayerController>().movement.backSpeed = 50f;
            this.gameObject.GetComponent<WebMechanic>().Allow_Fall_Speed = false;

            // A maximum fall speed of 0 keeps the character from sinking, so vertical motion while
            // flying comes from the Flying_Up and Flying_Down flags set below.
            this.gameObject.GetComponent<PlayerController>().jumping.maxFallingSpeed = 0f;

            this.gameObject.GetComponent<Animator>().SetBool("Fly", true);

            if (CF2Input.GetAxis("Horizontal") != 0f || CF2Input.GetAxis("Vertical") != 0f)
            {
                // Flying is true only with stick input and neither vertical flag set, so rising or
                // descending while moving shows the plain Fly state instead.
                if (this.gameObject.GetComponent<PlayerController>().movement.Flying_Up != true && this.gameObject.GetComponent<PlayerController>().movement.Flying_Down != true)
                {
                    this.gameObject.GetComponent<Animator>().SetBool("Flying", true);
                }
                else
                {
                    this.gameObject.GetComponent<Animator>().SetBool("Flying", false);
                }
            }
            else
            {
                this.gameObject.GetComponent<Animator>().SetBool("Flying", false);
            }

            // Both flags follow the held state of their key every frame, so releasing X or Z ends
            // that flag at once; both can be true together.
            if(CF2Input.GetKey(KeyCode.X))
            {
                this.gameObject.GetComponent<PlayerController>().movement.Flying_Up = true;
            }
            else
            {
                this.gameObject.GetComponent<PlayerController>().movement.Flying_Up = false;
            }

            if (CF2Input.GetKey(KeyCode.Z))
            {
                this.gameObject.GetComponent<PlayerController>().movement.Flying_Down = true;
            }
            else
            {
                this.gameObject.GetComponent<PlayerController>().movement.Flying_Down = false;
            }

            // GetKeyDown is true only in the frame of the press, so turning flight off here cannot
            // retrigger the toggle in the else branch on the next frame.
            if(CF2Input.GetKeyDown(KeyCode.E))
            {
                Flying = false;
            }
        }
        else
        {
            this.gameObject.GetComponent<PlayerLand>().AllowSpeed4 = true;

            this.gameObject.GetComponent<WebMechanic>().Allow_Fall_Speed = true;

            this.gameObject.GetComponent<Animator>().SetBool("Fly", false);

            this.gameObject.GetComponent<Animator>().SetBool("Flying", false);

            if (CF2Input.GetKeyDown(KeyCode.E))
            {
                Flying = true;
            }
        }
    }
}
