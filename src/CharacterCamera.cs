/*
 * Turns this object about the world Y axis toward a target angle YAxis, with SmoothDamp easing the
 * motion, for a presentation view. While Presenting, holding mouse button 0 lets horizontal mouse
 * movement steer the angle and cancels auto-rotation. Releasing the button starts a 4-second
 * timer, after which auto-rotation resumes. Leaving presentation stops the timer and snaps every
 * angle and velocity back to 0.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using ControlFreak2;

public class CharacterCamera : MonoBehaviour
{
    public float YAxis, YAxis_V, Current_YAxis;

    public float Smooth = 0.1f, Rotate_Speed = 1.2f;

    public bool Set_Rotation_Timed;

    public bool Auto_Rotate = true, Allow_Rotate_Input = true;

    public Coroutine Start_Auto_Rotate_Timed;

    public bool Presenting;

    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        // SmoothDamp with Smooth 0.1 closes most of the gap in about a tenth of a second. YAxis_V
        // carries velocity between frames, so it has to be reset together with the angles.
        Current_YAxis = Mathf.SmoothDamp(Current_YAxis, YAxis, ref YAxis_V, Smooth);

        transform.rotation = Quaternion.Euler(0, Current_YAxis, 0);

        if(Presenting == true)
        {
            if (Auto_Rotate == true)
            {
                // With Rotate_Speed 1.2, this lowers the angle by 4.8 degrees per second.
                YAxis -= Rotate_Speed * Time.deltaTime * 4;
            }
            else if (Allow_Rotate_Input == true)
            {
                // Allow_Rotate_Input was set by the previous frame's mouse check, so dragging
                // takes effect one frame after the press.
                YAxis += Input.GetAxis("Mouse X") * 0.5f * 4;
            }

            if (Input.GetMouseButton(0))
            {
                Allow_Rotate_Input = true;

                Auto_Rotate = false;

                if (Start_Auto_Rotate_Timed != null)
                {
                    StopCoroutine(Start_Auto_Rotate_Timed);
                }

                Set_Rotation_Timed = false;
            }
            else
            {
                Allow_Rotate_Input = false;

                // The flag lets only one timer run per release; pressing the button again cancels
                // it.
                if (Set_Rotation_Timed == false)
                {
                    Start_Auto_Rotate_Timed = StartCoroutine(Auto_Rotate_Timed());

                    Set_Rotation_Timed = true;
                }
            }
        }
        else
        {
            if (Start_Auto_Rotate_Timed != null)
            {
                StopCoroutine(Start_Auto_Rotate_Timed);
            }

            // The stopped timer's flag is cleared too, so the next presentation starts a new one.
            Set_Rotation_Timed = false;

            Auto_Rotate = false;

            Allow_Rotate_Input = false;

            // Zeroing the current angle as well as the target and velocity makes the view snap to
            // 0 instead of easing back.
            YAxis = 0;

            YAxis_V = 0;

            Current_YAxis = 0;
        }
    }

    IEnumerator Auto_Rotate_Timed()
    {
        yield return new WaitForSeconds(4f);

        Auto_Rotate = true;
    }
}
