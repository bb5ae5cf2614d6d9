/*
 * Handles clicks for several buttons in one script. OnMouseDown branches on this GameObject's own
 * name, so the same component on "next", "btn_replay", "tien_1" to "tien_3" and "btn_show" does
 * different work on each. Most follow-up steps run through Invoke with method-name strings after
 * short delays, so renaming a1 to a7, dr_1 to dr_4, cld_1, cut, music_dc, show_1, show_2 or
 * load_lv silently breaks the call. Which pet's assets are used depends on the static flags in
 * slectpet. Scene objects are reached through the Spa_controller found on "box".
 */
using UnityEngine;

public class click_btn : MonoBehaviour 
{
	/// <summary>
	/// Start replaces this with the Spa_controller on the active "box" object, so any Inspector
	/// value is overwritten. A scene without that object makes Start throw.
	/// </summary>
	public Spa_controller box;
	/// <summary>
	/// Counts clicks on "next": values 1 to 7 each pick one step, and a larger count does nothing
	/// beyond the sound and disabling the collider. Each instance keeps its own count, so the count
	/// only matters on the object named "next".
	/// </summary>
	public int check;
	
	void Start () 
	{
		box = GameObject.Find ("box").GetComponent<Spa_controller> ();
	}
	
	void Update () 
	{
	
	}
	/// <summary>
	/// Runs only when this object's collider receives the click. The name checks are separate ifs,
	/// but a GameObject has one name, so at most one branch runs.
	/// </summary>
	void OnMouseDown()
	{
		if (name == "btn_replay") 
		{
			GameObject soundObject = GameObject.Find ("normal_button");
			soundObject.GetComponent<AudioSource>().Play ();
			// load_lv runs 1 second later, after the button sound has started; the music pauses
			// below happen at once.
			Invoke ("load_lv", 1f);
			
			// Each flag is checked separately, so if more than one were set, every matching track
			// would be paused.
			if (slectpet.check_elina == true) {
				GameObject music= GameObject.Find ("BGM_Meo");
				music.GetComponent<AudioSource>().Pause ();
			}
			if (slectpet.check_felix == true) {
				GameObject music= GameObject.Find ("BGM_Cho");
				music.GetComponent<AudioSource>().Pause ();
			}
			if (slectpet.check_harley == true) {
				GameObject music= GameObject.Find ("BGM_Gautruc");
				music.GetComponent<AudioSource>().Pause ();
			}
			if (slectpet.check_gabby == true) {
				GameObject music= GameObject.Find ("BGM_Tho");
				music.GetComponent<AudioSource>().Pause ();
			}
		}
		
		if (name == "next") 
		{
			GameObject soundObject = GameObject.Find ("normal_button");
			soundObject.GetComponent<AudioSource>().Play ();
			// With this collider off, further clicks are ignored until it is turned back on.
			// cut_controller.a8 later passes "next" to box.collider_controller.
			GetComponent<Collider2D>().enabled = false;
			// Example: the third click leaves check at 3, so only the check == 3 block runs and a3
			// is scheduled.
			check ++;
			
			if (check == 1 ) 
			{
				
				// With no pet flag set, neither block runs and the click is used up with nothing
				// scheduled.
				if (slectpet.check_elina == true || slectpet.check_felix == true || slectpet.check_harley == true ) 
				{
					box.NV_controller ("dirty");
					GameObject note = GameObject.Find ("note");
					iTween.MoveTo (note.gameObject, new Vector3 (0, 10, 0), 1);
					
					Invoke ("a1", .5f) ;
				}
				
				
				// For gabby, bg_2 also slides to x = -10 and two more names go to
				// NV_controller_false, which the other pets do not get.
				if (slectpet.check_gabby == true) 
				{
					box.NV_controller ("dirty");
					
					Invoke ("a1", .5f) ;
				
				
					
					GameObject note = GameObject.Find ("note");
					iTween.MoveTo (note.gameObject, new Vector3(0, 10, 0) , 1) ;
				
					GameObject bg_2 = GameObject.Find ("bg_2");
					iTween.MoveTo (bg_2.gameObject, new Vector3(-10, 0, 0 ) , 1) ;

					box.NV_controller_false ("x_ray_machine_2");
					
					box.NV_controller_false ("skeleton_rabbit");

					

					
				}
			}
			
			if (check == 2 ) 
			{
				if (slectpet.check_elina == true || slectpet.check_felix == true || slectpet.check_harley == true || slectpet.check_gabby == true)
				{
					GameObject note = GameObject.Find ("note");
					iTween.MoveTo (note.gameObject, new Vector3 (0, 10, 0), 1);
					
					Invoke ("a2", .5f) ;
				}
			}
			
			if (check == 3 ) 
			{
				if (slectpet.check_elina == true || slectpet.check_felix == true || slectpet.check_harley == true || slectpet.check_gabby == true)
				{
					GameObject note = GameObject.Find ("note");
					iTween.MoveTo (note.gameObject, new Vector3 (0, 10, 0), 1);
					
					Invoke ("a3", .5f) ;
				}
			}
			
			if (check == 4 ) 
			{
				if (slectpet.check_elina == true || slectpet.check_felix == true || slectpet.check_harley == true || slectpet.check_gabby == true)
				{
					GameObject note = GameObject.Find ("note");
					iTween.MoveTo (note.gameObject, new Vector3 (0, 10, 0), 1);
					
					Invoke ("a4", .5f) ;
				}
			}
			
			if (check == 5 ) 
			{
				if (slectpet.check_elina == true || slectpet.check_felix == true || slectpet.check_harley == true || slectpet.check_gabby == true){
					GameObject note = GameObject.Find ("note");
					iTween.MoveTo (note.gameObject, new Vector3 (0, 10, 0), 1);
					
					Invoke ("a5", .5f) ;
				}
			}
			
			if (check == 6 ) 
			{
				if (slectpet.check_elina == true || slectpet.check_felix == true || slectpet.check_harley == true || slectpet.check_gabby == true){
					GameObject note = GameObject.Find ("note");
					iTween.MoveTo (note.gameObject, new Vector3 (0, 10, 0), 1);
					
					Invoke ("a6", .5f) ;
				}
			}
			
			if (check == 7 ) 
			{
				if (slectpet.check_elina == true || slectpet.check_felix == true || slectpet.check_harley == true || slectpet.check_gabby == true){
					GameObject note = GameObject.Find ("note");
					iTween.MoveTo (note.gameObject, new Vector3 (0, 10, 0), 1);
					
					Invoke ("a7", .5f) ;
				}
			}
		}
		
	
		
		// Slides bg_2 to the origin over 1 second and starts the "dc_ball" animation.
		// cut_controller counts that ball's trigger touches.
		if (name == "tien_1") 
		{
			GameObject soundObject = GameObject.Find ("normal_button");
			soundObject.GetComponent<AudioSource>().Play ();
			
			GameObject bg_2 = GameObject.Find ("bg_2");
			iTween.MoveTo (bg_2.gameObject, new Vector3(0, 0, 0 ) , 1) ;
			
			box.NV_controller_false ("tien_1");
			
			// Transform.FindChild searches under bg_2 and also reaches inactive children, which
			// GameObject.Find would skip.
			GameObject ball = GameObject.Find ("bg_2").transform.FindChild ("ball").gameObject;
			ball.GetComponent<Animator> ().Play ("dc_ball");
			
		}
		
		if (name == "tien_2") 
		{
			GameObject soundObject = GameObject.Find ("normal_button");
			soundObject.GetComponent<AudioSource>().Play ();
			
			GameObject bg_3 = GameObject.Find ("bg_3");
			iTween.MoveTo (bg_3.gameObject, new Vector3(0, 0, 0 ) , 1) ;
			
			box.NV_controller_false ("tien_2");
			
			GameObject bg_2 = GameObject.Find ("bg_2");
			// With a duration of 0, bg_2 moves aside at once while bg_3 slides in.
			iTween.MoveTo (bg_2.gameObject, new Vector3(-10, 0, 0 ) , .0f) ;
			
			GameObject germicide = GameObject.Find ("bg_3").transform.FindChild ("germicide").gameObject;
			germicide.GetComponent<Animator> ().Play ("germicide");
			
		}
		
		

		// Sets up the needle and tape stage on bg_2: the cloth fades out, bg_3 jumps away, bg_2
		// slides back and the needle animation starts. cut_controller reacts when the needle and
		// the tape touch its trigger.
		if (name == "tien_3") 
		{
			GameObject soundObject = GameObject.Find ("normal_button");
			soundObject.GetComponent<AudioSource>().Play ();
			
			GameObject bong_lau = GameObject.Find ("bg_2").transform.FindChild ("bong_lau").gameObject;
			iTween.FadeTo (bong_lau, 0, 1);
			
			GameObject bg_3 = GameObject.Find ("bg_3");
			iTween.MoveTo (bg_3.gameObject, new Vector3(-10, 0, 0 ) , 0) ;
			
			GameObject bg_2 = GameObject.Find ("bg_2");
			iTween.MoveTo (bg_2.gameObject, new Vector3(0, 0, 0 ) , 1) ;
			
			
			box.NV_controller_false ("tien_3");
			box.NV_controller_false ("tien_2");
			
			box.NV_controller ("needle");
			box.NV_controller ("tape");
			
			box.NV_controller_false ("ball");
			box.NV_controller_false ("knife");
			
			box.NV_controller_false ("princer_h_1");
			box.NV_controller_false ("princer_h_2");
			
			box.collider_controller ("bong_lau");
			
			GameObject needle = GameObject.Find ("bg_2").transform.FindChild ("needle").gameObject;
			needle.GetComponent<Animator> ().Play ("tape");
			
			
		}
		
		if (name == "btn_show") 
		{
			GameObject soundObject = GameObject.Find ("normal_button");
			soundObject.GetComponent<AudioSource>().Play ();
			
			// show_1 at 0.52 s swaps the dressing icons for the end buttons, then show_2 at 1 s
			// plays the pet's show sound.
			Invoke ("show_1", .52f) ;
			
			Invoke ("show_2", 1) ;
		}
		
		
		
		
	}
	
