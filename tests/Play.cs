using System.Collections.Generic;
using UnityEngine;
using Xunit;

// The engine's state is one per process, as in the game, so the tests play one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Drives the game the way a player does: lines of keys, frames and clicks into the host.
/// </summary>
public static class Play
{
	public static Host Lines(params string[] lines)
	{
		Host host = new Host();
		foreach(string line in lines)
		{
			Assert.Equal(string.Empty, host.Step(line));
		}
		return host;
	}
	public static Transform Place(string name)
	{
		return GameObject.Find(name).transform;
	}
	public static string Label(GameObject body)
	{
		return GameObject.Find(body.name + " label").GetComponent<TextMesh>().text;
	}
	public static GameObject Thief()
	{
		return GameObject.m_oLive.Find(o => o.GetComponent<Theif>() != null);
	}
	public static List<GameObject> Named(string name)
	{
		return GameObject.m_oLive.FindAll(o => o.name == name);
	}
	/// <summary>
	/// Puts the thief on an object, as if it had walked there, for one frame.
	/// </summary>
	public static void Walk(Host host, GameObject thief, GameObject onto)
	{
		thief.transform.position = onto.transform.position;
		host.Step("1");
	}
}
