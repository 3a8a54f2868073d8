using UnityEngine;

/// <summary>
/// Entering the trigger marks the carried injured person as saved and completes the objective.
/// </summary>
public class HospitalObjective : MonoBehaviour
{
    public GameObject Objective_Manager;

    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    void OnTriggerEnter(Collider Col)
    {
        if(Col.gameObject.tag == "PlayerDetect")
        {
            Col.gameObject.GetComponent<PlayerContain>().Player_Controller.GetComponent<InjuredPickup>().Injured_Saved = true;

            Objective_Manager.GetComponent<ObjectiveManager>().Objectives_Complete = true;
        }
    }
}
