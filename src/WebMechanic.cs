/*
 * Drives web swinging for the player object. FixedUpdate reads the held Jump button while airborne
 * and sets Webbing; during a swing it zeroes PlayerController movement and plays a random swing
 * crossfade, and on release it applies Let_Go_Speed and a random release crossfade. LateUpdate
 * turns Webbing into visuals and audio: it positions and animates the web mesh, switches the air
 * trail emitters and wind animators, and eases the wind volume. Coroutines flip Allow_Web,
 * Allow_Target_Web and Allow_NoWind_Blow after fixed delays. Paired Set_* booleans latch one-shot
 * actions so each runs once per state change.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using PigeonCoopToolkit.Effects.Trails;

public class WebMechanic : MonoBehaviour
{
	public Animator Swing_Animator;
	public Animator Wind_Animator;
	public Animator Wind_FX_Animator;
	public Transform Web_Follow;
	public Transform Web_Pivot;
	public Transform Player_Connect;
	/// <summary>
	/// Set in FixedUpdate from Jump and its gates and read by LateUpdate, so the visuals follow the
	/// most recent physics step.
	/// </summary>
	public bool Webbing;
	public bool Set_Rotation_Reset;
	public bool Started_Web;
	public bool Set_Web_Anim;
	public bool Set_LetGo_Anim;
	public int Web_Anim;
	public int LetGo_Anim;
	/// <summary>
	/// Has several writers: the building detector latch, a reset on every grounded step, and
	/// Allow_Web_Time 0.2 seconds after takeoff. The latest of these writes decides whether a swing
	/// may start.
	/// </summary>
	public bool Allow_Web;
	public bool Allow_Web_2 = true;
	public bool Allow_NoWind_Blow = true;
	public bool Set_Start_Allow_Web_Time;
	public Coroutine Start_Allow_Web_Time;
	public bool Allow_Web_Input = true;
	public Transform Player_Web_Pivot;
	public Transform[] Player_Web_Pivots;
	public bool Left = true;
	public GameObject Building_Detector;
	public GameObject Web_Mesh_Pivot;
	public Transform[] Web_Mesh_Pivots;
	public Transform[] Web_Mesh_Pivots_Sent;
	public bool Play_Web_Sound;
	public AudioSource Web_Sound;
	public AudioClip[] Web_Clips;
	public bool Set_Land_Time;
	public Coroutine Start_Land_Time;
	public bool Set_Target_Web_Time;
	public Coroutine Start_Target_Web_Time;
	public bool Allow_Target_Web;
	public bool Add_Let_Go_Speed;
	/// <summary>
	/// Forward, side and back speed applied after release. It is reset to 25 on landing or on web
	/// stop contact and clamped to 10 through 25 on each physics step.
	/// </summary>
	public float Let_Go_Speed = 25f;
	public GameObject Player_Camera;
	public GameObject Web_Stop_Detector;
	public bool Allow_Air_Trail = true;
	public bool Wind_Blowing;
	public AudioSource Wind_Sound;
	public float Wind_Volume;
	public float Wind_Volume_V;
	public float Current_Wind_Volume;
	public bool Allow_Rotation_Speed = true;
	public bool Allow_Fall_Speed = true;
	public GameObject[] Air_Trails_Sent;
	public GameObject[] Air_Trails;
	public Animation Wind_Let_Go;
	public bool Play_Wind_Let_Go;
	public bool Let_Go_Started;
	public bool Allow_First_Wind;
	public bool Set_Allow_Air_Trail;
	public bool Web_Started;
	public bool Set_Web_On;
	public bool Set_Web_Off;

    void Start()
    {
		
	}
    void LateUpdate()
    {
		// Until a swing sets Web_Started, the web mesh is placed at the left or right hand pivot
		// each frame.
		if (Web_Started == false)
		{
			if (Left == true)
			{
				Web_Mesh_Pivot.transform.position = Web_Mesh_Pivots[0].position;
			}
			else
			{
				Web_Mesh_Pivot.transform.position = Web_Mesh_Pivots[1].position;
			}
		}

		if (gameObject.GetComponent<PlayerController>().grounded.currentlyGrounded == true)
		{
			Allow_First_Wind = true;
			Set_Allow_Air_Trail = false;
		}
		else
		{
			// Re-enables Allow_Air_Trail once per airborne spell; the landing check below can
			// still clear it during that spell.
			if (Set_Allow_Air_Trail == false)
			{
				Allow_Air_Trail = true;
				Set_Allow_Air_Trail = true;
			}
		}

		// Wind_Blowing still holds last frame's value here because it is rewritten further down.
		// The volume target is 0.9 while the wind blows and the player is neither climbing nor
		// flying, 0.2 when the player is only airborne and not climbing, and 0 otherwise.
		if (Wind_Blowing == true)
		{
			if (gameObject.GetComponent<PlayerController>().currentlyClimbingWall == false)
			{
				if (gameObject.GetComponent<FlyMechanic>().Flying == false)
				{
					Wind_Volume = 0.9F;
				}
				else
				{
					Wind_Volume = 0;
				}
			}
			else
			{
				Wind_Volume = 0;
			}
		}
		else
		{
			if (gameObject.GetComponent<PlayerController>().grounded.currentlyGrounded == false)
			{
				if (gameObject.GetComponent<PlayerController>().currentlyClimbingWall == false)
				{
					Wind_Volume = 0.2F;
				}
				else
				{
					Wind_Volume = 0;
				}
			}
			else
			{
				Wind_Volume = 0;
			}
		}

		if (gameObject.GetComponent<PlayerLand>().Player_Land.activeSelf == true)
		{
			Allow_Air_Trail = false;
			if (Air_Trails[0] != null && Air_Trails[1] != null)
			{
				Air_Trails[0].GetComponent<TrailRenderer_Base>().Emit = false;
				Air_Trails[1].GetComponent<TrailRenderer_Base>().Emit = false;
			}
		}

		// SmoothDamp with a one-second smooth time eases the audible volume, so a target change
		// from 0 to 0.9 is approached over roughly a second instead of jumping.
		Current_Wind_Volume = Mathf.SmoothDamp(Current_Wind_Volume, Wind_Volume, ref Wind_Volume_V, 1);
		Wind_Sound.volume = Current_Wind_Volume;

		if (Webbing == true)
		{
			Allow_Air_Trail = true;
			if (Air_Trails[0] != null && Air_Trails[1] != null)
			{
				Air_Trails[0].GetComponent<TrailRenderer_Base>().Emit = false;
				Air_Trails[1].GetComponent<TrailRenderer_Base>().Emit = false;
			}

			Wind_Blowing = true;
			Wind_Animator.SetBool("Blow", true);
			Wind_FX_Animator.SetBool("Blow", true);

			Web_Mesh_Pivot.SetActive(true);
			Web_Mesh_Pivot.GetComponent<Animator>().Play("Web_Swing_Shoot");

			// The mesh snaps to the hand pivot that matches whichever of the five left or right
			// swing states the base layer is in; in any other state it keeps its previous
			// position.
			if (gameObject.GetComponent<Animator>().GetCurrentAnimatorStateInfo(0).IsName("Web_1_Left") || 
			    gameObject.GetComponent<Animator>().GetCurrentAnimatorStateInfo(0).IsName("Web_2_Left") || 
			    gameObject.GetComponent<Animator>().GetCurrentAnimatorStateInfo(0).IsName("Web_3_Left") || 
			    gameObject.GetComponent<Animator>().GetCurrentAnimatorStateInfo(0).IsName("Web_4_Left") || 
			    gameObject.GetComponent<Animator>().GetCurrentAnimatorStateInfo(0).IsName("Web_5_Left"))
			{
				Web_Mesh_Pivot.transform.position = Web_Mesh_Pivots[0].position;
			}

			if (gameObject.GetComponent<Animator>().GetCurrentAnimatorStateInfo(0).IsName("Web_1_Right") || 
			    gameObject.GetComponent<Animator>().GetCurrentAnimatorStateInfo(0).IsName("Web_2_Right") || 
			    gameObject.GetComponent<Animator>().GetCurrentAnimatorStateInfo(0).IsName("Web_3_Right") || 
			    gameObject.GetComponent<Animator>().GetCurrentAnimatorStateInfo(0).IsName("Web_4_Right") || 
			    gameObject.GetComponent<Animator>().GetCurrentAnimatorStateInfo(0).IsName("Web_5_Right"))
			{
				Web_Mesh_Pivot.transform.position = Web_Mesh_Pivots[1].position;
			}

			// Clearing these re-arms the release path: the next release starts a fresh Land_Time
			// and may play the release gust again.
			Set_Land_Time = false;
			Allow_NoWind_Blow = true;
			Play_Wind_Let_Go = false;
			Web_Started = true;
		}
		else
		{
			// Play_Wind_Let_Go limits the release gust to one play per release. It plays only
			// while airborne with Allow_First_Wind set, and it is skipped while Let_Go_Started is
			// still false.
			if (Let_Go_Started == true)
			{
				if (Play_Wind_Let_Go == false)
				{
					if (gameObject.GetComponent<PlayerController>().grounded.currentlyGrounded == false)
					{
						if (Allow_First_Wind == true)
						{
							Wind_Let_Go.Play("Wind_Let_Go");
						}
					}
					Play_Wind_Let_Go = true;
				}
			}
			Let_Go_Started = true;

			if (gameObject.GetComponent<PlayerController>().grounded.currentlyGrounded == true)
			{
				if (Air_Trails[0] != null && Air_Trails[1] != null)
				{
					Air_Trails[0].GetComponent<TrailRenderer_Base>().Emit = false;
					Air_Trails[1].GetComponent<TrailRenderer_Base>().Emit = false;
				}
			}
			else
			{
				// Air trails emit only while falling, airborne, allowed and not flying; every
				// other airborne case turns them off. The null checks allow the trail pair to be
				// absent until FixedUpdate copies it from Air_Trails_Sent.
				if (gameObject.GetComponent<Animator>().GetCurrentAnimatorStateInfo(0).IsName("Falling") == true)
				{
					if (Allow_Air_Trail == true)
					{
						if (Air_Trails[0] != null && Air_Trails[1] != null)
						{
							if (gameObject.GetComponent<FlyMechanic>().Flying == false)
							{
								Air_Trails[0].GetComponent<TrailRenderer_Base>().Emit = true;
								Air_Trails[1].GetComponent<TrailRenderer_Base>().Emit = true;
							}
							else
							{
								Air_Trails[0].GetComponent<TrailRenderer_Base>().Emit = false;
								Air_Trails[1].GetComponent<TrailRenderer_Base>().Emit = false;
							}
						}
					}
					else
					{
						if (Air_Trails[0] != null && Air_Trails[1] != null)
						{
							Air_Trails[0].GetComponent<TrailRenderer_Base>().Emit = false;
							Air_Trails[1].GetComponent<TrailRenderer_Base>().Emit = false;
						}
					}
				}
				else
				{
					if (Air_Trails[0] != null && Air_Trails[1] != null)
					{
						Air_Trails[0].GetComponent<TrailRenderer_Base>().Emit = false;
						Air_Trails[1].GetComponent<TrailRenderer_Base>().Emit = false;
					}
				}
			}

			// Allow_NoWind_Blow stays true until Land_Time clears it two seconds after release.
			// Wind therefore stops on release and resumes if the player is still airborne after
			// that.
			if (Allow_NoWind_Blow == true)
			{
				Wind_Blowing = false;
				Wind_Animator.SetBool("Blow", false);
				Wind_FX_Animator.SetBool("Blow", false);
			}
			else
			{
				Wind_Blowing = true;
				if (gameObject.GetComponent<PlayerController>().currentlyClimbingWall == false)
				{
					if (gameObject.GetComponent<FlyMechanic>().Flying == false)
					{
						Wind_Animator.SetBool("Blow", true);
						Wind_FX_Animator.SetBool("Blow", true);
					}
					else
					{
						Wind_Animator.SetBool("Blow", false);
						Wind_FX_Animator.SetBool("Blow", false);
					}
				}
				else
				{
					Wind_Animator.SetBool("Blow", false);
					Wind_FX_Animator.SetBool("Blow", false);
				}
			}

			// Set_Land_Time is cleared each webbing frame, so each release starts one fresh
			// 2-second timer, stopping the one an earlier release started.
			if (Set_Land_Time == false)
			{
				if (Start_Land_Time != null)
				{
					StopCoroutine(Start_Land_Time);
				}
				Start_Land_Time = StartCoroutine(Land_Time());
				Set_Land_Time = true;
			}

			// The animator usually reports the new state only after it has updated following Play,
			// so the mesh is typically hidden on a later frame.
			if (Web_Mesh_Pivot.activeSelf == true)
			{
				Web_Mesh_Pivot.GetComponent<Animator>().Play("Web_Swing_NoShoot");
				if (Web_Mesh_Pivot.GetComponent<Animator>().GetCurrentAnimatorStateInfo(0).IsName("Web_Swing_NoShoot"))
				{
					Web_Mesh_Pivot.SetActive(false);
				}
			}
		}
	}

	IEnumerator Land_Time()
	{
		yield return new WaitForSeconds(2);
		Allow_NoWind_Blow = false;
	}

	/// <summary>
	/// Allow_Target_Web is true between swings and during the first 0.4 seconds of each swing,
	/// because leaving the swing stops this coroutine and sets the flag again.
	/// </summary>
	IEnumerator Target_Web_Time()
	{
		yield return new WaitForSeconds(0.4f);
		Allow_Target_Web = false;
	}

    void FixedUpdate()
    {
		// The On and Off latches write Allow_Web only when the detector's both-sides-off state
		// changes, so the takeoff delay and the grounded reset are not overwritten on every step.
		if (Building_Detector.GetComponent<BuildingDetection>().Left_Off == true && Building_Detector.GetComponent<BuildingDetection>().Right_Off == true)
		{
			if (Set_Web_Off == false)
			{
				Allow_Web = false;
				Set_Web_Off = true;
			}
			Set_Web_On = false;
		}
		else
		{
			Set_Web_Off = false;
			if (Set_Web_On == false)
			{
				Allow_Web = true;
				Set_Web_On = true;
			}
		}

		// Pivots and trails passed in through the Sent arrays replace the working ones whenever
		// both entries are present; the second pivot test uses Unity's object-to-bool check.
		if (Web_Mesh_Pivots_Sent[0] != null && Web_Mesh_Pivots_Sent[1])
		{
			Web_Mesh_Pivots[0] = Web_Mesh_Pivots_Sent[0];
			Web_Mesh_Pivots[1] = Web_Mesh_Pivots_Sent[1];
		}

		if (Air_Trails_Sent[0] != null && Air_Trails_Sent[1] != null)
		{
			Air_Trails[0] = Air_Trails_Sent[0];
			Air_Trails[1] = Air_Trails_Sent[1];
		}

		if (Web_Stop_Detector.GetComponent<WebStop>().Touching_Surface == true)
		{
			Let_Go_Speed = 25;
			Player_Camera.GetComponent<UniqueCamera>().Web_FOV = 62;
			Player_Camera.GetComponent<UniqueCamera>().Sky_FOV = 56;
		}

		// The clamp runs before the swing bonus below. Example: 25 plus a bonus of 2 stays at 27
		// for the rest of this step and is pulled back to 25 on the next, so the value applied at
		// release has passed this clamp and lies between 10 and 25.
		Let_Go_Speed = Mathf.Clamp(Let_Go_Speed, 10, 25);

		if (gameObject.GetComponent<PlayerController>().grounded.currentlyGrounded == true)
		{
			Let_Go_Speed = 25;
			Player_Camera.GetComponent<UniqueCamera>().Web_FOV = 62;
			Player_Camera.GetComponent<UniqueCamera>().Sky_FOV = 56;

			if (Start_Land_Time != null)
			{
				StopCoroutine(Start_Land_Time);
			}
			Allow_NoWind_Blow = true;
		}

		if (Webbing == true)
		{
			if (Add_Let_Go_Speed == false)
			{
				// Random.Range(1, 3) on ints adds 1 or 2, once per swing, because Add_Let_Go_Speed
				// is cleared only on steps outside a swing.
				Let_Go_Speed = Let_Go_Speed + Random.Range(1, 3);
				Add_Let_Go_Speed = true;
			}
			if (Play_Web_Sound == false)
			{
				// The exclusive int upper bound allows any index of Web_Clips, so the array must
				// not be empty.
				Web_Sound.clip = Web_Clips[Random.Range(0, Web_Clips.Length)];
				Web_Sound.Play();
				Play_Web_Sound = true;
			}

			if (Set_Target_Web_Time == false)
			{
				Start_Target_Web_Time = StartCoroutine(Target_Web_Time());
				Set_Target_Web_Time = true;
			}
		}
		else
		{
			Add_Let_Go_Speed = false;
			if (Start_Target_Web_Time != null)
			{
				StopCoroutine(Start_Target_Web_Time);
			}
			Allow_Target_Web = true;
			Set_Target_Web_Time = false;
			Player_Web_Pivot.rotation = Player_Web_Pivots[0].rotation;
			Play_Web_Sound = false;
		}

		// A swing needs the player airborne, Allow_Web_2, Allow_Web and Allow_Web_Input all true,
		// and Jump held; releasing Jump or losing any gate ends the swing on the same step.
		if (gameObject.GetComponent<PlayerController>().grounded.currentlyGrounded == false)
		{
			if (Allow_Web_2 == true)
			{
				if (Allow_Web == true)
				{
					if (Allow_Web_Input == true)
					{
						if (ControlFreak2.CF2Input.GetButton("Jump"))
						{
							Webbing = true;
						}
						else
						{
							Webbing = false;
						}
					}
					else
					{
						Webbing = false;
					}
				}
				else
				{
					Webbing = false;
				}
			}
			else
			{
				Webbing = false;
			}

			// Started once per airborne spell, so Allow_Web becomes true 0.2 seconds after
			// takeoff; landing stops the coroutine and clears the latch.
			if (Set_Start_Allow_Web_Time == false)
			{
				Start_Allow_Web_Time = StartCoroutine(Allow_Web_Time());
				Set_Start_Allow_Web_Time = true;
			}
		}
		else
		{
			if (Start_Allow_Web_Time != null)
			{
				StopCoroutine(Start_Allow_Web_Time);
			}
			Allow_Web = false;
			Set_Start_Allow_Web_Time = false;
			Webbing = false;
			Started_Web = false;
		}

		if (Webbing == true)
		{
			Started_Web = true;
			Swing_Animator.SetBool("Swing", true);
			gameObject.GetComponent<PlayerLand>().AllowSpeed = false;
			gameObject.GetComponent<PlayerController>().movement.rotationSpeed = 0;
			gameObject.GetComponent<PlayerController>().movement.forwardSpeed = 0;
			gameObject.GetComponent<PlayerController>().movement.sideSpeed = 0;
			gameObject.GetComponent<PlayerController>().movement.backSpeed = 0;
			gameObject.GetComponent<PlayerController>().jumping.maxFallingSpeed = 0;
			// Time.deltaTime is the fixed step inside FixedUpdate, so with a 0.02-second step the
			// player moves 2 percent of the remaining distance to Player_Connect each step.
			gameObject.transform.position = Vector3.Lerp(gameObject.transform.position, Player_Connect.position, Time.deltaTime * 1);
			Set_Rotation_Reset = false;
			if (Set_Web_Anim == false)
			{
				// Random.Range(0, 5) gives 0 to 4, one value per swing state; Set_Web_Anim keeps
				// that choice until Jump is released, so each swing crossfades only once.
				Web_Anim = Random.Range(0, 5);

				if (Left == true)
				{
					if (Web_Anim == 0)
					{
						gameObject.GetComponent<Animator>().CrossFade("Web_1_Left", 0.25f);
					}
					if (Web_Anim == 1)
					{
						gameObject.GetComponent<Animator>().CrossFade("Web_2_Left", 0.25f);
					}
					if (Web_Anim == 2)
					{
						gameObject.GetComponent<Animator>().CrossFade("Web_3_Left", 0.25f);
					}
					if (Web_Anim == 3)
					{
						gameObject.GetComponent<Animator>().CrossFade("Web_4_Left", 0.25f);
					}
					if (Web_Anim == 4)
					{
						gameObject.GetComponent<Animator>().CrossFade("Web_5_Left", 0.25f);
					}
				}
				else
				{
					if (Web_Anim == 0)
					{
						gameObject.GetComponent<Animator>().CrossFade("Web_1_Right", 0.25f);
					}
					if (Web_Anim == 1)
					{
						gameObject.GetComponent<Animator>().CrossFade("Web_2_Right", 0.25f);
					}
					if (Web_Anim == 2)
					{
						gameObject.GetComponent<Animator>().CrossFade("Web_3_Right", 0.25f);
					}
					if (Web_Anim == 3)
					{
						gameObject.GetComponent<Animator>().CrossFade("Web_4_Right", 0.25f);
					}
					if (Web_Anim == 4)
					{
						gameObject.GetComponent<Animator>().CrossFade("Web_5_Right", 0.25f);
					}
				}
				Set_Web_Anim = true;
			}
		}
		else
		{
			Set_Web_Anim = false;
			Swing_Animator.SetBool("Swing", false);
			if (Started_Web == true)
			{
				// Started_Web stays true after release until landing, so these release speeds are
				// applied again on every airborne step until then.
				gameObject.GetComponent<PlayerController>().movement.forwardSpeed = Let_Go_Speed;
				gameObject.GetComponent<PlayerController>().movement.sideSpeed = Let_Go_Speed;
				gameObject.GetComponent<PlayerController>().movement.backSpeed = Let_Go_Speed;
			}

			// When these flags are false, rotation speed and maximum fall speed keep their last
			// values, such as the zeros set during a swing.
			if (Allow_Rotation_Speed == true)
			{
				gameObject.GetComponent<PlayerController>().movement.rotationSpeed = 8f;
			}
			if (Allow_Fall_Speed == true)
			{
				gameObject.GetComponent<PlayerController>().jumping.maxFallingSpeed = 90;
			}
			// Web_Follow tracks the player only outside a swing, so during a swing it stays at the
			// pose where the swing began.
			Web_Follow.position = gameObject.transform.position;
			Web_Follow.rotation = gameObject.transform.rotation;
		}

		if (Started_Web == true)
		{
			if (Webbing == false)
			{
				// Only one release animation plays per release, because Set_LetGo_Anim is cleared
				// only when a new swing starts or when Started_Web drops on landing. LetGo_Anim
				// values 3 and 4 map to the states numbered 5 and 6.
				if (Set_LetGo_Anim == false)
				{
					LetGo_Anim = Random.Range(0, 5);
					if (Left == true)
					{
						if (LetGo_Anim == 0)
						{
							gameObject.GetComponent<Animator>().CrossFade("Let_Go_1_Left", 0.2f);
						}
						if (LetGo_Anim == 1)
						{
							gameObject.GetComponent<Animator>().CrossFade("Let_Go_2_Left", 0.2f);
						}
						if (LetGo_Anim == 2)
						{
							gameObject.GetComponent<Animator>().CrossFade("Let_Go_3_Left", 0.2f);
						}
						if (LetGo_Anim == 3)
						{
							gameObject.GetComponent<Animator>().CrossFade("Let_Go_5_Left", 0.2f);
						}
						if (LetGo_Anim == 4)
						{
							gameObject.GetComponent<Animator>().CrossFade("Let_Go_6_Left", 0.2f);
						}
					}
					else
					{
						if (LetGo_Anim == 0)
						{
							gameObject.GetComponent<Animator>().CrossFade("Let_Go_1_Right", 0.2f);
						}
						if (LetGo_Anim == 1)
						{
							gameObject.GetComponent<Animator>().CrossFade("Let_Go_2_Right", 0.2f);
						}
						if (LetGo_Anim == 2)
						{
							gameObject.GetComponent<Animator>().CrossFade("Let_Go_3_Right", 0.2f);
						}
						if (LetGo_Anim == 3)
						{
							gameObject.GetComponent<Animator>().CrossFade("Let_Go_5_Right", 0.2f);
						}
						if (LetGo_Anim == 4)
						{
							gameObject.GetComponent<Animator>().CrossFade("Let_Go_6_Right", 0.2f);
						}
					}
					Set_LetGo_Anim = true;
				}
			}
			else
			{
				Set_LetGo_Anim = false;
			}
		}
		else
		{
			// AllowSpeed is turned off when a swing starts and turned back on only once
			// Started_Web is false, which happens on landing.
			gameObject.GetComponent<PlayerLand>().AllowSpeed = true;
			Set_LetGo_Anim = false;
		}
	}

	IEnumerator Allow_Web_Time()
	{
		yield return new WaitForSeconds(0.2f);
		Allow_Web = true;
	}
}
