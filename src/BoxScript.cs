using UnityEngine;

/// <summary>
/// A floating box (tag Box). A barrel that blows up beside it takes it away; so does game over.
/// </summary>
public class BoxScript : MonoBehaviour {

	void Update () {
		if (GameManager.instance.isGameOver) {
			Destroy(gameObject);
		}
	}

	public void DestroyBoxNearBerrel () {
		Destroy(gameObject);
	}
}
