// Stand-in of Unity's Camera, Input, Application, Random, Mathf, Debug and WaitForSeconds, not
// Unity's code.
namespace UnityEngine
{
	/// <summary>
	/// The main camera: orthographic, looking from z -10 at the origin, 5 units from the centre
	/// to the top of an 800 by 600 pixel screen.
	/// </summary>
	public class Camera
	{
		const float width = 800f, height = 600f, pixelsPerUnit = height / 10f, z = -10f;

		public static Camera main { get; } = new Camera();

		public Vector3 WorldToScreenPoint(Vector3 p)
		{
			return new Vector3(p.x * pixelsPerUnit + width / 2, p.y * pixelsPerUnit + height / 2, p.z - z);
		}

		public Vector3 ScreenToWorldPoint(Vector3 p)
		{
			return new Vector3((p.x - width / 2) / pixelsPerUnit, (p.y - height / 2) / pixelsPerUnit, p.z + z);
		}

		public Vector3 ViewportToWorldPoint(Vector3 p)
		{
			return ScreenToWorldPoint(new Vector3(p.x * width, p.y * height, p.z));
		}
	}

	public static class Input
	{
		/// <summary>
		/// In screen pixels; the host's Engine.Press and Engine.Move set it.
		/// </summary>
		public static Vector3 mousePosition { get; internal set; }
	}

	public static class Application
	{
		public static string loadedLevelName => Engine.loaded;

		/// <summary>
		/// The level loads at the end of the current frame.
		/// </summary>
		public static void LoadLevel(string name)
		{
			Engine.pending = name;
		}

		public static void OpenURL(string url)
		{
			Engine.Print("url " + url + " opened");
		}
	}

	public static class Random
	{
		static readonly System.Random random = new System.Random();

		/// <summary>
		/// From min up to max, max excluded.
		/// </summary>
		public static int Range(int min, int max)
		{
			return max <= min ? min : random.Next(min, max);
		}
	}

	public static class Mathf
	{
		/// <summary>
		/// True when the two floats differ by less than a small tolerance, such as sums of 0.1f steps.
		/// </summary>
		public static bool Approximately(float a, float b)
		{
			return System.Math.Abs(a - b) < 1e-5f;
		}
	}

	public static class Debug
	{
		public static void Log(object message)
		{
			Engine.Print("log " + message);
		}
	}

	public class WaitForSeconds
	{
		internal readonly float seconds;

		public WaitForSeconds(float seconds)
		{
			this.seconds = seconds;
		}
	}
}
