using UnityEngine;

public class StartButton : MonoBehaviour {

	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	/// <summary>
	/// Public so that a UI button can start the first level.
	/// </summary>
	public void StartGame()
	{
		Application.LoadLevel("Level 1");
	}
}
