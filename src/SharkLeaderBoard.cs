using UnityEngine;

/// <summary>
/// The high-score leaderboard, over the platform's sign-in service (UnityEngine.Social).
/// </summary>
public class SharkLeaderBoard : MonoBehaviour {

	public static SharkLeaderBoard instance;

	public string LeaderBoardID;

	void Start () {
		instance = this;
	}

	public void LoginForLeaderBoard () {
		if (!Social.localUser.authenticated) {
			Social.localUser.Authenticate(success => print(success ? "Leaderboard login done" : "Leaderboard login failed"));
		}
	}

	/// <summary>
	/// Posts the high score when signed in.
	/// </summary>
	public void postingScore () {
		if (Social.localUser.authenticated) {
			Social.ReportScore(GLOBALS.HighScore, LeaderBoardID, success => print(success ? "Score posted" : "Score not posted"));
		}
	}

	/// <summary>
	/// Shows the board, or asks for sign-in first.
	/// </summary>
	public void ShowLeaderBoard () {
		if (Social.localUser.authenticated) {
			Social.ShowLeaderboardUI();
		} else {
			LoginForLeaderBoard();
		}
	}
}
