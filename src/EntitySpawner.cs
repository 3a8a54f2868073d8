/*
 * Spawns one randomly chosen prefab from Entity_Types at this object's position, under
 * Mission_Manager, and re-creates it when the mission system reports that the player has left.
 * Start picks the index once, so every respawn uses the same type. Update keeps links on the
 * spawned entity pointing at this spawner, at the mission system for props, and at Mission_Manager
 * for hostages. When Player_Left turns true on a non-prop spawner, the entity is destroyed and,
 * unless its health was 0, replaced by a fresh clone that keeps the old health; Respawn_Entity
 * limits this to once until Player_Left falls back.
 */
using UnityEngine;

public class EntitySpawner : MonoBehaviour
{
    [Header("Spawner Variables")]
    int Which_Entity;
    /// <summary>
    /// Holds the live spawned instance, or null once it has been removed without a respawn.
    /// </summary>
    public GameObject Entity_Clone;
    /// <summary>
    /// Prefabs chosen by the random index; the branch chains only reach indices 0 to 10.
    /// </summary>
    public GameObject[] Entity_Types;
    /// <summary>
    /// Set after a Player_Left respawn so it happens only once, and cleared whenever Player_Left is
    /// false.
    /// </summary>
    public bool Respawn_Entity;

    [Header("Misc Variables")]
    public GameObject Mission_System;
    public GameObject Mission_Manager;
    /// <summary>
    /// isProp keeps this spawner out of the game-over respawn, and isInjured keeps a prop from
    /// being detached from Mission_Manager.
    /// </summary>
    public bool isProp, isHostage, isInjured;

    /// <summary>
    /// This is the exclusive upper bound for the random index: the default 7 picks from 0 to 6, so
    /// Entity_Types needs at least that many entries.
    /// </summary>
    public int Max_Entity_Type = 7;
    /// <summary>
    /// Holds the health copied from the old clone before it is destroyed. It stays at 100 for
    /// entities without a CriminalAI, so those are always respawned.
    /// </summary>
    float Entity_Health = 100;

    // Start is called before the first frame update
    void Start()
    {
        Which_Entity = Random.Range(0, Max_Entity_Type);

        #region Choose Entities

        if (Which_Entity == 0)
        {
            Entity_Clone = Instantiate(Entity_Types[0], transform.position, transform.rotation);
        }
        else if (Which_Entity == 1)
        {
            Entity_Clone = Instantiate(Entity_Types[1], transform.position, transform.rotation);
        }
        else if (Which_Entity == 2)
        {
            Entity_Clone = Instantiate(Entity_Types[2], transform.position, transform.rotation);
        }
        else if (Which_Entity == 3)
        {
            Entity_Clone = Instantiate(Entity_Types[3], transform.position, transform.rotation);
        }
        else if (Which_Entity == 4)
        {
            Entity_Clone = Instantiate(Entity_Types[4], transform.position, transform.rotation);
        }
        else if (Which_Entity == 5)
        {
            Entity_Clone = Instantiate(Entity_Types[5], transform.position, transform.rotation);
        }
        else if (Which_Entity == 6)
        {
            Entity_Clone = Instantiate(Entity_Types[6], transform.position, transform.rotation);
        }
        else if (Which_Entity == 7)
        {
            Entity_Clone = Instantiate(Entity_Types[7], transform.position, transform.rotation);
        }
        else if (Which_Entity == 8)
        {
            Entity_Clone = Instantiate(Entity_Types[8], transform.position, transform.rotation);
        }
        else if (Which_Entity == 9)
        {
            Entity_Clone = Instantiate(Entity_Types[9], transform.position, transform.rotation);
        }
        else if (Which_Entity == 10)
        {
            Entity_Clone = Instantiate(Entity_Types[10], transform.position, transform.rotation);
        }

        #endregion

        // As a child of Mission_Manager, the entity moves and is enabled or disabled along with
        // that object.
        Entity_Clone.transform.parent = Mission_Manager.transform;

        // Only entities that have a CriminalAI get a back-link to this spawner.
        if(Entity_Clone.GetComponent<CriminalAI>())
        {
            Entity_Clone.GetComponent<CriminalAI>().Entity_Spawner = gameObject;
        }

        // Cached from ThugManager so Update can hand it to a prop every frame.
        Mission_System = Mission_Manager.GetComponent<ThugManager>().Mission_System;
    }

