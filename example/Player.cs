using System;
using System.Globalization;
using System.Linq;
using UnityEngine;

/// <summary>
/// Plays one typed player action a line: click NAME, drag TOOL TARGET [STROKES], wait SECONDS,
/// show NAME, and send NAME METHOD [ARGUMENT] for what a Unity event in the Inspector would call.
/// </summary>
public static class Player
{
	/// <summary>
	/// Game seconds the held mouse rests at each end of a stroke.
	/// </summary>
	const float Rest = 0.6f;

	public static void Run(string line)
	{
		string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
		int strokes = 1;
		if (words.Length == 0)
		{
			return;
		}
		if (words[0] == "wait" && words.Length == 2 && float.TryParse(words[1], NumberStyles.Float, CultureInfo.InvariantCulture, out float seconds))
		{
			Engine.Advance(seconds);
		}
		else if (words[0] == "click" && words.Length == 2)
		{
			Click(words[1]);
		}
		else if (words[0] == "drag" && (words.Length == 3 || words.Length == 4 && int.TryParse(words[3], out strokes)))
		{
			Drag(words[1], words[2], strokes);
		}
		else if (words[0] == "show" && words.Length == 2)
		{
			Show(words[1]);
		}
		else if (words[0] == "send" && (words.Length == 3 || words.Length == 4))
		{
			GameObject go = Named(words[1]);
			if (go != null)
			{
				Engine.Send(go, words[2], words.Skip(3).ToArray());
			}
		}
		else
		{
			Engine.Output.WriteLine("unknown command: " + line);
		}
	}

	/// <summary>
	/// The object of that name, an active one first; null, said, when there is none.
	/// </summary>
	public static GameObject Named(string name)
	{
		GameObject go = Engine.Objects.Where(o => o.name == name).OrderBy(o => !o.activeInHierarchy).FirstOrDefault();
		if (go == null)
		{
			Engine.Output.WriteLine("no object named " + name);
		}
		return go;
	}

	static void Click(string name)
	{
		GameObject go = Named(name);
		if (go == null)
		{
			return;
		}
		if (Engine.Press(go))
		{
			Engine.Release();
		}
		else
		{
			Engine.Output.WriteLine(name + " takes no click now");
		}
	}

	/// <summary>
	/// Presses the tool, moves it onto the target and back as many times as there are strokes,
	/// and releases it on the target.
	/// </summary>
	static void Drag(string toolName, string targetName, int strokes)
	{
		GameObject tool = Named(toolName), target = Named(targetName);
		if (tool == null || target == null)
		{
			return;
		}
		Vector3 from = tool.transform.position;
		if (!Engine.Press(tool))
		{
			Engine.Output.WriteLine(toolName + " takes no drag now");
			return;
		}
		for (int i = 0; i < strokes; i++)
		{
			if (i > 0)
			{
				Engine.Move(from);
				Engine.Advance(Rest);
			}
			Engine.Move(target.transform.position);
			Engine.Advance(Rest);
		}
		Engine.Release();
	}

	static void Show(string name)
	{
		GameObject go = Named(name);
		if (go == null)
		{
			return;
		}
		Collider2D collider = go.GetComponent<Collider2D>();
		SpriteRenderer sprite = go.GetComponent<SpriteRenderer>();
		Animator animator = go.GetComponent<Animator>();
		Engine.Output.WriteLine(string.Format(CultureInfo.InvariantCulture, "{0}: {1}, at {2}, scale {3}{4}{5}{6}", name,
			go.activeInHierarchy ? "active" : "inactive", go.transform.position, go.transform.localScale,
			sprite != null ? string.Format(CultureInfo.InvariantCulture, ", alpha {0:0.00}", sprite.color.a) : "",
			collider != null ? ", collider " + (collider.enabled ? "on" : "off") : "",
			animator != null ? ", animation " + (animator.state ?? "none") : ""));
	}
}
