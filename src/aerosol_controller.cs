/*
 * Sprays five named bugs while their colliders stay inside this trigger. Each match plays the
 * spray sound only if it is not already playing, counts the bug in the static check and disables
 * the bug's collider and animator. It then fades the bug out over one second and plays the aerosol
 * animation. When check reaches five, a1 returns the aerosol animator to Idle one second later.
 */
using UnityEngine;

public class aerosol_controller : MonoBehaviour {
	public Spa_controller box;

	static public int check;
	void Start () {
		 box = GameObject.Find ("box").GetComponent<Spa_controller> ();
		 // check is static, so without this reset the count would carry over from an earlier
		 // instance.
		 check = 0;
	}

	void Update () {
	
	}

	/// <summary>
	/// Stay fires on every physics step while the two overlap. Disabling the bug's collider below
	/// ends the contact, which keeps one bug from being counted more than once.
	/// </summary>
	void OnTriggerStay2D(Collider2D other){
	
		if (other.name == "bug_c_1") {
			
			GameObject soundObject = GameObject.Find ("binh_xit");
			if(!soundObject.GetComponent<AudioSource>().isPlaying){
				soundObject.GetComponent<AudioSource> ().Play ();
			}
			
			check++;
			other.GetComponent<Collider2D>().enabled = false;
			other.GetComponent<Animator>().enabled = false;
			iTween.FadeTo (other.gameObject, 0f, 1f);
			
			GameObject aerosolObject = GameObject.Find ("aerosol");
			aerosolObject.GetComponent<Animator> ().Play ("aerosol");
		}
		
		if (other.name == "bug_c_2") {
			
			GameObject soundObject = GameObject.Find ("binh_xit");
			if(!soundObject.GetComponent<AudioSource>().isPlaying){
				soundObject.GetComponent<AudioSource> ().Play ();
			}
			
			check++;
			other.GetComponent<Collider2D>().enabled = false;
			other.GetComponent<Animator>().enabled = false;
			iTween.FadeTo (other.gameObject, 0f, 1f);
			
			GameObject aerosolObject = GameObject.Find ("aerosol");
			aerosolObject.GetComponent<Animator> ().Play ("aerosol");
		}
		
		if (other.name == "bug_c_3") {
			
			GameObject soundObject = GameObject.Find ("binh_xit");
			if(!soundObject.GetComponent<AudioSource>().isPlaying){
				soundObject.GetComponent<AudioSource> ().Play ();
			}
			
			check++;
			other.GetComponent<Collider2D>().enabled = false;
			other.GetComponent<Animator>().enabled = false;
			iTween.FadeTo (other.gameObject, 0f, 1f);
			
			GameObject aerosolObject = GameObject.Find ("aerosol");
			aerosolObject.GetComponent<Animator> ().Play ("aerosol");
		}
		
		if (other.name == "bug_c_4") {
			
			GameObject soundObject = GameObject.Find ("binh_xit");
			if(!soundObject.GetComponent<AudioSource>().isPlaying){
				soundObject.GetComponent<AudioSource> ().Play ();
			}
			
			check++;
			other.GetComponent<Collider2D>().enabled = false;
			other.GetComponent<Animator>().enabled = false;
			iTween.FadeTo (other.gameObject, 0f, 1f);
			
			GameObject aerosolObject = GameObject.Find ("aerosol");
			aerosolObject.GetComponent<Animator> ().Play ("aerosol");
		}
		
		if (other.name == "bug_c_5") {
			
			GameObject soundObject = GameObject.Find ("binh_xit");
			if(!soundObject.GetComponent<AudioSource>().isPlaying){
				soundObject.GetComponent<AudioSource> ().Play ();
			}
			
			check++;
			other.GetComponent<Collider2D>().enabled = false;
			other.GetComponent<Animator>().enabled = false;
			iTween.FadeTo (other.gameObject, 0f, 1f);
			
			GameObject aerosolObject = GameObject.Find ("aerosol");
			aerosolObject.GetComponent<Animator> ().Play ("aerosol");
		}
		
		// This test runs after every stay call, not only calls with a bug. Once all five are
		// counted, each later call schedules another a1.
		if(check==5)
		{
			Invoke ("a1",1f);
		}
	}
	
	void a1()
	{
		GameObject aerosolObject = GameObject.Find ("aerosol");
		aerosolObject.GetComponent<Animator> ().Play ("Idle");
	}
}
