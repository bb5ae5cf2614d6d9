/*
 * Lets the player drag this object with the mouse, keeping the grab offset so it does not jump to
 * the cursor. On release, the object's name and a counter or flag on another controller decide
 * whether a spa step is done. A finished step starts a chain of Invoke calls, each scheduling the
 * next by name after a delay: sound and icon changes, then the note moves to the origin, then a
 * tick child is shown and moved into place, and finally box.collider_controller("next") runs. All
 * steps share the Spa_controller found in Start, and the slectpet pet flags choose per-pet
 * branches.
 */
using UnityEngine;

public class lb_drag : MonoBehaviour
{
	/// <summary>
	/// Replaced in Start by the Spa_controller on the scene object named box; every step method
	/// routes its icon, NV and collider calls through it.
	/// </summary>
	public Spa_controller box;// cai box chua tat ca
	public Vector3 target_old;
	/// <summary>
	/// Screen position of the object at the press; only its z, the depth from the camera, is reused
	/// while dragging.
	/// </summary>
	private Vector3 screenPoint;
	/// <summary>
	/// Worked example: object at (2,1,0) and cursor mapping to (1.5,1,0) give offset (0.5,0,0); a
	/// later cursor at (3,0,0) puts the object at (3.5,0,0), so the grab point stays under the
	/// cursor.
	/// </summary>
	private Vector3 offset;
	// Use this for initialization
	void Start ()
	{
		// Needs an active object named box with a Spa_controller, since GameObject.Find only
		// returns active objects.
		box = GameObject.Find("box").GetComponent<Spa_controller>();
		target_old = this.transform.localPosition;
	} 
	void OnMouseDown()
	{
		screenPoint = Camera.main.WorldToScreenPoint(gameObject.transform.position);
		// Maps the cursor to world space at the object's own depth, so the offset is only the gap
		// between the grab point and the object's position.
		offset = gameObject.transform.position - Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z));
	}

	void OnMouseDrag()
	{
        
		Vector3 curScreenPoint = new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z);
		Vector3 curPosition = Camera.main.ScreenToWorldPoint(curScreenPoint) + offset;
		transform.position = curPosition;

		// Repeated every drag frame for the shower in the Spa scene; OnMouseUp makes the matching
		// NV_controller_false call on release.
		if(Application.loadedLevelName == "Spa" && name == "shower")
		{
			box.NV_controller("voi_nuoc");
		}

	}
	// tha tay ra
	void OnMouseUp()
	{
		if(Application.loadedLevelName == "Spa" && name == "shower")
		{
			box.NV_controller_false("voi_nuoc");
		}
        //-----check pet spa
		if(this.name == "scanner" && Spa_controller.time > 2.4f) //bat bọ
		{
			Invoke("a1",1f);
		}
		if(this.name == "Princers" && Plate_controller.check == 3) // cat moi
		{
			Invoke("a2",1f);
		}
		// Soap and brush need progress at 1 or more, while shower needs 0 or less. One value of
		// progress never qualifies both soap and shower.
		if(this.name == "soap" && Spa_controller.progress >= 1) // xa phong
		{
			Invoke("a6",1f);
		}
        if (this.name == "shower" && Spa_controller.progress <= 0) // xit nuoc
		{
			Invoke("a10",1f);
		}
		if (this.name == "dryer" && Dryer_controller.count == 0) // say khô
		{
			Invoke("a14",1f);
		}
		if (this.name == "card" && Card_controller.check_num == 10)
		{
			Invoke("a18",1f);
		}
		if(this.name == "brush" && Spa_controller.progress >= 1 ) // đánh răng
		{
			Invoke("a22",1f);
		}
		if (this.name == "princer_cut" && cut_nail.check_cut == 4)  // đanh vòng
		{
			Invoke("a26",1f);
		}
		if(this.name == "aerosol" && aerosol_controller.check == 5) // diệt bọ
		{
			Invoke("a30",1f);
		}
	}
	/////////////////Check spa
	//1// diet bọ
	void a1()
	{
		// This first step schedules no follow-up; it moves on by enabling the next tool's icon and
		// collider for the chosen pet. Gabby has no branch, so only the Time and scanner changes
		// apply.
		box.NV_controller_false("Time");
		box.icon_controller_false("scanner");
		GameObject soundObject = GameObject.Find("cong_cu_bay_ra");
		soundObject.GetComponent<AudioSource>().Play();
		if(slectpet.check_elina == true)
		{
			box.NV_controller("catch_bugs_cat");
			box.icon_controller("Princers");
			box.collider_controller("Princers");
			box.collider_controller_false("box");
			GameObject plate_2 = GameObject.Find("plate_2");
			// Elina and Harley both slide plate_2 in to x -1.3 over one second; a2 slides it back
			// out to x -6.
			iTween.MoveTo(plate_2.gameObject,new Vector3(-1.3f,3.3f,0f),1f);
		}
		if(slectpet.check_harley == true)
		{
			box.NV_controller("catch_bugs_bears");
			box.icon_controller("Princers");
			box.collider_controller("Princers");
			box.collider_controller_false("box");
			GameObject plate_2 = GameObject.Find("plate_2");
			iTween.MoveTo(plate_2.gameObject,new Vector3(-1.3f,3.3f,0f),1f);
		}
		if(slectpet.check_felix == true)
		{
			box.NV_controller("catch_bugs_dog");
			box.icon_controller("aerosol");
			box.collider_controller("aerosol");
			// Felix skips Princers and goes straight to the aerosol, whose chain a30 to a33 ends
			// on the same true_1 tick.
			box.collider_controller_false("box");
		}
	}
	//2// cát moi
	void a2()
	{
		GameObject plate_2 = GameObject.Find("plate_2");
		iTween.MoveTo(plate_2.gameObject,new Vector3(-6f,3.3f,0f),1f);
		if(slectpet.check_elina == true)
		{
			box.NV_controller_false("catch_bugs_cat");
		}
		if(slectpet.check_harley == true)
		{
			box.NV_controller_false("catch_bugs_bears");
		}
		box.icon_controller_false("Princers");
		GameObject soundObject = GameObject.Find("cong_cu_bay_ra");
		soundObject.GetComponent<AudioSource>().Play();
		// Timing from release: 1 s to a2, 1.5 s to a3, 1.5 s to a4 and 1 s to a5, so next becomes
		// clickable about 5 s after the drop.
		Invoke("a3",1.5f); 
	}
	void a3()
	{
		GameObject note = GameObject.Find("note");
		iTween.MoveTo(note.gameObject,new Vector3(0f,0f,0f),1f);
		// The note takes 1 s to reach the origin, and the 1.5 s wait makes the tick appear only
		// once it has arrived.
		Invoke("a4",1.5f);
	}
	void a4()
	{
		// true_1 can start inactive, because a Transform lookup finds inactive children; the note
		// itself must be active for GameObject.Find.
		GameObject tick = GameObject.Find("note").transform.FindChild("true_1").gameObject;
		tick.gameObject.SetActive(true);
		iTween.MoveTo(tick.gameObject,new Vector3(-1f,1.75f,0f),1f);
		Invoke("a5" , 1f);
	}
	void a5()
	{
		// Enabling the next collider is the last call of every chain: a5, a9, a13, a17, a21, a25,
		// a29 and a33.
		box.collider_controller("next");
	}
	//3 // xà phòng
	void a6()
	{
		GameObject soundObject = GameObject.Find("cong_cu_bay_ra");
		soundObject.GetComponent<AudioSource>().Play();
		box.icon_controller_false("soap");
		// The soap, shower, dryer, card, brush and princer_cut chains share this shape: 1 s, note,
		// 1.5 s, tick, 1 s, so next is clickable about 4.5 s after release.
		Invoke("a7",1f); 
	}
	void a7()
	{
		GameObject note = GameObject.Find("note");
		iTween.MoveTo(note.gameObject,new Vector3(0f,0f,0f),1f);
		Invoke("a8",1.5f);
	}
	void a8()
	{
		// Each step shows a different note child and moves it to its own slot, for example true_2
		// to (0.2, 1.75) and true_3 to (1.38, 1.8).
		GameObject tick = GameObject.Find("note").transform.FindChild("true_2").gameObject;
		tick.gameObject.SetActive(true);
		iTween.MoveTo(tick.gameObject,new Vector3(0.2f,1.75f,0f),1f);
		Invoke("a9" , 1f);
	}
	void a9()
	{
		box.collider_controller("next");
	}
	//4 // xịt nước
	void a10()
	{
		GameObject soundObject = GameObject.Find("cong_cu_bay_ra");
		soundObject.GetComponent<AudioSource>().Play();
		box.icon_controller_false("shower");
		Invoke("a11",1f); 
	}
	void a11()
	{
		GameObject note = GameObject.Find("note");
		iTween.MoveTo(note.gameObject,new Vector3(0f,0f,0f),1f);
		Invoke("a12",1.5f);
	}
	void a12()
	{
		GameObject tick = GameObject.Find("note").transform.FindChild("true_3").gameObject;
		tick.gameObject.SetActive(true);
		iTween.MoveTo(tick.gameObject,new Vector3(1.38f,1.8f,0f),1f);
		Invoke("a13" , 1f);
	}
	void a13()
	{
		box.collider_controller("next");
	}
	//5// sấy khô
	void a14()
	{
		GameObject soundObject = GameObject.Find("cong_cu_bay_ra");
		soundObject.GetComponent<AudioSource>().Play();
		box.icon_controller_false("dryer");
		Invoke("a15",1f); 
	}
	void a15()
	{
		GameObject note = GameObject.Find("note");
		iTween.MoveTo(note.gameObject,new Vector3(0f,0f,0f),1f);
		Invoke("a16",1.5f);
	}
	void a16()
	{
		GameObject tick = GameObject.Find("note").transform.FindChild("true_4").gameObject;
		tick.gameObject.SetActive(true);
		iTween.MoveTo(tick.gameObject,new Vector3(-0.99f,0.81f,0f),1f);
		Invoke("a17" , 1f);
	}
	void a17()
	{
		box.collider_controller("next");
	}
	//6 // cạo hông
	void a18()
	{
		GameObject soundObject = GameObject.Find("cong_cu_bay_ra");
		soundObject.GetComponent<AudioSource>().Play();
		box.icon_controller_false("card");
		Invoke("a19",1f); 
	}
	void a19()
	{
		GameObject note = GameObject.Find("note");
		iTween.MoveTo(note.gameObject,new Vector3(0f,0f,0f),1f);
		Invoke("a20",1.5f);
	}
	void a20()
	{
		GameObject tick = GameObject.Find("note").transform.FindChild("true_5").gameObject;
		tick.gameObject.SetActive(true);
		iTween.MoveTo(tick.gameObject,new Vector3(0.2f,0.82f,0f),1f);
		Invoke("a21" , 1f);
	}
	void a21()
	{
		box.collider_controller("next");
	}
	//7 // đánh răng
	void a22()
	{
		GameObject soundObject = GameObject.Find("cong_cu_bay_ra");
		soundObject.GetComponent<AudioSource>().Play();
		box.icon_controller_false("brush");
		// Each pet flag is tested on its own, so every flag that is true hides its own vt_ object
		// and toothpaste.
		if (slectpet.check_elina == true)
		{
			box.NV_controller_false("vt_cat");
			box.NV_controller_false("toothpaste");
		}
		if (slectpet.check_felix == true)
		{
			box.NV_controller_false("vt_dog");
			box.NV_controller_false("toothpaste");
		}
		if (slectpet.check_gabby == true)
		{
			box.NV_controller_false("vt_rabbit");
			box.NV_controller_false("toothpaste");
		}
		if (slectpet.check_harley == true)
		{
			box.NV_controller_false("vt_bears");
			box.NV_controller_false("toothpaste");
		}
		Invoke("a23",1f); 
	}
	void a23()
	{
		GameObject note = GameObject.Find("note");
		iTween.MoveTo(note.gameObject,new Vector3(0f,0f,0f),1f);
		Invoke("a24",1.5f);
	}
	void a24()
	{
		GameObject tick = GameObject.Find("note").transform.FindChild("true_6").gameObject;
		tick.gameObject.SetActive(true);
		iTween.MoveTo(tick.gameObject,new Vector3(1.36f,0.82f,0f),1f);
		Invoke("a25" , 1f);
	}
	void a25()
	{
		box.collider_controller("next");
	}
	//8 // đánh vòng
	void a26()
	{
		GameObject soundObject = GameObject.Find("cong_cu_bay_ra");
		soundObject.GetComponent<AudioSource>().Play();
		box.icon_controller_false("princer_cut");
		box.NV_controller_false("circle_cat");
		Invoke("a27",1f); 
	}
	void a27()
	{
		GameObject note = GameObject.Find("note");
		iTween.MoveTo(note.gameObject,new Vector3(0f,0f,0f),1f);
		Invoke("a28",1.5f);
	}
	void a28()
	{
		GameObject tick = GameObject.Find("note").transform.FindChild("true_7").gameObject;
		tick.gameObject.SetActive(true);
		iTween.MoveTo(tick.gameObject,new Vector3(-0.97f,-0.2f,0f),1f);
		Invoke("a29" , 1f);
	}
	void a29()
	{
		box.collider_controller("next");
	}
	//9 // diệt bọ
	void a30()
	{
		GameObject soundObject = GameObject.Find("cong_cu_bay_ra");
		soundObject.GetComponent<AudioSource>().Play();
		// Only Felix has catch_bugs_dog to hide, and this step waits 1.5 s rather than 1 s before
		// a31.
		if (slectpet.check_felix == true)
		{
			box.NV_controller_false("catch_bugs_dog");
		}
		box.icon_controller_false("aerosol");
		Invoke("a31",1.5f); 
	}
	void a31()
	{
		GameObject note = GameObject.Find("note");
		iTween.MoveTo(note.gameObject,new Vector3(0f,0f,0f),1f);
		Invoke("a32",1.5f);
	}
	void a32()
	{
		// Reuses true_1 at the same slot as a4, so the aerosol path marks the same note entry as
		// the Princers path.
		GameObject tick = GameObject.Find("note").transform.FindChild("true_1").gameObject;
		tick.gameObject.SetActive(true);
		iTween.MoveTo(tick.gameObject,new Vector3(-1f,1.75f,0f),1f);
		Invoke("a33" , 1f);
	}
	void a33()
	{
		box.collider_controller("next");
	}
}
