/*
 * Each frame, this casts forward rays from a left and a right origin to decide whether a web may
 * be fired and which side it attaches to. It writes the results into the WebMechanic on
 * Player_Controller. While not webbing, only the side chosen by WebMechanic.Left is cast, out to
 * 50 units, and a hit moves Web_Target to the hit point; while webbing, the web mesh pivot is
 * aimed at Web_Look instead. Three more passes at 40, 25 and 6 units then re-choose Left, with
 * each closer band overriding the farther one, so the side picked here feeds the next frame's
 * 50-unit cast. Allow_Web_Input is raised while a wall flag is set and Allow_Web_Input_Detect
 * permits it, and is lowered only once webbing has stopped.
 */
using UnityEngine;
using ControlFreak2;

public class BuildingDetection : MonoBehaviour
{
    public bool Allow_Web_Input_Detect = true;

    public GameObject Player_Controller;
    public Transform Raycast_Left;
    public Transform Raycast_Right;
    public GameObject Object_Detected;

    public bool Left_Display;
    public bool Left_Off, Right_Off, Both_Off;

    public Transform Web_Target;
    public Transform Web_Look;
    public Transform Web_Mesh_Pivot;

    public bool isClose, isVery_Close;

    public bool Left_Wall_Detected, Right_Wall_Detected;

    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        // The wall flags read here were written by the previous frame's casts further down, so
        // input permission trails detection by one frame.
        if (Left_Wall_Detected)
        {
            if (Allow_Web_Input_Detect)
            {
                Player_Controller.GetComponent<WebMechanic>().Allow_Web_Input = true;
            }
        }
        else if(Right_Wall_Detected)
        {
            if (Allow_Web_Input_Detect)
            {
                Player_Controller.GetComponent<WebMechanic>().Allow_Web_Input = true;
            }
        }
        else if (Player_Controller.GetComponent<WebMechanic>().Webbing == false)
        {
            // With no wall on either side, input is withdrawn only when not webbing, so a web that
            // is already attached keeps input allowed.
            Player_Controller.GetComponent<WebMechanic>().Allow_Web_Input = false;
        }

        if (Player_Controller.GetComponent<WebMechanic>().Webbing == false)
        {
            if (Player_Controller.GetComponent<WebMechanic>().Left == true)
            {
                // Only the side chosen by Left is cast, so the other side's flag is cleared rather
                // than left at a wall it no longer checks.
                Right_Wall_Detected = false;

                // This is the 50-unit cast on the chosen left side; hitinfo.point becomes the web
                // anchor.
                if (Physics.Raycast(Raycast_Left.position, Raycast_Left.forward, out RaycastHit hitinfo, 50f))
                {
                    Left_Wall_Detected = true;

                    Web_Target.transform.position = hitinfo.point;
                }
                else
                {
                    Left_Wall_Detected = false;
                }
            }
            else
            {
                // The left flag is cleared when the right side is chosen, for the same reason the
                // right flag is cleared above.
                Left_Wall_Detected = false;

                if (Physics.Raycast(Raycast_Right.position, Raycast_Right.forward, out RaycastHit hitinfo, 50f))
                {
                    Right_Wall_Detected = true;

                    Web_Target.transform.position = hitinfo.point;
                }
                else
                {
                    Right_Wall_Detected = false;
                }
            }
        }
        else
        {
            // No cast runs while webbing, so Web_Target stays at the last hit point and both wall
            // flags keep their last values.
            Web_Mesh_Pivot.transform.LookAt(Web_Look);
        }


        // In the 40-unit band, a hit records Object_Detected and steers Left to that side unless
        // isClose is still set from the previous frame. The right side is tested after the left,
        // so when both hit, the right side wins both Left and Object_Detected.
        if (Physics.Raycast(Raycast_Left.position, Raycast_Left.forward, out RaycastHit hitinfo1, 40f))
        {
            Object_Detected = hitinfo1.transform.gameObject;

            if (isClose == false)
            {
                Player_Controller.GetComponent<WebMechanic>().Left = true;
            }

            Left_Off = false;
        }
        else
        {
            Left_Off = true;
        }

        if (Physics.Raycast(Raycast_Right.position, Raycast_Right.forward, out RaycastHit hitinfo2, 40f))
        {
            Object_Detected = hitinfo2.transform.gameObject;
            if (isClose == false)
            {
                Player_Controller.GetComponent<WebMechanic>().Left = false;
            }

            Right_Off = false;
        }
        else
        {
            Right_Off = true;
        }

        // Both_Off is true only when neither 40-unit ray hits anything.
        if (Left_Off == true && Right_Off == true)
        {
            Both_Off = true;
        }
        else
        {
            Both_Off = false;
        }

        // In the 25-unit band, the right side is tested only if the left misses, so the left side
        // wins when both are close. The previous frame's isVery_Close stops this band from
        // overriding the 6-unit choice.
        if (Physics.Raycast(Raycast_Left.position, Raycast_Left.forward, out RaycastHit hitinfo3, 25f))
        {
            isClose = true;
           
            if(isVery_Close == false)
            {
                Player_Controller.GetComponent<WebMechanic>().Left = true;
            }
        }
        else
        {
            if (Physics.Raycast(Raycast_Right.position, Raycast_Right.forward, out RaycastHit hitinfo4, 25f))
            {
                isClose = true;

                if (isVery_Close == false)
                {
                    Player_Controller.GetComponent<WebMechanic>().Left = false;
                }
            }
            else
            {
                isClose = false;
            }
        }

        // The 6-unit band sets Left unconditionally and runs last, so it decides the frame. For
        // example, with a wall 5 units to the left and 20 to the right, the 40-unit pass may set
        // Left false, but this band ends with Left = true.
        if (Physics.Raycast(Raycast_Left.position, Raycast_Left.forward, out RaycastHit hitinfo5, 6f))
        {
            isVery_Close = true;

            Player_Controller.GetComponent<WebMechanic>().Left = true;
        }
        else
        {
            if (Physics.Raycast(Raycast_Right.position, Raycast_Right.forward, out RaycastHit hitinfo6, 6f))
            {
                isVery_Close = true;

                Player_Controller.GetComponent<WebMechanic>().Left = false;
            }
            else
            {
                isVery_Close = false;
            }
        }

        // Left_Display mirrors the final side chosen after all three bands.
        Left_Display = Player_Controller.GetComponent<WebMechanic>().Left;
    }
}
