// Stand-in for the game engine's Transform: position and rotation in a parent hierarchy, without
// scale. Rotations hand on to System.Numerics.
using System;
using System.Collections.Generic;
using N = System.Numerics;

namespace UnityEngine
{
	public enum Space { World, Self }

	public class Transform : Component
	{
		Vector3 local;
		N.Quaternion localRotation = N.Quaternion.Identity;
		[NonSerialized] Transform parentTransform;
		[NonSerialized] internal readonly List<Transform> children = new List<Transform>();

		internal N.Quaternion rotation {
			get { return parentTransform == null ? localRotation : parentTransform.rotation * localRotation; }
			set { localRotation = parentTransform == null ? value : N.Quaternion.Inverse(parentTransform.rotation) * value; }
		}

		public Vector3 position {
			get { return parentTransform == null ? local : parentTransform.position + parentTransform.Direction(local); }
			set { local = parentTransform == null ? value : Turn(N.Quaternion.Inverse(parentTransform.rotation), value - parentTransform.position); }
		}

		public Vector3 localPosition { get { return local; } set { local = value; } }

		public Vector3 eulerAngles {
			get {
				var forward = Direction(Vector3.forward);
				var right = Direction(Vector3.right);
				var up = Direction(Vector3.up);
				if (Math.Abs(forward.y) > 0.99999f)
					return Degrees(MathF.Asin(-Math.Sign(forward.y)), MathF.Atan2(-right.z, right.x), 0);
				return Degrees(MathF.Asin(-forward.y), MathF.Atan2(forward.x, forward.z), MathF.Atan2(right.y, up.y));
			}
			set { rotation = Quaternion.Euler(value.x, value.y, value.z).value; }
		}

		/// <summary>Setting it keeps the world position and rotation.</summary>
		public Transform parent {
			get { return parentTransform; }
			set {
				var keptPosition = position;
				var keptRotation = rotation;
				Adopt(value);
				position = keptPosition;
				rotation = keptRotation;
			}
		}

		public int childCount { get { return children.Count; } }

		public Transform Find(string name)
		{
			// Matches a direct child by its whole name, unlike Unity, where a name containing
			// slashes is a path searched down through the children.
			return children.Find(child => child.name == name);
		}

		public void Translate(Vector3 translation)
		{
			position = position + Direction(translation);
		}

		public void Rotate(Vector3 eulers)
		{
			Rotate(eulers, Space.Self);
		}

		public void Rotate(Vector3 eulers, Space relativeTo)
		{
			var turn = Quaternion.Euler(eulers.x, eulers.y, eulers.z).value;
			if (relativeTo == Space.Self)
				localRotation = localRotation * turn;
			else
				rotation = turn * rotation;
		}

		public void Rotate(float xAngle, float yAngle, float zAngle)
		{
			Rotate(new Vector3(xAngle, yAngle, zAngle));
		}

		/// <summary>Points the forward axis at the target, keeping the world's up.</summary>
		public void LookAt(Transform target)
		{
			var d = target.position - position;
			eulerAngles = Degrees(MathF.Atan2(-d.y, MathF.Sqrt(d.x * d.x + d.z * d.z)), MathF.Atan2(d.x, d.z), 0);
		}

		/// <summary>Sets the parent link alone, so the local position and rotation stay.</summary>
		internal void Adopt(Transform newParent)
		{
			if (parentTransform != null)
				parentTransform.children.Remove(this);
			parentTransform = newParent;
			if (newParent != null)
				newParent.children.Add(this);
		}

		/// <summary>A direction of this transform's own axes in world space.</summary>
		internal Vector3 Direction(Vector3 v)
		{
			return Turn(rotation, v);
		}

		static Vector3 Turn(N.Quaternion q, Vector3 v)
		{
			var turned = N.Vector3.Transform(new N.Vector3(v.x, v.y, v.z), q);
			return new Vector3(turned.X, turned.Y, turned.Z);
		}

		static Vector3 Degrees(float x, float y, float z)
		{
			return new Vector3(Degree(x), Degree(y), Degree(z));
		}

		static float Degree(float radians)
		{
			// Angles are rounded to three decimals and brought into 0..360, so 89.99996 reads as
			// 90 and -90 as 270, whereas Unity returns the unrounded angle.
			var degrees = MathF.Round(radians * 180 / MathF.PI, 3) % 360;
			return degrees < 0 ? degrees + 360 : degrees;
		}
	}
}
