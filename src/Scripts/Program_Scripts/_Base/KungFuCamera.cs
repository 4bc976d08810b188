/*
 * Looks up LookAtObject and FollowThirdPerson components on its own GameObject by type name in
 * Awake and exposes the first through lookAtObject.
 */
using UnityEngine;

public class KungFuCamera : MonoBehaviour
{	
	protected LookAtObject mLookAtObject;
	protected FollowThirdPerson mFollowThirdPerson;

	public LookAtObject lookAtObject { get { return mLookAtObject; } }

	void Awake () {
		mLookAtObject = GetComponent("LookAtObject") as LookAtObject;
		mFollowThirdPerson = GetComponent("FollowThirdPerson") as FollowThirdPerson;
	}
}
