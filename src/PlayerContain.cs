using UnityEngine;

/// <summary>
/// Holds only a reference to the player controller for other scripts.
/// </summary>
public class PlayerContain : MonoBehaviour
{
    public GameObject Player_Controller;

    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
