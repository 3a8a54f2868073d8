/*
 * Mirrors GameData.Music_Enabled onto this object's AudioSource mute: 0 mutes, any other value
 * unmutes. Set_On and Set_Off make each change apply once per transition, so a mute set elsewhere
 * while the setting is unchanged is not overwritten every frame.
 */
using UnityEngine;

public class MusicApply : MonoBehaviour
{
    public GameObject Game_Data_Save;
    public bool Set_On;
    public bool Set_Off;

    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        if (Game_Data_Save != null)
        {
            if (Game_Data_Save.GetComponent<GameData>().Music_Enabled == 0)
            {
                if (Set_Off == false)
                {
                    gameObject.GetComponent<AudioSource>().mute = true;
                    Set_Off = true;
                }
                // Clearing the opposite flag lets the next switch to enabled unmute again.
                Set_On = false;
            }
            else
            {
                if (Set_On == false)
                {
                    gameObject.GetComponent<AudioSource>().mute = false;
                    Set_On = true;
                }
                Set_Off = false;
            }
        }
        else
        {
            Game_Data_Save = GameObject.Find("Game_Data_Save");
        }
    }
}
