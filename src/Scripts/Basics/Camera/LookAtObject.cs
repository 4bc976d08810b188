/*
 * Each frame turns this object toward facing target position minus offset by a fraction of
 * deltaTime times dampening; Solve turns it all the way at once.
 */
using UnityEngine;

public class LookAtObject : MonoBehaviour {
	
	public Transform target;
	public float dampening;
	public Vector3 offset = Vector3.zero;

	void Awake () {
	}

	void Update () {
		if (target) {
			transform.rotation = Quaternion.Slerp(transform.rotation, Quaternion.LookRotation(target.position - offset - transform.position), Time.deltaTime * dampening);
		}
	}
	
	public void Solve() {
		if (target) {
			transform.rotation = Quaternion.Slerp(transform.rotation, Quaternion.LookRotation(target.position - offset - transform.position), 1);
		}
	}
}
