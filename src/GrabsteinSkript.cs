/*
 * Marks the level goal: when baer enters the trigger, ZielErreicht is called on it.
 */
using UnityEngine;

public class GrabsteinSkript : MonoBehaviour 
{
	void Start () 
	{
	}

	void Update () 
	{	
	}

	public void OnTriggerEnter2D (Collider2D other)
	{
		if(other.gameObject == GameObject.Find("baer") )
		{
			other.GetComponent<Baerenskript>().ZielErreicht();
		}
	}

	public void OnTriggerExit2D ()
	{
	}
}
