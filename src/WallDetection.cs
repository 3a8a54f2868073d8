using UnityEngine;

/// <summary>
/// Reports contact with any Default layer collider. One exit clears the flag even if another such
/// collider still overlaps.
/// </summary>
public class WallDetection : MonoBehaviour 
{
	public bool Touching_Wall;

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
			Touching_Wall = true;
		}
	}
	void OnTriggerExit(Collider Col)
	{
		if(Col.gameObject.layer == LayerMask.NameToLayer("Default"))
		{
			Touching_Wall = false;
		}
	}
}
