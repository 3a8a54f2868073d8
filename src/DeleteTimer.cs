using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Destroys its own object Delete_Time seconds after Start.
/// </summary>
public class DeleteTimer : MonoBehaviour
{
    public float Delete_Time = 1f;

    // Start is called before the first frame update
    void Start()
    {
        StartCoroutine(Delete_Timed());
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    IEnumerator Delete_Timed()
    {
        yield return new WaitForSeconds(Delete_Time);

        Destroy(this.gameObject);
    }
}
