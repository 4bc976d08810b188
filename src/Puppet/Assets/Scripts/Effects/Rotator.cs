/*
 * Spins the object about its Y axis at rotationSpeed degrees per second.
 */
using UnityEngine;

public class Rotator : MonoBehaviour {
    public int rotationSpeed = 45;

	void Update () 
	{
        transform.Rotate(0, rotationSpeed * Time.deltaTime, 0);
	}
}
