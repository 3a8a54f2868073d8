using UnityEngine;

/// <summary>
/// Moves the card row between its two ends; XAxis 0 puts it at the first anchor and 1 at the last.
/// DragDetection adds the mouse drag to XAxis.
/// </summary>
public class CardSlider : MonoBehaviour
{
	public float XAxis;
	public Transform Card_Row;
	public Transform First_Anchor, Last_Anchor;

	void Start ()
	{

	}

	void Update ()
	{
		// Kept between the row's two ends, so a long drag stops at the first or last card.
		XAxis = Mathf.Clamp (XAxis, 0, 1);
		Card_Row.position = Vector3.Lerp (First_Anchor.position, Last_Anchor.position, XAxis);
	}
}
