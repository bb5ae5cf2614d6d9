using UnityEngine;

public class Shower_controller : MonoBehaviour {
	public Spa_controller box;

	void Start () {
		box = GameObject.Find ("box").GetComponent<Spa_controller> ();
	}

	void Update () {
	
	}

	/// <summary>
	/// The shower lowers the shared progress by 0.1 per bubble contact. As progress falls, the
	/// bubbles and dirt fade out and the water fades in.
	/// </summary>
	void OnTriggerEnter2D(Collider2D other){

		if(other.name == "bubbler_cat" || other.name == "bubbler_bears" || other.name == "bubbler_dog" || other.name == "bubbler_rabbit" ){
		Spa_controller.progress -= 0.1f;
		Debug.Log (Spa_controller.progress);
		
		// At zero the rinse is done. progress is clamped, both colliders are turned off so later
		// contacts do nothing, the dirt clears and the water is fully shown.
		if(Spa_controller.progress <= 0f){
			Spa_controller.progress = 0f;
			this.GetComponent<Collider2D> ().enabled = false;
			other.GetComponent<Collider2D> ().enabled = false;
			iTween.FadeTo (other.gameObject, 0f, 1f);

			GameObject dirtyObject = GameObject.Find ("a").transform.FindChild ("dirty").gameObject;
			iTween.FadeTo (dirtyObject.gameObject, 0f, 1f);

			GameObject waterObject = GameObject.Find ("a").transform.FindChild ("water").gameObject;
			iTween.FadeTo (waterObject.gameObject, 1f, 1f);
		}

		// As progress falls through 0.8, 0.5 and 0.2 the bubbles and dirt go to 0.7, 0.4 and 0.2, and the
		// water goes to 0.2, 0.5 and 0.8.
		if(Mathf.Approximately (Spa_controller.progress, 0.8f)){
			iTween.FadeTo (other.gameObject, 0.7f, 1f);

			GameObject dirtyObject = GameObject.Find ("a").transform.FindChild ("dirty").gameObject;
			iTween.FadeTo (dirtyObject.gameObject, 0.7f, 1f);

			GameObject waterObject = GameObject.Find ("a").transform.FindChild ("water").gameObject;
			iTween.FadeTo (waterObject.gameObject, 0.2f, 1f);
		}

		if (Mathf.Approximately (Spa_controller.progress, 0.5f)) {

			iTween.FadeTo (other.gameObject, 0.4f, 1f);

			GameObject dirtyObject = GameObject.Find ("a").transform.FindChild ("dirty").gameObject;
			iTween.FadeTo (dirtyObject.gameObject, 0.4f, 1f);

			GameObject waterObject = GameObject.Find ("a").transform.FindChild ("water").gameObject;
			iTween.FadeTo (waterObject.gameObject, 0.5f, 1f);
		}

		if (Mathf.Approximately (Spa_controller.progress, 0.2f)) {

			iTween.FadeTo (other.gameObject, 0.2f, 1f);

			GameObject dirtyObject = GameObject.Find ("a").transform.FindChild ("dirty").gameObject;
			iTween.FadeTo (dirtyObject.gameObject, 0.2f, 1f);

			GameObject waterObject = GameObject.Find ("a").transform.FindChild ("water").gameObject;
			iTween.FadeTo (waterObject.gameObject, 0.8f, 1f);
		}
		}
	}
}