	/// <summary>
	/// Runs 1 second after a "btn_replay" click. The statements after Application.LoadLevel still
	/// run in this call, and all four slectpet flags end up false.
	/// </summary>
	void load_lv()
	{
		
		Application.LoadLevel ("Title") ;
		// If no active object has the tag "music", FindGameObjectWithTag returns null and the Play
		// call throws.
		GameObject music = GameObject.FindGameObjectWithTag ("music");
		music.GetComponent<AudioSource>().Play ();
		
		slectpet.check_elina = false;
		slectpet.check_felix = false;
		slectpet.check_gabby = false;
		slectpet.check_harley = false;
	}
	
	/// <summary>
	/// Step 1, 0.5 s after the click: music_dc follows 0.2 s later, and the bubbler name for the
	/// current pet goes to collider_controller.
	/// </summary>
	void a1()
	{
		Invoke ("music_dc", 0.2F) ;
		
		box.icon_controller ("soap");
		if (slectpet.check_elina == true)
		{
			box.collider_controller ("bubbler_cat");
		} 
		if (slectpet.check_felix == true)
		{
			box.collider_controller ("bubbler_dog");
		}
		if (slectpet.check_gabby == true)
		{
			box.collider_controller ("bubbler_rabbit");
		}
		if (slectpet.check_harley == true)
		{
			box.collider_controller ("bubbler_bears");
		}
	}
	
