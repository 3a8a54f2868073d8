/*
 * Acts as a trigger-based ground sensor for the player. Contact with a Default-layer collider sets
 * isGrounded and enables PlayerController's running button, and the touched object's tag chooses
 * the footstep Floor_Material. Leaving such a collider clears both and stops emission on the two
 * MeleeMechanic combat trails. Each frame it tells the physics engine to ignore collisions between
 * this collider, the player's colliders and four sibling detectors.
 */
using UnityEngine;

public class SecondaryGroundDetector : MonoBehaviour
{
    public GameObject Player_Controller;
    public Collider[] Other_Detectors;
    public bool isGrounded;

    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        Physics.IgnoreCollision(Player_Controller.GetComponent<CharacterController>(), gameObject.GetComponent<Collider>());
        Physics.IgnoreCollision(Player_Controller.GetComponent<Collider>(), gameObject.GetComponent<Collider>());

        // Other_Detectors needs at least four entries.
        Physics.IgnoreCollision(Other_Detectors[0], gameObject.GetComponent<Collider>());
        Physics.IgnoreCollision(Other_Detectors[1], gameObject.GetComponent<Collider>());
        Physics.IgnoreCollision(Other_Detectors[2], gameObject.GetComponent<Collider>());
        Physics.IgnoreCollision(Other_Detectors[3], gameObject.GetComponent<Collider>());
    }
    void OnTriggerStay(Collider Col)
    {
        if (Col.gameObject.layer == LayerMask.NameToLayer("Default"))
        {
            isGrounded = true;
            Player_Controller.GetComponent<PlayerController>().movement.running.useRunningButton = true;
        }
        if (Col.gameObject.tag == "Untagged")
        {
            // Untagged surfaces count as concrete (0) and Grass-tagged ones as grass (1); other
            // tags keep the last material.
            Player_Controller.GetComponent<PlayerFootstepSounds>().Floor_Material = 0;
        }
        if (Col.gameObject.tag == "Grass")
        {
            Player_Controller.GetComponent<PlayerFootstepSounds>().Floor_Material = 1;
        }
    }
    void OnTriggerExit(Collider Col)
    {
        if (Col.gameObject.layer == LayerMask.NameToLayer("Default"))
        {
            isGrounded = false;
            Player_Controller.GetComponent<PlayerController>().movement.running.useRunningButton = false;
            Player_Controller.GetComponent<MeleeMechanic>().Combat_Trails[0].GetComponent<PigeonCoopToolkit.Effects.Trails.TrailRenderer_Base>().Emit = false;
            Player_Controller.GetComponent<MeleeMechanic>().Combat_Trails[1].GetComponent<PigeonCoopToolkit.Effects.Trails.TrailRenderer_Base>().Emit = false;
        }
    }
}
