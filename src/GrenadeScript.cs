/*
 * Arms a thrown grenade. Start clears GameManager's grenade flag and schedules three timed steps
 * from inspector delays: enabling the trigger collider, spawning the blast particles and
 * destroying the object. While the collider is on, any tagged shark entering it dies, and the
 * grenade destroys itself as soon as the game is over.
 */
using UnityEngine;

public class GrenadeScript : MonoBehaviour
{

	public ParticleEmitter bombParticalPrefab;
	/// <summary>
	/// Static, so every grenade shares it; BombPartical sets it true and BoomScript reads it each
	/// frame.
	/// </summary>
	public static bool turnOnEmitter  = false;
	public  ParticleEmitter pEmitter;

	public float Oncolider;
	public float Destroyfun;
	public float BombPartcaltime;
	// Use this for initialization
	void Start ()
	{
		GameManager.instance.isGranadeActive = false;
		Invoke ("oncollider", Oncolider);
		Invoke ("BombPartical", BombPartcaltime);
		Invoke ("destroyGranade", Destroyfun);
	}

	// Update is called once per frame
	void Update ()
	{
		if (GameManager.instance.isGameOver) {
			
			Destroy(this.gameObject);
		}

		BoomScript ();
	}

	void oncollider ()
	{
		transform.gameObject.GetComponent<SphereCollider> ().enabled = true;
	}




	public void BoomScript ()
	{ 
		
		if (turnOnEmitter) {
			if (pEmitter) {
				pEmitter.emit=true;
			}
		} else {
			
			if (pEmitter) {
				pEmitter.emit=false;
			}
		}
		
	}






	/// <summary>
	/// Each tag maps to its shark component's Die; colliders with other tags are ignored.
	/// </summary>
	void OnTriggerEnter (Collider other)
	{
		if (other.gameObject.CompareTag ("BlueShark")) {
			other.GetComponent<Sharks>().Die();
		}
		if (other.gameObject.CompareTag ("HammerdShark")) {
			
			other.GetComponent<HammerdShark>().Die();
		}
		if (other.gameObject.CompareTag ("SmallFastShark")) {
			
			other.GetComponent<SmallFastShark>().Die();
		}
		if (other.gameObject.CompareTag ("BigSlowShark")) {
			
			other.GetComponent<BigSlowShark>().Die();
		}
	}

	public void BombPartical ()
	{

		Vector3 grenadePos = transform.position;
		
		pEmitter = Instantiate(bombParticalPrefab ,new Vector3 ( grenadePos.x, grenadePos.y, -1f),Quaternion.identity)  as ParticleEmitter;
		pEmitter.transform.Rotate(new Vector3(90,-180,0));
		SoundManager.instance.BombBlastPlaySound ();
		turnOnEmitter  = true;
			
	
	}

	void destroyGranade ()
	{
		Destroy (this.gameObject);
	}
}
