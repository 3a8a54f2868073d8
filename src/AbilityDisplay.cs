/*
 * Shows and hides on-screen control groups each frame based on dialog state, saved power ownership
 * and disable flags, flying state and a secondary ground detector. The dialog branch runs first
 * and clears Allow_Main_Control_Parts, which the later branches check before showing main controls
 * again, so an open dialog keeps them hidden. Until objects named Game_Data_Save and
 * Player_Controller are found, one name lookup runs per frame and no power or flight logic runs.
 * When two SetActive calls in a frame conflict, the later one wins, so the airborne block at the
 * end decides main parts 0 to 2 and the web button.
 */
using UnityEngine;

public class AbilityDisplay : MonoBehaviour
{
	public GameObject Player_Controller;
	public GameObject Game_Data_Save;
	public bool Allow_Main_Control_Parts = true;
	public GameObject Web_Button;
	public GameObject[] Main_Control_Parts;
	public GameObject[] Fly_Control_Parts;
	public GameObject Fly_Button;
	public GameObject[] Fly_Icons;
	public GameObject Hostage_Button;
	public GameObject Heal_Canvas;
	public GameObject No_Heal_Canvas;
	public GameObject Timer_Canvas;

	/// <summary>
	/// Written at the end of Update from the ground detector but read by the blocks above it, so
	/// ground-only controls follow the detector one frame late.
	/// </summary>
	public bool Allow_Ground_Controls = true;

	public GameObject[] Movement_Controls;

	public GameObject[] Canvas_Minimap_Parts;

	public bool Using_Dialog;
	/// <summary>
	/// Latches so the dialog canvas is opened and given a random variant only once per dialog
	/// spell; it is cleared as soon as Using_Dialog goes false.
	/// </summary>
	public bool Set_Dialog_On;
	public GameObject Dialog_Canvas_1;
	public GameObject Secondary_Ground_Detector;

    void Start()
    {
		
	}

    void Update()
    {
		if (Using_Dialog == true)
		{
			Allow_Main_Control_Parts = false;
			Main_Control_Parts[0].SetActive(false);
			Main_Control_Parts[1].SetActive(false);
			Main_Control_Parts[2].SetActive(false);
			Main_Control_Parts[3].SetActive(false);
			Movement_Controls[0].SetActive(false);
			Movement_Controls[1].SetActive(false);
			Canvas_Minimap_Parts[0].SetActive(false);
			Canvas_Minimap_Parts[1].SetActive(false);
			Web_Button.SetActive(false);

			if (Set_Dialog_On == false)
			{
				Dialog_Canvas_1.SetActive(true);
				// Random.Range with ints excludes the upper bound, so Which_Dialog is 0, 1, 2 or
				// 3.
				Dialog_Canvas_1.GetComponent<RandomDialog>().Which_Dialog = Random.Range(0, 4);
				Set_Dialog_On = true;
			}
		}
		else
		{
			Set_Dialog_On = false;
			Movement_Controls[0].SetActive(true);
			Movement_Controls[1].SetActive(true);
			Canvas_Minimap_Parts[0].SetActive(true);
			Canvas_Minimap_Parts[1].SetActive(true);
			Allow_Main_Control_Parts = true;
		}

		if (Game_Data_Save != null)
		{
			if (Player_Controller != null)
			{
				if (Game_Data_Save.GetComponent<GameData>().Super_Power_5_Owned == 1)
				{
					if (Game_Data_Save.GetComponent<GameData>().Super_Power_5_Disabled == 0)
					{
						Fly_Button.SetActive(true);
					}
					else
					{
						Fly_Button.SetActive(false);
					}

					// While flying, ground and web controls are hidden and fly controls shown
					// without checking Allow_Main_Control_Parts, so flying also sets these parts
					// during a dialog.
					if (Player_Controller.GetComponent<FlyMechanic>().Flying == true)
					{
						Main_Control_Parts[0].SetActive(false);
						Main_Control_Parts[1].SetActive(false);
						Main_Control_Parts[2].SetActive(false);
						Main_Control_Parts[3].SetActive(false);
						Web_Button.SetActive(false);
						Fly_Control_Parts[0].SetActive(true);
						Fly_Control_Parts[1].SetActive(true);
						Fly_Icons[0].SetActive(false);
						Fly_Icons[1].SetActive(true);
					}
					else
					{
						if (Allow_Main_Control_Parts == true)
						{
							if (Allow_Ground_Controls == true)
							{
								Main_Control_Parts[0].SetActive(true);
								Main_Control_Parts[1].SetActive(true);
								Main_Control_Parts[2].SetActive(true);
							}
							// Part 3 needs only Allow_Main_Control_Parts, so it stays visible in
							// the air while parts 0 to 2 are hidden.
							Main_Control_Parts[3].SetActive(true);
						}

						// The web button is shown only if power 2 is owned and not disabled and
						// both allow flags are true; if it is owned but a flag is false, its state
						// is left unchanged here.
						if (Game_Data_Save.GetComponent<GameData>().Super_Power_2_Owned == 1)
						{
							if (Allow_Main_Control_Parts == true)
							{
								if (Allow_Ground_Controls == true)
								{
									if (Game_Data_Save.GetComponent<GameData>().Super_Power_2_Disabled == 0)
									{
										Web_Button.SetActive(true);
									}
									else
									{
										Web_Button.SetActive(false);
									}
								}
							}
						}
						else
						{
							Web_Button.SetActive(false);
						}

						Fly_Control_Parts[0].SetActive(false);
						Fly_Control_Parts[1].SetActive(false);
						Fly_Icons[0].SetActive(true);
						Fly_Icons[1].SetActive(false);
					}
				}
				else
				{
					Fly_Button.SetActive(false);
					if (Allow_Main_Control_Parts == true)
					{
						if (Allow_Ground_Controls == true)
						{
							Main_Control_Parts[0].SetActive(true);
							Main_Control_Parts[1].SetActive(true);
							Main_Control_Parts[2].SetActive(true);
						}
						Main_Control_Parts[3].SetActive(true);
					}
					if (Game_Data_Save.GetComponent<GameData>().Super_Power_2_Owned == 1)
					{
						if (Allow_Main_Control_Parts == true)
						{
							if (Allow_Ground_Controls == true)
							{
								if (Game_Data_Save.GetComponent<GameData>().Super_Power_2_Disabled == 0)
								{
									Web_Button.SetActive(true);
								}
								else
								{
									Web_Button.SetActive(false);
								}
							}
						}
					}
					else
					{
						Web_Button.SetActive(false);
					}
					Fly_Icons[0].SetActive(false);
					Fly_Icons[1].SetActive(true);
				}

				// This runs after the blocks above, so in the air it hides parts 0 to 2 and the
				// web button again even if they were just shown.
				if (Secondary_Ground_Detector.GetComponent<SecondaryGroundDetector>().isGrounded == true)
				{
					Allow_Ground_Controls = true;
				}
				else
				{
					Allow_Ground_Controls = false;
					Main_Control_Parts[0].SetActive(false);
					Main_Control_Parts[1].SetActive(false);
					Main_Control_Parts[2].SetActive(false);
					Web_Button.SetActive(false);
				}
			}
			else
			{
				Player_Controller = GameObject.Find("Player_Controller");
			}
		}
		else
		{
			Game_Data_Save = GameObject.Find("Game_Data_Save");
		}
	}
}
