/*
 * Reacts to tools touching this object's trigger and runs the bg_2 treatment in order: ten ball
 * touches, then knife, princer_1, princer_2, then needle and tape. Each branch matches the other
 * collider's name, turns off or hides the used tool, and uses Invoke to arm the next tool after a
 * delay, so the steps only move forward in that order. The "tien_2" button shown by a4 hands
 * control to click_btn and dressing_contreller, whose "tien_3" click arms the needle and tape
 * here. The tape step ends by moving "note" in, ticking "true_1" and passing "next" to
 * collider_controller.
 */
using UnityEngine;

public class cut_controller : MonoBehaviour 
{
	/// <summary>
	/// Start replaces this with the Spa_controller on "box".
	/// </summary>
	public Spa_controller box;
	
	void Start () 
	{
		box = GameObject.Find ("box").GetComponent<Spa_controller> ();
	}
	
	void Update () 
	{
	
	}
	
	void OnTriggerEnter2D(Collider2D other)
	{
		if (other.name == "ball") 
		{
			GameObject soundObject = GameObject.Find ("boi_thuoc");
			soundObject.GetComponent<AudioSource>().Play ();
			
			// Each touch of the ball adds 0.1 to the shared static progress; ten touches reach 1, and
			// then progress goes back to 0 for the soap.
			Spa_controller.progress += 0.1f;
			Debug.Log (Spa_controller.progress);
			if (Spa_controller.progress >= 1) 
			{
				Spa_controller.progress = 0f;
				
				GetComponent<Collider2D>().enabled =false;
				other.GetComponent<Collider2D>().enabled =false;
				
				GameObject bong_lau = GameObject.Find ("bg_2").transform.FindChild ("bong_lau").gameObject;
				iTween.FadeTo (bong_lau, 1, 1);
				
				Invoke ("a1", 1f);
			}
			
			// The fade steps at 0.2, 0.5 and 0.8 use Mathf.Approximately because sums of 0.1f may
			// not be exact. After the reset at 1, progress is 0 and none of them match.
			if (Mathf.Approximately (Spa_controller.progress, .2f)) 
			{
				GameObject bong_lau = GameObject.Find ("bg_2").transform.FindChild ("bong_lau").gameObject;
				iTween.FadeTo (bong_lau, 0.3f, 1);
			}
			if (Mathf.Approximately (Spa_controller.progress, .5f)) 
			{
				GameObject bong_lau = GameObject.Find ("bg_2").transform.FindChild ("bong_lau").gameObject;
				iTween.FadeTo (bong_lau, 0.6f, 1);
			}
			if (Mathf.Approximately (Spa_controller.progress, .8f)) 
			{
				GameObject bong_lau = GameObject.Find ("bg_2").transform.FindChild ("bong_lau").gameObject;
				iTween.FadeTo (bong_lau, 0.9f, 1);
			}
		}
	
		if (other.name == "knife") 
		{
			box.collider_controller_false ("bong_lau");

			box.NV_controller ("anim_cut");
			// Hiding the knife stops further triggers from it. a2 reactivates it 2.5 s later at a
			// fixed local position.
			other.gameObject.SetActive (false);
			Invoke ("a2", 2.5f);
		}
		
		if (other.name == "princer_1") 
		{
			GameObject soundObject = GameObject.Find ("normal_button");
			soundObject.GetComponent<AudioSource>().Play ();
			box.collider_controller_false ("bong_lau");
			
			box.NV_controller ("princer_h_1");
			other.gameObject.SetActive (false);
			
			Invoke ("a3", .5f);
		}
		
		if (other.name == "princer_2") 
		{
			GameObject soundObject = GameObject.Find ("normal_button");
			soundObject.GetComponent<AudioSource>().Play ();
			box.collider_controller_false ("bong_lau");
			
			box.NV_controller ("princer_h_2");
			other.gameObject.SetActive (false);
			
			Invoke ("a4", 1);
		}
		
		if (other.name == "needle") 
		{
			box.collider_controller_false ("bong_lau");
			
			box.NV_controller ("anim_khau");
			box.NV_controller_false ("anim_cut");
			
			other.gameObject.SetActive (false);
			// a5 waits 4 s, then brings the needle back and starts the tape's animation.
			Invoke ("a5", 4);
		}
		
		if (other.name == "tape") 
		{
			GameObject soundObject = GameObject.Find ("bang_vet_thuong");
			soundObject.GetComponent<AudioSource>().Play ();
			box.collider_controller_false ("bong_lau");
			
			box.NV_controller ("adhesive_plaster");
			Invoke ("a6", 1);
		}
		
		
	}
	
	/// <summary>
	/// Runs 1 s after the tenth ball touch. It re-arms "bong_lau" and the knife and starts the
	/// "dc_knife" animation.
	/// </summary>
	void a1()
	{
		
		
		box.collider_controller ("bong_lau");
		box.collider_controller ("knife");
		GameObject knife = GameObject.Find ("bg_2").transform.FindChild ("knife").gameObject;
		knife.GetComponent<Animator> ().Play ("dc_knife");
	}
	
	void a2()
	{
		box.collider_controller ("bong_lau");
		GameObject knife = GameObject.Find ("bg_2").transform.FindChild ("knife").gameObject;
		knife.gameObject.SetActive (true);
		knife.transform.localPosition = new Vector3 (-1.69f, -6.73f, 0);
		
		box.collider_controller ("princer_1");
		GameObject princer_1 = GameObject.Find ("bg_2").transform.FindChild ("princer_1").gameObject;
		princer_1.GetComponent<Animator> ().Play ("dc_princer_1");
	}

	void a3()
	{
		box.collider_controller ("bong_lau");
		box.collider_controller ("princer_2");
		GameObject princer_2 = GameObject.Find ("bg_2").transform.FindChild ("princer_2").gameObject;
		// princer_2 plays the clip named "dc_princer_1", the same clip princer_1 uses.
		princer_2.GetComponent<Animator> ().Play ("dc_princer_1");
	}
	
	void a4()
	{
		box.NV_controller ("tien_2");


	}
	
	void a5()
	{
		box.collider_controller ("bong_lau");
		GameObject needle = GameObject.Find ("bg_2").transform.FindChild ("needle").gameObject;
		needle.gameObject.SetActive (true);
		needle.transform.localPosition = new Vector3 (-1f, -6.46f, 0);
		
		box.collider_controller ("tape");
		GameObject tape= GameObject.Find ("bg_2").transform.FindChild ("tape").gameObject;
		tape.GetComponent<Animator> ().Play ("tape");
		
	}
	
	/// <summary>
	/// Moves "note" to the origin; click_btn moves it back to y = 10 on each "next" step.
	/// </summary>
	void a6()
	{
		GameObject note = GameObject.Find ("note");
		iTween.MoveTo (note.gameObject, new Vector3 (0, 0, 0), 1);
		
		Invoke ("a7", 1.5f);
	}
	
	void a7()
	{
		GameObject tick= GameObject.Find ("note").transform.FindChild ("true_1").gameObject;
		tick.gameObject.SetActive (true);
		iTween.MoveTo (tick.gameObject, new Vector3 (-1f, 1.75f, 0), 1);
		
		Invoke ("a8", 1f);
	}
	
	/// <summary>
	/// Last link in the chain: "next" goes to collider_controller after click_btn turned that
	/// button's collider off on its previous click.
	/// </summary>
	void a8()
	{
		box.collider_controller ("next");
		
	}
}
