// Plain stand-in for the Unity engine (stubs/UnityEngine), not Unity's code: 2D physics with
// axis-aligned boxes. Bodies fall under gravity, stop against solid boxes and tell the scripts
// of both objects when two boxes begin to touch.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Collider2D : Component
	{
		public bool isTrigger;
	}

	public class BoxCollider2D : Collider2D
	{
		public Vector2 size = new Vector2(1, 1);

		// How deep this box goes into the other along x and y; below zero they are apart.
		internal Vector2 Overlap(BoxCollider2D other)
		{
			Vector3 distance = transform.position - other.transform.position;
			return new Vector2((size.x + other.size.x) / 2 - Math.Abs(distance.x), (size.y + other.size.y) / 2 - Math.Abs(distance.y));
		}
	}

	public struct ContactPoint2D
	{
		public Vector2 normal { get; internal set; }
	}

	public class Collision2D
	{
		public Collider2D collider { get; internal set; }
		public GameObject gameObject => collider.gameObject;
		public ContactPoint2D[] contacts { get; internal set; }
	}

	public class Rigidbody2D : Component
	{
		public Vector2 velocity;
		public float gravityScale = 1;
		readonly HashSet<Collider2D> touching = new HashSet<Collider2D>();

		internal void Step(float seconds)
		{
			velocity.y -= 9.81f * gravityScale * seconds;
			transform.position += new Vector3(velocity.x * seconds, velocity.y * seconds);
			BoxCollider2D box = GetComponent<BoxCollider2D>();
			foreach (BoxCollider2D other in Object.FindObjectsOfType<BoxCollider2D>())
			{
				Vector2 overlap = box.Overlap(other);
				if (other == box || overlap.x < -0.01f || overlap.y < -0.01f)
				{
					touching.Remove(other);
					continue;
				}
				if (box.isTrigger || other.isTrigger)
				{
					if (!touching.Add(other)) continue;
					Host.Send(gameObject, "OnTriggerEnter2D", other);
					Host.Send(other.gameObject, "OnTriggerEnter2D", box);
					continue;
				}
				// Pushed out the shortest way; the normal points from the other box to this one.
				Vector3 distance = transform.position - other.transform.position;
				Vector2 normal = overlap.x < overlap.y ? new Vector2(Math.Sign(distance.x), 0) : new Vector2(0, Math.Sign(distance.y));
				if (overlap.x > 0 && overlap.y > 0) transform.position += new Vector3(normal.x * overlap.x, normal.y * overlap.y);
				if (velocity.x * normal.x < 0) velocity.x = 0;
				if (velocity.y * normal.y < 0) velocity.y = 0;
				if (!touching.Add(other)) continue;
				Host.Send(gameObject, "OnCollisionEnter2D", new Collision2D { collider = other, contacts = new[] { new ContactPoint2D { normal = normal } } });
				Host.Send(other.gameObject, "OnCollisionEnter2D", new Collision2D { collider = box, contacts = new[] { new ContactPoint2D { normal = -normal } } });
			}
		}
	}
}
