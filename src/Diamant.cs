/*
 * A pickup that gives the bear punkte if it is hit while sprinting and kills the bear otherwise.
 */
using UnityEngine;

public class Diamant : MonoBehaviour {

	public int punkte = 1000;

	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	private void OnTriggerEnter2D(Collider2D other){
		// Only the object named baer counts; other colliders are ignored.
		if(other.gameObject == GameObject.Find("baer") )
		{
			if(other.GetComponent<Baerenskript>().getSprintet() == true)  
			{
				GetComponent<Animator>().SetBool("destroyed", true);
				other.GetComponent<Baerenskript>().addPunkte(punkte);
			}
			else
			{
				other.GetComponent<Baerenskript>().kill();
			}
		}
	}
}
