// Stand-in for the Unity engine (not served by any registry): the value types that the game's
// scripts use.
namespace UnityEngine
{
	public struct Vector3
	{
		public float x;
		public float y;
		public float z;

		public Vector3(float x, float y, float z)
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}
		public static Vector3 operator +(Vector3 a, Vector3 b)
		{
			return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
		}
		public static Vector3 operator -(Vector3 a, Vector3 b)
		{
			return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
		}
	}

	public struct Color
	{
		public float r;
		public float g;
		public float b;
		public float a;

		public Color(float r, float g, float b)
		{
			this.r = r;
			this.g = g;
			this.b = b;
			a = 1;
		}
	}

	/// <summary>
	/// Blank placeholder art: a sprite is only its name.
	/// </summary>
	public class Sprite
	{
		public string name;
	}

	public class Material
	{
		public Color color = new Color(1, 1, 1);
	}

	public enum KeyCode
	{
		A,
		D,
		Escape,
		UpArrow,
		DownArrow,
		Return
	}
}
