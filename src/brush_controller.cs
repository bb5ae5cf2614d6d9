using UnityEngine;

public class brush_controller : MonoBehaviour {
	public Spa_controller box;

	void Start () {
		box = GameObject.Find ("box").GetComponent<Spa_controller> ();
	}

	void Update () {
	
	}

	/// <summary>
	/// Brushing raises the shared progress by 0.1 per toothpaste contact. The toothpaste fades in to
	/// 0.3, 0.6 and 0.9 at progress 0.2, 0.5 and 0.8.
	/// </summary>
	void OnTriggerEnter2D(Collider2D other){
		
		if(other.name == "toothpaste"){
	
		GameObject soundObject = GameObject.Find ("danh_rang");
		// The sound plays only when silent, so repeated strokes do not restart it.
		if(!soundObject.GetComponent<AudioSource>().isPlaying){
			soundObject.GetComponent<AudioSource> ().Play ();
		}

		Spa_controller.progress +=0.1f;
			
		// progress is clamped at 1 and both colliders stop, so brushing ends with the toothpaste fully
		// shown.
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
