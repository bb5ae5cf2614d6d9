/*
 * Checks each job of the pet spa game by typing player actions through the Play helpers on the
 * fresh Title scene each test starts from, then asserting what the scene shows: active objects,
 * enabled colliders, sprite alpha, positions, static counters on the game's controllers and lines
 * written to Out. Most tests first call FirstStep and Next to reach a step, then check that step's
 * result and the note with its tick through Done. Timing matters: the waits give tweens and
 * delayed loads time to finish before an assertion reads their end values.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>
/// One test for each job of the game, played from the Title scene, with the rules the jobs rest on
/// beside them.
/// </summary>
public class JobTests : Play
{
	[Fact]
	public void Picking_a_pet_loads_the_spa_a_second_later()
	{
		// After 0.9 s the scene is still Title and after 1.1 s it is Spa, so the spa loads between
		// those two moments after the click.
		Do("click select_elina", "wait 0.9");
		Assert.True(slectpet.check_elina);
		Assert.Contains("sound intro_Meo plays", Out.ToString());
		Assert.Equal("Title", Application.loadedLevelName);
		Do("wait 0.2");
		Assert.Equal("Spa", Application.loadedLevelName);
		Assert.Contains("sound BGM paused", Out.ToString());
	}

	[Fact]
	public void The_spa_shows_the_chosen_pet_with_the_scanner()
	{
		Do("click select_elina", "wait 2.5");
		// Lather and drops start fully transparent when the spa opens.
		Assert.Equal(0f, Alpha("bubbler_cat"));
		Assert.Equal(0f, Alpha("drop_1"));
		Assert.True(Obj("BGM_Meo").GetComponent<AudioSource>().isPlaying);
		Assert.Contains("sound cong_cu_bay_vao plays", Out.ToString());
		// At compares x and y to two decimal places.
		At("scanner", 1.8f, -3.5f);
		Assert.True(On("scanner") && Shown("Time") && Shown("cat_n") && Shown("cat_1") && Shown("bubbler_cat"));
		Assert.False(Shown("dog_1"));
	}

	[Fact]
	public void The_rabbit_gets_the_x_ray_machine_instead_of_the_scanner()
	{
		Do("click select_gabby", "wait 2.5");
		At("x_ray_machine_1", 2.5f, -3.5f);
		Assert.False(On("scanner") || Shown("Time"));
		Assert.True(Shown("rabbit_n") && Shown("rabbit_1"));
		Do("drag x_ray_machine_1 box", "wait 1.1");
		Assert.True(Shown("x_ray_machine_2") && Shown("skeleton_rabbit") && Shown("tien_1"));
		Assert.False(Shown("x_ray_machine_1"));
	}

	[Fact]
	public void Four_scans_fill_the_time_bar_and_open_the_tweezers()
	{
		// The trailing count repeats the drag, so the scanner is run over the box four times.
		Do("click select_elina", "wait 2.5", "drag scanner box 4");
		Assert.Contains("log 1.6", Out.ToString());
		Assert.Equal(3.2f, Obj("time_1").transform.localScale.x);
		Assert.True(Shown("time_3"));
		Do("wait 2.5");
		Assert.False(Shown("Time") || On("box"));
		Assert.True(Shown("catch_bugs_cat") && On("Princers"));
		At("Princers", 1.8f, -3.5f);
		At("plate_2", -1.3f, 3.3f);
	}

	[Fact]
	public void The_dog_gets_the_spray_instead_of_the_tweezers()
	{
		Do("click select_felix", "wait 2.5", "drag scanner box 4", "wait 2.5");
		Assert.True(Shown("catch_bugs_dog") && On("aerosol"));
		Assert.False(On("Princers"));
		At("aerosol", 1.8f, -3.5f);
		At("plate_2", -6f, 3.3f);
	}

	[Fact]
	public void Three_germs_on_the_plate_bring_the_note_and_next_and_each_counts_once()
	{
		// A drag to the plate with no germ held leaves the count at 0.
		Do("click select_elina", "wait 2.5", "drag scanner box 4", "wait 2.5", "drag Princers plate_2");
		Assert.Equal(0, Plate_controller.check);
		// The same germ dropped on the plate twice counts as 1.
		Do("drag Princers bug_c_1", "drag Princers plate_2 2");
		Assert.Equal(1, Plate_controller.check);
		// The tweezers go back to Idle after dropping a germ.
		Assert.Equal("Idle", Obj("Princers").GetComponent<Animator>().state);
		Do("drag Princers bug_c_2", "drag Princers plate_2", "drag Princers bug_c_3", "drag Princers plate_2");
		Assert.Equal(3, Plate_controller.check);
		Assert.False(On("next"));
		Do("wait 6");
		Done("true_1");
		Assert.False(Shown("catch_bugs_cat"));
	}

	[Fact]
	public void Five_sprayed_germs_bring_the_note_and_next_and_each_counts_once()
	{
		// Spraying the first germ twice counts as 1.
		Do("click select_felix", "wait 2.5", "drag scanner box 4", "wait 2.5", "drag aerosol bug_c_1 2");
		Assert.Equal(1, aerosol_controller.check);
		Do("drag aerosol bug_c_2", "drag aerosol bug_c_3", "drag aerosol bug_c_4", "drag aerosol bug_c_5", "wait 6");
		Assert.Equal(5, aerosol_controller.check);
		Done("true_1");
		Assert.False(Shown("catch_bugs_dog"));
	}

	[Fact]
	public void Next_opens_the_soap_once_however_often_it_is_clicked()
	{
		FirstStep("elina");
		// The second click finds next closed: Out records it and the button's check stays at 1.
		Do("click next", "click next", "wait 2");
		Assert.Contains("next takes no click now", Out.ToString());
		Assert.Equal(1, Obj("next").GetComponent<click_btn>().check);
		Assert.False(On("next"));
		// Once next is pressed, the note moves up out of view to y 10.
		At("note", 0f, 10f);
		At("soap", 1.8f, -3.5f);
		Assert.True(On("bubbler_cat") && Shown("dirty"));
	}

	[Fact]
	public void Ten_strokes_of_soap_lather_the_pet()
	{
		FirstStep("elina");
		// Plays step 1 of Play's step table: ten soap strokes on bubbler_cat, then a 5 s wait.
		Next("elina", 1, 1);
		Assert.Equal(1f, Spa_controller.progress);
		Assert.Equal(1f, Alpha("bubbler_cat"));
		Done("true_2");
	}

	[Fact]
	public void Soap_and_shower_fade_in_steps()
	{
		FirstStep("elina");
		Do("click next", "wait 3.5", "drag soap bubbler_cat 8", "wait 1.1");
		// Eight strokes give an alpha of 0.9, compared to two decimal places.
		Assert.Equal(0.9f, Alpha("bubbler_cat"), 2);
		// Dragging to b first and then two more strokes makes ten in all, which finishes the soap
		// before next opens the shower.
		Do("drag soap b", "drag soap bubbler_cat 2", "wait 5", "click next", "wait 3.5");
		// The strokes add up over the loop, 2, 5 and 8 in all; after 2 the lather and dirt are at
		// 0.7 and the water at 0.2, and each time lather and dirt fade together.
		int[] strokes = { 2, 3, 3 };
		float[] lather = { 0.7f, 0.4f, 0.2f }, water = { 0.2f, 0.5f, 0.8f };
		for (int step = 0; step < 3; step++)
		{
			Do("drag shower b", "drag shower bubbler_cat " + strokes[step], "wait 1.1");
			Assert.Equal(lather[step], Alpha("bubbler_cat"), 2);
			Assert.Equal(lather[step], Alpha("dirty"), 2);
			Assert.Equal(water[step], Alpha("water"), 2);
		}
	}

	[Fact]
	public void The_rabbit_soaps_ten_strokes_after_the_cotton_ball()
	{
		FirstStep("gabby");
		// Nine strokes are one short, so the lather's collider stays on until the tenth.
		Do("click next", "wait 3.5", "drag soap bubbler_rabbit 9", "wait 2");
		Assert.True(On("bubbler_rabbit"));
		Do("drag soap b", "drag soap bubbler_rabbit", "wait 5");
		Done("true_2");
	}

	[Fact]
	public void The_shower_runs_while_held_and_rinses_the_lather_off()
	{
		FirstStep("elina");
		Next("elina", 1, 1);
		Do("click next", "wait 3.5");
		// Presses through Engine so the held state can be checked before release; voi_nuoc is
		// shown only while the shower is held.
		Engine.Press(Obj("shower"));
		Engine.Advance(0.1f);
		Assert.True(Shown("voi_nuoc"));
		Engine.Release();
		Assert.False(Shown("voi_nuoc"));
		Do("drag shower bubbler_cat 10", "wait 5");
		// Ten shower strokes bring the progress back from 1 to 0, with no dirt left and the water
		// fully shown.
		Assert.Equal(0f, Spa_controller.progress);
		Assert.Equal(0f, Alpha("dirty"));
		Assert.Equal(1f, Alpha("water"));
		Done("true_3");
	}

	[Fact]
	public void The_dryer_dries_each_drop_once()
	{
		FirstStep("elina");
		Next("elina", 1, 2);
		// Eight dryer drags, more than the five in Play's step table, still end with the count at
		// 0 and drop_3 fully faded.
		Do("click next", "wait 3.5", "drag dryer water 8", "wait 5");
		Assert.Equal(0, Dryer_controller.count);
		Assert.Equal(0f, Alpha("drop_3"));
		Done("true_4");
	}

	[Fact]
	public void Ten_card_strokes_finish_the_card_and_an_eleventh_changes_nothing()
	{
		FirstStep("elina");
		Next("elina", 1, 3);
		// The eleventh stroke leaves check_num at 10.
		Do("click next", "wait 3.5", "drag card box 11", "wait 5");
		Assert.Equal(10, Card_controller.check_num);
		Assert.False(On("card") || On("box"));
		Done("true_5");
	}

	[Fact]
	public void Brushing_swaps_the_pet_sprite_and_shows_the_teeth()
	{
		FirstStep("elina");
		Next("elina", 1, 4);
		// The pet sprite swaps 2.6 s after next, and the brush is used a second later.
		Do("click next", "wait 2.6");
		Assert.True(Shown("cat_2") && Shown("vt_cat"));
		Assert.False(Shown("cat_1"));
		Do("wait 1", "drag brush toothpaste 10", "wait 5");
		Assert.False(Shown("vt_cat") || Shown("toothpaste"));
		Done("true_6");
	}

	[Fact]
	public void Four_clipped_nails_swap_their_sprites_and_each_counts_once()
	{
		FirstStep("elina");
		Next("elina", 1, 5);
		// Clipping the first nail twice counts it once.
		Do("click next", "wait 2", "drag princer_cut nail_cat_df_0 2");
		Assert.Equal(1, cut_nail.check_cut);
		Assert.True(Shown("foot_cat"));
		Do("drag princer_cut nail_cat_df_1", "drag princer_cut nail_cat_df_2", "drag princer_cut nail_cat_df_3", "wait 5");
		// A clipped nail shows the cut sprite with its own index.
		Assert.Equal("nail_cut_3", Obj("nail_cat_df_3").GetComponent<SpriteRenderer>().sprite.name);
		Assert.False(Shown("circle_cat"));
		Done("true_7");
	}

	[Fact]
	public void The_rabbit_wound_is_cleaned_cut_stitched_and_taped()
	{
		FirstStep("gabby");
		// FirstStep has already played the whole wound sequence for the rabbit.
		Assert.True(Shown("anim_bt") && Shown("bump_h") && Shown("anim_khau") && Shown("adhesive_plaster"));
		Assert.False(Shown("anim_cut") || Shown("tien_3"));
		Done("true_1");
	}

	/// <summary>
	/// Runs once for each pet, with the sound expected when the show starts.
	/// </summary>
	[Theory]
	[InlineData("elina", "show_Meo")]
	[InlineData("felix", "show_Cho")]
	[InlineData("harley", "show_Panda")]
	[InlineData("gabby", "show_Tho")]
	public void Every_pet_plays_through_to_the_show(string pet, string sound)
	{
		FirstStep(pet);
		Next(pet, 1, 6);
		Do("click next", "wait 1");
		Assert.True(Shown("icon_hat") && Shown("icon_shirt") && Shown("icon_glasses") && Shown("btn_show"));
		Do("click btn_show", "wait 1.5");
		Assert.False(Shown("btn_show") || Shown("icon_hat"));
		Assert.True(Shown("btn_replay") && Shown("btn_more") && Shown("btn_like") && Shown("btn_rate") && Shown("sao"));
		Assert.Contains("sound " + sound + " plays", Out.ToString());
	}

	[Fact]
	public void Replay_pauses_the_pet_music_and_starts_over_with_no_pet()
	{
		// End plays the whole game up to the end buttons.
		End("felix");
		Do("click btn_replay", "wait 1.1");
		Assert.Contains("sound BGM_Cho paused", Out.ToString());
		Assert.Contains("sound BGM plays", Out.ToString());
		Assert.Equal("Title", Application.loadedLevelName);
		// Replay clears the pet flag the earlier choice set.
		Assert.False(slectpet.check_felix);
		Do("click select_gabby", "wait 2.5");
		// A new choice after replay shows the rabbit, with nothing of the dog or its scanner left.
		Assert.False(Shown("dog_1") || On("scanner"));
		Assert.True(Shown("rabbit_1"));
	}

	[Fact]
	public void Like_rate_and_more_open_their_pages()
	{
		End("elina");
		Do("click btn_like", "click btn_rate", "click btn_more");
		// Each button writes the page it opened to Out.
		Assert.Contains("url https://www.facebook.com/examplepetstudio?fref=ts opened", Out.ToString());
		Assert.Contains("url https://play.google.com/store/apps/details?id=com.example.AliceWashPets opened", Out.ToString());
		Assert.Contains("url http://redirect.example/com.example.AliceWashPets&device=UNITY_ANDROID opened", Out.ToString());
	}

	[Fact]
	public void Closing_the_promo_hides_it()
	{
		// The promo is on the Title scene that Play opens.
		Do("click close");
		Assert.False(Shown("www"));
	}

	[Fact]
	public void Each_title_shows_a_thought_not_shown_before_until_all_were_shown()
	{
		// Clears the record of thoughts already shown so that earlier tests don't change which
		// thoughts are picked.
		RD_Think.num.Clear();
		List<string> seen = new List<string>();
		for (int load = 0; load < 4; load++)
		{
			Engine.Load("Title");
			Do("wait 2.1");
			// Single fails the test unless exactly one think_ object is active.
			GameObject thought = Engine.Objects.Single(go => go.name.StartsWith("think_") && go.activeSelf);
			seen.Add(thought.name);
			Do("send think Close_Think");
			Assert.False(thought.activeSelf);
		}
		// Only the first three loads must differ; the fourth is recorded but not checked.
		Assert.Equal(3, seen.Take(3).Distinct().Count());
	}

	[Fact]
	public void A_clicked_button_pops_up_from_a_third_of_its_size()
	{
		Do("click select_elina");
		// The click sets the scale to 0.3 at once, and within 0.3 s it is back at 1.
		Assert.Equal(0.3f, Obj("select_elina").transform.localScale.x);
		Do("wait 0.3");
		Assert.Equal(1f, Obj("select_elina").transform.localScale.x, 2);
	}

	[Fact]
	public void Corner_anchors_keep_their_margins()
	{
		Do("click select_elina", "wait 1.1");
		// b sits 1.2 in from x = -20/3 and next 1.2 in from +20/3, both at y 4.2; for example
		// -6.667 + 1.2 = -5.467.
		At("b", -20f / 3 + 1.2f, 4.2f);
		At("next", 20f / 3 - 1.2f, 4.2f);
	}

	[Fact]
	public void The_hub_shows_hides_moves_and_fades_by_name()
	{
		// Messages to box name their target: note_controller shows a tick, note_controller_false
		// hides it, and foliage_controller moves Time to the origin.
		Do("click select_elina", "wait 2.5", "send box note_controller true_2");
		Assert.True(Shown("true_2"));
		Do("send box note_controller_false");
		Assert.False(Shown("true_2"));
		Do("send box foliage_controller Time");
		At("Time", 0f, 0f);
		// Sets the progress directly so that bold_color fades the drops to 0.5 within 1.1 s.
		Spa_controller.progress = 0.5f;
		Do("send box bold_color water", "wait 1.1");
		Assert.Equal(0.5f, Alpha("drop_1"), 2);
	}
}
