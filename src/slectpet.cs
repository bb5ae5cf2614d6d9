using UnityEngine;

/// <summary>
/// The choice is kept in static flags so it survives loading the Spa scene, where lb_drag reads it.
/// This class only ever sets them to true.
/// </summary>
public class slectpet : MonoBehaviour {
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
			GameObject anh2 = GameObject.Find("intro_Tho");
			anh2.GetComponent<AudioSource>().Play();
			// The scene loads 1 s later so the intro sound can start. Setting the flag before or
			// after Invoke is equivalent, since a1 runs later.
			Invoke("a1",1f);
		}
		if(this.name == "select_elina")
		{
			GameObject anh5 = GameObject.Find("intro_Meo");
			anh5.GetComponent<AudioSource>().Play();
			Invoke("a1",1f);
			check_elina = true;
		}
		if(this.name == "select_felix")
		{
			GameObject anh11 = GameObject.Find("intro_Cho");
			anh11.GetComponent<AudioSource>().Play();
			Invoke("a1",1f);
			check_felix = true;
		}
		if(this.name == "select_harley")
		{
			GameObject anh13 = GameObject.Find("intro_Panda");
			anh13.GetComponent<AudioSource>().Play();
			Invoke("a1",1f);
			check_harley = true;
		}
	}

	void a1()
	{
		Application.LoadLevel("Spa");
		// LoadLevel finishes after this frame, so the tagged music object still exists to pause.
		GameObject music = GameObject.FindGameObjectWithTag("music");
		music.GetComponent<AudioSource>().Pause();
	}
}
