/*
 * Pins the player to a fixed anchor for half a second whenever a PlayerDetect collider enters this
 * trigger, and sets the canvas AbilityDisplay's Using_Dialog flag. OnTriggerEnter starts the timed
 * coroutine, which raises Player_Connecting, and LateUpdate copies the anchor's pose onto the
 * player while that flag is set.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class BossObjective : MonoBehaviour
{
    public Transform Player;
    public Transform Player_Stay;
    public bool Player_Connecting;
    public bool Set_Player_Position;
    public GameObject Game_Data_Save;
    public Coroutine Start_Player_Connect_Timed;

    void Start()
    {
    }

    /// <summary>
    /// LateUpdate runs after all Update calls, so the copied pose replaces movement applied in
    /// Update during the same frame.
    /// </summary>
    void LateUpdate()
    {
        if (Player_Connecting == true)
        {
            Player.position = Player_Stay.position;
            Player.rotation = Player_Stay.rotation;
        }
    }

    void Update()
    {
    }

    void OnTriggerEnter(Collider Col)
    {
        if (Col.gameObject.tag == "PlayerDetect")
        {
            // Every entry by a PlayerDetect collider starts a fresh hold; the earlier one is
            // stopped so it cannot end the new hold early.
            if (Start_Player_Connect_Timed != null)
            {
                StopCoroutine(Start_Player_Connect_Timed);
            }
            Start_Player_Connect_Timed = StartCoroutine(Player_Connect_Timed());
            GameObject.Find("InGame_Canvas").GetComponent<AbilityDisplay>().Using_Dialog = true;
        }
    }

    /// <summary>
    /// When the 0.5 second wait ends, the flag drops and the player is released.
    /// </summary>
    IEnumerator Player_Connect_Timed()
    {
        Player_Connecting = true;
        yield return new WaitForSeconds(0.5f);
        Player_Connecting = false;
    }
}
