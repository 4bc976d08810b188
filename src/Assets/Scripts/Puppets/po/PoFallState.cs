/*
 * Entering plays a random clip from fallPuppetSounds; an empty array throws.
 */
using UnityEngine;

public class PoFallState : FallPuppetState {
	public AudioClip[] fallPuppetSounds;
	
	public override void Enter () {
		base.Enter ();
		puppet.PlayAudio(fallPuppetSounds[Random.Range(0, fallPuppetSounds.Length)]);
	}
}
