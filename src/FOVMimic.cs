using UnityEngine;

/// <summary>
/// Copies Raw_Camera's FOV after animation each frame. It is the reverse of the copy in
/// CameraBobbing.
/// </summary>
public class FOVMimic : MonoBehaviour
{
    public Camera Raw_Camera;

    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void LateUpdate()
    {
        gameObject.GetComponent<Camera>().fieldOfView = Raw_Camera.fieldOfView;
    }
}
