/*
 * Enables this object's collider when the player is closer than 480 units and disables it at that
 * distance or beyond. The Set_Active and Set_InActive latches make each switch happen once per
 * crossing instead of every frame.
 */
using UnityEngine;

public class BarrierActivator : MonoBehaviour
{
	public Transform Player_Controller;
	public float Player_Distance;
	public bool Set_Active;
	public bool Set_InActive;

    void Start()
    {
		
	}

    void Update()
    {
		Player_Distance = Vector3.Distance(transform.position, Player_Controller.position);

		if (Player_Distance < 480)
		{
			if (Set_Active == false)
			{
				gameObject.GetComponent<Collider>().enabled = true;
				Set_Active = true;
			}
			Set_InActive = false;
		}
		else
		{
			Set_Active = false;
			if (Set_InActive == false)
			{
				gameObject.GetComponent<Collider>().enabled = false;
				Set_InActive = true;
			}
		}
    }
}
