/*
 * Spins this object every frame about its local axes.
 */
using UnityEngine;

public class RotateImg : MonoBehaviour
{
    public float rotationSpeed;
    public float Xspeed, YSpeed, Zspeed;
    void Start()
    {
        
    }

    void Update()
    {
        // Scaling by deltaTime gives degrees per second: Zspeed 1 and rotationSpeed 90 turn it 90°
        // each second.
        transform.Rotate(new Vector3(Xspeed, YSpeed, Zspeed) * rotationSpeed * Time.deltaTime);
    }
}
