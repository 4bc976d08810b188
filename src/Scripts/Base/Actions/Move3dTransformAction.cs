/*
 * Moves a Transform in a straight line between two given positions, advancing a 0 to 1 fraction by
 * the speed on each Execute, then snapping to the end and queuing its removal once the fraction
 * reaches 1.
 */
using UnityEngine;

public class Move3dTransformAction : BasicAction
{
	protected Transform mTransform;
	
	protected Vector3 mPosition;
	
	protected float mSpeed;
	
	protected float mLocation;
	protected Vector3 mOriginalPosition;	
	
	public Transform movingTransform {
		get {		
			return mTransform;
		}
	}
	
	public void Setup(Transform aTransform, Vector3 aOldPosition, Vector3 aNewPosition, float aSpeed)
	{
		// The start comes from the caller, not the Transform's current position, so the first step
		// can jump.
		mOriginalPosition = aOldPosition;
		
		mTransform = aTransform;
		
		mPosition = aNewPosition;
		
		mSpeed = aSpeed;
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
		// A speed of 0.5 places the Transform halfway on the first step and at the end on the
		// second.
		mLocation+=mSpeed;
		
		if(mLocation>=1)
		{
			mTransform.transform.position = Vector3.Lerp(mOriginalPosition, mPosition, 1);
			controller.RemoveAction(this);
		}
		else
		{
			mTransform.transform.position = Vector3.Lerp(mOriginalPosition, mPosition, mLocation);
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
		// A new move action on the same Transform replaces this one.
		if(ba is Move3dTransformAction && ((Move3dTransformAction)ba).movingTransform==mTransform)
		{
			return true;
		}
		else
		{
			return false;
		}		
	}	
}
