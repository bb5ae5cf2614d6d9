/*
 * Each frame, unless zooming is set, pins the object to the camera's top-left corner, shifted
 * right by marginLeft and down by marginTop in world units.
 */
using UnityEngine;

public class marginTopLeft : MonoBehaviour
{
	public float marginTop;
	public float marginLeft;
	private float itemWidth;
	private float itemHeight;
	// Use this for initialization
	void Start () 
	{

	}
	/// <summary>
	/// Static, so setting it pauses the pinning for every marginTopLeft at once.
	/// </summary>
	public static bool zooming = false;
	// Update is called once per frame
	void Update () 
	{
		if(!zooming)
		{
			this.gameObject.transform.position = new Vector2(Camera.main.ViewportToWorldPoint( new Vector2(0,1)).x + itemWidth + marginLeft,
                                                             Camera.main.ViewportToWorldPoint( new Vector2(0,1)).y - marginTop);
		}
	}
}