	void a2()
	{
		Invoke ("music_dc", 0.2F) ;
		
		box.icon_controller ("shower");
		if (slectpet.check_elina == true)
		{
			box.collider_controller ("bubbler_cat");
		} 
		if (slectpet.check_felix == true)
		{
			box.collider_controller ("bubbler_dog");
		}
		if (slectpet.check_gabby == true)
		{
			box.collider_controller ("bubbler_rabbit");
		}
		if (slectpet.check_harley == true)
		{
			box.collider_controller ("bubbler_bears");
		}
	}
	
	/// <summary>
	/// Turns on the Collider2D of each direct child of "water" under "a". A foreach over a
	/// Transform visits only direct children, and a child without a Collider2D would throw.
	/// </summary>
	void a3()
	{
		Invoke ("music_dc", 0.2F) ;
		
		box.icon_controller ("dryer");
		if (slectpet.check_elina == true || slectpet.check_felix == true || slectpet.check_gabby == true || slectpet.check_harley == true){
			GameObject water = GameObject.Find ("a").transform.FindChild ("water").gameObject;
			foreach (Transform child in water.transform) 
			{
				child.GetComponent<Collider2D>().enabled =true;
			}
		}
	}
	
	void a4()
	{
		Invoke ("music_dc", 0.2F) ;
		
		box.icon_controller ("card");
		box.collider_controller ("box");
	}
	
