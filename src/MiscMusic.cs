/*
 * Enables the Boss_Music object while GameData reports a boss fight and disables it otherwise,
 * polling every frame; until Game_Data_Save is found by name, frames only retry the lookup.
 */
using UnityEngine;

public class MiscMusic : MonoBehaviour
{
    public GameObject Game_Data_Save;
    public AudioSource Ambient_Music;
    public GameObject Boss_Music;
    public bool Set_Thug_Music;
    public int Which_Thug_Music;
    public AudioSource Thug_Music;
    public AudioClip[] Thug_Music_Clips;
    public GameObject Hospital_Music;

    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        if (Game_Data_Save != null)
        {
            if (Game_Data_Save.GetComponent<GameData>().Fighting_Boss == true)
            {
                // SetActive is called again every frame; asking for the state the object already
                // has changes nothing.
                Boss_Music.SetActive(true);
            }
            else
            {
                Boss_Music.SetActive(false);
            }
        }
        else
        {
            Game_Data_Save = GameObject.Find("Game_Data_Save");
        }
    }
}
