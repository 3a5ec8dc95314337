using UnityEngine;
using System.Collections;
using System.Collections.Generic;

/// <summary>
/// Keeps the run's sharks for the sentry gun and spawns barrels and boxes while a game runs.
/// </summary>
public class PowerUpScript : MonoBehaviour {

	public static PowerUpScript instance;

	/// <summary>
	/// Every shark GameManager spawns; UIManager.ResatGlobals clears it.
	/// </summary>
	public List<GameObject> ListOfSharks = new List<GameObject>();

	/// <summary>
	/// The "-N" coin label shown when a power-up takes coins.
	/// </summary>
	public GameObject CoinDeduction;

	public GameObject BoxPrefab;

	public List<GameObject> Barrels = new List<GameObject>();

	void Start () {
		instance = this;
	}

	bool GameRuns () {
		return GameManager.instance.isGameStart && !GameManager.instance.isGameOver;
	}

	/// <summary>
	/// Started and stopped by name. Every 6 to 10 seconds a barrel comes in from a side edge and
	/// heads for the boat.
	/// </summary>
	IEnumerator SpownBarrels () {
		while (GameRuns()) {
			yield return new WaitForSeconds(Random.Range(6f, 10f));
			if (GameRuns()) {
				Vector3 edge = new Vector3(Random.Range(0, 2) == 0 ? -11 : 11, Random.Range(-8f, 7f), -1.5f);
				GameObject barrel = Instantiate(GameManager.instance.BarrelPrefab, edge, Quaternion.identity) as GameObject;
				barrel.GetComponent<BarrelScript>().target = GameManager.instance.target.transform;
				Barrels.Add(barrel);
			}
		}
	}

	/// <summary>
	/// Every 8 to 12 seconds a box appears in the top or bottom part of the sea, on maps that set
	/// GameManager.SpownBoxBool and only while a game runs.
	/// </summary>
	IEnumerator SpownBoxes () {
		while (GameRuns() && GameManager.instance.SpownBoxBool) {
			yield return new WaitForSeconds(Random.Range(8f, 12f));
			if (GameRuns() && GameManager.instance.SpownBoxBool) {
				Vector3 place = new Vector3(Random.Range(-9f, 9f), Random.Range(4f, 8f) * (Random.Range(0, 2) * 2 - 1), -1f);
				Instantiate(BoxPrefab, place, Quaternion.identity);
			}
		}
	}

	public void DestroyAllBarrels () {
		foreach (GameObject barrel in Barrels) {
			if (barrel) {
				Destroy(barrel);
			}
		}
		Barrels.Clear();
	}
}
