/*
 * Switches a trail's size curve to On_Size 0.1 seconds after the trail starts emitting and
 * straight back to Off_Size when emission stops. If emission ends before the delay elapses, the
 * pending coroutine is stopped so On_Size is not applied late.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using PigeonCoopToolkit.Effects.Trails;

public class TimedAirTrail : MonoBehaviour
{
    public AnimationCurve On_Size;
    public AnimationCurve Off_Size;
    public bool Set_Trail_Timed;
    public Coroutine Start_Trail_Timed;

    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        if (gameObject.GetComponent<TrailRenderer_Base>().Emit == true)
        {
            if (Set_Trail_Timed == false)
            {
                Start_Trail_Timed = StartCoroutine(Trail_Timed());
                Set_Trail_Timed = true;
            }
        }
        else
        {
            Set_Trail_Timed = false;
            // Assigned every frame while not emitting, so the next emission starts from Off_Size.
            gameObject.GetComponent<TrailRenderer_Base>().TrailData.SizeOverLife = Off_Size;
            if (Start_Trail_Timed != null)
            {
                StopCoroutine(Start_Trail_Timed);
            }
        }
    }
    IEnumerator Trail_Timed()
    {
        yield return new WaitForSeconds(0.1f);
        gameObject.GetComponent<TrailRenderer_Base>().TrailData.SizeOverLife = On_Size;
    }
}