	/// <summary>
	/// Timing example: a click at 0 s, a5 at 0.5 s, dr_N at 1.5 s and cld_1 at 3.0 s, so
	/// "toothpaste" reaches collider_controller three seconds after the click. Here music_dc waits
	/// 0.5 s instead of 0.2 s.
	/// </summary>
	void a5()
	{
		Invoke ("music_dc", 0.5F) ;
		
		box.icon_controller ("brush");
		if (slectpet.check_elina == true)
		{
			box.NV_controller ("cat_2");
			box.NV_controller_false ("cat_1");
			
			Invoke ("dr_1", 1);
		}
		if (slectpet.check_felix == true)
		{
			box.NV_controller ("dog_2");
			box.NV_controller_false ("dog_1");
			
			Invoke ("dr_2", 1);
		}
		if (slectpet.check_gabby == true)
		{
			box.NV_controller ("rabbit_2");
			box.NV_controller_false ("rabbit_1");
			
			Invoke ("dr_3", 1);
		}
		if (slectpet.check_harley == true)
		{
			box.NV_controller ("bears_2");
			box.NV_controller_false ("bears_1");
			
			Invoke ("dr_4", 1);
		}
	}
	
	/// <summary>
	/// cut runs 1 second later, which is 1.5 s after the "next" click.
	/// </summary>
	void a6()
	{
		Invoke ("music_dc", 0.2F) ;
		
		box.icon_controller ("princer_cut");
		Invoke ("cut", 1);
	}
	
	/// <summary>
	/// Step 7 has no music_dc call. It reveals three icons and "btn_show", and clicking "btn_show"
	/// leads to show_1 and show_2.
	/// </summary>
	void a7()
	{
		box.NV_controller ("icon_hat");
		box.NV_controller ("icon_shirt");
		box.NV_controller ("icon_glasses");
		box.NV_controller ("btn_show");
	}
	
	/// <summary>
	/// dr_1 to dr_4 differ only in the child they show. Each one activates its child, scales it to
	/// 0.6 over 1 second and schedules cld_1 1.5 s later.
	/// </summary>
	void dr_1()
	{
		GameObject vt_cat= GameObject.Find ("a").transform.FindChild ("vt_cat").gameObject;
		vt_cat.gameObject.SetActive (true);
		iTween.ScaleTo (vt_cat.gameObject, new Vector3 (0.6f, 0.6f, 0), 1);
		
		Invoke ("cld_1", 1.5f);
	}
	
	void dr_2()
	{
		GameObject vt_dog= GameObject.Find ("a").transform.FindChild ("vt_dog").gameObject;
		vt_dog.gameObject.SetActive (true);
		iTween.ScaleTo (vt_dog.gameObject, new Vector3 (0.6f, 0.6f, 0), 1);
		
		Invoke ("cld_1", 1.5f);
	}
	
