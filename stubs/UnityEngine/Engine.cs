// Stand-in for the Unity engine (not served by any registry): time, keys, random numbers, level
// loading and the log, as the game's scripts call them; the host in example/ sets the time and
// the keys and acts on a level load or a quit.
using System.Collections.Generic;

namespace UnityEngine
{
	public static class Time
	{
		public static float deltaTime;
		public static float timeSinceLevelLoad;
	}

	public static class Input
	{
		private static HashSet<KeyCode> m_oHeld = new HashSet<KeyCode>();
		private static HashSet<KeyCode> m_oDown = new HashSet<KeyCode>();

		/// <summary>
		/// The keys held in the coming frame; a key is down only in the first frame it is held.
		/// </summary>
		public static void SetKeys(params KeyCode[] held)
		{
			m_oDown = new HashSet<KeyCode>(held);
			m_oDown.ExceptWith(m_oHeld);
			m_oHeld = new HashSet<KeyCode>(held);
		}
		public static bool GetKey(KeyCode key)
		{
			return m_oHeld.Contains(key);
		}
		public static bool GetKeyDown(KeyCode key)
		{
			return m_oDown.Contains(key);
		}
	}

	public static class Random
	{
		private static System.Random m_oRandom = new System.Random();

		/// <summary>
		/// A whole number from min up to max, max left out.
		/// </summary>
		public static int Range(int min, int max)
		{
			return m_oRandom.Next(min, max);
		}
		public static float Range(float min, float max)
		{
			return min + (float)m_oRandom.NextDouble() * (max - min);
		}
	}

	public static class Application
	{
		/// <summary>
		/// The level asked for in this frame, which the host loads after it; null when none.
		/// </summary>
		public static string m_sLevelToLoad;
		public static bool m_bQuit;

		public static void Quit()
		{
			m_bQuit = true;
		}
		public static void LoadLevel(string name)
		{
			m_sLevelToLoad = name;
		}
	}

	public static class Debug
	{
		public static void Log(object message)
		{
			System.Console.WriteLine(message);
		}
	}
}
