using UnityEngine;

/// <summary>
/// Holds per-mission text and the coin reward range, read by other scripts.
/// </summary>
public class MissionTextSender : MonoBehaviour
{
    public string Mission_Start_Text;
    public string Mission_Complete_Text;
    /// <summary>
    /// Default reward range is 3 to 5 coins.
    /// </summary>
    public int Min_Spider_Coins = 3;
    public int Max_Spider_Coins = 5;

    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
