using UnityEngine;

/// <summary>
/// Reports this transform as the spine to the player's SpineIdentfier every frame.
/// </summary>
public class SpineSender : MonoBehaviour
{
    public GameObject Player_Controller;

    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        Player_Controller.GetComponent<SpineIdentfier>().Spine_1 = transform;
    }
}
