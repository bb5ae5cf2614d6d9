using UnityEngine;

public class close_ads : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	void OnMouseDown(){
		// Find returns only active objects, so www must be active when clicked.
		GameObject www = GameObject.Find("www");
		www.SetActive(false);
	}
}
