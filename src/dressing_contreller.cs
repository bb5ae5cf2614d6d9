/*
 * Runs the bg_3 dressing steps. A germicide touch plays "anim_bt", and 3 s later a1 returns the
 * germicide and arms "bump". A bump touch shows "bump_h", and 0.5 s later a2 shows "tien_3", the
 * button click_btn handles next.
 */
using UnityEngine;

public class dressing_contreller : MonoBehaviour 
{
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
		if (other.name == "germicide") 
		{
			box.collider_controller_false ("bone");

			box.NV_controller ("anim_bt");
			other.gameObject.SetActive (false);
			Invoke ("a1", 3);
		}
		
		if (other.name == "bump") 
		{
			GameObject soundObject = GameObject.Find ("bang_vet_thuong");
			soundObject.GetComponent<AudioSource>().Play ();
			box.collider_controller_false ("bong_lau");
			
			box.NV_controller ("bump_h");
			other.gameObject.SetActive (false);
			
			Invoke ("a2", .5f);
		}
		
	
	}
	
	void a1()
	{
		box.collider_controller ("bone");
		GameObject germicide = GameObject.Find ("bg_3").transform.FindChild ("germicide").gameObject;
		germicide.gameObject.SetActive (true);
		// Resetting the local position puts the reactivated germicide back at its fixed spot.
		germicide.transform.localPosition = new Vector3 (-1.55f, -4.77f, 0);
		
		box.collider_controller ("bump");
		GameObject bump = GameObject.Find ("bg_3").transform.FindChild ("bump").gameObject;
		bump.GetComponent<Animator> ().Play ("germicide");
	}
	
	void a2()
	{
		box.NV_controller ("tien_3");
	}
}