    // Update is called once per frame
    void Update()
    {
        // Unity's null check is also true for a clone destroyed elsewhere or removed by a skipped
        // respawn, so the links below run only for a live entity.
        if(Entity_Clone != null)
        {
            if (Entity_Clone.GetComponent<CriminalAI>())
            {
                // Because the link is re-assigned every frame, a replacement clone receives it
                // with no extra code.
                Entity_Clone.GetComponent<CriminalAI>().Entity_Spawner = gameObject;
            }

            if (isProp == true && isInjured == false)
            {
                // A non-injured prop is detached every frame, so it stays at the scene root even
                // if something re-parents it.
                Entity_Clone.transform.parent = null;

                Entity_Clone.GetComponent<MissionProp>().Mission_System = Mission_System;
            }

            if(isHostage == true)
            {
                Entity_Clone.GetComponent<HostageSystem>().Mission_Manager = Mission_Manager;
            }
        }
        
        #region Game Over

        // Props never take part in the game-over respawn below.
        if (isProp == false)
        {
            if (Mission_Manager.GetComponent<ThugManager>().Mission_System.GetComponent<MissionSystem>().Player_Left == true)
            {
                if (Respawn_Entity == false)
                {
                    if (Entity_Clone != null)
                    {
                        if (Entity_Clone.GetComponent<CriminalAI>())
                        {
                            // Health is read before Destroy, while the old clone is still
                            // reachable.
                            Entity_Health = Entity_Clone.GetComponent<CriminalAI>().Enemy_Health;
                        }

                        // Destroy takes effect at the end of the frame, but the reference is
                        // cleared at once, so the checks below see only the new clone or nothing.
                        Destroy(Entity_Clone);

                        Entity_Clone = null;

                        // A health of 0 skips the respawn and leaves Entity_Clone null. For
                        // example, an enemy at 35 health is replaced by a clone whose Enemy_Health
                        // is then set to 35.
                        if (Entity_Health != 0)
                        {
                            #region Respawn Entities

                            if (Which_Entity == 0)
                            {
                                Entity_Clone = Instantiate(Entity_Types[0], transform.position, transform.rotation);
                            }
                            else if (Which_Entity == 1)
                            {
                                Entity_Clone = Instantiate(Entity_Types[1], transform.position, transform.rotation);
                            }
                            else if (Which_Entity == 2)
                            {
                                Entity_Clone = Instantiate(Entity_Types[2], transform.position, transform.rotation);
                            }
                            else if (Which_Entity == 3)
                            {
                                Entity_Clone = Instantiate(Entity_Types[3], transform.position, transform.rotation);
                            }
                            else if (Which_Entity == 4)
                            {
                                Entity_Clone = Instantiate(Entity_Types[4], transform.position, transform.rotation);
                            }
                            else if (Which_Entity == 5)
                            {
                                Entity_Clone = Instantiate(Entity_Types[5], transform.position, transform.rotation);
                            }
                            else if (Which_Entity == 6)
                            {
                                Entity_Clone = Instantiate(Entity_Types[6], transform.position, transform.rotation);
                            }
                            else if (Which_Entity == 7)
                            {
                                Entity_Clone = Instantiate(Entity_Types[7], transform.position, transform.rotation);
                            }
                            else if (Which_Entity == 8)
                            {
                                Entity_Clone = Instantiate(Entity_Types[8], transform.position, transform.rotation);
                            }
                            else if (Which_Entity == 9)
                            {
                                Entity_Clone = Instantiate(Entity_Types[9], transform.position, transform.rotation);
                            }
                            else if (Which_Entity == 10)
                            {
                                Entity_Clone = Instantiate(Entity_Types[10], transform.position, transform.rotation);
                            }

                            Entity_Clone.transform.parent = Mission_Manager.transform;

                            #endregion
                        }

                        if (Entity_Clone != null && Entity_Clone.GetComponent<CriminalAI>())
                        {
                            Entity_Clone.GetComponent<CriminalAI>().Enemy_Health = Entity_Health;
                        }
                    }

                    // The flag is set even when nothing was spawned, so later frames with
                    // Player_Left still true do not retry.
                    Respawn_Entity = true;
                }
            }
            else
            {
                // Once Player_Left is false again, the next time the player leaves triggers a
                // fresh respawn.
                Respawn_Entity = false;
            }
        }

        #endregion
    }
}
