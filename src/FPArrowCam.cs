using UnityEngine;

/// <summary>
/// Moves the arrow camera to the first-person or third-person anchor to match the camera mode.
/// </summary>
public class FPArrowCam : MonoBehaviour
{
    public Transform Arrow_Camera;
    public Transform Arrow_Camera_Initial;
    public Transform Arrow_Camera_FP;

    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void LateUpdate()
    {
        if (gameObject.GetComponent<UniqueCamera>().First_Person_Mode)
        {
            Arrow_Camera.position = Arrow_Camera_FP.position;
        }
        else
        {
            Arrow_Camera.position = Arrow_Camera_Initial.position;
        }
    }
}
