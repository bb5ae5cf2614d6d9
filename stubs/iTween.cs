// Stand-in of the iTween plugin, not its code: each call tweens linearly over its time as frames
// pass, on the stand-in engine's clock.
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public class iTween
{
	/// <summary>
	/// Moves the object's world position.
	/// </summary>
	public static void MoveTo(GameObject target, Vector3 position, float time)
	{
		Transform transform = target.transform;
		Vector3 from = transform.position;
		Engine.Tween(target, "move", time, done => transform.position = Vector3.Lerp(from, position, done));
	}

	public static void ScaleTo(GameObject target, Vector3 scale, float time)
	{
		Transform transform = target.transform;
		Vector3 from = transform.localScale;
		Engine.Tween(target, "scale", time, done => transform.localScale = Vector3.Lerp(from, scale, done));
	}

	/// <summary>
	/// Sets the scale at once, then tweens it back to what it was.
	/// </summary>
	public static void ScaleFrom(GameObject target, Vector3 scale, float time)
	{
		Transform transform = target.transform;
		Vector3 to = transform.localScale;
		transform.localScale = scale;
		Engine.Tween(target, "scale", time, done => transform.localScale = Vector3.Lerp(scale, to, done));
	}

	/// <summary>
	/// Tweens the alpha of the SpriteRenderer colour of the object and of all its children.
	/// </summary>
	public static void FadeTo(GameObject target, float alpha, float time)
	{
		List<SpriteRenderer> renderers = new List<SpriteRenderer>();
		Collect(target.transform, renderers);
		float[] from = renderers.Select(r => r.color.a).ToArray();
		Engine.Tween(target, "fade", time, done =>
		{
			for (int i = 0; i < renderers.Count; i++)
			{
				Color color = renderers[i].color;
				color.a = from[i] + (alpha - from[i]) * done;
				renderers[i].color = color;
			}
		});
	}

	static void Collect(Transform transform, List<SpriteRenderer> renderers)
	{
		SpriteRenderer renderer = transform.GetComponent<SpriteRenderer>();
		if (renderer != null)
		{
			renderers.Add(renderer);
		}
		foreach (Transform child in transform)
		{
			Collect(child, renderers);
		}
	}
}
