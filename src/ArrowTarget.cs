/*
 * While Targeting is set, turns on an arrow and its camera and aims the arrow each frame at one of
 * two targets found by name. Random.Range(0, 2) picks 0 or 1 once per targeting spell, and
 * clearing Targeting hides both and lets the next spell pick again.
 */
using UnityEngine;

public class ArrowTarget : MonoBehaviour
{
	public Transform Target;
	public Transform Arrow_Target;
	public GameObject Arrow_Camera;
	public bool Targeting;
	public int Which_Target;
	public bool Set_Random_Target;

    void Start()
    {
		
	}

    void Update()
    {
		if (Targeting == true)
		{
			if (Set_Random_Target == false)
			{
				Which_Target = Random.Range(0, 2);
				Set_Random_Target = true;
			}

			if (Which_Target == 0)
			{
				Target = GameObject.Find("Hospital_1_Target").transform;
			}
			else if (Which_Target == 1)
			{
				Target = GameObject.Find("Hospital_2_Target").transform;
			}
			Arrow_Camera.SetActive(true);
			Arrow_Target.gameObject.SetActive(true);
			Arrow_Target.LookAt(Target);
		}
		else
		{
			Set_Random_Target = false;
			Arrow_Camera.SetActive(false);
			Arrow_Target.gameObject.SetActive(false);
		}
    }
}
