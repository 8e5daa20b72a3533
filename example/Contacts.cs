using System.Collections.Generic;
using System.Linq;
using UnityEngine;

/// <summary>
/// The host's physics: after a frame it finds the colliders that began or stopped touching (boxes
/// around their objects) and tells both sides, as the engine's physics would. Two solid colliders
/// collide; anything else is a trigger.
/// </summary>
public static class Contacts
{
	static HashSet<(Collider, Collider)> touching = new HashSet<(Collider, Collider)>();

	public static void Step()
	{
		Collider[] colliders = Object.FindObjectsOfType<Collider>().Where(c => c.enabled).ToArray();
		HashSet<(Collider, Collider)> now = new HashSet<(Collider, Collider)>();
		for (int i = 0; i < colliders.Length; i++)
		{
			for (int j = i + 1; j < colliders.Length; j++)
			{
				if (Touch(colliders[i], colliders[j]))
				{
					now.Add((colliders[i], colliders[j]));
				}
			}
		}
		foreach ((Collider a, Collider b) in now.Except(touching).ToList())
		{
			Tell(a, b, "Enter");
		}
		foreach ((Collider a, Collider b) in touching.Except(now).Where(pair => pair.Item1 != null && pair.Item2 != null).ToList())
		{
			Tell(a, b, "Exit");
		}
		touching = now;
	}

	static bool Touch(Collider a, Collider b)
	{
		Vector3 apart = a.transform.position - b.transform.position;
		Vector3 reach = (a.size + b.size) / 2f;
		return System.Math.Abs(apart.x) < reach.x && System.Math.Abs(apart.y) < reach.y && System.Math.Abs(apart.z) < reach.z;
	}

	static void Tell(Collider a, Collider b, string phase)
	{
		if (a.isTrigger || b.isTrigger)
		{
			a.gameObject.SendMessage("OnTrigger" + phase, b);
			b.gameObject.SendMessage("OnTrigger" + phase, a);
		}
		else
		{
			a.gameObject.SendMessage("OnCollision" + phase, new Collision(b.gameObject));
			b.gameObject.SendMessage("OnCollision" + phase, new Collision(a.gameObject));
		}
	}
}
