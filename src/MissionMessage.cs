/*
 * Only holds a reference to a Text label; Start and Update are empty.
 */
using UnityEngine;
using UnityEngine.UI;

public class MissionMessage : MonoBehaviour {

	public Text Mission_Text;

	void Start () {
		
	}

	void Update () {
		
	}
}
