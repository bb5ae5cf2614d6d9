using UnityEngine;

/// <summary>
/// Plate for the tweezers: each germ the tweezers bring counts once, and the tweezers go back to
/// Idle.
/// </summary>
public class Plate_controller : MonoBehaviour {

	Spa_controller box;

	/// <summary>
	/// Static and reset in Start. It counts the germs dropped on the plate, three in all.
	/// </summary>
	static public int check;

	void Start () {
		box = GameObject.Find ("box").GetComponent<Spa_controller> ();
		check = 0;
	}

	void Update () {
	
	}

	/// <summary>
	/// Princers_controller turns the plate's collider on when a germ is picked; turning it off
	/// again here keeps each germ to one count.
	/// </summary>
	void OnTriggerEnter2D(Collider2D other){

		if (other.name == "Princers") {

			check++;
			box.collider_controller_false ("plate_2");
			box.collider_controller ("Tu_linh");

			other.GetComponent<Animator> ().Play ("Idle");
		}
	}
}
