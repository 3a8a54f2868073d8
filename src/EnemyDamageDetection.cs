/*
 * When a WebAttack-tagged collider enters this trigger, marks the linked CriminalAI as webbed,
 * plays the webbed sound and destroys the attacking object.
 */
using UnityEngine;

public class EnemyDamageDetection : MonoBehaviour
{
    public GameObject Player_Controller;
    public GameObject Criminal_AI;
    public AudioSource Webbed_Sound;

    void Start()
    {
    }

    void Update()
    {
    }

    void OnTriggerEnter(Collider Col)
    {
        if (Col.gameObject.tag == "WebAttack")
        {
            Criminal_AI.GetComponent<CriminalAI>().Webbed = true;
            Webbed_Sound.Play();
            Destroy(Col.gameObject);
        }
    }
}
