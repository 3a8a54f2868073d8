/*
 * Tints this object's Image to Tested_Color on any primary mouse press, wherever it lands; nothing
 * here restores the old color.
 */
using UnityEngine;
using UnityEngine.UI;

public class TouchAnywhereTest : MonoBehaviour {

	public Color Tested_Color;

	void Start () {
		
	}

	void Update () {

		if (Input.GetMouseButtonDown (0)) {
			gameObject.GetComponent<Image> ().color = Tested_Color;
		}

	}
}
