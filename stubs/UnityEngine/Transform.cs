// Stand-in for the Unity engine: Transform (local position/rotation/scale, parent chain, children), written from
// how the game's scripts use it.
using System.Collections.Generic;

namespace UnityEngine
{
	public class Transform : Component
	{
		Vector3 mLocalPosition;
		Quaternion mLocalRotation = Quaternion.identity;
		Vector3 mLocalScale = Vector3.one;
		Transform mParent;
		internal readonly List<Transform> children = new List<Transform>();

		public Vector3 localPosition
		{
			get { return mLocalPosition; }
			set { mLocalPosition = value; }
		}

		public Quaternion localRotation
		{
			get { return mLocalRotation; }
			set { mLocalRotation = value; }
		}

		public Vector3 localScale
		{
			get { return mLocalScale; }
			set { mLocalScale = value; }
		}

		public Vector3 position
		{
			get { return mParent == null ? mLocalPosition : mParent.TransformPoint(mLocalPosition); }
			set { mLocalPosition = mParent == null ? value : mParent.InverseTransformPoint(value); }
		}

		public Quaternion rotation
		{
			get { return mParent == null ? mLocalRotation : mParent.rotation * mLocalRotation; }
			set { mLocalRotation = mParent == null ? value : Quaternion.Inverse(mParent.rotation) * value; }
		}

		internal Vector3 lossyScale
		{
			get { return mParent == null ? mLocalScale : Vector3.Scale(mParent.lossyScale, mLocalScale); }
		}

		// Setting the parent keeps the world position, rotation and (roughly) scale.
		public Transform parent
		{
			get { return mParent; }
			set
			{
				if (value == mParent) return;
				for (Transform t = value; t != null; t = t.mParent)
				{
					if (t == this) return;  // would make a loop
				}
				Vector3 pos = position;
				Quaternion rot = rotation;
				Vector3 scale = lossyScale;
				AttachLocal(value);
				position = pos;
				rotation = rot;
				Vector3 ps = mParent == null ? Vector3.one : mParent.lossyScale;
				mLocalScale = new Vector3(Div(scale.x, ps.x), Div(scale.y, ps.y), Div(scale.z, ps.z));
				Engine.ActivationChanged(gameObject);
			}
		}

		static float Div(float a, float b) { return b == 0 ? a : a / b; }

		// Changes the parent without touching the local values.
		internal void AttachLocal(Transform newParent)
		{
			if (mParent != null) mParent.children.Remove(this);
			mParent = newParent;
			if (newParent != null) newParent.children.Add(this);
		}

		public Transform root
		{
			get
			{
				Transform t = this;
				while (t.mParent != null) t = t.mParent;
				return t;
			}
		}

		public int childCount { get { return children.Count; } }

		// A direct child by name, or a path "a/b" through the children.
		public Transform Find(string name)
		{
			Transform current = this;
			foreach (string part in name.Split('/'))
			{
				Transform next = null;
				foreach (Transform c in current.children)
				{
					if (c.gameObject.name == part && !c.gameObject.destroyed)
					{
						next = c;
						break;
					}
				}
				if (next == null) return null;
				current = next;
			}
			return current;
		}

		// This transform and all below it, parents before children.
		internal IEnumerable<Transform> SelfAndDescendants()
		{
			yield return this;
			foreach (Transform c in children.ToArray())
			{
				foreach (Transform d in c.SelfAndDescendants()) yield return d;
			}
		}

		public Vector3 TransformPoint(Vector3 point)
		{
			Vector3 p = mLocalPosition + mLocalRotation * Vector3.Scale(mLocalScale, point);
			return mParent == null ? p : mParent.TransformPoint(p);
		}

		internal Vector3 InverseTransformPoint(Vector3 point)
		{
			Vector3 p = mParent == null ? point : mParent.InverseTransformPoint(point);
			Vector3 v = Quaternion.Inverse(mLocalRotation) * (p - mLocalPosition);
			return new Vector3(Div(v.x, mLocalScale.x), Div(v.y, mLocalScale.y), Div(v.z, mLocalScale.z));
		}

		// Rotates in local space by Euler angles (degrees).
		public void Rotate(float xAngle, float yAngle, float zAngle)
		{
			mLocalRotation = mLocalRotation * Quaternion.Euler(xAngle, yAngle, zAngle);
		}

		internal override void CopyEngineState(Component source)
		{
			// the clone's local values are set while its hierarchy is built
		}
	}
}
