/*
 * Keeps exactly one first-person mesh visible, the one matching GameData.Current_Playable, by
 * toggling every entry of FP_Playable_Meshes each frame. Value n maps to index n−1, so
 * Current_Playable 3 activates FP_Playable_Meshes[2] and deactivates the other fourteen. Values
 * outside 1 to 15, such as 0, hide all fifteen meshes. While Game_Data_Save is unset, frames only
 * search for it by name.
 */
using UnityEngine;

public class FP_Playable : MonoBehaviour
{
    public GameObject Game_Data_Save;
    /// <summary>
    /// Indexed by Current_Playable minus one; entries 0 through 14 are all read every frame once
    /// the game data is found, so the array needs at least fifteen entries.
    /// </summary>
    public GameObject[] FP_Playable_Meshes;

    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        if (Game_Data_Save != null)
        {
            // Each check is independent rather than an else-if chain, so every mesh receives an
            // explicit SetActive call per frame; a mesh switched on elsewhere is switched off
            // again here unless it matches.
            if (Game_Data_Save.GetComponent<GameData>().Current_Playable == 1)
            {
                FP_Playable_Meshes[0].SetActive(true);
            }
            else
            {
                FP_Playable_Meshes[0].SetActive(false);
            }
            if (Game_Data_Save.GetComponent<GameData>().Current_Playable == 2)
            {
                FP_Playable_Meshes[1].SetActive(true);
            }
            else
            {
                FP_Playable_Meshes[1].SetActive(false);
            }
            if (Game_Data_Save.GetComponent<GameData>().Current_Playable == 3)
            {
                FP_Playable_Meshes[2].SetActive(true);
            }
            else
            {
                FP_Playable_Meshes[2].SetActive(false);
            }
            // For example, switching Current_Playable from 2 to 4 turns index 1 off at the earlier
            // check and index 3 on here, both within the same Update.
            if (Game_Data_Save.GetComponent<GameData>().Current_Playable == 4)
            {
                FP_Playable_Meshes[3].SetActive(true);
            }
            else
            {
                FP_Playable_Meshes[3].SetActive(false);
            }
            if (Game_Data_Save.GetComponent<GameData>().Current_Playable == 5)
            {
                FP_Playable_Meshes[4].SetActive(true);
            }
            else
            {
                FP_Playable_Meshes[4].SetActive(false);
            }
            if (Game_Data_Save.GetComponent<GameData>().Current_Playable == 6)
            {
                FP_Playable_Meshes[5].SetActive(true);
            }
            else
            {
                FP_Playable_Meshes[5].SetActive(false);
            }
            if (Game_Data_Save.GetComponent<GameData>().Current_Playable == 7)
            {
                FP_Playable_Meshes[6].SetActive(true);
            }
            else
            {
                FP_Playable_Meshes[6].SetActive(false);
            }
            if (Game_Data_Save.GetComponent<GameData>().Current_Playable == 8)
            {
                FP_Playable_Meshes[7].SetActive(true);
            }
            else
            {
                FP_Playable_Meshes[7].SetActive(false);
            }
            if (Game_Data_Save.GetComponent<GameData>().Current_Playable == 9)
            {
                FP_Playable_Meshes[8].SetActive(true);
            }
            else
            {
                FP_Playable_Meshes[8].SetActive(false);
            }
            if (Game_Data_Save.GetComponent<GameData>().Current_Playable == 10)
            {
                FP_Playable_Meshes[9].SetActive(true);
            }
            else
            {
                FP_Playable_Meshes[9].SetActive(false);
            }
            if (Game_Data_Save.GetComponent<GameData>().Current_Playable == 11)
            {
                FP_Playable_Meshes[10].SetActive(true);
            }
            else
            {
                FP_Playable_Meshes[10].SetActive(false);
            }
            if (Game_Data_Save.GetComponent<GameData>().Current_Playable == 12)
            {
                FP_Playable_Meshes[11].SetActive(true);
            }
            else
            {
                FP_Playable_Meshes[11].SetActive(false);
            }
            if (Game_Data_Save.GetComponent<GameData>().Current_Playable == 13)
            {
                FP_Playable_Meshes[12].SetActive(true);
            }
            else
            {
                FP_Playable_Meshes[12].SetActive(false);
            }
            if (Game_Data_Save.GetComponent<GameData>().Current_Playable == 14)
            {
                FP_Playable_Meshes[13].SetActive(true);
            }
            else
            {
                FP_Playable_Meshes[13].SetActive(false);
            }
            // The last slot: Current_Playable 15 lights index 14, and any larger value matches no
            // branch.
            if (Game_Data_Save.GetComponent<GameData>().Current_Playable == 15)
            {
                FP_Playable_Meshes[14].SetActive(true);
            }
            else
            {
                FP_Playable_Meshes[14].SetActive(false);
            }
        }
        else
        {
            // GameObject.Find returns null when no active object has that name, so the search
            // simply repeats next frame.
            Game_Data_Save = GameObject.Find("Game_Data_Save");
        }
    }
}
