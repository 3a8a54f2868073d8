/*
 * Registers parts of a character model with the player's WebMechanic and MeleeMechanic. Each
 * ticked flag writes Air_Trail, this transform or this GameObject into slot 0 for left or slot 1
 * for right. The slots are rewritten every frame while this object is active, so parts of a newly
 * activated model take them over as soon as their Update runs. Each target array needs at least
 * two entries.
 */
using UnityEngine;

public class PlayerComponentsAssign : MonoBehaviour {

	public GameObject Player_Controller;
	public GameObject Air_Trail;
	public bool Air_Trail_Left;
	public bool Air_Trail_Right;
	public bool Web_Mesh_Pivot_Left;
	public bool Web_Mesh_Pivot_Right;
	public bool Combat_Trail_Left;
	public bool Combat_Trail_Right;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
		if (Air_Trail_Left) 
		{
			Player_Controller.GetComponent<WebMechanic> ().Air_Trails_Sent [0] = Air_Trail;
		}
		if (Air_Trail_Right) 
		{
			Player_Controller.GetComponent<WebMechanic> ().Air_Trails_Sent [1] = Air_Trail;
		}
		if (Web_Mesh_Pivot_Left) 
		{
			Player_Controller.GetComponent<WebMechanic> ().Web_Mesh_Pivots_Sent [0] = this.transform;
		}
		if (Web_Mesh_Pivot_Right) 
		{
			Player_Controller.GetComponent<WebMechanic> ().Web_Mesh_Pivots_Sent [1] = this.transform;
		}
		if (Combat_Trail_Left) 
		{
			Player_Controller.GetComponent<MeleeMechanic> ().Combat_Trails [0] = this.gameObject;
		}
		if (Combat_Trail_Right) 
		{
			Player_Controller.GetComponent<MeleeMechanic> ().Combat_Trails [1] = this.gameObject;
		}
	
	}
}
