using UnityEngine;

public class Soap_controller : MonoBehaviour {
	public Spa_controller box;

	void Start () {
		box = GameObject.Find ("box").GetComponent<Spa_controller> ();
	}

	void Update () {
	
	}

	/// <summary>
	/// Soap raises the shared progress by 0.1 per bubble contact. The bubbles fade in to 0.3, 0.6 and
	/// 0.9 at progress 0.2, 0.5 and 0.8.
	/// </summary>
	void OnTriggerEnter2D(Collider2D other){

		if(other.name == "bubbler_cat" || other.name == "bubbler_bears" || other.name == "bubbler_dog" || other.name == "bubbler_rabbit" ){

		GameObject soundObject = GameObject.Find ("xa_phong");
		soundObject.GetComponent<AudioSource> ().Play ();
		
		Spa_controller.progress +=0.1f;
		Debug.Log (Spa_controller.progress);
		
		// progress is clamped at 1 and both colliders stop, leaving the bubbles fully shown for the
		// shower to lower.
		if(Spa_controller.progress >= 1f){
			Spa_controller.progress = 1f;
			this.GetComponent<Collider2D> ().enabled = false;
			other.GetComponent<Collider2D> ().enabled = false;
			iTween.FadeTo (other.gameObject, 1f, 1f);
		}

		if(Mathf.Approximately (Spa_controller.progress, 0.2f)){
			iTween.FadeTo (other.gameObject, 0.3f, 1f);
		}

		if(Mathf.Approximately (Spa_controller.progress, 0.5f)){
			iTween.FadeTo (other.gameObject, 0.6f, 1f);
		}

		if(Mathf.Approximately (Spa_controller.progress, 0.8f)){
			iTween.FadeTo (other.gameObject, 0.9f, 1f);
		}

		}
	}
}
