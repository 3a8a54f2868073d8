/*
 * Ties a mission prop to its Mission_System: once that system object becomes inactive, the prop
 * destroys itself five seconds later, and a civilian prop also faces the player and cheers in the
 * meantime. Target_First props turn toward the player once at start.
 */
using UnityEngine;
using System.Collections;

public class MissionProp : MonoBehaviour
{
    [Header("Prop Variables")]
    public GameObject Mission_System;
    public bool Set_Delete_Timed;
    public bool Target_First;

    [Header("Civilian Variables")]
    public bool isCivilian;
    public GameObject Player_Controller;

    // Start is called before the first frame update
    void Start()
    {
        if (Target_First)
        {
            Player_Controller = GameObject.Find("Player_Controller");
            transform.LookAt(Player_Controller.transform);
            // Keeping only the yaw from LookAt stops the prop tilting when the player stands
            // higher or lower.
            transform.rotation = Quaternion.Euler(0, transform.eulerAngles.y, 0);
        }
    }

    // Update is called once per frame
    void Update()
    {
        if (Mission_System != null)
        {
            if (Mission_System.activeSelf == false)
            {
                if (isCivilian)
                {
                    // Start fills Player_Controller only for Target_First props; otherwise it must
                    // already be assigned.
                    transform.LookAt(Player_Controller.transform);
                    transform.rotation = Quaternion.Euler(0, transform.eulerAngles.y, 0);
                    gameObject.GetComponent<Animator>().SetBool("Cheer", true);
                }
                // The flag keeps the five-second coroutine from being started again on every later
                // frame.
                if (!Set_Delete_Timed)
                {
                    StartCoroutine(Delete_Timed());
                    Set_Delete_Timed = true;
                }
            }
        }
    }
    IEnumerator Delete_Timed()
    {
        yield return new WaitForSeconds(5f);
        Destroy(gameObject);
    }
}
