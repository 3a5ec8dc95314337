/*
 * Drives one fast shark each frame toward its target, turns it to face away from that target, and
 * handles its death from player projectiles. Update moves it unless the PlayerHelthDecrise on the
 * same object reports sharkStop, pins z to a thin band, and removes the shark once GameManager
 * reports game over. A trigger hit from a tagged projectile spawns blood and calls Die. Die awards
 * one point and coins, starts the die animation and schedules Destroy, which scores the kill only
 * while the game has started. The click, rifle and sentry methods aim shared player or sentry
 * objects at this shark, fire projectiles at it and spend GLOBALS.bulletCounter.
 */
using UnityEngine;
using System.Collections;

public class SmallFastShark : MonoBehaviour {
	
	/// <summary>
	/// Start overwrites this on every shark, so with several alive it refers only to the one that
	/// started last.
	/// </summary>
	public static SmallFastShark instance;
	
	public Transform GunFirePosition;
	public GameObject BulletPrefab;
	public GameObject bulletClone;
	public GameObject bulletClone1;
	public GameObject bulletClone2;
	
	public Transform target;
	
	private Quaternion _lookRotation;
	
	private Vector3 _direction;
	
	public Vector3 eulerAngleVelocity = new Vector3(100, 0, 0);
	
	public Transform SentryGunFirePosition;
	public GameObject SentrybulletClone;
	
	public Animator anim;
	
	public GameObject BloodPrefab;
	
	public Transform myPosition;

	private Vector3 screenPoint;
    public  Vector3 offset;

    public Vector3 Sharkpos;

    public bool IsLive;

	/// <summary>
	/// Added to GLOBALS.speed. The blue, hammerhead and big slow sharks share this script through
	/// their classes and set their own value on their prefabs.
	/// </summary>
	public float speedBonus = 1.0f;

	void Start()
	{
		instance = this;
		myPosition = transform;

        anim = gameObject.GetComponent<Animator>();
	}

    void OnDisable() 
    {
      IsLive = false;   
    }

	// Update is called once per frame
	void Update() {
		// This object must also carry PlayerHelthDecrise. Its speed is GLOBALS.speed + speedBonus;
		// at the default 1 it is one unit per second faster than a white shark that has not been hit.
		if ( !gameObject.GetComponent<PlayerHelthDecrise>().sharkStop)
        {
            // MoveTowards never overshoots the target; with GLOBALS.speed 2, speedBonus 1 and a
            // 0.02 s frame the shark advances 0.06 units.
            transform.position = Vector3.MoveTowards(transform.position,target.position, (GLOBALS.speed + speedBonus) * Time.deltaTime);
        }
			
		Vector3 pos = transform.position;
		// set the z coordinate to the one we want to clamp to
		pos.z = Mathf.Clamp (pos.z, -1.6f, -1.4f);
		// put the value back into the position vector
		transform.position = pos;
		
		// Subtracting the target from the shark's position makes the rotation point away from the
		// target, with Vector3.forward as up; zeroing x and y keeps only the turn about the z
		// axis.
		_lookRotation = Quaternion.LookRotation(transform.position-target.position,Vector3.forward);
		_lookRotation.x = 0f;
		_lookRotation.y = 0f;
		// Quaternion.Slerp clamps its factor to 1; at a 0.02 s frame and rotationSpeed 1 the
		// factor is 0.2, so each frame covers a fifth of the remaining angle.
		transform.rotation = Quaternion.Slerp(transform.rotation, _lookRotation, Time.deltaTime * GLOBALS.rotationSpeed * 10);
		
		// Destroy takes effect at the end of the frame, so the move and turn above still apply
		// this frame.
		if(GameManager.instance.isGameOver)
		{
			Destroy(this.gameObject);
		}
			
	}
	
	
	void DefaultAnimation()
	{
		anim.SetBool("attack",false);
	}
	
	public void OnMouseDown()
	{
         // Each click turns the player's LeftSide only one Slerp step toward this shark, scaled by
         // deltaTime, rotationSpeed and playerRotation, so a single click may not finish the turn.
         _lookRotation = Quaternion.LookRotation(FishHunter.instance.LeftSide.transform.position - transform.position, Vector3.forward);
        _lookRotation.x = 0f;
        _lookRotation.y = 0f;
        FishHunter.instance.LeftSide.transform.rotation = Quaternion.Slerp(FishHunter.instance.LeftSide.transform.rotation, _lookRotation, Time.deltaTime * GLOBALS.rotationSpeed * GLOBALS.playerRotation);

        if (GameManager.instance.isGranadeActive)
        {
            Instantiate(GameManager.instance.GranadePrefab, transform.position, Quaternion.identity);
        }
        else
        {
        }
	}

    public void FireOneBullet()
    {
        // The bullet starts at GameManager's gun point and is pushed toward this shark;
        // normalizing the direction makes the force 800 whatever the distance.
        bulletClone = Instantiate(GameManager.instance.BulletPrefab, GameManager.instance.GunFirePosition.position, GameManager.instance.GunFirePosition.rotation) as GameObject;

        Vector3 direction = transform.position - bulletClone.transform.position;

        bulletClone.rigidbody.AddForce(direction.normalized * 800);

        if (bulletClone)
        {
            FishHunter.instance.FirePartical.gameObject.SetActive(true);
            SoundManager.instance.GunFirePlaySound();
            Invoke("HidePartical", 0.15f);
        }
    }

