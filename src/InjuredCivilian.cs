/*
 * Hands an injured pedestrian to the player on contact. When a PlayerDetect collider enters, it
 * reaches the player controller through PlayerContain, copies this object's Which_Ped into
 * InjuredPickup, turns on ArrowTarget targeting and InjuredPickup's pick-up flag, then destroys
 * itself.
 */
using UnityEngine;

public class InjuredCivilian : MonoBehaviour
{
    /// <summary>
    /// The number passed to InjuredPickup on pickup; only values 1 through 10 are copied.
    /// </summary>
    public int Which_Ped;

    void Start()
    {
    }

    void Update()
    {
        
    }

    void OnTriggerEnter(Collider Col)
    {
        if (Col.gameObject.tag == "PlayerDetect")
        {
            // Each branch writes the same value it tests, so 1 through 10 pass through unchanged,
            // while any other value, such as 0 or 11, leaves InjuredPickup.Which_Ped at whatever
            // it held before.
            if (Which_Ped == 1)
            {
                Col.gameObject.GetComponent<PlayerContain>().Player_Controller.GetComponent<InjuredPickup>().Which_Ped = 1;
            }
            else if (Which_Ped == 2)
            {
                Col.gameObject.GetComponent<PlayerContain>().Player_Controller.GetComponent<InjuredPickup>().Which_Ped = 2;
            }
            else if (Which_Ped == 3)
            {
                Col.gameObject.GetComponent<PlayerContain>().Player_Controller.GetComponent<InjuredPickup>().Which_Ped = 3;
            }
            else if (Which_Ped == 4)
            {
                Col.gameObject.GetComponent<PlayerContain>().Player_Controller.GetComponent<InjuredPickup>().Which_Ped = 4;
            }
            else if (Which_Ped == 5)
            {
                Col.gameObject.GetComponent<PlayerContain>().Player_Controller.GetComponent<InjuredPickup>().Which_Ped = 5;
            }
            else if (Which_Ped == 6)
            {
                Col.gameObject.GetComponent<PlayerContain>().Player_Controller.GetComponent<InjuredPickup>().Which_Ped = 6;
            }
            else if (Which_Ped == 7)
            {
                Col.gameObject.GetComponent<PlayerContain>().Player_Controller.GetComponent<InjuredPickup>().Which_Ped = 7;
            }
            else if (Which_Ped == 8)
            {
                Col.gameObject.GetComponent<PlayerContain>().Player_Controller.GetComponent<InjuredPickup>().Which_Ped = 8;
            }
            else if (Which_Ped == 9)
            {
                Col.gameObject.GetComponent<PlayerContain>().Player_Controller.GetComponent<InjuredPickup>().Which_Ped = 9;
            }
            else if (Which_Ped == 10)
            {
                Col.gameObject.GetComponent<PlayerContain>().Player_Controller.GetComponent<InjuredPickup>().Which_Ped = 10;
            }
            // These two flags are set for any Which_Ped, including values outside 1 to 10.
            Col.gameObject.GetComponent<PlayerContain>().Player_Controller.GetComponent<ArrowTarget>().Targeting = true;
            Col.gameObject.GetComponent<PlayerContain>().Player_Controller.GetComponent<InjuredPickup>().Picking_Up_Injured = true;
            // Removing this object also removes its trigger, so the same pedestrian cannot be
            // picked up a second time.
            Destroy(this.gameObject);
        }
    }
}
