using UnityEngine;

public class CharacterCanvasVignette : MonoBehaviour
{
    public GameObject Character_Canvas_Management;
    public GameObject Vignette;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        // Mirrors Canvas_On every frame. The referenced object must carry CanvasTracker, or this
        // read throws.
        if (Character_Canvas_Management.GetComponent<CanvasTracker>().Canvas_On == true)
        {
            Vignette.SetActive(true);
        }
        else
        {
            Vignette.SetActive(false);
        }
    }
}
