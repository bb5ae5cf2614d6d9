using System.Collections.Generic;
using UnityEngine;

public class RD_Think : MonoBehaviour {

	private int count_rd;
	private int chosen;
	public List<GameObject> Think = new List<GameObject>();

	/// <summary>
	/// Static, so the indices already shown are shared by every RD_Think. Once it holds every
	/// index, it is cleared and the choice starts over.
	/// </summary>
	static public List<int> num = new List<int>();
	void Start () {
		Invoke ("RanDom_Think",2f);
	}

	void Update () {
	
	}

	/// <summary>
	/// Picks an index not in num, shows only that entry and hides the rest.
	/// </summary>
	public void RanDom_Think()
	{
		if(num.Count >= Think.Count)
			num.Clear();
		do{
			chosen = Random.Range(0,Think.Count);
		}while(num.Contains(chosen));
			num.Add(chosen);
			
		for(int q = 0;q<Think.Count;q++)
		{
			if(q==chosen)
				{
					Think[q].SetActive(true);
				}
				else{
					Think[q].SetActive(false);
				}
			}
	}

	public void Close_Think()
	{
		for(int q = 0;q<Think.Count;q++)
		{
		 if(Think[q].activeSelf)
		 {
			 Think[q].SetActive(false);
		 }
		}
	}

}
