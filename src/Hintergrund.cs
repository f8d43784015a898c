using UnityEngine;

public class Hintergrund : MonoBehaviour {

	private Transform nexttrans, thistrans;
	//gets the next background image to be set for repitition
	public Hintergrund next;
	//distance to set for next to this
	public float distance;

	public bool first;

	void Start () {
		thistrans = GetComponent<Transform> ();
		// next must be assigned, otherwise Start fails at this point.
		nexttrans = next.gameObject.GetComponent<Transform> ();
		//setting the first next
		if (first){
			// Only the tile marked first places its neighbour at start, one distance to the right.
			nexttrans.position = new Vector3(thistrans.position.x + distance, thistrans.position.y, nexttrans.position.z);
		}
	}
	
	void Update () {
	
	}

	void OnBecameInvisible () {
		// When this tile leaves view, next moves its own neighbour to one distance after next, so
		// the tiles leapfrog forward.
		next.setNextPosition ();
	}

	public void setNextPosition () {
		nexttrans.position = new Vector3(thistrans.position.x + distance, thistrans.position.y, nexttrans.position.z);
	}


}
