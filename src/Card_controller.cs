using UnityEngine;

public class Card_controller : MonoBehaviour {

	/// <summary>
	/// Static and reset in Start. It counts the strokes of the card over box, ten in all.
	/// </summary>
	public static int check_num;

	void Start () {
		check_num = 0;
	}

	void Update () {
	
	}

	/// <summary>
	/// At ten strokes both colliders stop, so the count stops there.
	/// </summary>
	void OnTriggerEnter2D(Collider2D other){

		if(other.name == "box"){

		check_num ++;

		if(check_num == 10){
			this.GetComponent<Collider2D> ().enabled = false;
			other.GetComponent<Collider2D> ().enabled = false;
		}

		}
	}
}
