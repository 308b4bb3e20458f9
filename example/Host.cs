using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;
using UnityEngine;

/// <summary>
/// Plays the engine's part for the game's scripts: loads the levels, runs the frames at a fixed
/// time step with the player's keys and clicks, tells objects whose colliders begin to overlap,
/// and tells what the screen shows.
/// </summary>
public class Host
{
	public const float m_fFrameTime = 1f / 60;
	public string m_sLevel;
	private int m_iFrame;
	private HashSet<(Collider2D, Collider2D)> m_oTouching = new HashSet<(Collider2D, Collider2D)>();

	public static void Main()
	{
		Host host = new Host();
		string line;
		while(!Application.m_bQuit && (line = Console.ReadLine()) != null)
		{
			Console.Write(host.Step(line) + host.Screen());
		}
	}
	public Host()
	{
		Application.m_bQuit = false;
		Input.SetKeys();
		Load("menu");
	}
	void Load(string level)
	{
		GameObject.m_oLive.Clear();
		m_oTouching.Clear();
		Application.m_sLevelToLoad = null;
		m_sLevel = level;
		m_iFrame = 0;
		Levels.Build(level);
		foreach(GameObject live in GameObject.m_oLive.ToArray())
		{
			live.SendMessage("Start");
		}
	}
	/// <summary>
	/// One line of the player's input: key names held with an optional count of frames, a bare
	/// count of frames with no key, or "click NAME" for one frame in which that object is clicked.
	/// Returns what is said back about the line itself.
	/// </summary>
	public string Step(string line)
	{
		string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
		if(words.Length > 0 && words[0] == "click")
		{
			string name = string.Join(" ", words, 1, words.Length - 1);
			if(GameObject.Find(name) == null)
			{
				return "no object is named " + name + "\n";
			}
			Frame(name);
			return string.Empty;
		}
		List<KeyCode> keys = new List<KeyCode>();
		int frames = 1;
		for(int i = 0; i < words.Length; i++)
		{
			KeyCode key;
			if(i == words.Length - 1 && int.TryParse(words[i], out int count))
			{
				frames = count;
			}
			else if(Enum.TryParse(words[i], out key) && Enum.IsDefined(key))
			{
				keys.Add(key);
			}
			else
			{
				return "no key is named " + words[i] + "\n";
			}
		}
		for(int i = 0; i < frames && !Application.m_bQuit; i++)
		{
			Input.SetKeys(keys.ToArray());
			Frame(null);
		}
		// The keys are let go between lines, so the same key on the next line goes down again.
		Input.SetKeys();
		return string.Empty;
	}
	void Frame(string click)
	{
		Time.deltaTime = m_fFrameTime;
		Time.timeSinceLevelLoad = m_iFrame++ * m_fFrameTime;
		Touch();
		if(click != null)
		{
			GameObject.Find(click).SendMessage("OnMouseDown");
		}
		foreach(GameObject live in GameObject.m_oLive.ToArray())
		{
			live.SendMessage("Update");
		}
		GameObject.m_oLive.RemoveAll(o => o.m_bDestroyed);
		if(Application.m_sLevelToLoad != null)
		{
			Load(Application.m_sLevelToLoad);
		}
	}
	/// <summary>
	/// Both objects of each pair of colliders that begin to overlap get OnTriggerEnter2D with the
	/// other's collider.
	/// </summary>
	void Touch()
	{
		List<Collider2D> colliders = new List<Collider2D>();
		foreach(GameObject live in GameObject.m_oLive)
		{
			colliders.Add(live.GetComponent<Collider2D>());
		}
		colliders.RemoveAll(c => c == null);
		for(int i = 0; i < colliders.Count; i++)
		{
			for(int j = i + 1; j < colliders.Count; j++)
			{
				Collider2D a = colliders[i];
				Collider2D b = colliders[j];
				Vector3 gap = a.transform.position - b.transform.position;
				if(Math.Abs(gap.x) * 2 >= a.m_oSize.x + b.m_oSize.x || Math.Abs(gap.y) * 2 >= a.m_oSize.y + b.m_oSize.y)
				{
					m_oTouching.Remove((a, b));
				}
				else if(m_oTouching.Add((a, b)))
				{
					a.gameObject.SendMessage("OnTriggerEnter2D", b);
					b.gameObject.SendMessage("OnTriggerEnter2D", a);
				}
			}
		}
	}
	/// <summary>
	/// The level, each GUIText shown, the wall, the camera, and each object with a sprite: its
	/// name, x, facing, colour, sprite and label text.
	/// </summary>
	public string Screen()
	{
		StringBuilder screen = new StringBuilder("level " + m_sLevel + "\n");
		foreach(GameObject live in GameObject.m_oLive)
		{
			GUIText text = live.GetComponent<GUIText>();
			if(text != null && text.enabled)
			{
				screen.Append("text \"" + text.text + "\" " + Show(text.material.color) + "\n");
			}
			if(live.GetComponent<GUI>() != null)
			{
				screen.Append("wall " + Show(live.GetComponent<GUI>().m_oWall.color) + "\n");
			}
			if(live.GetComponent<Camera>() != null)
			{
				Vector3 position = live.transform.position;
				screen.Append("camera " + Number(position.x) + " " + Number(position.y) + " " + Number(position.z) + "\n");
			}
			SpriteRenderer sprite = live.GetComponent<SpriteRenderer>();
			if(sprite != null)
			{
				GameObject label = GameObject.Find(live.name + " label");
				screen.Append(live.name + " x " + Number(live.transform.position.x) + (live.transform.localScale.x < 0 ? " left " : " right ")
					+ Show(sprite.color) + " " + sprite.sprite?.name + (label == null ? "" : " \"" + label.GetComponent<TextMesh>().text + "\"") + "\n");
			}
		}
		return screen.ToString();
	}
	static string Show(Color color)
	{
		return "(" + Number(color.r) + ", " + Number(color.g) + ", " + Number(color.b) + ")";
	}
	static string Number(float number)
	{
		return number.ToString("0.##", CultureInfo.InvariantCulture);
	}
}
