// Stand-in for the Unity engine, not the engine itself: box colliders, contacts, ray casts and an
// orthographic camera, enough for the scripts' triggers and taps.
using System;
using System.Linq;

namespace UnityEngine
{
	public abstract class Collider : Behaviour
	{
		public bool isTrigger;
		internal abstract (Vector3 min, Vector3 max) Bounds();

		internal bool Overlaps(Collider other)
		{
			var (a, b) = (Bounds(), other.Bounds());
			for (int i = 0; i < 3; i++)
				if (a.max[i] < b.min[i] || b.max[i] < a.min[i]) return false;
			return true;
		}
	}

	/// <summary>Covers its object's position plus or minus lossyScale times size over 2.</summary>
	public class BoxCollider : Collider
	{
		public Vector3 size = new Vector3(1, 1, 1);

		internal override (Vector3 min, Vector3 max) Bounds()
		{
			var s = Vector3.Scale(transform.lossyScale, size);
			var half = new Vector3(Math.Abs(s.x), Math.Abs(s.y), Math.Abs(s.z)) * 0.5f;
			return (transform.position - half, transform.position + half);
		}
	}

	public class Collision
	{
		public readonly GameObject gameObject;
		internal Collision(GameObject gameObject) => this.gameObject = gameObject;
	}

	public struct Ray
	{
		public Vector3 origin, direction;
		public Ray(Vector3 origin, Vector3 direction)
		{
			this.origin = origin;
			this.direction = System.Numerics.Vector3.Normalize(direction);
		}
	}

	public struct RaycastHit
	{
		public Transform transform;
	}

	public static class Physics
	{
		/// <summary>The nearest enabled collider of an active object along the ray, within maxDistance.</summary>
		public static bool Raycast(Ray ray, out RaycastHit hit, float maxDistance = float.PositiveInfinity)
		{
			hit = default;
			float best = maxDistance;
			foreach (var c in Engine.Live<Collider>())
			{
				var (min, max) = c.Bounds();
				float near = 0, far = best;
				for (int i = 0; i < 3 && near <= far; i++)
				{
					float o = ray.origin[i], d = ray.direction[i];
					if (d == 0)
					{
						if (o < min[i] || o > max[i]) far = -1;
						continue;
					}
					float t1 = (min[i] - o) / d, t2 = (max[i] - o) / d;
					near = Math.Max(near, Math.Min(t1, t2));
					far = Math.Min(far, Math.Max(t1, t2));
				}
				if (near > far) continue;
				best = near;
				hit.transform = c.transform;
			}
			return hit.transform != null;
		}
	}

	/// <summary>An orthographic camera: orthographicSize is half the view's height in world units.</summary>
	public class Camera : Behaviour
	{
		public float orthographicSize = 5;

		public static Camera main => Engine.Live<Camera>().FirstOrDefault(c => c.gameObject.tag == "MainCamera");

		float UnitsPerPixel => orthographicSize / (Screen.height / 2f);

		public Ray ScreenPointToRay(Vector3 position)
		{
			var offset = new Vector3(position.x - Screen.width / 2f, position.y - Screen.height / 2f, 0) * UnitsPerPixel;
			return new Ray(transform.position + Engine.Turn(transform.rotation, offset), Engine.Turn(transform.rotation, Vector3.forward));
		}

		public Vector3 WorldToScreenPoint(Vector3 position)
		{
			var v = Engine.Turn(System.Numerics.Quaternion.Inverse(transform.rotation), position - transform.position);
			return new Vector3(v.x / UnitsPerPixel + Screen.width / 2f, v.y / UnitsPerPixel + Screen.height / 2f, v.z);
		}
	}

	public class Skybox : Behaviour
	{
		public Material material;
	}
}
