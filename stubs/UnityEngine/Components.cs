// Stand-in of Unity's Collider2D, Rigidbody2D, AudioSource, Animator, SpriteRenderer, Sprite and
// Color, not Unity's code: no physics, sound or drawing, only the state the scripts read and what
// a player would see or hear, printed.
namespace UnityEngine
{
	public class Collider2D : Behaviour
	{
		/// <summary>
		/// Reach of the stand-in's trigger test, in world units.
		/// </summary>
		public float radius = 0.5f;
	}

	/// <summary>
	/// Marks an object that moves, so that its collider raises triggers.
	/// </summary>
	public class Rigidbody2D : Component
	{
	}

	public class AudioSource : Behaviour
	{
		public bool loop;
		/// <summary>
		/// Length of the clip in game seconds.
		/// </summary>
		public float length = 1f;
		float end = -1f;

		public bool isPlaying => Engine.time < end;

		public void Play()
		{
			end = loop ? float.MaxValue : Engine.time + length;
			Engine.Print("sound " + name + " plays");
		}

		public void Pause()
		{
			end = -1f;
			Engine.Print("sound " + name + " paused");
		}
	}

	public class Animator : Behaviour
	{
		public string state;

		/// <summary>
		/// Playing the state that is already playing changes nothing, as in Unity.
		/// </summary>
		public void Play(string stateName)
		{
			if (state == stateName)
			{
				return;
			}
			state = stateName;
			Engine.Print("animation " + name + " plays " + stateName);
		}
	}

	public class SpriteRenderer : Component
	{
		public Sprite sprite;
		public Color color { get; set; } = new Color(1f, 1f, 1f, 1f);
	}

	public class Sprite
	{
		public string name;
	}

	public struct Color
	{
		public float r, g, b, a;

		public Color(float r, float g, float b, float a)
		{
			this.r = r;
			this.g = g;
			this.b = b;
			this.a = a;
		}
	}
}
