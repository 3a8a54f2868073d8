/*
 * Hides this object on the first frame Currency_Canvas is active; nothing here turns it back on.
 */
using UnityEngine;

public class DisableForCurrencyCanvas : MonoBehaviour {

	public GameObject Currency_Canvas;

	void Start () {

	}

	void Update () {

		if (Currency_Canvas.activeSelf) {
			gameObject.SetActive (false);
		}
	}
}
