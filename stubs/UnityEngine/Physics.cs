// Stand-in for Unity 4's physics: box colliders, rigid bodies with gravity, landing on solid boxes,
// OnTriggerEnter / OnCollisionEnter on the first frame of overlap, and Physics.Raycast.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Rigidbody : Component
	{
		public Vector3 velocity;
		public bool useGravity = true;
		public bool isKinematic;
		public float mass = 1f;
		internal List<Collider> touching = new List<Collider>();

		public void AddForce(Vector3 force)
		{
			velocity = velocity + force * (Time.deltaTime / mass);
		}
	}

	/// <summary>
	/// Unlike Unity, where Collider is a base class with no size and size belongs to BoxCollider,
	/// every collider here is an axis-aligned box of this size centred on the transform.
	/// </summary>
	public class Collider : Component
	{
		public Vector3 size = new Vector3(1f, 1f, 1f);
		public bool isTrigger;

		internal Vector3 min { get { return transform.position - size * 0.5f; } }
		internal Vector3 max { get { return transform.position + size * 0.5f; } }

		internal bool Overlaps(Collider other)
		{
			return min.x < other.max.x && other.min.x < max.x && min.y < other.max.y - 0.001f && other.min.y < max.y - 0.001f && min.z < other.max.z && other.min.z < max.z;
		}
	}

	public class Collision
	{
		public GameObject gameObject;
	}

	public struct RaycastHit
	{
		public Collider collider;
	}

	public struct Ray
	{
	}

	public static class Physics
	{
		public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo, float maxDistance)
		{
			hitInfo = new RaycastHit();
			float nearest = maxDistance;
			foreach (Collider box in Colliders())
			{
				float near = 0f;
				float far = float.MaxValue;
				float[] o = { origin.x, origin.y, origin.z };
				float[] d = { direction.x, direction.y, direction.z };
				float[] lo = { box.min.x, box.min.y, box.min.z };
				float[] hi = { box.max.x, box.max.y, box.max.z };
				for (int axis = 0; axis < 3; axis++)
				{
					if (d[axis] == 0f)
					{
						if (o[axis] < lo[axis] || o[axis] > hi[axis])
						{
							far = -1f;
						}
						continue;
					}
					float t1 = (lo[axis] - o[axis]) / d[axis];
					float t2 = (hi[axis] - o[axis]) / d[axis];
					near = Math.Max(near, Math.Min(t1, t2));
					far = Math.Min(far, Math.Max(t1, t2));
				}
				if (near > 0f && near <= far && near <= nearest)
				{
					nearest = near;
					hitInfo.collider = box;
				}
			}
			return hitInfo.collider != null;
		}

		static List<Collider> Colliders()
		{
			List<Collider> boxes = new List<Collider>();
			foreach (GameObject go in Engine.objects)
			{
				Collider box = go.GetComponent<Collider>();
				if (go.active && box != null)
				{
					boxes.Add(box);
				}
			}
			return boxes;
		}

		internal static void Simulate()
		{
			List<Collider> boxes = Colliders();
			foreach (Collider body in boxes)
			{
				Rigidbody rb = body.rigidbody;
				if (rb == null || rb.isKinematic || !body.gameObject.active)
				{
					continue;
				}
				if (rb.useGravity)
				{
					rb.velocity.y -= 9.81f * Time.deltaTime;
				}
				float bottom = body.min.y;
				body.transform.position = body.transform.position + rb.velocity * Time.deltaTime;
				List<Collider> now = new List<Collider>();
				foreach (Collider box in boxes)
				{
					if (box == body || !body.Overlaps(box))
					{
						continue;
					}
					if (!box.isTrigger && rb.velocity.y <= 0f && bottom >= box.max.y - 0.001f)
					{
						body.transform.position = new Vector3(body.transform.position.x, box.max.y + body.size.y * 0.5f, body.transform.position.z);
						rb.velocity.y = 0f;
						continue;
					}
					now.Add(box);
					if (!rb.touching.Contains(box))
					{
						// Only the moving body's scripts get the message; Unity also sends
						// OnTriggerEnter and OnCollisionEnter to the other object, and this stub
						// sends no Stay or Exit messages.
						foreach (MonoBehaviour script in body.gameObject.components.FindAll(c => c is MonoBehaviour))
						{
							if (box.isTrigger)
							{
								Engine.Send(script, "OnTriggerEnter", box);
							}
							else
							{
								Engine.Send(script, "OnCollisionEnter", new Collision { gameObject = box.gameObject });
							}
						}
					}
				}
				rb.touching = now;
			}
		}
	}
}
