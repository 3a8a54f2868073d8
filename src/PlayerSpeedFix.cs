using UnityEngine;
using ControlFreak2;

/// <summary>
/// Resets animator speed to 1 whenever the player is not climbing a wall.
/// </summary>
public class PlayerSpeedFix : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        if (gameObject.GetComponent<PlayerController>().currentlyClimbingWall == false)
        {
            gameObject.GetComponent<Animator>().speed = 1f;
        }
    }
}
