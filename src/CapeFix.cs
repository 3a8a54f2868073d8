using UnityEngine;

/// <summary>
/// Snaps the cape to the flying or standing anchor. It runs in LateUpdate so it overrides the
/// animated pose.
/// </summary>
public class CapeFix : MonoBehaviour
{
    public GameObject Player_Controller;
    public Transform Cape, Cape_Initial, Cape_Fly;

    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void LateUpdate()
    {
        if(Player_Controller.GetComponent<FlyMechanic>().Flying == true)
        {
            Cape.transform.position = Cape_Fly.transform.position;

            Cape.transform.rotation = Cape_Fly.transform.rotation;
        }
        else
        {
            Cape.transform.position = Cape_Initial.transform.position;

            Cape.transform.rotation = Cape_Initial.transform.rotation;
        }
    }
}