    public void ShootGun()
    {

    }

    /// <summary>
    /// Run with StartCoroutine; the three bullets leave about 0.01, 0.11 and 0.21 s after the
    /// start, and the burst takes one from bulletCounter.
    /// </summary>
    public IEnumerator AssultRifleShoot()
    {
        yield return new WaitForSeconds(0.01f);

        FireOneBullet();

        yield return new WaitForSeconds(0.1f);

        FireOneBullet();

        yield return new WaitForSeconds(0.1f);

        FireOneBullet();
        GLOBALS.bulletCounter--;

        StopCoroutine("AssultRifleShoot");
    }

    public void Fire()
	{
        // The sentry turns a step toward the shark even when out of ammo; it fires only while
        // bulletCounter is above 0. GetChild(0) needs the sentry object to have a child to use as
        // the muzzle.
        _lookRotation = Quaternion.LookRotation(SentryGunScript.instance.SentryGunObj.transform.position - transform.position, Vector3.forward);
        _lookRotation.x = 0f;
        _lookRotation.y = 0f;
        SentryGunScript.instance.SentryGunObj.transform.rotation = Quaternion.Slerp(SentryGunScript.instance.SentryGunObj.transform.rotation, _lookRotation, Time.deltaTime * GLOBALS.rotationSpeed * GLOBALS.playerRotation);

        if (GLOBALS.bulletCounter > 0)
        {
            SentryGunFirePosition = SentryGunScript.instance.SentryGunObj.gameObject.transform.GetChild(0);
            SentrybulletClone = Instantiate(SentryGunScript.instance.SentryBulletPrefab, SentryGunFirePosition.position, SentryGunFirePosition.rotation) as GameObject;


            Vector3 direction = transform.position - SentrybulletClone.transform.position;

            SentrybulletClone.rigidbody.AddForce(direction.normalized * 1000);
            SoundManager.instance.SentryGunPlaySound();

            GLOBALS.bulletCounter--;
        }
	}

    /// <summary>
    /// Setting isAlreadyHit stops later hits, blasts and waves from killing and scoring again. The
    /// delay of 0.8 s lets the die animation play before removal.
    /// </summary>
    public void Die()
    {
            if (isAlreadyHit) return;
            // Projects the current mouse position into world space at the shark's camera depth and
            // keeps it in offset.
            screenPoint = Camera.main.WorldToScreenPoint(gameObject.transform.position);
            offset = Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z));
            GLOBALS.Points += 1;
            isAlreadyHit = true;
            GameManager.instance.SetCoins();

            anim.SetBool("IsDie", true);
            // The string names the public Destroy() method below, not Object.Destroy, so the score
            // and kill count run after the 0.8 s delay.
            Invoke("Destroy",0.8f);
    }

    /// <summary>
    /// The object is removed at the end of the frame, so the score update and kill count below
    /// still run.
    /// </summary>
    public void Destroy()
    {
        Destroy(this.gameObject);
        if(GameManager.instance.isGameStart == true)
        {
            ScoreManager.instance.UpdateScore();
            GLOBALS.Killed++;
        }

    }

    /// <summary>
    /// Removes the shark with no points, score update or kill count.
    /// </summary>
    public void KillThisShark()
    {
        Destroy(this.gameObject);
    }

    void HidePartical()
    {
        FishHunter.instance.FirePartical.gameObject.SetActive(false);
    }
    void HideSentryPartical()
    {
        SentryGunScript.instance.SentryFirePartical.gameObject.SetActive(false);
    }
	
	private bool isAlreadyHit;
	
	//Die in Trigger
	void OnTriggerEnter(Collider Col)
    {
		
        // Blood is parented to the shark so it moves and is removed with it; the caliber round
        // itself is left alive here.
        if (Col.gameObject.CompareTag("Bullet_Callibar"))
        {
            GameObject blood = Instantiate(BloodPrefab, Col.gameObject.transform.position, Quaternion.identity) as GameObject;
            blood.transform.parent = this.transform;
			
            if (!isAlreadyHit)
            { 
                Die();
            }

        }

        if (Col.gameObject.CompareTag("Bullet"))
        {
            GameObject blood = Instantiate(BloodPrefab, Col.gameObject.transform.position, Quaternion.identity) as GameObject;
            blood.transform.parent = this.transform;
            Destroy(Col.gameObject);
			if(!isAlreadyHit)
            Die();

        }
		if (Col.gameObject.CompareTag("GrenadeBullet"))
        {
			// The blast appears only with the grenade launcher equipped; blood and Die happen
			// either way.
			if (GLOBALS.equipGrenadLounchers)
            {
                Instantiate(GameManager.instance.BlastGranade, Col.gameObject.transform.position, Quaternion.identity);
            }
			
			GameObject blood = Instantiate(BloodPrefab, Col.gameObject.transform.position, Quaternion.identity) as GameObject;
			blood.transform.parent = this.transform;
			Destroy(Col.gameObject);
			
			if(!isAlreadyHit)
				Die();
		}
	}
	
}
