using UnityEngine;

public class Tentakel : MonoBehaviour {

	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	private void OnTriggerEnter2D(Collider2D other){
		// Touching a tentacle always kills the object named baer, sprinting or not.
		if(other.gameObject == GameObject.Find("baer") )
		{
			other.GetComponent<Baerenskript>().kill();
		}
	}
}
