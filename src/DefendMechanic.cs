/*
 * Each physics step decides whether the player is blocking and, while blocking, freezes movement
 * and eases the body onto Defend_Point. Blocking starts when the wall sensor reports no contact,
 * the secondary ground sensor reports grounded, Allow_Defend is set and Q is held through
 * CF2Input; letting go of Q does not end it. A one-second coroutine then clears Allow_Defend,
 * which ends the block on the next step.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using ControlFreak2;

public class DefendMechanic : MonoBehaviour 
{
	public bool Defending;
	public Transform Defend_Follow;
	public Transform Defend_Point;
	public float Target_Defend_Speed = 10;
	public float Rotation_Defend_Speed = 10;
	public bool Set_Defend_Timed;
	public Coroutine Start_Defend_Timed;
	public GameObject Secondary_Ground_Detector;
	public bool Allow_Defend = true;
	public GameObject Wall_Detector;

	// Use this for initialization
	void Start () 
	{
		
	}
	
	// Update is called once per frame
	void Update () 
	{
		
	}

	void FixedUpdate()
	{
		if(Wall_Detector.GetComponent<WallDetection>().Touching_Wall == false)
		{
			if(Secondary_Ground_Detector.GetComponent<SecondaryGroundDetector>().isGrounded == true)
			{
				if(Allow_Defend == true)
				{
					if(CF2Input.GetKey(KeyCode.Q) == true)
					{
						Defending = true;
					}
				}
				else
				{
					Defending = false;
				}
			}
			else
			{
				Defending = false;
			}
		}
		else
		{
			Defending = false;
		}

		if(Defending == true)
		{
			if(Set_Defend_Timed == false)
			{
				gameObject.GetComponent<Animator>().Play("Defend");
				// Started once per block through the Set_Defend_Timed latch. The handle is kept so
				// that a block ended early, by leaving the ground or touching a wall, stops the
				// coroutine before it clears Allow_Defend.
				Start_Defend_Timed = StartCoroutine(Defend_Timed());
				Set_Defend_Timed = true;
			}

			GetComponent<MeleeMechanic>().Combat_Trails[0].GetComponent<PigeonCoopToolkit.Effects.Trails.TrailRenderer_Base>().Emit = true;
			GetComponent<MeleeMechanic>().Combat_Trails[1].GetComponent<PigeonCoopToolkit.Effects.Trails.TrailRenderer_Base>().Emit = true;
			GetComponent<PlayerLand>().AllowSpeed2 = false;
			GetComponent<PlayerController>().movement.forwardSpeed = 0;
			GetComponent<PlayerController>().movement.sideSpeed = 0;
			GetComponent<PlayerController>().movement.backSpeed = 0;
			// Time.deltaTime reads the fixed step here. With a 0.02 s step and speed 10, each step
			// covers 0.2 of the remaining gap to Defend_Point.
			transform.position = Vector3.Lerp(transform.position, Defend_Point.position, Time.deltaTime * Target_Defend_Speed);
			transform.rotation = Quaternion.Slerp(transform.rotation, Defend_Point.rotation, Time.deltaTime * Rotation_Defend_Speed);
		}
		else
		{
			Set_Defend_Timed = false;
			if(Start_Defend_Timed != null)
			{
				StopCoroutine(Start_Defend_Timed);
			}
			// Allow_Defend is restored only after defending stops and Q is let go, so Q must be
			// pressed again for another block.
			if(CF2Input.GetKey(KeyCode.Q) == false)
			{
				Allow_Defend = true;
			}
			GetComponent<PlayerLand>().AllowSpeed2 = true;
			// Defend_Follow is not moved during a block, so it holds the player's pose from the
			// last step before the block began.
			Defend_Follow.position = transform.position;
			Defend_Follow.rotation = transform.rotation;
		}
	}

	IEnumerator Defend_Timed()
	{
		yield return new WaitForSeconds(1);
		Allow_Defend = false;
	}
}
