/*
 * Writes GameData.SpiderCoins into this object's Text each physics step with the "n0" format, so
 * 12345 shows as 12,345 in an English culture.
 */
using UnityEngine;
using UnityEngine.UI;

public class SpiderCoinsDisplay : MonoBehaviour
{
    public GameObject Game_Data;

    // Start is called before the first frame update
    void Start()
    {
        
    }

    void FixedUpdate()
    {
        if (Game_Data != null)
        {
            gameObject.GetComponent<Text>().text = "" + (Game_Data.GetComponent<GameData>().SpiderCoins).ToString("n0");
        }
        else
        {
            Game_Data = GameObject.Find("Game_Data_Save");
        }
    }
}
