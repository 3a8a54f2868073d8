using UnityEngine;

/// <summary>
/// Copies the spine bone pose onto Pedestrian_Connect after animation.
/// </summary>
public class SpineIdentfier : MonoBehaviour
{
    public Transform Spine_1;
    public Transform Pedestrian_Connect;

    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void LateUpdate()
    {
        if (Spine_1 != null)
        {
            Pedestrian_Connect.position = Spine_1.position;
            Pedestrian_Connect.rotation = Spine_1.rotation;
        }
    }
}
