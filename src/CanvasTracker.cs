using UnityEngine;

public class CanvasTracker : MonoBehaviour {

	/// <summary>
	/// True only when a tracked canvas exists and is itself active; a missing canvas counts as off.
	/// </summary>
	public bool Canvas_On;

	public GameObject Current_Canvas;

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
		if(Current_Canvas != null)
		{
			if(Current_Canvas.activeSelf)
			{
				Canvas_On = true;
			}
			else
			{
				Canvas_On = false;
			}
		}
		else
		{
			Canvas_On = false;
		}

	}
}
