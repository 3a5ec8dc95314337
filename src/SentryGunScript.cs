using UnityEngine;
using System.Collections;
using System.Collections.Generic;

/// <summary>
/// The boat's sentry gun. Every two seconds of play it has the first live shark in
/// PowerUpScript.ListOfSharks Fire at itself, which aims the gun and costs a bullet.
/// </summary>
public class SentryGunScript : MonoBehaviour {

	public static SentryGunScript instance;

	/// <summary>
	/// The turning gun; its first child is the muzzle.
	/// </summary>
	public GameObject SentryGunObj;

	public GameObject SentryBulletPrefab;

	public GameObject SentryFirePartical;

	void Start () {
		instance = this;
		StartCoroutine("SentryFire");
	}

	IEnumerator SentryFire () {
		while (true) {
			yield return new WaitForSeconds(2f);
			List<GameObject> sharks = PowerUpScript.instance.ListOfSharks;
			sharks.RemoveAll(shark => shark == null);
			if (GameManager.instance.isGameStart && GLOBALS.ShootingInGame && GLOBALS.bulletCounter > 0 && sharks.Count > 0) {
				sharks[0].SendMessage("Fire");
				// The shark scripts hide the flash again.
				MonoBehaviour target = (MonoBehaviour)sharks[0].GetComponent<SmallFastShark>() ?? sharks[0].GetComponent<WhiteSharkScript>();
				SentryFirePartical.SetActive(true);
				target.Invoke("HideSentryPartical", 0.15f);
			}
		}
	}
}
