/*
 * Frees a tied hostage. While a PlayerDetect collider stays in the trigger and the hostage is
 * still tied, the canvas hostage button is shown, and holding T through CF2Input sets
 * Hostage_Free. Update then runs the release once, guarded by Set_Hostage_Free: it plays the untie
 * sound, lowers ThugManager's Criminal_Amount, spawns a running civilian, and hides the tied
 * civilian, the ropes and the button.
 */
using UnityEngine;

public class HostageSystem : MonoBehaviour
{
    public GameObject Ropes;
    public GameObject Civilian;
    public bool Hostage_Free;
    public bool Set_Hostage_Free;
    public GameObject InGame_Canvas;
    public GameObject Mission_Manager;
    public Transform Civilian_Spawn;
    public GameObject Civilian_Run_Prefab;
    public GameObject Civilian_Run_Clone;
    public AudioSource UnTie_Sound;

    void Start()
    {
        // The canvas is found by name once, and every trigger callback and the release depend on
        // it.
        InGame_Canvas = GameObject.Find("InGame_Canvas");
    }

    void Update()
    {
        if (Hostage_Free == true)
        {
            if (Set_Hostage_Free == false)
            {
                UnTie_Sound.Play();
                if (Mission_Manager != null)
                {
                    // This is skipped when no Mission_Manager is set, and the rest of the release
                    // still runs.
                    Mission_Manager.GetComponent<ThugManager>().Criminal_Amount -= 1;
                }
                Civilian_Run_Clone = Instantiate(Civilian_Run_Prefab, Civilian_Spawn.position, Civilian_Spawn.rotation);
                InGame_Canvas.GetComponent<AbilityDisplay>().Hostage_Button.SetActive(false);
                Civilian.SetActive(false);
                Ropes.SetActive(false);
                Set_Hostage_Free = true;
            }
        }
    }

    void OnTriggerStay(Collider Col)
    {
        if (Col.gameObject.tag == "PlayerDetect")
        {
            if (Hostage_Free == false)
            {
                InGame_Canvas.GetComponent<AbilityDisplay>().Hostage_Button.SetActive(true);
                if (ControlFreak2.CF2Input.GetKey(KeyCode.T))
                {
                    Hostage_Free = true;
                }
            }
        }
    }

    void OnTriggerExit(Collider Col)
    {
        if (Col.gameObject.tag == "PlayerDetect")
        {
            InGame_Canvas.GetComponent<AbilityDisplay>().Hostage_Button.SetActive(false);
        }
    }
}
