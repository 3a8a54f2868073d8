/*
 * Starts mission music and keeps the scene's ambient music muted while this object exists.
 * Ordinary missions pick one of three thug clips at random, Other_Mission uses the hospital clip,
 * and Boss_Mission plays nothing from here. Update also clamps Criminal_Amount to 0–10.
 */
using UnityEngine;

public class ThugManager : MonoBehaviour
{
    public GameObject Mission_System;
    public int Criminal_Amount = 4;
    public bool Other_Mission;
    public bool Boss_Mission;
    public int Which_Music;
    public AudioClip[] Thug_Music_Clips;
    public AudioClip Hospital_Music_Clip;
    public GameObject Ambient_Music;

    // Start is called before the first frame update
    void Start()
    {
        if (!Boss_Mission)
        {
            if (!Other_Mission)
            {
                // Integer Random.Range excludes 3, giving 0, 1 or 2, one per Thug_Music_Clips
                // entry.
                Which_Music = Random.Range(0, 3);

                if (Which_Music == 0)
                {
                    gameObject.GetComponent<AudioSource>().clip = Thug_Music_Clips[0];
                }
                else if (Which_Music == 1)
                {
                    gameObject.GetComponent<AudioSource>().clip = Thug_Music_Clips[1];
                }
                else if (Which_Music == 2)
                {
                    gameObject.GetComponent<AudioSource>().clip = Thug_Music_Clips[2];
                }
            }
            else
            {
                gameObject.GetComponent<AudioSource>().clip = Hospital_Music_Clip;
            }
            gameObject.GetComponent<AudioSource>().Play();
        }
    }

    // Update is called once per frame
    void Update()
    {
        Criminal_Amount = Mathf.Clamp(Criminal_Amount, 0, 10);

        if (Ambient_Music != null)
        {
            // Muting is reapplied every frame, so the ambient track stays silent even if something
            // else unmutes it while this manager runs.
            Ambient_Music.GetComponent<AudioSource>().mute = true;
        }
        else
        {
            Ambient_Music = GameObject.Find("Ambient_Music");
        }
    }
}
