using System;
using System.IO;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Starts each test on a new Title scene with no pet chosen, and plays typed player actions
/// through the example's scenes; a script error printed during a test fails it.
/// </summary>
public abstract class Play : IDisposable
{
	protected readonly StringWriter Out = new StringWriter();

	static readonly string[][] Steps =
	{
		new[] { "drag soap {0} 10" },
		new[] { "drag shower {0} 10" },
		new[] { "drag dryer water 5" },
		new[] { "drag card box 10" },
		new[] { "drag brush toothpaste 10" },
		new[] { "drag princer_cut nail_cat_df_0", "drag princer_cut nail_cat_df_1", "drag princer_cut nail_cat_df_2", "drag princer_cut nail_cat_df_3" },
	};

	protected Play()
	{
		Engine.Output = Out;
		slectpet.check_elina = slectpet.check_felix = slectpet.check_harley = slectpet.check_gabby = false;
		Scenes.Register();
		Engine.Load("Title");
	}

	public void Dispose()
	{
		Assert.DoesNotContain("error", Out.ToString());
	}

	protected static void Do(params string[] lines)
	{
		foreach (string line in lines)
		{
			Player.Run(line);
		}
	}

	protected static GameObject Obj(string name)
	{
		return Player.Named(name);
	}

	protected static bool Shown(string name)
	{
		return Obj(name).activeInHierarchy;
	}

	protected static bool On(string name)
	{
		return Obj(name).GetComponent<Collider2D>().enabled;
	}

	protected static float Alpha(string name)
	{
		return Obj(name).GetComponent<SpriteRenderer>().color.a;
	}

	protected static void At(string name, float x, float y)
	{
		Assert.Equal(x, Obj(name).transform.position.x, 2);
		Assert.Equal(y, Obj(name).transform.position.y, 2);
	}

	/// <summary>
	/// The note is in with the given tick, and next can be pressed.
	/// </summary>
	protected static void Done(string tick)
	{
		At("note", 0f, 0f);
		Assert.True(Shown(tick));
		Assert.True(On("next"));
	}

	/// <summary>
	/// Picks the pet on Title, then plays its first step: scan and germs for the cat, dog and
	/// bear, x-ray and wound care for the rabbit.
	/// </summary>
	protected static void FirstStep(string pet)
	{
		Do("click select_" + pet, "wait 2.5");
		if (pet == "gabby")
		{
			Do("drag x_ray_machine_1 box", "wait 1.5", "click tien_1", "wait 1.5", "drag ball bong_lau 10", "wait 1.5",
				"drag knife bong_lau", "wait 3", "drag princer_1 bong_lau", "wait 1", "drag princer_2 bong_lau", "wait 1.5",
				"click tien_2", "wait 1.5", "drag germicide bone", "wait 3.5", "drag bump bone", "wait 1", "click tien_3", "wait 1.5",
				"drag needle bong_lau", "wait 4.5", "drag tape bong_lau");
		}
		else
		{
			Do("drag scanner box 4", "wait 2.5");
			string tool = pet == "felix" ? "aerosol" : "Princers";
			for (int germ = 1; germ <= (pet == "felix" ? 5 : 3); germ++)
			{
				Do("drag " + tool + " bug_c_" + germ);
				if (pet != "felix")
				{
					Do("drag Princers plate_2");
				}
			}
		}
		Do("wait 6");
	}

	/// <summary>
	/// Plays the whole game for the pet up to the end buttons.
	/// </summary>
	protected static void End(string pet)
	{
		FirstStep(pet);
		Next(pet, 1, 6);
		Do("click next", "wait 1", "click btn_show", "wait 1.5");
	}

	/// <summary>
	/// Presses next and plays the steps it opens, from the soap on, for the given pet.
	/// </summary>
	protected static void Next(string pet, int from, int to)
	{
		string bubbles = "bubbler_" + (pet == "elina" ? "cat" : pet == "felix" ? "dog" : pet == "harley" ? "bears" : "rabbit");
		for (int step = from; step <= to; step++)
		{
			Do("click next", "wait 3.5");
			foreach (string line in Steps[step - 1])
			{
				Do(string.Format(line, bubbles));
			}
			Do("wait 5");
		}
	}
}
