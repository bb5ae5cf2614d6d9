/*
 * Holds the arrays of scene objects that the other controllers switch by name, plus the static
 * progress and time values they share. Each helper compares names exactly and activates, moves,
 * fades or enables colliders on every match, and does nothing when no name matches. Its own
 * trigger counts scanner contacts into time, which Update shows as the width of the time_1 bar. It
 * also swaps the x-ray display when the x-ray machine touches it.
 */
using UnityEngine;

public class Spa_controller : MonoBehaviour {
	
	public GameObject[] icon;
	public GameObject[] NV;
	public GameObject[] note;
	public GameObject[] collider;
	public GameObject[] color;
	/// <summary>
	/// progress is shared: soap and brush raise it to 1, and the shower lowers it to 0. It is static,
	/// so it outlives this object, and Start resets it along with time.
	/// </summary>
	public static float progress;
	public static float time;
	public GameObject time_1;

	void Awake () {

	}

	void Start () {
		progress = 0f;
		time = 0f;

	 	// time_1 is reached through nested children, so b, Time and time_1 must exist under those
	 	// names before Start runs; Update uses it every frame.
	 	time_1= GameObject.Find ("b").transform.FindChild ("Time").transform.FindChild("time_1").gameObject;
	}

	void Update () {

		// The x scale is time itself, which ends at 3.2 once the cap applies. The y scale is
		// copied from this object's own scale, not from time_1's.
		time_1.transform.localScale = new Vector3 (time,transform.localScale.y,0f);
	}

	void OnTriggerEnter2D(Collider2D other){

		if (other.name == "scanner") {

			GameObject soundObject = GameObject.Find ("kinhluphoacxquang");
			soundObject.GetComponent<AudioSource> ().Play ();

			Debug.Log (time);
			time += 0.8f;

			// From 2.4, one more contact gives 3.2. Any total over 2.4 is set to 3.2 and time_3 is
			// shown again, so later contacts leave the bar at 3.2.
			if(time>2.4f)
			{
				time = 3.2f;
				NV_controller ("time_3");
			}
		}

		if (other.name == "x_ray_machine_1") {

			GameObject soundObject = GameObject.Find ("kinhluphoacxquang");
			soundObject.GetComponent<AudioSource> ().Play ();
			
			NV_controller ("x_ray_machine_2");
			NV_controller ("skeleton_rabbit");
			NV_controller_false ("x_ray_machine_1");
			// a2 runs one second later and shows tien_1.
			Invoke ("a2",1f);
		
		}

	}

	public void NV_controller(string name)
	{
		foreach (GameObject obj in NV) {

			if(obj.name == name){
				obj.SetActive (true);
			}

		}
	}

	public void NV_controller_false(string name)
	{
		foreach (GameObject obj in NV) {

			if(obj.name == name){
				obj.SetActive (false);
			}
			
		}
	}

	public void icon_controller(string name)
	{

		foreach (GameObject obj in icon) {

			if(obj.name == name){

				iTween.MoveTo (obj.gameObject, new Vector3 (1.8f,-3.5f,0f), 1f);

			}

		}
	}

	public void icon_controller_false(string name){

		foreach (GameObject obj in icon) {
			
			if(obj.name == name){
				
				iTween.MoveTo (obj.gameObject, new Vector3 (7f,-3.5f,0f), 1f);
				
			}
			
		}


	}

	public void foliage_controller (string name){

		foreach (GameObject obj in NV) {

			if(obj.name == name){
				
				iTween.MoveTo (obj.gameObject, new Vector3 (0f,0f,0f), 0f);

			}

		}

	}
		

	public void note_controller(string name)
	{
		foreach(GameObject obj in note)
		{
			if(obj.name == name)
			{
				obj.SetActive(true);
			}
		}

	}

	/// <summary>
	/// This takes no name: every note is hidden.
	/// </summary>
	public void note_controller_false()
	{
		foreach(GameObject obj in note)
		{
				obj.SetActive(false);
		}


	}

	public void collider_controller(string name)
	{

		foreach (GameObject obj in collider) {

			if(obj.name == name){
				
				obj.gameObject.GetComponent<Collider2D>().enabled = true;
				
			}

		}
	}

	public void collider_controller_false(string name)
	{
		foreach (GameObject obj in collider) {
			
			if(obj.name == name){
				
				obj.gameObject.GetComponent<Collider2D>().enabled = false;
				
			}
			
		}

	}

	public void bold_color_false(string name)
	{
		foreach (GameObject obj in color) {
			
			if(obj.name == name){
				
				iTween.FadeTo(obj.gameObject,0f,0f);
				
			}
			
		}
	}

	public void bold_color(string name)
	{
		foreach (GameObject obj in color) {
			
			if(obj.name == name){
				
				// The target alpha is the current progress, so the result depends on soap or brush
				// progress at the time of the call.
				iTween.FadeTo(obj.gameObject,progress,1f);
				
			}
			
		}
	}

	void a2()
	{
		NV_controller ("tien_1");
	}
}
