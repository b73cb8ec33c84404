// Stand-in for the game engine's colliders, camera rays and raycasts: axis-aligned boxes, with
// rotation and scale ignored.
using System;
using System.Linq;

namespace UnityEngine
{
	public class Collider : Component
	{
	}

	public class BoxCollider : Collider
	{
		public Vector3 center;
		public Vector3 size = new Vector3(1, 1, 1);

		internal Vector3 Min { get { return transform.position + center - size * 0.5f; } }
		internal Vector3 Max { get { return transform.position + center + size * 0.5f; } }

		internal bool Overlaps(BoxCollider other)
		{
			Vector3 a = Min, b = Max, c = other.Min, d = other.Max;
			return a.x < d.x && c.x < b.x && a.y < d.y && c.y < b.y && a.z < d.z && c.z < b.z;
		}

		/// <summary>How far along the ray it first meets this box, or null.</summary>
		internal float? Meets(Ray ray)
		{
			float[] origin = { ray.origin.x, ray.origin.y, ray.origin.z }, direction = { ray.direction.x, ray.direction.y, ray.direction.z };
			float[] min = { Min.x, Min.y, Min.z }, max = { Max.x, Max.y, Max.z };
			float near = 0, far = float.MaxValue;
			for (var axis = 0; axis < 3; axis++) {
				if (Math.Abs(direction[axis]) < 1e-9f) {
					if (origin[axis] < min[axis] || origin[axis] > max[axis])
						return null;
					continue;
				}
				float t1 = (min[axis] - origin[axis]) / direction[axis], t2 = (max[axis] - origin[axis]) / direction[axis];
				near = Math.Max(near, Math.Min(t1, t2));
				far = Math.Min(far, Math.Max(t1, t2));
			}
			return near <= far ? near : null;
		}
	}

	public struct Ray
	{
		internal Vector3 origin, direction;
	}

	public struct RaycastHit
	{
		public Transform transform { get; internal set; }
	}

	public static class Physics
	{
		/// <summary>The nearest active box that the ray meets.</summary>
		public static bool Raycast(Ray ray, out RaycastHit hitInfo)
		{
			var nearest = Engine.scene.Where(o => o.active).SelectMany(o => o.components).OfType<BoxCollider>()
				.Select(box => (box, distance: box.Meets(ray))).Where(hit => hit.distance != null).OrderBy(hit => hit.distance).FirstOrDefault();
			hitInfo = new RaycastHit { transform = nearest.box?.transform };
			return nearest.box != null;
		}
	}

	public class Camera : Behaviour
	{
		/// <summary>The first active camera.</summary>
		public static Camera main {
			get { return Engine.scene.Where(o => o.active).Select(o => o.GetComponent<Camera>()).FirstOrDefault(camera => camera != null && camera.enabled); }
		}

		/// <summary>From the camera moved p.x along its right and p.y along its up axis, one unit a pixel, along its forward axis.</summary>
		public Ray ScreenPointToRay(Vector3 position)
		{
			return new Ray { origin = transform.position + transform.Direction(Vector3.right) * position.x + transform.Direction(Vector3.up) * position.y, direction = transform.Direction(Vector3.forward) };
		}
	}
}
