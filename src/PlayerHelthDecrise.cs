using UnityEngine;
using System.Collections;

/// <summary>
/// Stops a shark or barrel when it reaches the boat. A shark then bites once a second, taking 5
/// health, until it is gone or the health is.
/// </summary>
public class PlayerHelthDecrise : MonoBehaviour {

	public bool sharkStop;

	void OnTriggerEnter (Collider Col) {
		if (Col.gameObject.CompareTag("Player") && !sharkStop) {
			sharkStop = true;
			// Barrels have no animator: they only stop.
			if (GetComponent<Animator>() != null) {
				StartCoroutine("Bite");
			}
		}
	}

	IEnumerator Bite () {
		while (GLOBALS.playerHealth > 0) {
			GLOBALS.playerHealth -= 5;
			GLOBALS.hit++;
			SoundManager.instance.PlayerScreamPlaySound();
			GetComponent<Animator>().SetBool("attack", true);
			// The bar's full width is GameManager.localScaleX.
			Transform bar = GameManager.instance.healthBar.transform;
			bar.localScale = new Vector3(GameManager.instance.localScaleX * Mathf.Clamp(GLOBALS.playerHealth, 0, 100) / 100f, bar.localScale.y, bar.localScale.z);
			yield return new WaitForSeconds(0.5f);
			gameObject.SendMessage("DefaultAnimation");
			yield return new WaitForSeconds(0.5f);
		}
	}
}
