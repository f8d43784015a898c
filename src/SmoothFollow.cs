using UnityEngine;

public class SmoothFollow : MonoBehaviour 
{
	[Range(0,1)]
	public float smoothDampTime = 0.2f;		//smooth damp time of the camera

	public Transform target;

	public Vector3 cameraOffset;

	private Transform trans;

	private Vector3 smoothDampVelocity;		//current velocity of the camera

	void Awake () 
	{
		this.trans 	= this.GetComponent<Transform>();
	}

	void LateUpdate () 
	{
		// The offset is subtracted: an offset of (0,0,10) places the camera 10 units behind the
		// target on z.
		this.trans.position = Vector3.SmoothDamp( this.trans.position, this.target.position - this.cameraOffset, ref this.smoothDampVelocity, this.smoothDampTime);
	}
}
