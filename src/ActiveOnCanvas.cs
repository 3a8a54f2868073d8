/*
 * Copies Target_Canvas's own active flag onto Player_Model every frame, so the model is shown only
 * while that canvas is active.
 */
using UnityEngine;

public class ActiveOnCanvas : MonoBehaviour
{
	public GameObject Player_Model;
	public GameObject Target_Canvas;

    void Start()
    {
		
	}

    void Update()
    {
		if (Target_Canvas.activeSelf == true)
		{
			Player_Model.SetActive(true);
		}
		else
		{
			Player_Model.SetActive(false);
		}
    }
}
