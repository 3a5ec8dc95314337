/*
 * Controls a white shark that swims toward target until hit, then flees between shared waypoints
 * and dies after enough hits. Each trigger hit from a tagged weapon raises SharkHitCounter,
 * updates the score, sets isDie and restarts ChangeTarget. ChangeTarget keeps sharkHit true for
 * five seconds and then moves the shared waypoint index GLOBALS.counterForTarget. While sharkHit
 * is set, Update runs the shark toward TargetList at that index at triple speed. Once the counter
 * reaches 4, Update instead plays the death, awards 8 points and coins, and destroys the shark
 * after 0.6 s.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class WhiteSharkScript : MonoBehaviour
{

    /// <summary>
    /// Start overwrites this on every white shark, so it refers only to the one that started last.
    /// </summary>
    public static WhiteSharkScript instance;

	public Transform GunFirePosition;
	public GameObject BulletPrefab;
	public GameObject bulletClone;
	public GameObject bulletClone1;
	public GameObject bulletClone2;
	
	public Transform target;
	
	private Quaternion _lookRotation;
	
	private Vector3 _direction;

    /// <summary>
    /// ChangeTarget keeps GLOBALS.counterForTarget between 0 and 3 once it is in that range, so
    /// Update indexes this list up to 3 and needs at least four entries.
    /// </summary>
    public List<Transform> TargetList = new List<Transform>();

    public Transform SentryGunFirePosition;
    public GameObject SentrybulletClone;

    public Animator anim;

    public bool sharkHit;

    public GameObject BloodPrefab;

    /// <summary>
    /// Counts hits for the shark's whole life and is never reset, so fleeing spells do not undo
    /// earlier hits.
    /// </summary>
    public int SharkHitCounter;

    /// <summary>
    /// Set by every hit and cleared when the death starts.
    /// </summary>
    public bool isDie;

    void Start()
    {
        instance = this;
        anim = gameObject.GetComponent<Animator>();
    }

    void Update()
    {
        // Destroy acts at the end of the frame, so the rest of Update still runs once.
        if (GameManager.instance.isGameOver == true)
        {
            Destroy(this.gameObject);
        }

        if (sharkHit)
        {
            // Two hits in one frame can take the counter past 4.
            if (SharkHitCounter >= 4)
            {
                // Clearing isDie, and the die animation once set, make the points, coins and timed
                // destroy run once, even though Update and later hits keep reaching this branch
                // for the 0.6 s before removal.
                if (isDie && !anim.GetBool("DieShark"))
                {
                    anim.SetBool("DieShark", true);
                    GLOBALS.Points += 8;
                    isDie = false;
                    GameManager.instance.SetCoins();
                    Destroy(this.gameObject, 0.6f);
                }


            }
            else
            {
                // Triple speed: with GLOBALS.speed 2 and a 0.02 s frame the shark moves 0.12
                // units. Once four hits land it stops moving, since the death branch has no move.
                transform.position = Vector3.MoveTowards(transform.position, TargetList[GLOBALS.counterForTarget].position, GLOBALS.speed * 3 * Time.deltaTime);

            }
            // Within 1 unit of the waypoint the heading is not recomputed, so the shark keeps its
            // last heading instead of turning toward a point it is almost on.
            if (Vector3.Distance(TargetList[GLOBALS.counterForTarget].position, transform.position) > 1)
            {
                _lookRotation = Quaternion.LookRotation(transform.position - TargetList[GLOBALS.counterForTarget].position, Vector3.forward);
            }



        }
        else
        {
            // Unhit, the shark moves at plain GLOBALS.speed toward target and faces away from it,
            // as in the fast shark.
            transform.position = Vector3.MoveTowards(transform.position, target.position, GLOBALS.speed * Time.deltaTime);
            _lookRotation = Quaternion.LookRotation(transform.position - target.position, Vector3.forward);
        }
        Vector3 pos = transform.position;
        // set the z coordinate to the one we want to clamp to
        pos.z = Mathf.Clamp(pos.z, -1.6f, -1.4f);
        // put the value back into the position vector
        transform.position = pos;

        _lookRotation.x = 0f;
        _lookRotation.y = 0f;
        // The factor is dt × rotationSpeed × 2, so a white shark turns five times slower than the
        // fast shark's × 10.
        transform.rotation = Quaternion.Slerp(transform.rotation, _lookRotation, Time.deltaTime * GLOBALS.rotationSpeed * 2);

    }

    /// <summary>
    /// After 5 s the shark stops fleeing and the waypoint advances 0, 1, 2, 3, then wraps to 0. On
    /// Ireland Cliffs the index is then forced to 2. Each hit stops the run before it and starts
    /// its own, so hits at 0 s and 3 s end fleeing at 8 s and advance the index once.
    /// </summary>
    public IEnumerator ChangeTarget()
    {
        
        sharkHit = true;
        yield return new WaitForSeconds(5);
        
        sharkHit = false;
        
        if (GLOBALS.counterForTarget < 3)
        {
            GLOBALS.counterForTarget++;
        }
        else {
            if (UIManager.instance.irelandCliffsBool)
                GLOBALS.counterForTarget = 2;
            else
            GLOBALS.counterForTarget = 0;
        }
		
		if(UIManager.instance.irelandCliffsBool)
		{
			GLOBALS.counterForTarget = 2;
		}
        
        StopCoroutine("ChangeTarget");




    }


    void OnTriggerEnter(Collider Col)
    {
        if (Col.gameObject.CompareTag("Granade"))
        {
            GameObject blood = Instantiate(BloodPrefab, Col.gameObject.transform.position, Quaternion.identity) as GameObject;
            blood.transform.parent = this.transform;
            // StopCoroutine by name only stops runs started by name, so every branch stops and
            // restarts ChangeTarget with the string form.
            StopCoroutine("ChangeTarget");
            StartCoroutine("ChangeTarget");
            SharkHitCounter++;
            // The score is updated on every hit, not only on the kill.
            ScoreManager.instance.UpdateScore();
            isDie = true;


            // Granade and WaterMines both spawn a blast and remove the projectile; the chemical
            // grenade below does neither.
            Instantiate(GameManager.instance.BlastGranade, Col.gameObject.transform.position, Quaternion.identity);
            Destroy(Col.gameObject);
        }

        if (Col.gameObject.CompareTag("WaterMines"))
        {
            GameObject blood = Instantiate(BloodPrefab, Col.gameObject.transform.position, Quaternion.identity) as GameObject;
            blood.transform.parent = this.transform;
            StopCoroutine("ChangeTarget");
            StartCoroutine("ChangeTarget");
            SharkHitCounter++;
            ScoreManager.instance.UpdateScore();
            isDie = true;

            Instantiate(GameManager.instance.BlastGranade, Col.gameObject.transform.position, Quaternion.identity);
            Destroy(Col.gameObject);
        }

        if (Col.gameObject.CompareTag("ChemicalGrenade"))
        {
            GameObject blood = Instantiate(BloodPrefab, Col.gameObject.transform.position, Quaternion.identity) as GameObject;
            blood.transform.parent = this.transform;
            StopCoroutine("ChangeTarget");
            StartCoroutine("ChangeTarget");
            SharkHitCounter++;
            ScoreManager.instance.UpdateScore();
            isDie = true;
        }

        // The grenade round is removed but spawns no blast here, unlike on the fast shark.
        if (Col.gameObject.CompareTag("GrenadeBullet"))
        {
            GameObject blood = Instantiate(BloodPrefab, Col.gameObject.transform.position, Quaternion.identity) as GameObject;
            blood.transform.parent = this.transform;
            StopCoroutine("ChangeTarget");
            StartCoroutine("ChangeTarget");
            SharkHitCounter++;
            ScoreManager.instance.UpdateScore();
            isDie = true;
            Destroy(Col.gameObject);
        }

        // The caliber round is not destroyed, so it stays in the scene after scoring the hit.
        if (Col.gameObject.CompareTag("Bullet_Callibar"))
        {
            StopCoroutine("ChangeTarget");
            StartCoroutine("ChangeTarget");
            SharkHitCounter++;
            ScoreManager.instance.UpdateScore();
            isDie = true;


            GameObject blood = Instantiate(BloodPrefab, Col.gameObject.transform.position, Quaternion.identity) as GameObject;
            blood.transform.parent = this.transform;
        }

        if (Col.gameObject.CompareTag("Bullet"))
        {
            StopCoroutine("ChangeTarget");
            StartCoroutine("ChangeTarget");
            SharkHitCounter++;
            ScoreManager.instance.UpdateScore();
            isDie = true;


            GameObject blood = Instantiate(BloodPrefab, Col.gameObject.transform.position, Quaternion.identity) as GameObject;
            blood.transform.parent = this.transform;

            Destroy(Col.gameObject);
        }


    }

    void OnDestroy()
    {


    }

    /// <summary>
    /// Repeats the death steps from Update without checking isDie or the animator, so each call
    /// awards 8 points and coins and schedules removal.
    /// </summary>
    public void DieWhiteShark()
    {
        
                    anim.SetBool("DieShark", true);
                    GLOBALS.Points += 8;
                    isDie = false;
                    GameManager.instance.SetCoins();
                    Destroy(this.gameObject, 0.6f);
    }
    void HidePartical()
    {
        FishHunter.instance.FirePartical.gameObject.SetActive(false);
    }
    void HideSentryPartical()
    {
        SentryGunScript.instance.SentryFirePartical.gameObject.SetActive(false);
    }
	

    public void OnMouseDown()
    {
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

    /// <summary>
    /// Same as the fast shark: GameManager's bullet leaves the gun point with force 800 toward this
    /// shark, and the muzzle particle hides after 0.15 s.
    /// </summary>
    public void FireOneBullet()
    {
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
    /// Three bullets about 0.1 s apart, costing one from bulletCounter for the whole burst; it must
    /// be run with StartCoroutine.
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

    /// <summary>
    /// The sentry turns toward this shark on every call but fires, with force 1000, only while
    /// bulletCounter is above 0.
    /// </summary>
    public void Fire()
    {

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

}
