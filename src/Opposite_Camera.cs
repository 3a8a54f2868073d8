using UnityEngine;

/// <summary>
/// Has no behaviour; both message methods are empty.
/// </summary>
public class Opposite_Camera : MonoBehaviour {
   

	// Use this for initialization
	void Start () {
	

	
	} 
	
	// Update is called once per frame
	void Update () {

	
	
	}
}
