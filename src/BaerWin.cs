/*
 * Starts the Idle animation on this object's Animator once, at start.
 */
using UnityEngine;

public class BaerWin : MonoBehaviour 
{
	void Start () 
	{

		GetComponent<Animator> ().Play ("Idle");
	}
	
	void Update () {
	
	}
}
