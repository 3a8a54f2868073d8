using System.Collections;
using UnityEngine;

/// <summary>
/// The criminal on the enemy prefab: takes the player's hits, now and then blocks, is stunned when
/// webbed, walks to the player and attacks within reach. At 0 health it dies and its mission has
/// one criminal fewer.
/// </summary>
public class CriminalAI : MonoBehaviour
{
	[Header("Health Variables")]
	public float Enemy_Health = 100;
	public float Hit_Damage = 10;
	public float Super_Hit_Damage = 25;
	public bool Enemy_Hit;
	public bool SuperHit;
	public bool Dead;
	public bool Set_Dead;

	[Header("Block Variables")]
	public bool Blocking;
	public float Block_Time = 1f;
	public float Block_Wait = 4f;
	public Coroutine Start_Block_Timed;
	public bool Set_Block_Timed;

	[Header("Webbed Variables")]
	public bool Webbed;
	public float Webbed_Time = 3f;
	public bool Set_Webbed_Timed;

	[Header("Attack Variables")]
	public float Attack_Reach = 1.5f;
	public float Attack_Damage = 5;
	public float Attack_Cooldown = 1.5f;
	public bool Set_Attack_Timed;
	public float Walk_Speed = 3f;
	public bool Touching_Another_Enemy;

	[Header("Misc Variables")]
	/// <summary>
	/// The spawn point this criminal came from, set by EntitySpawner; it leads to the mission.
	/// </summary>
	public GameObject Entity_Spawner;
	public GameObject Player_Controller;
	public GameObject Game_Data_Save;

	void Start ()
	{

	}

	void Update ()
	{
		if (Game_Data_Save == null)
		{
			Game_Data_Save = GameObject.Find ("Game_Data_Save");
		}
		if (Player_Controller == null)
		{
			Player_Controller = GameObject.Find ("Player_Controller");
		}

		if (Enemy_Hit)
		{
			// A raised guard takes the whole hit.
			if (!Blocking)
			{
				if (SuperHit)
				{
					Enemy_Health -= Super_Hit_Damage;
				}
				else
				{
					Enemy_Health -= Hit_Damage;
				}
			}
			Enemy_Hit = false;
			SuperHit = false;
		}

		if (Enemy_Health <= 0)
		{
			Enemy_Health = 0;
			Dead = true;
		}

		if (Dead)
		{
			// Set_Dead makes the death count against the mission only once.
			if (Set_Dead == false)
			{
				gameObject.GetComponent<Animator> ().Play ("Dead");
				Entity_Spawner.GetComponent<EntitySpawner> ().Mission_Manager.GetComponent<ThugManager> ().Criminal_Amount -= 1;
				Set_Dead = true;
			}
			return;
		}

		if (Webbed)
		{
			// Stunned: no moving and no attacking until the web wears off.
			if (Set_Webbed_Timed == false)
			{
				StartCoroutine (Webbed_Timed ());
				Set_Webbed_Timed = true;
			}
			return;
		}

		if (Set_Block_Timed == false)
		{
			Start_Block_Timed = StartCoroutine (Block_Timed ());
			Set_Block_Timed = true;
		}

		if (Player_Controller != null)
		{
			transform.LookAt (Player_Controller.transform);
			// Keeps only the yaw so the criminal does not tilt toward the player.
			transform.rotation = Quaternion.Euler (0, transform.eulerAngles.y, 0);

			if (Vector3.Distance (transform.position, Player_Controller.transform.position) <= Attack_Reach)
			{
				if (Set_Attack_Timed == false && !Blocking)
				{
					Attack ();
					StartCoroutine (Attack_Timed ());
					Set_Attack_Timed = true;
				}
			}
			else if (!Touching_Another_Enemy)
			{
				transform.position = Vector3.Lerp (transform.position, Player_Controller.transform.position, (Time.deltaTime * Walk_Speed) / Vector3.Distance (transform.position, Player_Controller.transform.position));
			}
		}
	}

	void Attack ()
	{
		gameObject.GetComponent<Animator> ().Play ("Attack");
		// Marks this criminal as the attacker, which shows the player's spider sense.
		Game_Data_Save.GetComponent<GameData> ().Enemy_Attacker = gameObject;
		if (Player_Controller.GetComponent<DefendMechanic> ().Defending == false)
		{
			Player_Controller.GetComponent<PlayerHealth> ().Health -= Attack_Damage;
			PlayerPrefs.SetFloat ("Health", Player_Controller.GetComponent<PlayerHealth> ().Health);
		}
	}

	IEnumerator Attack_Timed ()
	{
		yield return new WaitForSeconds (Attack_Cooldown);
		Set_Attack_Timed = false;
	}

	IEnumerator Block_Timed ()
	{
		yield return new WaitForSeconds (Block_Wait);
		Blocking = true;
		yield return new WaitForSeconds (Block_Time);
		Blocking = false;
		Set_Block_Timed = false;
	}

	IEnumerator Webbed_Timed ()
	{
		// A webbed criminal drops its guard.
		if (Start_Block_Timed != null)
		{
			StopCoroutine (Start_Block_Timed);
		}
		Blocking = false;
		Set_Block_Timed = false;
		yield return new WaitForSeconds (Webbed_Time);
		Webbed = false;
		Set_Webbed_Timed = false;
	}
}
