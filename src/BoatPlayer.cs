using UnityEngine;

/// <summary>
/// The boat. When the health is gone it reports the game over once; UIManager clears
/// gameOverCalled when it is done with it.
/// </summary>
public class BoatPlayer : MonoBehaviour {

	public static BoatPlayer instance;

	public bool gameOverCalled;

	void Start () {
		instance = this;
	}

	void Update () {
		if (GLOBALS.playerHealth <= 0 && !gameOverCalled && GameManager.instance.isGameStart) {
			gameOverCalled = true;
			UIManager.instance.OnSaveMeKeyMenu();
		}
	}

	/// <summary>
	/// Puts the boat back for the next run: the gun faces ahead and the health bar is full.
	/// </summary>
	public void Boat () {
		FishHunter.instance.LeftSide.transform.rotation = Quaternion.identity;
		Transform bar = GameManager.instance.healthBar.transform;
		bar.localScale = new Vector3(GameManager.instance.localScaleX, bar.localScale.y, bar.localScale.z);
	}
}
