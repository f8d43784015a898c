/*
 * Asset that holds the current run's points and the best score across runs.
 */
using UnityEngine;

public class Highscore : ScriptableObject {
	
	public int currentHighscore,
			   globalHighscore;
}
