/*
 * Holds WasPaused true while Pause_Canvas is active and for 0.3 seconds after it closes, so other
 * code can tell that a pause just ended. Reopening the canvas within that window stops the pending
 * coroutine, keeping the flag true.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class PauseTracker : MonoBehaviour
{
    public GameObject Pause_Canvas;
    public Coroutine Start_WasPaused_Timed;
    public bool WasPaused;
    /// <summary>
    /// Starting true means no delay coroutine runs until the canvas has been shown at least once.
    /// </summary>
    public bool Set_WasPaused_Timed = true;

    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        if (Pause_Canvas.activeSelf)
        {
            Set_WasPaused_Timed = false;
            if (Start_WasPaused_Timed != null)
            {
                StopCoroutine(Start_WasPaused_Timed);
            }
            WasPaused = true;
        }
        else
        {
            if (Set_WasPaused_Timed == false)
            {
                Start_WasPaused_Timed = StartCoroutine(WasPaused_Timed());
                Set_WasPaused_Timed = true;
            }
        }
    }
    IEnumerator WasPaused_Timed()
    {
        yield return new WaitForSeconds(0.3f);
        WasPaused = false;
    }
}
