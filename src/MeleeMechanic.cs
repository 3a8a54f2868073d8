/*
 * Runs the player's melee and web-shooting combat. FixedUpdate shows a spider-sense effect while
 * GameData's Enemy_Attacker is alive and the player is neither attacking nor defending. It also
 * derives Super_Strength from the third super power's owned and disabled values. Update keeps two
 * targets from rays along Attack_Raycast: Target_Enemy within 5 units for facing while
 * Allow_Enemy_Target is set, and Target_Enemy_to_Damage within 1 unit for hits, dropping either
 * once its enemy is dead. The F key holds the Animator's Attacking bool on, a 0.3 second coroutine
 * releases it, and the Attacking field mirrors that bool; the parameterless methods below set
 * trails, sounds, hits and web projectiles.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using ControlFreak2;

public class MeleeMechanic : MonoBehaviour
{
    // --------------------
    //  ADD TO PLAYER. Attack after punching etc function
    // --------------------

    public GameObject Player_Camera;
    /// <summary>
    /// True once a release coroutine has been started since the last F press; it is not reset when
    /// the coroutine ends, so each press schedules at most one release.
    /// </summary>
    public bool Set_Let_Go_Timed;
    /// <summary>
    /// Handle of the pending Let_Go_Timed release, kept so a new F press can stop it before it
    /// clears Attacking.
    /// </summary>
    public Coroutine Start_Let_Go_Timed;
    public GameObject[] Combat_Trails;
    public GameObject Ground_Detector;
    public Transform Web_Spawn;
    public GameObject Web_Projectile_Prefab;
    public GameObject Web_Projectile_Clone;
    public Transform Attack_Raycast;
    public Transform Target_Enemy;
    public Transform Target_Enemy_to_Damage;
    public bool Attacking;
    public AudioSource Fight_Sound;
    public AudioClip[] Fight_Clips;
    public GameObject Game_Data_Save;
    public GameObject SpiderSense_FX;

    public bool Super_Strength;

    public bool Allow_Enemy_Target;

    public bool Left_Hand_Trail;

    public bool FP_Attacking;
    public bool FP_Web_Shooting;

    void Start()
    {

    }

    private void FixedUpdate()
    {
        // Turns the effect toward the camera on every physics step, before any GameData check.
        SpiderSense_FX.transform.LookAt(Player_Camera.transform);

        if (Game_Data_Save != null)
        {
            if (Game_Data_Save.GetComponent<GameData>().Enemy_Attacker != null)
            {
                if (Game_Data_Save.GetComponent<GameData>().Enemy_Attacker.GetComponent<CriminalAI>().Dead == false)
                {
                    if (Attacking == false)
                    {
                        if (this.gameObject.GetComponent<DefendMechanic>().Defending == false)
                        {
                            SpiderSense_FX.SetActive(true);
                        }
                        else
                        {
                            SpiderSense_FX.SetActive(false);
                        }
                    }
                    else
                    {
                        SpiderSense_FX.SetActive(false);
                    }
                }
                else
                {
                    SpiderSense_FX.SetActive(false);
                }
            }
            else
            {
                SpiderSense_FX.SetActive(false);
            }

            // Super_Strength is true only when Super_Power_3_Owned is 1 and Super_Power_3_Disabled
            // is 0; any other pair of values turns it off.
            if (Game_Data_Save.GetComponent<GameData>().Super_Power_3_Owned == 1)
            {
                if (Game_Data_Save.GetComponent<GameData>().Super_Power_3_Disabled == 0)
                {
                    Super_Strength = true;
                }
                else
                {
                    Super_Strength = false;
                }
            }
            else
            {
                Super_Strength = false;
            }
        }
        else
        {
            // The lookup by name repeats each FixedUpdate until an object called Game_Data_Save
            // exists; until then, the effect and Super_Strength keep their last values.
            Game_Data_Save = GameObject.Find("Game_Data_Save");
        }
    }

    void Update()
    {
        if(this.gameObject.GetComponent<DefendMechanic>().Defending == true)
        {
            Left_Hand_Trail = false;
        }

        if (Allow_Enemy_Target == true)
        {
            Player_Camera.GetComponent<UniqueCamera>().Fight_Cam = true;
        }
        else
        {
            Player_Camera.GetComponent<UniqueCamera>().Fight_Cam = false;
        }

        if (Target_Enemy != null)
        {
            if (Target_Enemy.GetComponent<EnemyDamageDetection>().Criminal_AI.GetComponent<CriminalAI>().Dead == true)
            {
                Target_Enemy = null;
            }
        }

        if (Target_Enemy_to_Damage != null)
        {
            if (Target_Enemy_to_Damage.GetComponent<EnemyDamageDetection>().Criminal_AI.GetComponent<CriminalAI>().Dead == true)
            {
                Target_Enemy_to_Damage = null;
            }
        }

        if (Allow_Enemy_Target == true)
        {
            RaycastHit hit;
            // The 5-unit ray sets a target only on hitting a collider tagged EnemyDamageDetect; a
            // miss or any other hit leaves the previous Target_Enemy in place.
            if (Physics.Raycast(Attack_Raycast.position, Attack_Raycast.forward, out hit, 5f))
            {
                if (hit.transform.gameObject.tag == "EnemyDamageDetect")
                {
                    Target_Enemy = hit.transform;
                }
            }
        }
        else
        {
            // The target is kept while an attack is in progress, so turning off targeting
            // mid-combo does not lose the enemy being faced.
            if (Attacking == false)
            {
                Target_Enemy = null;
            }
        }

        RaycastHit hits;
        // The 1-unit ray decides what a hit can reach, and an enemy collider must be the first
        // thing hit: an enemy 0.8 units away behind a wall at 0.5 units gets no damage target.
        if (Physics.Raycast(Attack_Raycast.position, Attack_Raycast.forward, out hits, 1f))
        {
            if (hits.transform.gameObject.tag == "EnemyDamageDetect")
            {
                Target_Enemy_to_Damage = hits.transform;
            }
            else
            {
                // Anything else in reach stands between the player and any enemy.
                Target_Enemy_to_Damage = null;
            }
        }
        else
        {
            Target_Enemy_to_Damage = null;
        }

        // Attacking here still holds the value mirrored from the Animator in the previous frame,
        // since it is refreshed below.
        if(Attacking == true && Target_Enemy != null)
        {
            this.transform.LookAt(Target_Enemy);

            // Keeping only the yaw stops LookAt from pitching or rolling the player toward an
            // enemy standing higher or lower.
            this.transform.rotation = Quaternion.Euler(0f, this.transform.rotation.eulerAngles.y, 0f);
        }

        if (this.gameObject.GetComponent<Animator>().GetBool("Attacking") == true)
        {
            Attacking = true;
        }
        else
        {
            Attacking = false;
        }

        if (Ground_Detector.GetComponent<SecondaryGroundDetector>().isGrounded == true)
        {
            // Web shooting starts only when the secondary detector reports ground; in the air, G
            // does nothing.
            if (CF2Input.GetKeyDown(KeyCode.G))
            {
                this.gameObject.GetComponent<Animator>().CrossFade("Web_Shoot", 0.02f);
            }
        }
        else
        {
            Left_Hand_Trail = false;
        }

        // While the Web_Shoot state plays, move speeds are zeroed every frame and PlayerLand's
        // AllowSpeed3 is cleared so the player stays still.
        if (this.gameObject.GetComponent<Animator>().GetCurrentAnimatorStateInfo(0).IsName("Web_Shoot"))
        {
            this.gameObject.GetComponent<PlayerLand>().AllowSpeed3 = false;

            this.gameObject.GetComponent<PlayerController>().movement.forwardSpeed = 0f;
            this.gameObject.GetComponent<PlayerController>().movement.sideSpeed = 0f;
            this.gameObject.GetComponent<PlayerController>().movement.backSpeed = 0f;
        }
        else
        {
            this.gameObject.GetComponent<PlayerLand>().AllowSpeed3 = true;
        }

        // Each F press cancels any pending release and sets Attacking in the Animator. On the next
        // frame without a press, one release is scheduled, so presses at 0 and 0.2 seconds keep
        // Attacking on until about 0.5 seconds.
        if (CF2Input.GetKeyDown(KeyCode.F))
        {
            if (Start_Let_Go_Timed != null)
            {
                StopCoroutine(Start_Let_Go_Timed);
            }
            Set_Let_Go_Timed = false;
            this.gameObject.GetComponent<Animator>().SetBool("Attacking", true);
        }
        else
        {
            if (Set_Let_Go_Timed == false)
            {
                Start_Let_Go_Timed = StartCoroutine(Let_Go_Timed());
                Set_Let_Go_Timed = true;
            }
        }

        // Back in Movement or Falling, both trails stop emitting and the left-hand flag clears,
        // ending any trail left on by an attack.
        if (this.gameObject.GetComponent<Animator>().GetCurrentAnimatorStateInfo(0).IsName("Movement") || this.gameObject.GetComponent<Animator>().GetCurrentAnimatorStateInfo(0).IsName("Falling"))
        {
            Left_Hand_Trail = false;
            Combat_Trails[0].GetComponent<PigeonCoopToolkit.Effects.Trails.TrailRenderer_Base>().Emit = false;
            Combat_Trails[1].GetComponent<PigeonCoopToolkit.Effects.Trails.TrailRenderer_Base>().Emit = false;
        }
    }

    /// <summary>
    /// Started on the first frame without an F press; stopping it from Update before 0.3 seconds
    /// pass cancels the release.
    /// </summary>
    IEnumerator Let_Go_Timed()
    {
        yield return new WaitForSeconds(0.3f);

        gameObject.GetComponent<Animator>().SetBool("Attacking", false);
    }

    void FP_Attack()
    {
        StartCoroutine(FP_Attack_Timed());
    }

    /// <summary>
    /// Each call keeps FP_Attacking true for 0.3 seconds in its own coroutine, so a call at 0
    /// seconds clears the flag at 0.3 even if another came at 0.2.
    /// </summary>
    IEnumerator FP_Attack_Timed()
    {
        FP_Attacking = true;
        yield return new WaitForSeconds(0.3f);

        FP_Attacking = false;
    }

    void FP_Web_Shoot()
    {
        StartCoroutine(FP_Web_Shoot_Timed());
    }

    IEnumerator FP_Web_Shoot_Timed()
    {
        FP_Web_Shooting = true;
        yield return new WaitForSeconds(0.3f);

        FP_Web_Shooting = false;
    }

    /// <summary>
    /// With an enemy collider within 1 unit, this flags that enemy's CriminalAI as hit, and also as
    /// a super hit when Super_Strength is set; with nothing in reach, it plays a random fight clip
    /// instead. The integer Random.Range excludes its upper bound, so the index runs from 0 to
    /// Fight_Clips.Length - 1 and the array needs at least one clip.
    /// </summary>
    void Player_Attack()
    {
        if (Target_Enemy_to_Damage != null)
        {
            if(Super_Strength == true)
            {
                Target_Enemy_to_Damage.gameObject.GetComponent<EnemyDamageDetection>().Criminal_AI.GetComponent<CriminalAI>().SuperHit = true;
            }
            Target_Enemy_to_Damage.gameObject.GetComponent<EnemyDamageDetection>().Criminal_AI.GetComponent<CriminalAI>().Enemy_Hit = true;
        } 
        else
        {
            Fight_Sound.clip = Fight_Clips[Random.Range(0, Fight_Clips.Length)];
            Fight_Sound.Play();
        }
    }

    void PlayerMove()
    {
        Fight_Sound.clip = Fight_Clips[Random.Range(0, Fight_Clips.Length)];
        Fight_Sound.Play();
    }

    void LeftHand_Trail()
    {
        Left_Hand_Trail = true;
    }

    void LeftHand_Trail_Stop()
    {
        Left_Hand_Trail = false;
    }

    /// <summary>
    /// Combat_Trails needs at least two entries: index 0 is switched on here and index 1 off, the
    /// reverse of Right_Trail.
    /// </summary>
    void Left_Trail()
    {
        Combat_Trails[0].GetComponent<PigeonCoopToolkit.Effects.Trails.TrailRenderer_Base>().Emit = true;
        Combat_Trails[1].GetComponent<PigeonCoopToolkit.Effects.Trails.TrailRenderer_Base>().Emit = false;
    }

    void Right_Trail()
    {
        Left_Hand_Trail = false;
        Combat_Trails[0].GetComponent<PigeonCoopToolkit.Effects.Trails.TrailRenderer_Base>().Emit = false;
        Combat_Trails[1].GetComponent<PigeonCoopToolkit.Effects.Trails.TrailRenderer_Base>().Emit = true;
    }

    /// <summary>
    /// Plays a random clip from WebMechanic's list, then spawns a projectile at Web_Spawn;
    /// Web_Projectile_Clone holds only the most recent one.
    /// </summary>
    void Web_Shoot()
    {
        gameObject.GetComponent<WebMechanic>().Web_Sound.clip = gameObject.GetComponent<WebMechanic>().Web_Clips[Random.Range(0, gameObject.GetComponent<WebMechanic>().Web_Clips.Length)];
        gameObject.GetComponent<WebMechanic>().Web_Sound.Play();

        Web_Projectile_Clone = Instantiate(Web_Projectile_Prefab, Web_Spawn.position, Web_Spawn.rotation);
        // TransformDirection(Vector3.forward) is Web_Spawn's forward axis, so the clone is pushed
        // along the spawn point's facing with a force of 1700 in the default force mode.
        Web_Projectile_Clone.GetComponent<Rigidbody>().AddForce(Web_Spawn.transform.TransformDirection(Vector3.forward) * 1700);
    }
}
