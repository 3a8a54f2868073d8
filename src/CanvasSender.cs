using UnityEngine;

/// <summary>
/// Registers this object as the tracked canvas every frame. With several senders active, whichever
/// updates last in a frame wins.
/// </summary>
public class CanvasSender : MonoBehaviour {

	public GameObject Canvas_Management;

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {

		Canvas_Management.GetComponent<CanvasTracker>().Current_Canvas = this.gameObject;

	}
}
