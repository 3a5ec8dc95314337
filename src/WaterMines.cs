using UnityEngine;

public class WaterMines : MonoBehaviour {

	public ParticleEmitter bombParticalPrefab;
	
	public ParticleEmitter pEmitter;

	/// <summary>
	/// This flag is static, so one blast turns on the emitter of every mine that runs BoomScript.
	/// </summary>
	public static bool turnOnEmitter = false;

	/// <summary>
	/// Seconds before the trigger collider is switched on.
	/// </summary>
	public float Oncolider;
	// Use this for initialization
	void Start () {
        // Enabling the collider only after Oncolider seconds keeps the mine from triggering before
        // then.
        GameManager.instance.isGranadeActive = false;
		Invoke ("oncollider" , Oncolider);
	}
	
	// Update is called once per frame
	void Update () {
        if (GameManager.instance.isGameOver)
            Destroy(gameObject);
       
		BoomScript ();

	}
   	void oncollider()
	{
		
		transform.gameObject.GetComponent<SphereCollider> ().enabled = true;
	}
	public void BoomScript()
	{
		if (turnOnEmitter) {
			
			if (pEmitter) {
				
				pEmitter.emit = true;
			}
		} else {
			
			if (pEmitter) {
				
				pEmitter.emit = false;
			}
		}
	}
	void OnTriggerEnter(Collider other)
	{
        // Any collider sets off the blast, once. Only the four tagged shark kinds are killed by it.
        if (!pEmitter) BombPartical();
		if (other.gameObject.CompareTag ("BlueShark"))
        {
            other.GetComponent<Sharks>().Die();
        }
        if (other.gameObject.CompareTag("HammerdShark"))
        {
            other.GetComponent<HammerdShark>().Die();
        }
        if (other.gameObject.CompareTag("SmallFastShark"))
        {
            other.GetComponent<SmallFastShark>().Die();
        }
        if (other.gameObject.CompareTag("BigSlowShark"))
        {
            other.GetComponent<BigSlowShark>().Die();
        }
    }
	public void BombPartical()
	{
		Vector3 minePos = transform.position;
		pEmitter = Instantiate (bombParticalPrefab, new Vector3 (minePos.x, minePos.y, -1), Quaternion.identity) as ParticleEmitter;
		pEmitter.transform.Rotate (new Vector3 (90f, -180f, 0));
       
        SoundManager.instance.BombBlastPlaySound();
		turnOnEmitter = true;
        // The mine lives 0.5 s after the blast; sharks entering in that time are killed too.
        Invoke("DestroyMines",0.5f);
	}
    private void DestroyMines()
    {
        Destroy(gameObject);
    }
}
