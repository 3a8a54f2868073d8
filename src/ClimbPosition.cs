/*
 * Eases Player_Mesh toward Climb_Transform while PlayerController reports wall climbing and
 * CF2Input has movement on either axis. In every other case it eases the mesh toward
 * Initial_Transform.
 */
using UnityEngine;
using ControlFreak2;

public class ClimbPosition : MonoBehaviour
{
    public GameObject Player_Controller;

    public Transform Player_Mesh;
    public Transform Initial_Transform, Climb_Transform;

    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        if(Player_Controller.GetComponent<PlayerController>().currentlyClimbingWall == true)
        {
            if (CF2Input.GetAxis("Horizontal") != 0 || CF2Input.GetAxis("Vertical") != 0)
            {
                // A Lerp factor of Time.deltaTime × 20 moves a fixed share of the remaining gap
                // each frame: about a third at 60 fps (20/60). Below 20 fps the factor passes 1,
                // and Lerp clamps it, so the mesh snaps to the target.
                Player_Mesh.transform.position = Vector3.Lerp(Player_Mesh.transform.position, Climb_Transform.transform.position, Time.deltaTime * 20);
            }
            else
            {
                Player_Mesh.transform.position = Vector3.Lerp(Player_Mesh.transform.position, Initial_Transform.transform.position, Time.deltaTime * 20);
            }
        }
        else
        {
            Player_Mesh.transform.position = Vector3.Lerp(Player_Mesh.transform.position, Initial_Transform.transform.position, Time.deltaTime * 20);
        }
    }
}