	void dr_3()
	{
		GameObject vt_rabbit= GameObject.Find ("a").transform.FindChild ("vt_rabbit").gameObject;
		vt_rabbit.gameObject.SetActive (true);
		iTween.ScaleTo (vt_rabbit.gameObject, new Vector3 (0.6f, 0.6f, 0), 1);
		
		Invoke ("cld_1", 1.5f);
	}
	
	void dr_4()
	{
		GameObject vt_bears= GameObject.Find ("a").transform.FindChild ("vt_bears").gameObject;
		vt_bears.gameObject.SetActive (true);
		iTween.ScaleTo (vt_bears.gameObject, new Vector3 (0.6f, 0.6f, 0), 1);
		
		Invoke ("cld_1", 1.5f);
	}
	
	void cld_1()
	{
		box.collider_controller ("toothpaste");
	}
	
	/// <summary>
	/// The foot name depends on the pet, but the circle and nail names below are the same for every
	/// pet. Those four nail names are the ones cut_nail reacts to.
	/// </summary>
	void cut()
	{
		if (slectpet.check_elina == true) 
		{
			box.NV_controller ("foot_cat");
		}
		if (slectpet.check_felix == true) 
		{
			box.NV_controller ("foot_dog");
		}
		if (slectpet.check_gabby == true) 
		{
			box.NV_controller ("foot_rabbit");
		}
		if (slectpet.check_harley == true) 
		{
			box.NV_controller ("foot_bears");
		}
		
		if (slectpet.check_elina == true || slectpet.check_felix == true || slectpet.check_gabby == true || slectpet.check_harley == true) 
		{
			GameObject cut_cat= GameObject.Find ("a").transform.FindChild ("circle_cat").gameObject;
			cut_cat.gameObject.SetActive (true);
			iTween.ScaleTo (cut_cat.gameObject, new Vector3 (0.6f, 0.6f, 0), 1);
			
			box.collider_controller ("nail_cat_df_0");
			box.collider_controller ("nail_cat_df_1");
			box.collider_controller ("nail_cat_df_2");
			box.collider_controller ("nail_cat_df_3");
		}
 
		
		
	}
	
	/// <summary>
	/// Plays the sound on "cong_cu_bay_vao". a1 to a6 call this through Invoke.
	/// </summary>
	void music_dc()
	{
		GameObject soundObject = GameObject.Find ("cong_cu_bay_vao");
		soundObject.GetComponent<AudioSource>().Play ();
	}
	
	void show_1()
	{
		box.NV_controller_false ("icon_hat");
		box.NV_controller_false ("icon_shirt");
		box.NV_controller_false ("icon_glasses");
		box.NV_controller_false ("btn_show");
		
		box.NV_controller ("btn_replay");
		box.NV_controller ("btn_more");
		box.NV_controller ("btn_like");
		box.NV_controller ("btn_rate");
	}
	
	/// <summary>
	/// Flags are checked separately, so each set flag plays its own clip. "sao" goes to
	/// NV_controller whatever the flags are.
	/// </summary>
	void show_2()
	{
		if (slectpet.check_elina == true) 
		{
			GameObject show = GameObject.Find ("show_Meo");
			show.GetComponent<AudioSource>().Play ();
		}
		if (slectpet.check_felix == true) 
		{
			GameObject show = GameObject.Find ("show_Cho");
			show.GetComponent<AudioSource>().Play ();
		}
		if (slectpet.check_harley == true) 
		{
			GameObject show = GameObject.Find ("show_Panda");
			show.GetComponent<AudioSource>().Play ();
		}
		if (slectpet.check_gabby == true) 
		{
			GameObject show = GameObject.Find ("show_Tho");
			show.GetComponent<AudioSource>().Play ();
		}
		box.NV_controller ("sao");
	}
}
