using UnityEngine;

public class BGHalfSpeed : MonoBehaviour {

	public GameObject kamera;
	[Range(0,1)]
	public float scale;

	private Transform bgtrans;
	private Transform camtrans;

	void Start () {
	
		this.bgtrans = GetComponent<Transform> ();
		this.camtrans = kamera.GetComponent<Transform> ();
	}
	
	// moves the background along with the camera, scaled by the given factor
	void Update () {
		// With scale 0.5 and the camera at x = 20, the background sits at x = 10. Its own y is
		// kept, so only horizontal parallax applies.
		bgtrans.position = new Vector2 (camtrans.position.x * scale, bgtrans.position.y);
	}


}
