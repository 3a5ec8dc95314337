/*
 * Drives a barrel that drifts toward a target and records the sharks and boxes that enter its
 * trigger. A bullet or grenade hit enlarges its collider. Timed Invokes then play the blast, kill
 * what was recorded and destroy the barrel. Aiming and firing go through the GameManager and
 * FishHunter singletons.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class BarrelScript : MonoBehaviour {

	public bool FoundHit=false;
	public ParticleEmitter BlastParticlePrefab;
	public ParticleEmitter pEmitter;

	public Transform GunFirePosition;
	public GameObject BulletPrefab;
	public GameObject bulletClone;
	public GameObject bulletClone1;
	public GameObject bulletClone2;
	public Transform target;
	public List<GameObject> blueSharkList = new List<GameObject>();
	public List<GameObject> hammerdSharkList = new List<GameObject>();
	public List<GameObject> smallFastSharkList = new List<GameObject>();
	public List<GameObject> bigSlowSharkList = new List<GameObject>();
	public List<GameObject> Box_List = new List<GameObject>();

	/// <summary>
	/// Static, so one barrel's blast switches emission on for every barrel's pEmitter through
	/// BoomScript.
	/// </summary>
	public static bool turnOnEmitter =false;
	Quaternion _lookRotation;
	Vector3 _direction;

	// Use this for initialization
	void Start () {
		// A barrel that is never hit removes itself after 15 seconds.
		Invoke("destroyBarrel",15);
	}

	// Update is called once per frame
	void Update () {

		BoomScript();
		// While sharkStop is set, the barrel holds still but still gets its z clamp.
		if(!gameObject.GetComponent<PlayerHelthDecrise>().sharkStop){
		transform.position = Vector3.MoveTowards(transform.position,target.position,GLOBALS.speed*Time.deltaTime);
		transform.RotateAround(target.transform.position + new Vector3(0f, -4f, -1f), transform.forward, Time.deltaTime * GLOBALS.rotationSpeed * 5);
		}
		Vector3 TempPos=transform.position;
		// Keeps depth between -1.6 and -1.4, so a barrel at z = -2 is moved to -1.6.
		TempPos.z=Mathf.Clamp(TempPos.z,-1.6f,-1.4f);
		transform.position=TempPos;



if(GameManager.instance.isGameOver){
      Destroy(gameObject);
}

	}
	
	
	void  OnMouseDown (){
		
		// Only the z and w parts of the look rotation remain. Each click slerps LeftSide toward it
		// by deltaTime times both speed factors, so it turns part of the way per click.
		_lookRotation = Quaternion.LookRotation(FishHunter.instance.LeftSide.transform.position - transform.position,Vector3.forward);
		_lookRotation.x = 0;
		_lookRotation.y = 0;
		FishHunter.instance.LeftSide.transform.rotation = Quaternion.Slerp(FishHunter.instance.LeftSide.transform.rotation, _lookRotation, Time.deltaTime * GLOBALS.rotationSpeed * GLOBALS.playerRotation);
	}
	
	
	public void  FireOneBullet (){
		
		bulletClone = Instantiate(GameManager.instance.BulletPrefab, GameManager.instance.GunFirePosition.position, GameManager.instance.GunFirePosition.rotation) as GameObject;
		
		// The bullet is pushed along the unit vector from the gun to this barrel with force 800,
		// whatever the distance.
		Vector3 direction = transform.position - bulletClone.transform.position;
		
		bulletClone.rigidbody.AddForce (direction.normalized * 800);
		if(bulletClone) {
			
			FishHunter.instance.FirePartical.gameObject.SetActive(true);
			
			SoundManager.instance.GunFirePlaySound();
			
			Invoke("HidePartical",0.15f);
		}
	}

	
	/// <summary>
	/// Fires bullets about 0.01, 0.11 and 0.21 seconds after starting, and takes one from the
	/// counter per burst, not per bullet.
	/// </summary>
	public IEnumerator AssultRifleShoot () {
		yield return new WaitForSeconds(0.01f);
		FireOneBullet();
		yield return new WaitForSeconds(0.1f);
		FireOneBullet();
		yield return new WaitForSeconds(0.1f);
		FireOneBullet();
		GLOBALS.bulletCounter--;
		StopCoroutine("AssultRifleShoot");
	}


	public void ShootGun (){

	
	}
	
	
	private void  HidePartical (){
		FishHunter.instance.FirePartical.gameObject.SetActive(false); 
	}
	
	
	public void BoomScript () {
		// Copies the shared flag onto this barrel's emitter each frame, and does nothing while
		// pEmitter is unset.
		if(turnOnEmitter){
			if(pEmitter){
				pEmitter.emit = true;
			}
		} else {
			if(pEmitter)
				
				pEmitter.emit = false;
		}
	}
	void OnTriggerEnter(Collider Col){
		if(Col.gameObject.CompareTag("BlueShark")){
			blueSharkList.Add(Col.gameObject);
		}
		if(Col.gameObject.CompareTag("HammerdShark")){
			hammerdSharkList.Add(Col.gameObject);
		}
		if(Col.gameObject.CompareTag("SmallFastShark")){
			smallFastSharkList.Add(Col.gameObject);
		}
		if(Col.gameObject.CompareTag("BigSlowShark")){
			bigSlowSharkList.Add(Col.gameObject);
		}
		if(Col.gameObject.CompareTag("Box")){
			Box_List.Add(Col.gameObject);
		}
		if(Col.gameObject.CompareTag("Bullet_Callibar")){
			
			// Growing the trigger to 7 by 7 lets objects in that area enter before KillSharks runs
			// at 0.06 seconds. The blast plays at 0.05 and the barrel is destroyed at 0.2.
			gameObject.GetComponent<BoxCollider>().isTrigger = true;
			
			gameObject.GetComponent<BoxCollider>().size = new Vector3(7,7,0.8f);

				Invoke("KillSharks",0.06f);
				Invoke("destroyBarrel",0.2f);
				Invoke("BombPartical",0.05f);
			}
			
			if(Col.gameObject.CompareTag("Bullet")){
				// The plain bullet is destroyed here, while a Bullet_Callibar object is left
				// alone.
				Destroy(Col.gameObject);
				gameObject.GetComponent<BoxCollider>().isTrigger = true;
				
				gameObject.GetComponent<BoxCollider>().size = new Vector3(7,7,0.8f);

				Invoke("KillSharks",0.06f);
				Invoke("destroyBarrel",0.2f);
				Invoke("BombPartical",0.05f);

			}
		if(Col.gameObject.CompareTag("GrenadeBullet")){
			Destroy(Col.gameObject);
			gameObject.GetComponent<BoxCollider>().isTrigger = true;
			gameObject.GetComponent<BoxCollider>().size = new Vector3(7,7,0.8f);
			Invoke("KillSharks",0.06f);
			Invoke("destroyBarrel",0.2f);
			Invoke("BombPartical",0.05f);
			
		}

	}
	// A shark or box that swims out of the trigger is no longer near the barrel.
	void OnTriggerExit(Collider Col){
		// Remove leaves a list unchanged if the object is absent, so one call per list covers any
		// tag.
		blueSharkList.Remove(Col.gameObject);
		hammerdSharkList.Remove(Col.gameObject);
		smallFastSharkList.Remove(Col.gameObject);
		bigSlowSharkList.Remove(Col.gameObject);
		Box_List.Remove(Col.gameObject);
	}
	public void BombPartical () {

		Vector3 barrelPos=transform.position;
		// Spawned at the barrel's x and y with z fixed at -1. Assigning pEmitter here is what lets
		// BoomScript drive it.
		pEmitter = Instantiate(BlastParticlePrefab,new Vector3(barrelPos.x, barrelPos.y, -1),Quaternion.identity) as ParticleEmitter;
		SoundManager.instance.BombBlastPlaySound();

		pEmitter.transform.Rotate(new Vector3(90,-180,0));
		turnOnEmitter=true;


	}
	
	
	/// <summary>
	/// Plays the blast at 0.05 seconds and removes the barrel at 0.1, with no KillSharks.
	/// </summary>
	void Blast () {
				print( "blast");
				Invoke("BombPartical",0.05f);
				
				Invoke("destroyBarrel",0.1f);
		

	}
	

	void KillSharks () {


				// Entries destroyed since they entered test false and are skipped. Each list is
				// cleared after its pass, so a second call finds nothing.
				for (int i=0;i<blueSharkList.Count;i++){
		           if(blueSharkList[i] ){
						blueSharkList[i].GetComponent<Sharks>().Die();

					}
			      }
				blueSharkList.Clear();
				for (int i=0;i<hammerdSharkList.Count;i++){
		           if(hammerdSharkList[i] ){

						hammerdSharkList[i].GetComponent<HammerdShark>().Die();
					}
			       }
				hammerdSharkList.Clear();
				for (int i=0;i<smallFastSharkList.Count;i++){
		           if(smallFastSharkList[i] ){

						smallFastSharkList[i].GetComponent<SmallFastShark>().Die();
					}
			       }
				smallFastSharkList.Clear();
				for (int i=0;i<bigSlowSharkList.Count;i++){
		           if(bigSlowSharkList[i] ){

						bigSlowSharkList[i].GetComponent<BigSlowShark>().Die();
					}
			     }
				bigSlowSharkList.Clear();
		for (int i=0;i<Box_List.Count;i++){
			if(Box_List[i] ){
				
				Box_List[i].GetComponent<BoxScript>().DestroyBoxNearBerrel();
			}
		}
		Box_List.Clear();
		
	}
	
	public void  destroyBarrel (){

		Destroy(gameObject);
	}

}
