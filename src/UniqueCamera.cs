/*
 * Drives a follow camera from game state. Each frame it applies the saved sensitivity, picks
 * target field of view, distance and height for ground, wall, fight and web-swing states, and
 * eases the live values toward those targets. It also toggles first-person mode with V, swaps
 * effects and rigs for that mode, sets the near clip plane when the grounded state changes, and in
 * LateUpdate copies the final field of view to Raw_Camera.
 */
using UnityEngine;
using ControlFreak2;
using Colorful;

public class UniqueCamera : MonoBehaviour {

	public GameObject Player_Controller;
	public GameObject Building_Detector;
	public GameObject Air_Detector;

	/// <summary>
	/// Camera_FOV, Camera_Distance and Camera_Height are targets rewritten every frame. The
	/// Current_ fields hold what the camera actually uses, eased toward these targets.
	/// </summary>
	public float Camera_FOV = 43;
	public float Camera_Distance = 2.94f;
	public float Camera_Height = 1.04f;
	public float Current_Camera_FOV = 38.0f;
	public float Current_Camera_Distance = 2.94f;
	public float Current_Camera_Height = 1.04f;

	public float Camera_FOV_V;
	public float Camera_Distance_V;
	public float Camera_Height_V;
	public float Web_FOV = 62;
	public float Sky_FOV = 56;

	public Camera Raw_Camera;

	public bool Fight_Cam;

	public GameObject Game_Data_Save;

	/// <summary>
	/// Latches that write each sensitivity preset once when it becomes active. Leaving a preset
	/// clears its latch, so returning to it writes the speeds again.
	/// </summary>
	public bool Set_Sens_1;
	public bool Set_Sens_2;
	public bool Set_Sens_3;

	public GameObject Secondary_Ground_Detector;
	public float Smooth = 0.1f;
	public bool Set_Sky_Cam;
	public bool Set_Floor_Cam;

	public GameObject FP_Camera;
	public GameObject Swing_Pivot;
	public bool First_Person_Mode;

	// Use this for initialization
	void Start () {

	}
	
