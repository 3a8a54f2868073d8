/*
 * When something tagged PlayerDetect enters this trigger while the player's ArrowTarget is
 * targeting, sets ArrowTarget.Which_Target to this hospital's zero-based index: Which_Hospital 1
 * gives 0, 2 gives 1, and any other value changes nothing.
 */
using UnityEngine;

public class HospitalNearby : MonoBehaviour
{
    public GameObject Player_Controller;
    public int Which_Hospital = 1;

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
        if (Player_Controller.GetComponent<ArrowTarget>().Targeting)
        {
            if (Col.gameObject.tag == "PlayerDetect")
            {
                if (Which_Hospital == 1)
                {
                    Player_Controller.GetComponent<ArrowTarget>().Which_Target = 0;
                }
                else if (Which_Hospital == 2)
                {
                    Player_Controller.GetComponent<ArrowTarget>().Which_Target = 1;
                }
            }
        }
    }
}
