/*
 * Keeps the object at the camera's top-right corner, shifted left by marginRight and down by
 * marginTop in world units.
 */
using UnityEngine;

public class marginTopRight : MonoBehaviour {
	/// <summary>
	/// Both margins are subtracted from a ViewportToWorldPoint result, so they are world units, not
	/// pixels.
	/// </summary>
	public float marginTop = 80f;
	public float marginRight = 80f;
	// Use this for initialization
	void Awake () 
	{
		// Placing it in Awake sets the position before the first frame, and Update repeats it so
		// the object follows camera moves.
		this.gameObject.transform.position = new Vector2(Camera.main.ViewportToWorldPoint( new Vector2(1,1)).x - marginRight,
		                                                 Camera.main.ViewportToWorldPoint( new Vector2(1,1)).y - marginTop);
	}
	void Start ()
	{
	
	}
	
	// Update is called once per frame
	void Update () {
		this.gameObject.transform.position = new Vector2(Camera.main.ViewportToWorldPoint( new Vector2(1,1)).x - marginRight,
		                                                 Camera.main.ViewportToWorldPoint( new Vector2(1,1)).y - marginTop);
	}
}
