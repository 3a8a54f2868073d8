/*
 * Drives the first-person Animator every frame from input and from flags read off other player
 * components. The ground detector's state chooses between the "Run", "Fall" and "Web" booleans,
 * sprint input scales playback speed, and movement while flying sets "Fly". Three one-shot clips
 * (web swing, a random attack and web shoot) are started with Animator.Play. Each is guarded by a
 * latch boolean, so it starts once per episode. A latch resets only when its triggering flag goes
 * false, so a flag held on for many frames never restarts its clip.
 */
using UnityEngine;

public class FirstPersonAnimations : MonoBehaviour {
	public GameObject Player_Controller;
	public GameObject Secondary_Ground_Detector;
	public bool Play_Web_Anim;
	public bool Play_Attack_Anim;
	public bool Play_Web_Shoot_Anim;
	public int Which_Attack;

	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () 
	{
		// Grounding comes from the separate detector object rather than from Player_Controller, so
		// both references must be assigned or this line throws.
		if (Secondary_Ground_Detector.GetComponent<SecondaryGroundDetector>().isGrounded) 
		{
			if (ControlFreak2.CF2Input.GetAxis ("Horizontal") != 0 || ControlFreak2.CF2Input.GetAxis ("Vertical") != 0) 
			{
				// Moving while flying counts as not running, so the fly branch at the bottom owns
				// that case.
				if (!Player_Controller.GetComponent<FlyMechanic> ().Flying) {
					GetComponent<Animator> ().SetBool ("Run", true);
				} else {
					GetComponent<Animator> ().SetBool ("Run", false);
				}
			} 
			else 
			{
				GetComponent<Animator> ().SetBool ("Run", false);
			}
			if (!Player_Controller.GetComponent<FlyMechanic> ().Flying) {
				if (ControlFreak2.CF2Input.GetButton ("Sprint")) {
					// On foot, holding sprint plays every clip on this Animator 1.6 times faster.
					// Every other path sets the speed back to 1, so the faster speed never
					// outlasts the sprint.
					GetComponent<Animator> ().speed = 1.6f;
				} else {
					GetComponent<Animator> ().speed = 1;
				}
			} else {
				GetComponent<Animator> ().speed = 1;
			}
			GetComponent<Animator> ().SetBool ("Fall", false);
		} 
		else 
		{
			GetComponent<Animator> ().speed = 1;
			GetComponent<Animator> ().SetBool ("Run", false);
			if (Player_Controller.GetComponent<WebMechanic>().Webbing) 
			{
				GetComponent<Animator> ().SetBool ("Fall", false);
				GetComponent<Animator>().SetBool ("Web", true);
				// Play_Web_Anim limits the forced jump to "FP_Web_Left" to the first frame of
				// webbing. It is cleared in the else branch below once webbing stops, so the next
				// swing starts the clip again.
				if (!Play_Web_Anim) 
				{
					GetComponent<Animator>().Play ("FP_Web_Left");
					Play_Web_Anim = true;
				}
			} 
			else 
			{
				// Falling is only flagged when airborne, not webbing and not flying.
				if (!Player_Controller.GetComponent<FlyMechanic> ().Flying) {
					GetComponent<Animator> ().SetBool ("Fall", true);
				} else {
					GetComponent<Animator> ().SetBool ("Fall", false);
				}
				GetComponent<Animator>().SetBool ("Web", false);
				Play_Web_Anim = false;
			}
		}
		if (Player_Controller.GetComponent<MeleeMechanic> ().FP_Attacking) 
		{
			if (!Play_Attack_Anim) 
			{
				// Random.Range with int arguments excludes the upper bound, so Which_Attack is 0
				// to 4 and every branch below is reachable. The roll happens once per attack
				// because Play_Attack_Anim blocks it until FP_Attacking goes false.
				Which_Attack = Random.Range(0, 5);
				if (Which_Attack == 0) {
					GetComponent<Animator> ().Play ("FP_Attack_1");
				} else if (Which_Attack == 1) { 
					GetComponent<Animator> ().Play ("FP_Attack_2");
				} else if(Which_Attack == 2) {
					GetComponent<Animator> ().Play ("FP_Attack_3");
				} else if(Which_Attack == 3) {
					GetComponent<Animator> ().Play ("FP_Attack_4");
				} else if(Which_Attack == 4) {
					GetComponent<Animator> ().Play ("FP_Attack_5");
				}
				Play_Attack_Anim = true;
			}
		} 
		else 
		{
			Play_Attack_Anim = false;
		}
		if (Player_Controller.GetComponent<MeleeMechanic> ().FP_Web_Shooting) 
		{
			if (!Play_Web_Shoot_Anim) 
			{
				GetComponent<Animator> ().Play ("FP_Web_Shoot");
				Play_Web_Shoot_Anim = true;
			}
		} 
		else 
		{
			Play_Web_Shoot_Anim = false;
		}
		if (Player_Controller.GetComponent<FlyMechanic> ().Flying) 
		{
			// While flying, "Fly" is true only when either movement axis is non-zero, so hovering
			// in place leaves it false.
			if (ControlFreak2.CF2Input.GetAxis ("Horizontal") != 0 || ControlFreak2.CF2Input.GetAxis ("Vertical") != 0) 
			{
				GetComponent<Animator> ().SetBool ("Fly", true);
			} 
			else 
			{
				GetComponent<Animator> ().SetBool ("Fly", false);
			}
		} 
		else 
		{
			GetComponent<Animator> ().SetBool ("Fly", false);
		}
	}
}
