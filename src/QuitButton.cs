using UnityEngine;

public class QuitButton : MonoBehaviour {

	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	void OnClick()
	{
		Application.Quit();
	}

	/// <summary>
	/// Public so that a UI button event can call it.
	/// </summary>
	public void QuitGame()
	{
		Application.Quit();
	}
}
