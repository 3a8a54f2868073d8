using UnityEngine;

/// <summary>
/// Turns the left hand trail's emission on or off to match MeleeMechanic.Left_Hand_Trail every
/// frame.
/// </summary>
public class LeftHandTrailTrack : MonoBehaviour
{
    public GameObject Player_Controller;

    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        if(Player_Controller.GetComponent<MeleeMechanic>().Left_Hand_Trail == true)
        {
            gameObject.GetComponent<PigeonCoopToolkit.Effects.Trails.TrailRenderer_Base>().Emit = true;
        }
        else
        {
            gameObject.GetComponent<PigeonCoopToolkit.Effects.Trails.TrailRenderer_Base>().Emit = false;
        }
    }
}
