/*
 * Sets up the scene for whichever pet the static slectpet flags select. Awake first has the shared
 * Spa_controller make the named color objects fully transparent, so they start invisible. Start
 * then plays each selected pet's music and schedules music_dc 0.1 seconds later. It also activates
 * every child of that pet's root object.
 */
using UnityEngine;

public class check_nv : MonoBehaviour {
	public Spa_controller box;

	void Awake () {
		box = GameObject.Find ("box").GetComponent<Spa_controller> ();

		box.bold_color_false("bubbler_bears");
		box.bold_color_false ("bubbler_cat");
		box.bold_color_false ("bubbler_dog");
		box.bold_color_false ("bubbler_rabbit");
		box.bold_color_false ("bong_lau");
		box.bold_color_false ("water");
		box.bold_color_false ("toothpaste");
	}

	void Start () {

		box = GameObject.Find ("box").GetComponent<Spa_controller> ();
		// The flags are checked independently, so if several are set, each of their setups runs.
		if (slectpet.check_elina) {
			
			GameObject music = GameObject.Find("BGM_Meo");
			music.GetComponent<AudioSource>().Play();
			Invoke("music_dc",0.1f);

			// The cat, dog and Harley setups slide in the scanner icon, enable its collider and
			// show the Time bar that Spa_controller fills.
			box.icon_controller ("scanner");
			box.collider_controller ("scanner");
			box.NV_controller ("Time");
			box.NV_controller ("cat_n");

			GameObject pet = GameObject.Find("Cat");
			foreach (Transform child in pet.transform)
			{
				child.gameObject.SetActive (true);
			}
		}

		
		if(slectpet.check_felix){

			GameObject music = GameObject.Find("BGM_Cho");
			music.GetComponent<AudioSource>().Play();
			Invoke("music_dc",0.1f);

			box.icon_controller ("scanner");
			box.collider_controller ("scanner");
			box.NV_controller ("Time");
			box.NV_controller ("dog_n");

			GameObject pet = GameObject.Find("Dog");
			foreach (Transform child in pet.transform)
			{
				child.gameObject.SetActive (true);
			}

		}
		if(slectpet.check_harley){

			GameObject music = GameObject.Find("BGM_Gautruc");
			music.GetComponent<AudioSource>().Play();
			box.icon_controller ("scanner");
			Invoke("music_dc",0.1f);

			box.collider_controller ("scanner");
			box.NV_controller ("Time");
			box.NV_controller ("bears_n");

			GameObject pet = GameObject.Find("Harley");
			foreach (Transform child in pet.transform)
			{
				child.gameObject.SetActive (true);
			}

		}

		// This setup has no scanner and no Time bar. Instead it slides in the x-ray machine, and
		// Spa_controller handles that machine's contact with box.
		if(slectpet.check_gabby){
		
			Invoke("music_dc",0.1f);

			GameObject music = GameObject.Find("BGM_Tho");
			music.GetComponent<AudioSource>().Play();
			GameObject xRayMachine = GameObject.Find ("x_ray_machine_1");
			iTween.MoveTo (xRayMachine.gameObject, new Vector3 (2.5f, -3.5f, 0f), 1f);
			box.NV_controller ("rabbit_n");

			GameObject pet = GameObject.Find("Rabbit");
			foreach (Transform child in pet.transform)
			{
				child.gameObject.SetActive (true);
			}
		}
	
	}

	void Update () {
	
	}

	void music_dc()
	{
		GameObject soundObject = GameObject.Find ("cong_cu_bay_vao");
		soundObject.GetComponent<AudioSource> ().Play ();
	}
}
