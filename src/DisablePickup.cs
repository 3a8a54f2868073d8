using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// After the flag is set, turns off pickup and arrow targeting 0.3 seconds later.
/// </summary>
public class DisablePickup : MonoBehaviour
{
    public bool Set_Disable_Pickup_Timed;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        if (Set_Disable_Pickup_Timed)
        {
            StartCoroutine(Disable_Pickup_Timed());
            // Cleared at once so only one coroutine starts per request.
            Set_Disable_Pickup_Timed = false;
        }
    }

    IEnumerator Disable_Pickup_Timed()
    {
        yield return new WaitForSeconds(0.3f);
        gameObject.GetComponent<InjuredPickup>().enabled = false;
        gameObject.GetComponent<ArrowTarget>().enabled = false;
    }
}