	// Update is called once per frame
	void Update () {
		if(Game_Data_Save != null)
		{
			if(Game_Data_Save.GetComponent<GameData>().Sensitivity == 0)
			{
				if(!Set_Sens_1)
				{
					// Sensitivity 0 gives orbit speeds of 50 by 70, 1 gives 100 by 150, and 2
					// gives 200 by 250. Any other value leaves the last speeds in place.
					gameObject.GetComponent<CameraController>().mouseOrbit.xSpeed = 50;
					gameObject.GetComponent<CameraController>().mouseOrbit.ySpeed = 70;
					Set_Sens_1 = true;
				}
			}
			else
			{
				Set_Sens_1 = false;
			}

			if(Game_Data_Save.GetComponent<GameData>().Sensitivity == 1)
			{
				if(!Set_Sens_2)
				{
					gameObject.GetComponent<CameraController>().mouseOrbit.xSpeed = 100;
					gameObject.GetComponent<CameraController>().mouseOrbit.ySpeed = 150;
					Set_Sens_2 = true;
				}
			}
			else
			{
				Set_Sens_2 = false;
			}

			if(Game_Data_Save.GetComponent<GameData>().Sensitivity == 2)
			{
				if(!Set_Sens_3)
				{
					gameObject.GetComponent<CameraController>().mouseOrbit.xSpeed = 200;
					gameObject.GetComponent<CameraController>().mouseOrbit.ySpeed = 250;
					Set_Sens_3 = true;
				}
			}
			else
			{
				Set_Sens_3 = false;
			}
		}
		else
		{
			Game_Data_Save = GameObject.Find("Game_Data_Save");
		}

		// Keeps Web_FOV between its base 62 and 85 even if it is edited in the Inspector.
		Web_FOV = Mathf.Clamp(Web_FOV, 62f, 85f);
		// Likewise, Sky_FOV stays within 56 to 65.
		Sky_FOV = Mathf.Clamp(Sky_FOV, 56f, 65f);

		if(!Air_Detector.GetComponent<Air_Detection>().Off_Ground)
		{
			Camera_FOV = 38;

			if(!Player_Controller.GetComponent<PlayerController>().currentlyClimbingWall)
			{
				if(Fight_Cam)
				{
					Camera_Distance = 4.4f;
					Camera_Height = 0.97f;
				}
				else
				{
					// While grounded and not fighting or climbing, moving pulls the camera back:
					// 3.8 when sprinting, 3.4 when moving without sprint, and 2.94 when idle.
					if(CF2Input.GetAxis("Horizontal") != 0 || CF2Input.GetAxis("Vertical") != 0)
					{
						if(CF2Input.GetButton("Sprint"))
						{
							Camera_Distance = 3.8f;
						}
						else
						{
							Camera_Distance = 3.4f;
						}
					}
					else
					{
						Camera_Distance = 2.94f;
					}
					
					Camera_Height = 1.04f;
				}
			}
			
			else
			{
				Camera_Distance = 4.94f;
				Camera_Height = 0.55f;
			}

			gameObject.GetComponent<Animator>().SetBool("Web_Left", false);
			gameObject.GetComponent<Animator>().SetBool("Web_Right", false);
		}
		else
		{
			if(!Building_Detector.GetComponent<BuildingDetection>().Both_Off)
			{
				if(Player_Controller.GetComponent<WebMechanic>().Webbing)
				{
					if(Player_Controller.GetComponent<WebMechanic>().Left)
					{
						gameObject.GetComponent<Animator>().SetBool("Web_Left", true);
					}
					else
					{
						gameObject.GetComponent<Animator>().SetBool("Web_Right", true);
					}
				}
				else
				{
					gameObject.GetComponent<Animator>().SetBool("Web_Left", false);
					gameObject.GetComponent<Animator>().SetBool("Web_Right", false);
				}
			}
			else
			{
				gameObject.GetComponent<Animator>().SetBool("Web_Left", false);
				gameObject.GetComponent<Animator>().SetBool("Web_Right", false);
			}

			if(Player_Controller.GetComponent<WebMechanic>().Webbing)
			{
				Camera_FOV = Web_FOV;
				Camera_Distance = 1.4f;
			}
			else
			{
				Camera_FOV = Sky_FOV;
				Camera_Distance = 2.1f;
			}

			Camera_Height = 1f;
		}

		if(First_Person_Mode == false)
		{
			gameObject.GetComponent<Camera>().fieldOfView = Current_Camera_FOV;
			gameObject.GetComponent<CameraController>().mouseOrbit.alwaysMouseOrbit = true;
			gameObject.GetComponent<CameraController>().firstPerson.alwaysUseFirstPerson = false;
			Player_Controller.GetComponent<PlayerController>().movement.firstPerson.alwaysUseFirstPerson = false;
			Raw_Camera.GetComponent<SmartSaturation>().enabled = true;
			Raw_Camera.GetComponent<ContrastGain>().enabled = true;
			FP_Camera.SetActive(false);
			Swing_Pivot.SetActive(true);

			// Only one mode branch runs per frame, so a single V press flips the mode once, and
			// the new mode's settings apply from the next frame.
			if(CF2Input.GetKeyDown(KeyCode.V))
			{
				First_Person_Mode = true;
			}
		}
		else
		{
			gameObject.GetComponent<Camera>().fieldOfView = 90f;
			gameObject.GetComponent<CameraController>().mouseOrbit.alwaysMouseOrbit = false;
			gameObject.GetComponent<CameraController>().firstPerson.alwaysUseFirstPerson = true;
			Player_Controller.GetComponent<PlayerController>().movement.firstPerson.alwaysUseFirstPerson = true;
			Raw_Camera.GetComponent<SmartSaturation>().enabled = false;
			Raw_Camera.GetComponent<ContrastGain>().enabled = false;
			FP_Camera.SetActive(true);
			Swing_Pivot.SetActive(false);

			if(CF2Input.GetKeyDown(KeyCode.V))
			{
				First_Person_Mode = false;
			}
		}

		// These use the values smoothed last frame, because SmoothDamp runs just below. The camera
		// therefore trails the targets by one frame on top of the easing.
		gameObject.GetComponent<CameraController>().cameraDistance = Current_Camera_Distance;
		gameObject.GetComponent<CameraController>().mouseOrbit.cameraHeight = Current_Camera_Height;
		
		// Smooth of 0.1 is roughly the time to reach a target. For example, leaving a swing drops
		// the FOV target from at least 62 to 38, and the live value glides down instead of
		// jumping.
		Current_Camera_FOV = Mathf.SmoothDamp(Current_Camera_FOV, Camera_FOV, ref Camera_FOV_V, Smooth);
		Current_Camera_Distance = Mathf.SmoothDamp(Current_Camera_Distance, Camera_Distance, ref Camera_Distance_V, Smooth);
		Current_Camera_Height = Mathf.SmoothDamp(Current_Camera_Height, Camera_Height, ref Camera_Height_V, Smooth);

		if(Secondary_Ground_Detector.GetComponent<SecondaryGroundDetector>().isGrounded)
		{
			// The near clip plane is written only when the grounded state changes: 0.7 on the
			// ground and 0.5 in the air.
			if(!Set_Floor_Cam)
			{
				Raw_Camera.nearClipPlane = 0.7f;
				Set_Floor_Cam = true;
			}

			Set_Sky_Cam = false;
		}
		else
		{
			if(!Set_Sky_Cam)
			{
				Raw_Camera.nearClipPlane = 0.5f;
				Set_Sky_Cam = true;
			}

			Set_Floor_Cam = false;
		}
	}

	void LateUpdate()
	{
		// Runs after every Update, so Raw_Camera gets this frame's field of view: 90 in first
		// person, or the eased value otherwise.
		Raw_Camera.fieldOfView = gameObject.GetComponent<Camera>().fieldOfView;
	}
}
