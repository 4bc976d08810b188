/*
 * Turns a Transform from its rotation at Setup toward facing a target, advancing a 0 to 1 fraction
 * by a fixed speed on each Execute and spherically interpolating between the two rotations. At 1
 * it snaps to the target rotation and queues its removal.
 */
using UnityEngine;

public class LookAt3dTransformAction : BasicAction
{
	protected Transform mTransform;
	
	protected float mSpeed;
	
	protected float mLocation;
	protected Transform mTarget;
	
	protected Quaternion mOriginalRotation;	
	protected Quaternion mTargetRotation;
	
	public Transform rotatingTransform {
		get {		
			return mTransform;
		}
	}
	
	public void Setup(Transform aTransform, Transform aTarget, float aSpeed)
	{
		mOriginalRotation = aTransform.rotation;
		
		mTransform = aTransform;
		
		mSpeed = aSpeed;
		
		mTarget = aTarget;
		
		// The target rotation is computed once here, so later movement of the target is not
		// followed.
		mTargetRotation = Quaternion.LookRotation(mTarget.position - mTransform.position);
	}
	
	//--------------------------------------
	// PUBLIC FUNCTIONS
	//--------------------------------------
	
	public override void Enter()
	{
		base.Enter();
	}

	public override void Execute(int aStep)
	{		
		// mLocation starts at 0; a speed of 0.25 gives 0.25, 0.5, 0.75, then 1, finishing on the
		// fourth step.
		mLocation+=mSpeed;
		
		if(mLocation>=1)
		{
			mTransform.rotation = Quaternion.Slerp(mOriginalRotation, mTargetRotation, 1);
			controller.RemoveAction(this);
		}
		else
		{
			mTransform.rotation = Quaternion.Slerp(mOriginalRotation, mTargetRotation, mLocation);
		}
		
		base.Execute(aStep);
	}
	
	public override void Exit()
	{
		base.Exit();
	}
	
	protected override void RemoveActionFromController()
	{
		controller.RemoveAction(this);
	}

	public override bool RemoveActionCopies(BasicAction ba)
	{
		// A new look action on the same Transform replaces this one.
		if(ba is LookAt3dTransformAction && ((LookAt3dTransformAction)ba).rotatingTransform==mTransform)
		{
			return true;
		}
		else
		{
			return false;
		}		
	}
}
