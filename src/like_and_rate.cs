/*
 * On click, plays the shared normal_button sound and opens an external page chosen by this
 * object's name.
 */
using UnityEngine;

public class like_and_rate : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	void OnMouseDown(){
		// Objects with any other name do nothing when clicked.
		if (this.name == "btn_like"){
			GameObject soundObject = GameObject.Find("normal_button");
			soundObject.GetComponent<AudioSource>().Play();
			Application.OpenURL ("https://www.facebook.com/examplepetstudio?fref=ts");
		}
		if (this.name == "btn_rate"){
			GameObject soundObject = GameObject.Find("normal_button");
			soundObject.GetComponent<AudioSource>().Play();
			Application.OpenURL ("https://play.google.com/store/apps/details?id=com.example.AliceWashPets");
		}
	}
}
