using UnityEngine;

/// <summary>
/// Mutes the ambient source every frame, overriding any other unmute.
/// </summary>
public class CancelAmbientMusic : MonoBehaviour
{
    public AudioSource Ambient_Music;

    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        Ambient_Music.mute = true;
    }
}
