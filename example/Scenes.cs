/*
 * Builds the Title and Spa scenes for Engine out of GameObjects, components and scripts made in
 * code. Register hands both builders to Engine, which runs one inside Load while it is building,
 * so SetActive calls made here wake no script; Engine wakes the active roots afterwards. Make
 * records each object by name in made, which each builder clears first, and the private
 * Named(string) reads it back to fill Spa_controller's arrays, so each name listed there must
 * already have been made. Sound objects skip Make and never enter made. Collide, Button, Tool, Pet
 * and Germs add colliders, scripts and other components on top of Make.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

/// <summary>
/// The Title and Spa scenes, built in code as Unity loads them from its scene files: the objects,
/// their scripts and components, the Inspector values and where each object stands. Art is a
/// blank SpriteRenderer and sound a silent AudioSource.
/// </summary>
public static class Scenes
{
	/// <summary>
	/// Keys are object names, and a later Make of the same name overwrites the entry. The three
	/// Germs groups each make bug_c_1 to bug_c_3, so made keeps only the catch_bugs_dog ones.
	/// </summary>
	static readonly Dictionary<string, GameObject> made = new Dictionary<string, GameObject>();

	public static void Register()
	{
		Engine.Register("Title", Title);
		Engine.Register("Spa", Spa);
	}

	static void Title()
	{
		// Clearing this keeps Named from returning objects of the scene that was loaded before.
		made.Clear();
		// The tag lets FindGameObjectWithTag("music") return this object while it is active.
		Sound("BGM", true).tag = "music";
		foreach (string intro in "intro_Meo intro_Cho intro_Panda intro_Tho".Split(' '))
		{
			Sound(intro);
		}
		string[] pets = { "select_elina", "select_felix", "select_harley", "select_gabby" };
		for (int i = 0; i < pets.Length; i++)
		{
			// x = 2i - 3 places the four pet buttons at -3, -1, 1 and 3, all at y -1.
			Button<slectpet>(pets[i], 2f * i - 3f, -1f);
		}
		// Make("www") runs first as an argument and becomes the parent, so close stands at (2, 2)
		// from www at the origin.
		Button<close_ads>("close", 2f, 2f, Make("www"));
		GameObject think = Make("think", 0f, 2.5f);
		// ToList makes think_1 to think_3 before the list is assigned. They start hidden at
		// think's own position.
		think.AddComponent<RD_Think>().Think = Enumerable.Range(1, 3).Select(i => Make("think_" + i, 0f, 0f, think, false)).ToList();
	}

	static void Spa()
	{
		made.Clear();
		Sound("BGM", true).tag = "music";
		foreach (string music in "BGM_Meo BGM_Cho BGM_Gautruc BGM_Tho".Split(' '))
		{
			Sound(music, true);
		}
		foreach (string sound in ("say_toc gap_vi_khuan xa_phong danh_rang kinhluphoacxquang binh_xit cong_cu_bay_vao cong_cu_bay_ra " +
			"normal_button boi_thuoc bang_vet_thuong cat_mong show_Meo show_Cho show_Panda show_Tho").Split(' '))
		{
			Sound(sound);
		}

		// The box has no Rigidbody2D, so only objects that have one, the tools, raise triggers
		// with it.
		GameObject box = Collide(Make("box"), true, 1.5f);
		Spa_controller hub = box.AddComponent<Spa_controller>();
		box.AddComponent<check_nv>();
		Pet("Cat", "cat_1", "bubbler_cat");
		Pet("Dog", "dog_1", "bubbler_dog");
		Pet("Harley", "bears_1", "bubbler_bears");
		Pet("Rabbit", "rabbit_1", "bubbler_rabbit");
		foreach (string name in ("cat_n dog_n bears_n rabbit_n cat_2 dog_2 rabbit_2 bears_2 x_ray_machine_2 skeleton_rabbit voi_nuoc " +
			"foot_cat foot_dog foot_rabbit foot_bears icon_hat icon_shirt icon_glasses sao anim_cut anim_khau anim_bt princer_h_1 " +
			"princer_h_2 bump_h adhesive_plaster").Split(' '))
		{
			Make(name, 0f, 0f, null, false);
		}

		marginTopLeft corner = Make("b").AddComponent<marginTopLeft>();
		corner.marginTop = 0.8f;
		corner.marginLeft = 1.2f;
		// time_1 is active itself but stays inactive in the hierarchy while Time is hidden.
		GameObject bar = Make("Time", 0f, 0f, corner.gameObject, false);
		Make("time_1", 0f, 0f, bar);
		Make("time_3", 0f, 0f, bar, false);

		GameObject a = Make("a");
		Make("dirty", 0f, 0f, a, false);
		GameObject water = Make("water", 0f, 0f, a);
		// These are (x, y) pairs, five drops in all: drop_1 at (-0.5, 0.4), drop_2 at (0.5, 0.4),
		// drop_3 at (0, 0), drop_4 at (-0.4, -0.5) and drop_5 at (0.4, -0.5).
		float[] drops = { -0.5f, 0.4f, 0.5f, 0.4f, 0f, 0f, -0.4f, -0.5f, 0.4f, -0.5f };
		for (int i = 0; i < drops.Length / 2; i++)
		{
			// The tag "drop" matches the dryer's collisionName set below. The colliders start
			// disabled.
			Collide(Make("drop_" + (i + 1), drops[2 * i], drops[2 * i + 1], water), false, 0.3f).tag = "drop";
		}
		foreach (string teeth in "vt_cat vt_dog vt_rabbit vt_bears".Split(' '))
		{
			Make(teeth, 0f, 1f, a, false);
		}
		GameObject circle = Make("circle_cat", 0f, -1f, a, false);
		for (int i = 0; i < 4; i++)
		{
			// The four nails sit at x -1.5, -0.5, 0.5 and 1.5 inside circle_cat.
			Collide(Make("nail_cat_df_" + i, i - 1.5f, 0f, circle), false, 0.3f);
		}
		Collide(Make("toothpaste", 0f, 1f), false);

		// count can be at most 5, because Germs holds five spots.
		Germs("catch_bugs_cat", 3, false);
		Germs("catch_bugs_bears", 3, false);
		Germs("catch_bugs_dog", 5, true);
		foreach (string name in "Tu_linh bug_1 bug_2 bug_3".Split(' '))
		{
			Collide(Make(name, -6f, -4.5f));
		}
		// With its collider off, the plate's trigger cannot fire until a script enables it.
		Collide(Make("plate_2", -6f, 3.3f), false).AddComponent<Plate_controller>();
		GameObject note = Make("note", 0f, 10f);
		for (int i = 1; i <= 7; i++)
		{
			Make("true_" + i, 0f, 0f, note, false);
		}

		// next is active, but its collider is disabled, so Press refuses it until the collider is
		// turned on.
		marginTopRight anchor = Button<click_btn>("next", 0f, 0f, null, true, false).AddComponent<marginTopRight>();
		anchor.marginTop = 0.8f;
		anchor.marginRight = 1.2f;
		foreach (string name in "tien_1 tien_2 tien_3 btn_show btn_replay".Split(' '))
		{
			Button<click_btn>(name, 0f, -2f, null, false);
		}
		Button<more>("btn_more", -2f, -2f, null, false);
		Button<like_and_rate>("btn_like", 2f, -2f, null, false);
		Button<like_and_rate>("btn_rate", 4f, -2f, null, false);

		// The tools wait off-screen at (7, -3.5), where icon_controller_false sends them.
		Tool("x_ray_machine_1", 7f, -3.5f);
		// The fifth argument of Tool sets the collider, not the object, so scanner stays active
		// and only ignores clicks and triggers.
		Tool("scanner", 7f, -3.5f, null, false);
		Tool("Princers", 7f, -3.5f, null, false).AddComponent<Princers_controller>();
		Tool("aerosol", 7f, -3.5f, null, false).AddComponent<aerosol_controller>();
		Tool("soap", 7f, -3.5f).AddComponent<Soap_controller>();
		Tool("shower", 7f, -3.5f).AddComponent<Shower_controller>();
		Tool("dryer", 7f, -3.5f).AddComponent<Dryer_controller>().collisionName = "drop";
		Tool("card", 7f, -3.5f).AddComponent<Card_controller>();
		Tool("brush", 7f, -3.5f).AddComponent<brush_controller>();
		cut_nail clipper = Tool("princer_cut", 7f, -3.5f).AddComponent<cut_nail>();
		clipper.nail_1 = new Sprite { name = "nail_cut_0" };
		clipper.nail_2 = new Sprite { name = "nail_cut_1" };
		clipper.nail_3 = new Sprite { name = "nail_cut_2" };
		clipper.nail_4 = new Sprite { name = "nail_cut_3" };

		// The rabbit's wound-care panels wait off-screen to the left.
		GameObject wound = Make("bg_2", -10f, 0f);
		Collide(Make("bong_lau", 0f, 0.5f, wound)).AddComponent<cut_controller>();
		Tool("ball", 3f, -2f, wound);
		Tool("knife", -3f, -2f, wound, false);
		Tool("princer_1", -1.5f, -2.5f, wound, false);
		Tool("princer_2", 1.5f, -2.5f, wound, false);
		// needle and tape are hidden after they are built. During building this wakes nothing
		// either way.
		Tool("needle", -1f, -6.46f, wound).SetActive(false);
		Tool("tape", 1f, -2.5f, wound, false).SetActive(false);
		GameObject dressing = Make("bg_3", -10f, 0f);
		Collide(Make("bone", 0f, 0.5f, dressing)).AddComponent<dressing_contreller>();
		Tool("germicide", -1.55f, -4.77f, dressing);
		Tool("bump", 1.5f, -2.5f, dressing, false);

		// Array order follows the order of the names. A name that was never made throws
		// KeyNotFoundException.
		hub.icon = Named("scanner Princers aerosol soap shower dryer card brush princer_cut");
		hub.NV = Named("Time time_3 cat_n dog_n bears_n rabbit_n x_ray_machine_1 x_ray_machine_2 skeleton_rabbit tien_1 tien_2 tien_3 " +
			"dirty catch_bugs_cat catch_bugs_bears catch_bugs_dog voi_nuoc cat_1 cat_2 dog_1 dog_2 rabbit_1 rabbit_2 bears_1 bears_2 " +
			"vt_cat vt_dog vt_rabbit vt_bears toothpaste circle_cat foot_cat foot_dog foot_rabbit foot_bears icon_hat icon_shirt " +
			"icon_glasses btn_show btn_replay btn_more btn_like btn_rate sao anim_cut anim_khau anim_bt princer_h_1 princer_h_2 bump_h " +
			"adhesive_plaster needle tape ball knife");
		hub.note = Named("true_1 true_2 true_3 true_4 true_5 true_6 true_7");
		hub.collider = Named("scanner box bubbler_cat bubbler_dog bubbler_rabbit bubbler_bears Princers aerosol plate_2 Tu_linh bug_1 " +
			"bug_2 bug_3 next toothpaste nail_cat_df_0 nail_cat_df_1 nail_cat_df_2 nail_cat_df_3 bong_lau knife princer_1 princer_2 tape " +
			"bone bump");
		hub.color = Named("bubbler_cat bubbler_dog bubbler_rabbit bubbler_bears bong_lau water toothpaste");
	}

	/// <summary>
	/// An object that is seen, with a blank sprite, at a position from its parent's.
	/// </summary>
	static GameObject Make(string name, float x = 0f, float y = 0f, GameObject parent = null, bool active = true)
	{
		GameObject go = new GameObject(name);
		// SetParent keeps the world position by rewriting localPosition, so the next line has to
		// come after it for x and y to be offsets from the parent.
		go.transform.SetParent(parent?.transform);
		go.transform.localPosition = new Vector3(x, y, 0f);
		go.AddComponent<SpriteRenderer>();
		go.SetActive(active);
		// The object is recorded whether it is active or not.
		made[name] = go;
		return go;
	}

	/// <summary>
	/// Sounds have no sprite or position, and made never holds them. With loop set, the stub's Play
	/// keeps the sound playing without end.
	/// </summary>
	static GameObject Sound(string name, bool loop = false)
	{
		GameObject go = new GameObject(name);
		go.AddComponent<AudioSource>().loop = loop;
		return go;
	}

	static GameObject Collide(GameObject go, bool enabled = true, float radius = 0.5f)
	{
		Collider2D collider = go.AddComponent<Collider2D>();
		collider.enabled = enabled;
		collider.radius = radius;
		return go;
	}

	/// <summary>
	/// T is added before hieuung_button, so Engine.Send reaches T first.
	/// </summary>
	static GameObject Button<T>(string name, float x, float y, GameObject parent = null, bool active = true, bool enabled = true) where T : MonoBehaviour, new()
	{
		GameObject go = Collide(Make(name, x, y, parent, active), enabled);
		go.AddComponent<T>();
		go.AddComponent<hieuung_button>();
		return go;
	}

	/// <summary>
	/// A tool the player drags: it moves, so its collider raises triggers.
	/// </summary>
	static GameObject Tool(string name, float x, float y, GameObject parent = null, bool enabled = true)
	{
		GameObject go = Collide(Make(name, x, y, parent), enabled);
		go.AddComponent<lb_drag>();
		go.AddComponent<Rigidbody2D>();
		go.AddComponent<Animator>();
		return go;
	}

	/// <summary>
	/// The pet, with its first sprite and its bubbles as hidden layers.
	/// </summary>
	static void Pet(string name, string sprite, string bubbles)
	{
		GameObject pet = Make(name);
		Make(sprite, 0f, 0f, pet, false);
		// The bubbles collider is disabled, with a radius of 1.5 like the box.
		Collide(Make(bubbles, 0f, 0f, pet, false), false, 1.5f);
	}

	static void Germs(string name, int count, bool animated)
	{
		GameObject group = Make(name, 0f, 0f, null, false);
		// Germ i stands at (spots[2i], spots[2i+1]): bug_c_1 at (-1, 0.5), bug_c_2 at (0.2, 1.2),
		// bug_c_3 at (1, -0.3).
		float[] spots = { -1f, 0.5f, 0.2f, 1.2f, 1f, -0.3f, -0.6f, -0.9f, 1.3f, 0.9f };
		for (int i = 0; i < count; i++)
		{
			GameObject germ = Collide(Make("bug_c_" + (i + 1), spots[2 * i], spots[2 * i + 1], group), true, 0.3f);
			if (animated)
			{
				// Only the catch_bugs_dog germs get an Animator.
				germ.AddComponent<Animator>();
			}
		}
	}

	static GameObject[] Named(string names)
	{
		return names.Split(' ').Select(name => made[name]).ToArray();
	}
}
