using UnityEngine;
using ControlFreak2;

/// <summary>
/// Mirrors the player's webbing state into the Swing animator flag.
/// </summary>
public class SwingPolish : MonoBehaviour
{
    public GameObject Player_Controller;

    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        if (Player_Controller.GetComponent<WebMechanic>().Webbing)
        {
            gameObject.GetComponent<Animator>().SetBool("Swing", true);
        }
        else
        {
            gameObject.GetComponent<Animator>().SetBool("Swing", false);
        }
    }
}
