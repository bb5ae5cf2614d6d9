/*
 * Records the tapped pet in static flags that other scripts read and plays that pet's intro sound.
 * One second later it loads the Spa scene and pauses the object tagged music.
 */
using UnityEngine;

public class slectpet : MonoBehaviour {
	/// <summary>
	/// Static, so the flags outlive the scene load; this class only ever sets them to true.
	/// </summary>
	public static bool check_gabby;
	public static bool check_elina;
	public static bool check_felix;
	public static bool check_harley;
	// Use this for initialization
	void Start () 
	{

		
	}
	
	// Update is called once per frame
	void Update () 
	{
	
	}
	void OnMouseDown()
	{
		if(this.name == "select_gabby")
		{
			check_gabby = true;
			GameObject soundObject = GameObject.Find("intro_Tho");
			soundObject.GetComponent<AudioSource>().Play();
			// Gabby's flag is set before scheduling and the others after, but a1 runs a second
			// later either way, so the flag is set before the load.
			Invoke("a1",1f);
		}
		if(this.name == "select_elina")
		{
			GameObject soundObject = GameObject.Find("intro_Meo");
			soundObject.GetComponent<AudioSource>().Play();
			Invoke("a1",1f);
			check_elina = true;
		}
		if(this.name == "select_felix")
		{
			GameObject soundObject = GameObject.Find("intro_Cho");
			soundObject.GetComponent<AudioSource>().Play();
			Invoke("a1",1f);
			check_felix = true;
		}
		if(this.name == "select_harley")
		{
			GameObject soundObject = GameObject.Find("intro_Panda");
			soundObject.GetComponent<AudioSource>().Play();
			Invoke("a1",1f);
			check_harley = true;
		}
	}

	void a1()
	{
		Application.LoadLevel("Spa");
		// Needs an object tagged music; Pause rather than Stop lets its AudioSource resume from
		// the same point.
		GameObject music = GameObject.FindGameObjectWithTag("music");
		music.GetComponent<AudioSource>().Pause();
	}
}
