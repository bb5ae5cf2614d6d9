/*
 * Counts nail cuts. When one of four nail colliders enters this object's trigger, it plays the
 * clipping sound and the "cut_mc" animation on "princer_cut", turns that nail's collider off so it
 * counts once, and 0.3 s later swaps the nail's sprite for the matching one of nail_1 to nail_4.
 * The static check_cut is shared by all instances, and every instance resets it to 0 in Start.
 */
using UnityEngine;

public class cut_nail : MonoBehaviour 
{
	/// <summary>
	/// Goes up by one for each distinct nail, so it reaches 4 after all four. Because it is static,
	/// it keeps its value until some instance's Start resets it.
	/// </summary>
	public static int check_cut;
	public Sprite nail_1;
	public Sprite nail_2;
	public Sprite nail_3;
	public Sprite nail_4;
	
	void Start () 
	{
		check_cut = 0;
	}
	
	void Update () 
	{
	
	}
	
	void OnTriggerEnter2D(Collider2D other)
	{
		if (other.name == "nail_cat_df_0") 
		{
			GameObject soundObject = GameObject.Find ("cat_mong");
			soundObject.GetComponent<AudioSource>().Play ();
			check_cut ++;
			other.GetComponent<Collider2D>().enabled =false;
			Invoke ("dang_1", 0.3f);
		
			GameObject princer_cut = GameObject.Find ("princer_cut");
			princer_cut.GetComponent<Animator> ().Play ("cut_mc");
		}
		
		if (other.name == "nail_cat_df_1") 
		{
			GameObject soundObject = GameObject.Find ("cat_mong");
			soundObject.GetComponent<AudioSource>().Play ();
			check_cut ++;
			other.GetComponent<Collider2D>().enabled =false;
			Invoke ("dang_2", 0.3f);
			
			GameObject princer_cut = GameObject.Find ("princer_cut");
			princer_cut.GetComponent<Animator> ().Play ("cut_mc");
		}
		
		if (other.name == "nail_cat_df_2") 
		{
			GameObject soundObject = GameObject.Find ("cat_mong");
			soundObject.GetComponent<AudioSource>().Play ();
			check_cut ++;
			other.GetComponent<Collider2D>().enabled =false;
			Invoke ("dang_3", 0.3f);
			
			GameObject princer_cut = GameObject.Find ("princer_cut");
			princer_cut.GetComponent<Animator> ().Play ("cut_mc");
		}
		
		if (other.name == "nail_cat_df_3") 
		{
			GameObject soundObject = GameObject.Find ("cat_mong");
			soundObject.GetComponent<AudioSource>().Play ();
			check_cut ++;
			other.GetComponent<Collider2D>().enabled =false;
			Invoke ("dang_4", 0.3f);
			
			GameObject princer_cut = GameObject.Find ("princer_cut");
			princer_cut.GetComponent<Animator> ().Play ("cut_mc");
		}
	}
	
	/// <summary>
	/// dang_1 to dang_4 differ only in the nail child and the sprite. They search under "a" and
	/// "circle_cat", the circle that click_btn.cut shows.
	/// </summary>
	void dang_1()
	{
		GameObject nail_cat = GameObject.Find ("a").transform.FindChild ("circle_cat").transform.FindChild ("nail_cat_df_0").gameObject;
		nail_cat.GetComponent<SpriteRenderer>().sprite = nail_1;
	}
	
	void dang_2()
	{
		GameObject nail_cat = GameObject.Find ("a").transform.FindChild ("circle_cat").transform.FindChild ("nail_cat_df_1").gameObject;
		nail_cat.GetComponent<SpriteRenderer>().sprite = nail_2;
	}
	
	void dang_3()
	{
		GameObject nail_cat = GameObject.Find ("a").transform.FindChild ("circle_cat").transform.FindChild ("nail_cat_df_2").gameObject;
		nail_cat.GetComponent<SpriteRenderer>().sprite = nail_3;
	}
	
	void dang_4()
	{
		GameObject nail_cat = GameObject.Find ("a").transform.FindChild ("circle_cat").transform.FindChild ("nail_cat_df_3").gameObject;
		nail_cat.GetComponent<SpriteRenderer>().sprite = nail_4;
	}
}
