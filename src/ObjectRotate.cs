using UnityEngine;

/// <summary>
/// Spins the object around Y at 100 degrees per second.
/// </summary>
public class ObjectRotate : MonoBehaviour
{
    public float YAxis;

    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        transform.rotation = Quaternion.Euler(0, YAxis, 0);
        // Frame-rate independent: at 60 fps this is about 1.67 degrees per frame.
        YAxis -= 100f * Time.deltaTime;
    }
}
