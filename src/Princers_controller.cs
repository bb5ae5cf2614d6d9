/*
 * Reacts when one of three named bug objects enters this trigger. Each match plays the same sound,
 * hides the bug and has the shared Spa_controller enable the plate_2 collider and disable the
 * Tu_linh collider and that bug's own collider. It then plays a different animation on Princers
 * for each bug.
 */
using UnityEngine;

public class Princers_controller : MonoBehaviour {
	
	public Spa_controller box;

	void Start () {
		// box must exist under that exact name when Start runs, since every match in the trigger
		// handler calls it.
		box = GameObject.Find ("box").GetComponent<Spa_controller> ();
	}

	void Update () {
	
	}

	void OnTriggerEnter2D(Collider2D other){

		if (other.name == "bug_c_1") {
			
			GameObject soundObject = GameObject.Find ("gap_vi_khuan");
			soundObject.GetComponent<AudioSource> ().Play ();
			// Deactivating the bug keeps it from entering this trigger again while it stays
			// inactive.
			other.gameObject.SetActive (false);
			box.collider_controller_false ("Tu_linh");
			box.collider_controller ("plate_2");
			box.collider_controller_false ("bug_1");

			GameObject princersObject = GameObject.Find ("Princers");
			princersObject.GetComponent<Animator> ().Play ("princers");
		}

		if (other.name == "bug_c_2") {

			GameObject soundObject = GameObject.Find ("gap_vi_khuan");
			soundObject.GetComponent<AudioSource> ().Play ();
			other.gameObject.SetActive (false);
			box.collider_controller ("plate_2");
			box.collider_controller_false ("Tu_linh");
			box.collider_controller_false ("bug_2");

			GameObject princersObject = GameObject.Find ("Princers");
			princersObject.GetComponent<Animator> ().Play ("princers_1");
		}

		if (other.name == "bug_c_3") {

			GameObject soundObject = GameObject.Find ("gap_vi_khuan");
			soundObject.GetComponent<AudioSource> ().Play ();
			other.gameObject.SetActive (false);
			box.collider_controller ("plate_2");
			box.collider_controller_false ("Tu_linh");
			box.collider_controller_false ("bug_3");

			GameObject princersObject = GameObject.Find ("Princers");
			princersObject.GetComponent<Animator> ().Play ("princers_2");
		}
	}
}
