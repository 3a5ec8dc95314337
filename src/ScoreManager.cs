using UnityEngine;

/// <summary>
/// Keeps the run's score: one point for each hit or kill.
/// </summary>
public class ScoreManager : MonoBehaviour {

	public static ScoreManager instance;

	void Start () {
		instance = this;
	}

	public void UpdateScore () {
		GLOBALS.score++;
	}

	public void GameSocreOnStart () {
		GLOBALS.score = 0;
	}
}
