/*
 * Keeps the camera a fixed distance ahead of a target on x, follows the target's y only once it
 * leaves a tolerance band, and holds the camera at z = -10.
 */
using UnityEngine;

public class FolgeKamera : MonoBehaviour {
	[Range(-20,20)]
	public float relative_X_pos = 6;
	[Range(0,5)]
	public float y_toleranz = 3;
	public GameObject Folgeobjekt;
	// Use this for initialization
	void Start () {
		float position_x, position_y;
		position_x = Folgeobjekt.GetComponent<Transform>().position.x + relative_X_pos;
		position_y = Folgeobjekt.GetComponent<Transform>().position.y;

		// The camera starts level with the target, so the y band is centred on it at first.
		GetComponent<Transform>().position = new Vector3(position_x, position_y, -10);
	}
	
	// Update is called once per frame
	void Update () {
        Transform pos = Folgeobjekt.GetComponent<Transform>();
		float neuer_x = pos.position.x + this.relative_X_pos;
		float neuer_y;

        // The y dead zone: with the camera at y 0 and a tolerance of 3, a target at y 5 moves the
        // camera to 2, while a target at y 1 leaves it at 0.
        if (pos.position.y - this.y_toleranz > this.GetComponent<Transform>().position.y)
        {
            neuer_y = pos.position.y - this.y_toleranz;
        }else
	        if (pos.position.y + this.y_toleranz < this.GetComponent<Transform>().position.y)
	        {
	            neuer_y = pos.position.y + this.y_toleranz;
	        }
	        else
	        {
	            neuer_y = GetComponent<Transform>().position.y;
	        }
		
		GetComponent<Transform>().position = new Vector3(neuer_x, neuer_y, -10);
	}
}
