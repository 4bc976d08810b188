/*
 * Each frame moves this object part of the way toward target position minus offset; once deltaTime
 * times damping reaches 1 it lands there.
 */
using UnityEngine;

public class FollowThirdPerson : EventDispatcher {
	
	public Transform target;
	public Vector3 offset = Vector3.zero;
	public float damping = 33.0f;

	void Update () {
		if (target) {
			transform.position = Vector3.Lerp(transform.position, target.position - offset, Time.deltaTime * damping);
		}
	}
}
