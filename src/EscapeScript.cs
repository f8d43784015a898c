/*
 * Loads the Hauptmenu scene whenever Escape is pressed in the scene this script is in.
 */
using UnityEngine;

public class EscapeScript : MonoBehaviour {

	// Use this for initialization
	void Start () {
	}
	
	public void Update () 
	{
		if(Input.GetKeyDown(KeyCode.Escape))
		{
			Application.LoadLevel("Hauptmenu");
		}
	}
}
