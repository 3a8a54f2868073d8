/*
 * Drives a "Bob" bool and the playback speed on this object's own Animator from the player
 * Animator's state and CF2Input movement. After each frame it copies this object's camera field of
 * view to Raw_Camera. Bobbing starts only after movement input has lasted one second: the first
 * moving frame starts Camera_Bob_Timed, which then raises Allow_Bobbing.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using ControlFreak2;

public class CameraBobbing : MonoBehaviour
{
    public bool Set_Camera_Bob_Timed;

    public bool Allow_Bobbing;

    public Animator Player_Controller;
    public Camera Raw_Camera;

    public Coroutine Start_Camera_Bob_Timed;

    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        if (Player_Controller.GetCurrentAnimatorStateInfo(0).IsName("Movement"))
        {
            if (CF2Input.GetAxis("Horizontal") != 0 || CF2Input.GetAxis("Vertical") != 0)
            {
                if (Set_Camera_Bob_Timed == false)
                {
                    Start_Camera_Bob_Timed = StartCoroutine(Camera_Bob_Timed());

                    Set_Camera_Bob_Timed = true;
                }

                if (Allow_Bobbing == true)
                {
                    gameObject.GetComponent<Animator>().SetBool("Bob", true);
                }
            }
            else
            {
                // Releasing input stops the pending timer and clears both flags, so the next
                // movement must again wait a full second.
                Set_Camera_Bob_Timed = false;

                if (Start_Camera_Bob_Timed != null)
                {
                    StopCoroutine(Start_Camera_Bob_Timed);
                }

                Allow_Bobbing = false;

                gameObject.GetComponent<Animator>().SetBool("Bob", false);
            }

            // Holding Sprint plays the bob animation at 1.5 times speed.
            if(CF2Input.GetButton("Sprint"))
            {
                gameObject.GetComponent<Animator>().speed = 1.5f;
            }
            else
            {
                gameObject.GetComponent<Animator>().speed = 1f;
            }
        }
        else
        {
            // Outside the "Movement" state bobbing is switched off, but the timer flag and
            // Allow_Bobbing are left as they are. Returning to the state with input held can
            // therefore bob at once.
            gameObject.GetComponent<Animator>().SetBool("Bob", false);

            gameObject.GetComponent<Animator>().speed = 1f;
        }
    }

    void LateUpdate()
    {
        // LateUpdate runs after animation has been applied, so the animated field of view is the
        // value that gets copied.
        Raw_Camera.fieldOfView = gameObject.GetComponent<Camera>().fieldOfView;
    }

    IEnumerator Camera_Bob_Timed()
    {
        yield return new WaitForSeconds(1f);

        Allow_Bobbing = true;
    }
}
