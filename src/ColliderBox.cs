using UnityEngine;

public class ColliderBox : MonoBehaviour {

	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	/// <summary>
	/// These handlers are empty, so trigger events on this object have no effect.
	/// </summary>
	public void OnTriggerEnter2D(){
	}

	public void OnTriggerExit2D(){
	}

}
