using UnityEngine;

/// <summary>
/// Follows the player on X and Z while staying pinned at height zero.
/// </summary>
public class BackgroundFollow : MonoBehaviour
{
    public Transform Player_Camera;
    public Transform Player_Controller;

    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void LateUpdate()
    {
        transform.position = new Vector3(Player_Controller.position.x, 0, Player_Controller.position.z);
    }
}
