/*
 * While its trigger overlaps a collider on the Default layer, this component flags surface contact
 * and turns off Allow_Web_Input on the referenced controller's WebMechanic; leaving such a
 * collider turns it back on.
 */
using UnityEngine;

public class WebStop : MonoBehaviour 
{
	public bool Touching_Surface;
	public GameObject Player_Controller;
	// Use this for initialization
	void Start () 
	{
		
	}
	
	// Update is called once per frame
	void Update () 
	{
		
	}

	void OnTriggerStay(Collider Col)
	{
		if(Col.gameObject.layer == LayerMask.NameToLayer("Default"))
		{
			Touching_Surface = true;
			Player_Controller.GetComponent<WebMechanic>().Allow_Web_Input = false;
		}
	}
	void OnTriggerExit(Collider Col)
	{
		if(Col.gameObject.layer == LayerMask.NameToLayer("Default"))
		{
			Touching_Surface = false;
			Player_Controller.GetComponent<WebMechanic>().Allow_Web_Input = true;
		}
	}
}
