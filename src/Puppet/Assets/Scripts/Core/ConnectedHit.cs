/*
 * When created, picks a random clip from punchChoices and plays it; at least one clip is needed.
 */
using UnityEngine;

public class ConnectedHit : MonoBehaviour {

    public AudioClip[] punchChoices;

	void Start () 
	{
        audio.clip = punchChoices[Random.Range(0, punchChoices.Length)];
        audio.Play();
    }
}
