using System;
using UnityEngine;

/// <summary>
/// Immediate-mode menu and score display. Every size is a percentage of the screen except distance,
/// which is in pixels.
/// </summary>
public class GUIScript : MonoBehaviour 
{
	public enum MenuMode 
	{
		Hauptmenu,
		GameOver,
		WinScreen,
		Level
	}
	public MenuMode mode;
	public Baerenskript baer;
	public string text;
	// Umrechnung der Werte
	private float screenMid_x, screenMid_y;
	private Rect leftButton, rightButton, scoreLabel1, scoreLabel2 ;
	public Highscore highscore;


	//Abstand zwischen den beiden Punkte-Anzeigen
	[Range(1,100)]
	public float ScoreDistance;
	//in x-position vom ganz linken Rand aus gesehen
	[Range(1,100)]
	public float Score_x;
	//in Y vom unteren Rand aus gesehen
	[Range(1,100)]
	public float Score_y;


	
	//Position vom linken Button von der Mitte 
	[Range(0,100)]
	public float x_pos = 50;
	//Position vom linken Button von der Mitte
	[Range(0,100)]
	public float y_pos = 50;
	//Abstand zwischen den beiden Buttons
	[Range(0,1000)]
	public float distance = 128;
	
	//Höhe der Buttons
	[Range(1,100)]
	public float height = 10;
	
	//Breite der Buttons
	[Range(10,100)]
	public float width = 10;

	[Range(1,100)]
	public float textpos_y = 40;



	// Use this for initialization
	void Start () 
	{
	}
	
	/// <summary>
	/// Returns percent of source, for example 50 on a screen 1280 wide gives 640.
	/// </summary>
	private float percentage(float source, float percent){
		return source * percent * 0.01f;
	}

	//zeigt die MenüButtons 
	void OnGUI()
	{
		//errechne Position vom linken Button
		leftButton = new Rect( percentage (Screen.width, x_pos) - percentage(Screen.width, width) - distance/2, percentage(Screen.height, y_pos), percentage(Screen.width, width), percentage(Screen.height, height));

		//errechne Position vom rechten Button
		rightButton = new Rect( percentage(Screen.width, x_pos) + distance/2, percentage(Screen.height, y_pos), percentage(Screen.width, width), percentage(Screen.height, height));
		

		// The labels span the full width and 20% of the height. The second label is lowered by
		// ScoreDistance percent of the height.
		scoreLabel1 = new Rect(percentage(Screen.width, Score_x), percentage(Screen.height, Score_y), percentage(Screen.width, 100), percentage(Screen.height, 20));
		scoreLabel2 = new Rect(percentage(Screen.width, Score_x), percentage(Screen.height, Score_y) + percentage(Screen.height, ScoreDistance), percentage(Screen.width, 100), percentage(Screen.height, 20));

		//Menü-Mode entscheiden
		switch(mode)
		{
			case(MenuMode.Hauptmenu):
			{
				// GUI.Button returns true only in the OnGUI pass in which it was clicked.
				if (GUI.Button (leftButton, "Start"))
				{
					Application.LoadLevel("Level 1");
				}
			
				// Der Rechte Button: wenn gedrückt, beende das Programm  
				if (GUI.Button (rightButton, "Beenden"))
				{
					Application.Quit();
				}
				break;
			}
			case(MenuMode.GameOver):
			{
				// Der linke Button: wenn gedrückt, starte das Spiel 
				if (GUI.Button (leftButton, "Nochmal"))
				{
					Application.LoadLevel("Level 1");
				}
				
				// Der Rechte Button: wenn gedrückt, zurück ins Hauptmenü.  
				if (GUI.Button (rightButton, "Aufgeben"))
				{
					Application.LoadLevel("Hauptmenu");
				}
				break;
			}
			case(MenuMode.WinScreen):
			{
				if (GUI.Button (leftButton, "Nochmal"))
				{
					Application.LoadLevel("Level 1");
				}
				
				if (GUI.Button (rightButton, "Menu"))
				{
					Application.LoadLevel("Hauptmenu");
				}

				// Rich-text tags set black, size 20 text; the values come from the shared
				// Highscore asset.
				GUI.Label ( scoreLabel1, "<color=#000000><size=20>Deine Punkte: "+this.highscore.currentHighscore+"</size></color>");
				GUI.Label ( scoreLabel2, "<color=#000000><size=20>Highscore: "+this.highscore.globalHighscore+"</size></color>");

				break;
			}
			case (MenuMode.Level):
			{
				// In Level mode, the running score reuses the right button's rectangle as its
				// position.
				GUI.Label(rightButton, "<size=20>Punkte: "+ this.highscore.currentHighscore + "</size>");
				break;
			}
		}

	}
}
