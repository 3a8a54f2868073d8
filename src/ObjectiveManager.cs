using UnityEngine;

/// <summary>
/// Hides the first two objectives once when Objectives_Complete is set, then clears the flag.
/// </summary>
public class ObjectiveManager : MonoBehaviour
{
    public GameObject[] Objectives;
    public bool Objectives_Complete;

    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        if (Objectives_Complete)
        {
            Objectives[0].SetActive(false);
            Objectives[1].SetActive(false);
            // Resetting the flag makes this a one-shot trigger that can be fired again.
            Objectives_Complete = false;
        }
    }
}
