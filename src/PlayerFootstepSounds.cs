/*
 * Plays random footstep clips for the current floor through RunStepSound and SprintStepSound, each
 * playing only when its gait is active. Update sets Allow_Sprint_Sound from movement input, the
 * Sprint button and whether PlayerController reports wall climbing. Floor_Material is written by
 * SecondaryGroundDetector.
 */
using UnityEngine;
using ControlFreak2;

public class PlayerFootstepSounds : MonoBehaviour
{
    public int Floor_Material; // 0 = Concrete, 1 = Grass
    public AudioSource FootstepSound;
    public AudioClip[] ConcreteClips;
    public AudioClip[] GrassClips;
    public bool Allow_Sprint_Sound;
    /// <summary>
    /// Turned off by DisableFootstepSounds and back on as soon as any movement axis is non-zero; it
    /// gates only the running sound.
    /// </summary>
    public bool Allow_Footstep_Sounds = true;

    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        if (CF2Input.GetAxis("Horizontal") != 0f || CF2Input.GetAxis("Vertical") != 0f)
        {
            Allow_Footstep_Sounds = true;
            if (gameObject.GetComponent<PlayerController>().currentlyClimbingWall == false)
            {
                if (CF2Input.GetButton("Sprint"))
                {
                    Allow_Sprint_Sound = true;
                }
                else
                {
                    Allow_Sprint_Sound = false;
                }
            }
            else
            {
                Allow_Sprint_Sound = false;
            }
        }
        else
        {
            Allow_Sprint_Sound = false;
        }
    }
    void RunStepSound()
    {
        // Run and sprint steps exclude each other: while sprinting this does nothing, so only
        // SprintStepSound plays.
        if (!Allow_Sprint_Sound)
        {
            if (Floor_Material == 0)
            {
                // Integer Random.Range excludes the upper bound, so for a non-empty array the
                // index stays inside it.
                FootstepSound.clip = ConcreteClips[Random.Range(0, ConcreteClips.Length)];
            }
            // Floor_Material values other than 0 or 1 leave the previous clip in place.
            if (Floor_Material == 1)
            {
                FootstepSound.clip = GrassClips[Random.Range(0, GrassClips.Length)];
            }
            if (Allow_Footstep_Sounds)
            {
                FootstepSound.Play();
            }
        }
    }
    void SprintStepSound()
    {
        if (Allow_Sprint_Sound)
        {
            if (Floor_Material == 0)
            {
                FootstepSound.clip = ConcreteClips[Random.Range(0, ConcreteClips.Length)];
            }
            if (Floor_Material == 1)
            {
                FootstepSound.clip = GrassClips[Random.Range(0, GrassClips.Length)];
            }
            FootstepSound.Play();
        }
    }
    void DisableFootstepSounds()
    {
        Allow_Footstep_Sounds = false;
    }
}
