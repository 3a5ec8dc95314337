/*
 * Removes the blood effect one second after it spawns, or at once when the game ends.
 */
using UnityEngine;

public class BloodScript : MonoBehaviour {
	// Use this for initialization
	void Start () {
		Invoke("DestroyBlood",1f);
	}
	void DestroyBlood () {
		
		Destroy(gameObject);
		
	}
	
	void Update () {
		if(GameManager.instance.isGameOver){
			Destroy(gameObject);
		}
	}
}
