/*
 * Turns this object about its local Y axis toward the horizontal input while layer 0 of the
 * Animator is in the "Movement" state, and turns it back toward zero otherwise. When vertical
 * input is at or below -0.3 the input is mirrored. Input is multiplied by 200 and clamped to ±35
 * degrees, so an input of 0.2 already gives 40, which clamps to 35. SmoothDamp eases toward the
 * target, with YAxis_Input_V holding its velocity between frames.
 */
using UnityEngine;

public class Head_Movement : MonoBehaviour {
	public Animator Player_Controller;
	public float YAxis_Input;
	public float YAxis_Input_V;
	public float Current_YAxis_Input;
	public float Smooth = 0.1f;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () 
	{
		if (Player_Controller.GetCurrentAnimatorStateInfo (0).IsName ("Movement")) {
			if(ControlFreak2.CF2Input.GetAxis("Vertical") > -0.3f)
			{
			YAxis_Input = ControlFreak2.CF2Input.GetAxis ("Horizontal") * 200;
			}
			else
			{
			YAxis_Input = -ControlFreak2.CF2Input.GetAxis ("Horizontal") * 200;
			}
		} else {
			YAxis_Input = 0;
		}
		YAxis_Input = Mathf.Clamp (YAxis_Input, -35, 35);
		Current_YAxis_Input = Mathf.SmoothDamp (Current_YAxis_Input, YAxis_Input, ref YAxis_Input_V, Smooth);
		transform.localRotation = Quaternion.Euler (0, Current_YAxis_Input, 0);
	}
}
