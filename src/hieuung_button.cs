/*
 * On each click, iTween.ScaleFrom grows the object from 0.3 scale back to its own scale over 0.2
 * s.
 */
using UnityEngine;
using System.Collections;

public class hieuung_button : MonoBehaviour 
{

	void Start () 
	{
	
	}
	
	void OnMouseDown()
	{
		StartCoroutine(Pop());
	}

	IEnumerator Pop()
	{
		iTween.ScaleFrom (gameObject, new Vector3 (0.3f, 0.3f, 0), 0.2f);
		
		yield return new WaitForSeconds(0.5f);
	}

	void Update () 
	{
	
	}
}
