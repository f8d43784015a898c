using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Detector zone that follows target and records the objects currently inside it; it is polled, not
/// event-driven.
/// </summary>
public class Trigger : MonoBehaviour {
	public GameObject target;
	private Transform trans, targettrans; 
	//alle GameObjects, die sich gerade im Trigger befinden
	private List<GameObject> collisions = new List<GameObject>();
	
	[Range(-1,1)]
	public float offset_x;
	[Range(-1,1)]
	public float offset_y;
	
	void Start () {
		this.trans = GetComponent<Transform>();
		this.targettrans = target.GetComponent<Transform>();
	}
	
	void Update () {
		// Follows target each frame with the given offset, for example 0.5 to the right for a
		// front detector.
		trans.position = new Vector2(targettrans.position.x + this.offset_x, targettrans.position.y + this.offset_y);
	}
	//wenn Fremdobjehkt den Trigger betritt
	void OnTriggerEnter2D(Collider2D other) {
		// The owner itself is excluded, so it never counts as a collision.
		if(other.gameObject != this.target)
		{
			collisions.Add(other.gameObject);
		}
	}
	
	//wenn Fremdkoerper Trigger wieder verlaesst
	void OnTriggerExit2D(Collider2D other) {
		if(other.gameObject != this.target)
		{
			// Remove drops one occurrence, which matches the single Add on enter.
			collisions.Remove(other.gameObject);
		}
	}
	
	//fuehrt Pull-Kontrolle aus: ob aktiv?
	public bool IsTriggered() {
		//Guckt nach ob sich ein GameObject in der Liste befindet
		return (this.collisions.Count > 0);
	}
	
	public GameObject[] GetCollisions() {
		// Callers get a copy, so changes to the list do not affect an array they already hold.
		return this.collisions.ToArray();
	}
}
