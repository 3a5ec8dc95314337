/*
 * Runs a round of the shark game. StartGame sets the bullet speed from the equipped weapon, starts
 * one self-restarting spawn coroutine per enabled shark type plus the power-up spawners, and
 * places a single white shark. Each spawner records new sharks in its own type list, in
 * PowerUpScript's shark list and in DestroyList. Update prunes destroyed entries and, once
 * isGameOver is set or isGameStart is false, destroys everything in DestroyList and the white
 * shark. The paid power-ups deduct GLOBALS.Points, and the remaining methods move coins, hearts
 * and the high score between GLOBALS and PlayerPrefs.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class GameManager : MonoBehaviour {

	public GameObject bulletSparkPrefab;

	public GameObject BarrelPrefab;
	public GameObject BulletPrefab;
	/// <summary>
	/// Set by the three paid grenade methods below; GrenadeScript.Start sets it back to false when
	/// a grenade object spawns.
	/// </summary>
	public bool isGranadeActive  = false;
	public GameObject GranadePrefab;
	public GameObject ripalPrefab;

	public GameObject BlastGranade;

	public GameObject DefaultBullet;

	public GameObject GranadeLouncherBullet;

	public GameObject caliberRifleBullet;

	public GameObject harponErrow;

	public GameObject DefaultGrenadePrefab;
	public GameObject chemicalGrenadePrefab;
	public GameObject waterMinesPrefab;

	public bool ArcadeMode;
	public bool ClassicMode;

	/// <summary>
	/// Scratch spawn points shared by all four spawners; each run overwrites them before adding
	/// them to its own position list, and Update zeroes them after game over.
	/// </summary>
	public Vector3 a1 = new Vector3();
	public Vector3 a2 = new Vector3();
	public Vector3 a3 = new Vector3();
	public Vector3 a4 = new Vector3();
	public GameObject blueShark_Prefab;
	public GameObject HammerdSharkPrefab;
	public GameObject WhiteSharkPrefab;
	public GameObject smallFastSharkPrefab;
	public GameObject bigSlowSharkPrefab;

	/// <summary>
	/// The single shark from SpownWhiteShark; it is not put in DestroyList, so Update and
	/// DestroyWhiteShark destroy it separately.
	/// </summary>
	public GameObject WhiteSharkClone;

	public GameObject target;

	public float RandomPostitionX;

	public float RandomPostitionY;
	public bool blueSharksBool;
	public bool hammerdSharksBool;
	public bool whiteSharkBool;
	public bool smallFastSharkBool;
	public bool bigSlowSharkBool;
	/// <summary>
	/// When set, StartGame also starts PowerUpScript's box spawner.
	/// </summary>
	public bool SpownBoxBool;

	public  bool isGameStart;
	public bool isGameOver;

	/// <summary>
	/// Assigned in Start; other scripts such as GrenadeScript reach this manager through it.
	/// </summary>
	public static GameManager instance = null;

	/// <summary>
	/// Each spawner fills its list with candidate points at the start of a run and clears it after
	/// the wait, so a list holds only the current run's points.
	/// </summary>
	public List<Vector3> SpawnPositions = new List<Vector3>();
	public List<Vector3> SpawnPositionsForHammer = new List<Vector3>();
	public List<Vector3> SpawnPositionsForSmallFastShark = new List<Vector3>();
	public List<Vector3> SpawnPositionsForBigSlowShark = new List<Vector3>();
	/// <summary>
	/// Live sharks per type, used by DestroySharks and Electricalcharge; Update drops entries whose
	/// objects have been destroyed.
	/// </summary>
	public List<GameObject> blueSharkList = new List<GameObject>();
	public List<GameObject> hammerdSharkList = new List<GameObject>();
	public List<GameObject> smallFastSharkList = new List<GameObject>();
	public List<GameObject> bigSlowSharkList = new List<GameObject>();
	/// <summary>
	/// Every shark from the four spawner coroutines, destroyed in bulk by Update once the game ends
	/// or is not started.
	/// </summary>
	public List<GameObject> DestroyList = new List<GameObject>();

	/// <summary>
	/// Static, so every GameManager's BoomScript reads the same flag when deciding whether pEmitter
	/// emits.
	/// </summary>
	public static bool  turnOnEmitter= false;
	public  ParticleEmitter ElectricWavePrefab ;
	public  ParticleEmitter pEmitter;

	public GameObject healthBar;
	public GameObject healthBarArea;
	public GameObject tmp;
	public float localScaleX;
	public Transform GunFirePosition;
	public Transform shoot1;
	public Transform shoot2;
	public Transform shoot3;
	public Transform shoot4;

	// Use this for initialization
	void Start () {
		
		instance = this;
		// Restarts the spawn count; spawners keep going while counter <= noOfFish, so with
		// noOfFish 10 the counted spawns happen at counter 1 through 10.
		GLOBALS.counter = 1;
	}


	/// <summary>
	/// Spawns at most one blue shark per run, waits a random MinTime to MaxTime delay, then starts
	/// a new run of itself by name unless the game is over; once the counter passes noOfFish it
	/// stops without spawning.
	/// </summary>
	IEnumerator SpawnSharks() {
		


				if(GLOBALS.counter<=GLOBALS.noOfFish){

				
					
						// The cliffs map offers no top-edge point and a lower side band (y -8 to 2
						// instead of -8 to 7), so the list holds three points instead of four.
						if(UIManager.instance.irelandCliffsBool){
						a1 = new Vector3 (11, Random.Range(-8f,2f), -1.8f);
						a2 = new Vector3 (-11, Random.Range(-8f,2f), -1.8f);
						a4 = new Vector3 (Random.Range(-10f,10f), -10, -1.8f);

						//Add All Positions
						SpawnPositions.Add(a1);
						SpawnPositions.Add(a2);
						SpawnPositions.Add(a4);
						}else{
						a1 = new Vector3 (11, Random.Range(-8f,7f), -1.8f);
						a2 = new Vector3 (-11, Random.Range(-8f,7f), -1.8f);
						a3 = new Vector3 (Random.Range(-10f,10f), 10, -1.8f);
						a4 = new Vector3 (Random.Range(-10f,10f), -10, -1.8f);

						//Add All Positions
						SpawnPositions.Add(a1);
						SpawnPositions.Add(a2);
							SpawnPositions.Add(a3);
							SpawnPositions.Add(a4);
							}
					
					
					// Runs exactly one pass, so each run spawns at most one shark.
					for (int i = 0; i < 1; i++) {
						if(GLOBALS.counter<=GLOBALS.noOfFish){

							// Integer Random.Range excludes its upper bound, so with four points
							// the index is 0 to 3, and with three it is 0 to 2.
							int PositionIndex = Random.Range (0,SpawnPositions.Count);


							if(blueSharksBool){

								GameObject G1=Instantiate (blueShark_Prefab, SpawnPositions [PositionIndex], transform.rotation) as GameObject;
								blueSharkList.Add(G1);
								PowerUpScript.instance.ListOfSharks.Add(G1);
								DestroyList.Add(G1);
								
								// Only actual spawns advance the counter; if blueSharksBool is
								// false, nothing spawns and the counter stays put.
								GLOBALS.counter ++;
								}
							}

					}
				
				yield return new WaitForSeconds(Random.Range(GLOBALS.MinTime, GLOBALS.MaxTime));
					
				if (isGameOver)
						{
							StopCoroutine("SpawnSharks");
							SpawnPositions.Clear();
				}
			
					else
					{
					// The new run executes up to its own first wait before control returns here,
					// so it has already spawned from its points, and this Clear only empties the
					// list for the run after it.
					StartCoroutine("SpawnSharks");
					SpawnPositions.Clear();
				}


		       }
				
                  else
                     {
						StopCoroutine("SpawnSharks");
						SpawnPositions.Clear();
					}

		 
		}

	/// <summary>
	/// Spawns hammerhead sharks from two edge points every 5 or 6 seconds and restarts itself like
	/// the other spawners; the counter gates these spawns, but they do not advance it.
	/// </summary>
	IEnumerator SpawnHammerdShark() {

		if(GLOBALS.counter<=GLOBALS.noOfFish){

		
		
		{
			if(UIManager.instance.irelandCliffsBool){
				a1 = new Vector3 (Random.Range(7f,10f),-10, -1.8f);
				// On the cliffs map, the second point sits off the left edge at y 3 rather than on
				// the top edge.
				a2 = new Vector3 (Random.Range(-12f,-15f),3, -1.8f);

				//Add Positions
				SpawnPositionsForHammer.Add(a1);
				SpawnPositionsForHammer.Add(a2);
			}else{
				a1 = new Vector3 (Random.Range(7f,10f),-10, -1.8f);
				a2 = new Vector3 (Random.Range(-7f,-8f),10, -1.8f);

				//Add Positions
				SpawnPositionsForHammer.Add(a1);
				SpawnPositionsForHammer.Add(a2);
			}

					for (int i = 0; i <1; i++) {
				
						if(GLOBALS.counter<=GLOBALS.noOfFish){
					int PositionIndex = Random.Range (0,SpawnPositionsForHammer.Count);



							if(hammerdSharksBool){
								GameObject H1=  Instantiate (HammerdSharkPrefab,SpawnPositionsForHammer [PositionIndex], Quaternion.identity) as GameObject;
							hammerdSharkList.Add(H1);
								PowerUpScript.instance.ListOfSharks.Add(H1);
								DestroyList.Add(H1);

								// Index 0 is the bottom-edge point a1 and index 1 is the second
								// point a2; each clone is turned half a revolution about z.
								if (PositionIndex == 0) {
									H1.transform.Rotate (new Vector3(0, 0, -180));
								}
								if (PositionIndex == 1) {
									H1.transform.Rotate (new Vector3(0, 0, 180));
								}
							}
						}
				}
				
			// Integer Random.Range excludes its maximum, so the wait is 5 or 6 seconds.
			yield return new WaitForSeconds(Random.Range(5,7));
				
			
				if (isGameOver)
				{
					StopCoroutine("SpawnHammerdShark");
					SpawnPositionsForHammer.Clear();
				}
				else
				{
					// Here the list is cleared before the restart, so the new run builds its
					// points into an empty list.
					SpawnPositionsForHammer.Clear();
				StartCoroutine("SpawnHammerdShark");
				}

		}
		

		}
		else
		{
			StopCoroutine("SpawnHammerdShark");
			SpawnPositionsForHammer.Clear();
		}

	
	}

	/// <summary>
	/// Same cycle as SpawnSharks for small fast sharks, with its own position list and a wider side
	/// band (y -8 to 8) off the cliffs map.
	/// </summary>
	IEnumerator SpawnSmallFastSharks() {

		if(GLOBALS.counter<=GLOBALS.noOfFish){

		
		if(UIManager.instance.irelandCliffsBool){
			a1 = new Vector3 (11, Random.Range(-8f,2f), -1.8f);
			a2 = new Vector3 (-11, Random.Range(-8f,2f), -1.8f);
			a4 = new Vector3 (Random.Range(-10f,10f), -10, -1.8f);
			
			//Add All Positions
			SpawnPositionsForSmallFastShark.Add(a1);
			SpawnPositionsForSmallFastShark.Add(a2);
			SpawnPositionsForSmallFastShark.Add(a4);
		}else{
			a1 = new Vector3 (11, Random.Range(-8f,8f), -1.8f);
			a2 = new Vector3 (-11, Random.Range(-8f,8f), -1.8f);
			a3 = new Vector3 (Random.Range(-10f,10f), 10, -1.8f);
			a4 = new Vector3 (Random.Range(-10f,10f), -10, -1.8f);
			
			//Add All Positions
			SpawnPositionsForSmallFastShark.Add(a1);
			SpawnPositionsForSmallFastShark.Add(a2);
			SpawnPositionsForSmallFastShark.Add(a3);
			SpawnPositionsForSmallFastShark.Add(a4);
		}
			for (int i = 0; i < 1; i++) {
				if(GLOBALS.counter<=GLOBALS.noOfFish){
					
					int PositionIndex = Random.Range (0,SpawnPositionsForSmallFastShark.Count);
					
					
					if(smallFastSharkBool){
						
						GameObject SF1=Instantiate (smallFastSharkPrefab, SpawnPositionsForSmallFastShark [PositionIndex], transform.rotation) as GameObject;
						smallFastSharkList.Add(SF1);
						PowerUpScript.instance.ListOfSharks.Add(SF1);
						DestroyList.Add(SF1);
						
						GLOBALS.counter ++;
					}
				}
				
			}
			
			yield return new WaitForSeconds(Random.Range(GLOBALS.MinTime, GLOBALS.MaxTime));
			
			if (isGameOver)
			{
				StopCoroutine("SpawnSmallFastSharks");
				SpawnPositionsForSmallFastShark.Clear();
			}
			
			else
			{
				StartCoroutine("SpawnSmallFastSharks");
				SpawnPositionsForSmallFastShark.Clear();
			}
			
			
		}
		
		else
		{
			StopCoroutine("SpawnSmallFastSharks");
			SpawnPositionsForSmallFastShark.Clear();
		}
		

		}

	/// <summary>
	/// Same cycle again for big slow sharks; it shares GLOBALS.counter with the blue and small fast
	/// spawners, so together they stop at noOfFish.
	/// </summary>
	IEnumerator SpawnBigSlowSharks() {

		if(GLOBALS.counter<=GLOBALS.noOfFish){

		
		if(UIManager.instance.irelandCliffsBool){
			a1 = new Vector3 (11, Random.Range(-8f,2f), -1.8f);
			a2 = new Vector3 (-11, Random.Range(-8f,2f), -1.8f);
			a4 = new Vector3 (Random.Range(-10f,10f), -10, -1.8f);
			
			//Add All Positions
			SpawnPositionsForBigSlowShark.Add(a1);
			SpawnPositionsForBigSlowShark.Add(a2);
			SpawnPositionsForBigSlowShark.Add(a4);
		}else{
			a1 = new Vector3 (11, Random.Range(-8f,8f), -1.8f);
			a2 = new Vector3 (-11, Random.Range(-8f,8f), -1.8f);
			a3 = new Vector3 (Random.Range(-10f,10f), 10, -1.8f);
			a4 = new Vector3 (Random.Range(-10f,10f), -10, -1.8f);
			
			//Add All Positions
			SpawnPositionsForBigSlowShark.Add(a1);
			SpawnPositionsForBigSlowShark.Add(a2);
			SpawnPositionsForBigSlowShark.Add(a3);
			SpawnPositionsForBigSlowShark.Add(a4);
		}
				for (int i = 0; i < 1; i++) {
				if(GLOBALS.counter<=GLOBALS.noOfFish){
					
					int PositionIndex = Random.Range (0,SpawnPositionsForBigSlowShark.Count);
					
					
					if(bigSlowSharkBool){
						
						GameObject BS1=Instantiate (bigSlowSharkPrefab, SpawnPositionsForBigSlowShark [PositionIndex], transform.rotation) as GameObject;
						bigSlowSharkList.Add(BS1);
						PowerUpScript.instance.ListOfSharks.Add(BS1);
						DestroyList.Add(BS1);
						
						
						GLOBALS.counter ++;
					}
				}
				
			}
			
			yield return new WaitForSeconds(Random.Range(GLOBALS.MinTime, GLOBALS.MaxTime));
			
			if (isGameOver)
			{
				StopCoroutine("SpawnBigSlowSharks");
				SpawnPositionsForBigSlowShark.Clear();
			}
			
			else
			{
				StartCoroutine("SpawnBigSlowSharks");
				SpawnPositionsForBigSlowShark.Clear();
			}
			
			
		}
		
		else
		{
			StopCoroutine("SpawnBigSlowSharks");
			SpawnPositionsForBigSlowShark.Clear();
		}
		

		}

	/// <summary>
	/// Reads the weapon flags and shark-type flags once, so those must be set before this call
	/// decides which spawners start.
	/// </summary>
	public void StartGame(){

		//Bullet Speed

		if (GLOBALS.equipHarpon) {
			GLOBALS.bulletSpeed = 800;
		} else if (GLOBALS.equipCalibarRifle) {
			GLOBALS.bulletSpeed = 1200;
		} else {
			GLOBALS.bulletSpeed = 1000;
		}


		print ("Start");
		isGameStart = true;
		// Turning the wave object off and on again runs its disable and enable callbacks,
		// restarting it for the new round.
		WaveManager.instance.Wave.gameObject.SetActive(false);
		WaveManager.instance.Wave.gameObject.SetActive(true);
		target.transform.gameObject.SetActive(true);

		ThamesManager.instance.AvailableMaps();

		// Spawners start only when the game is not over; the weapon selection below runs either
		// way.
		if (!isGameOver) {
			
			if(whiteSharkBool){
				SpownWhiteShark();
			}

			if(blueSharksBool){
				StartCoroutine("SpawnSharks");
			}

			if(hammerdSharksBool){
				StartCoroutine("SpawnHammerdShark");
			}

			if(smallFastSharkBool){
				StartCoroutine("SpawnSmallFastSharks");
			}

			if(bigSlowSharkBool){
				StartCoroutine("SpawnBigSlowSharks");
			}

			if (SpownBoxBool) {
				PowerUpScript.instance.StartCoroutine ("SpownBoxes");
			}
			
			// Barrels spawn in every round, whatever the shark flags are.
			PowerUpScript.instance.StartCoroutine("SpownBarrels");


		}

		target.transform.GetChild (0).gameObject.GetComponent<FishHunter>().SelectedWeapons();

	}

	/// <summary>
	/// Removes all four tracked shark types through their own kill methods, skipping entries
	/// already destroyed, then empties the lists; the white shark is not touched here.
	/// </summary>
	public  void DestroySharks() {
		
		for (int i = 0; i <blueSharkList.Count; i++) {
			
			// A destroyed Unity object tests as false, so sharks that are already gone are
			// skipped.
			if (blueSharkList[i]) {
				blueSharkList[i].GetComponent<Sharks>().KillThisShark();
			}
		}
		blueSharkList.Clear ();

		for (int i = 0; i <hammerdSharkList.Count; i++) {
			if (hammerdSharkList[i]) {

				hammerdSharkList[i].GetComponent<HammerdShark>().Destroy();
			}
		}
		hammerdSharkList.Clear ();

		for (int i = 0; i <smallFastSharkList.Count; i++) {
			if (smallFastSharkList[i]) {
				
				smallFastSharkList[i].GetComponent<SmallFastShark>().KillThisShark();
			}
		}
		smallFastSharkList.Clear ();

		for (int i = 0; i <bigSlowSharkList.Count; i++) {
			if (bigSlowSharkList[i]) {
				
				bigSlowSharkList[i].GetComponent<BigSlowShark>().KillThisShark();
			}
		}
		bigSlowSharkList.Clear ();

	}

	/// <summary>
	/// Halts the four shark spawners and barrel spawning by name, while starting the box spawner.
	/// </summary>
	public void Stopfish(){


		StopCoroutine("SpawnSharks");
		StopCoroutine("SpawnHammerdShark");
		StopCoroutine("SpawnSmallFastSharks");
		StopCoroutine("SpawnBigSlowSharks");
		PowerUpScript.instance.StopCoroutine("SpownBarrels");

		PowerUpScript.instance.StartCoroutine("SpownBoxes");

	}

    public List <Transform> TargetList= new List<Transform>();

    /// <summary>
    /// Places the white shark at one entry of TargetList, which therefore needs at least four
    /// entries; integer Random.Range excludes its maximum, so the cliffs map picks 1 to 3 and other
    /// maps pick 0 to 3.
    /// </summary>
    void SpownWhiteShark()
    {

		if(UIManager.instance.irelandCliffsBool){
			GLOBALS.counterForTarget = Random.Range (1,4);
		}else{
			GLOBALS.counterForTarget = Random.Range (0,4);//0-3
		}
		

		WhiteSharkClone = Instantiate (WhiteSharkPrefab,TargetList [GLOBALS.counterForTarget].position,Quaternion.identity) as GameObject;
		PowerUpScript.instance.ListOfSharks.Add (WhiteSharkClone);

       
    }

    public void DestroyWhiteShark()
    {
        Destroy(WhiteSharkClone);
    }


	// Update is called once per frame
	void Update () {

		//game over
		if(isGameOver)
		{
			a1 = new Vector3 (0, 0, 0);
			a2 = new Vector3 (0, 0, 0);
			a3 = new Vector3 (0, 0, 0);
			a4 = new Vector3 (0, 0, 0);
				
		}
		BoomScript ();

		/// removing the destroyied shark....
		for( int i = 0; i < blueSharkList.Count; i++){
			// if the gameobject will still there in the list but it is destroyed   
			if(blueSharkList[i] == null)
			{
				// A destroyed GameObject compares equal to null, so these loops drop sharks that
				// were killed elsewhere from the type lists.
				blueSharkList.RemoveAt (i);

			}
		}
		
		for( int i = 0; i < hammerdSharkList.Count; i++){
			// if the gameobject will still there in the list but it is destroyed   
			if(hammerdSharkList[i] == null)
			{
				hammerdSharkList.RemoveAt (i);

			}
		}

		for( int i = 0; i < smallFastSharkList.Count; i++){
			// if the gameobject will still there in the list but it is destroyed   
			if(smallFastSharkList[i] == null)
			{
				smallFastSharkList.RemoveAt (i);
				
			}
		}

		for( int i = 0; i < bigSlowSharkList.Count; i++){
			// if the gameobject will still there in the list but it is destroyed   
			if(bigSlowSharkList[i] == null)
			{
				bigSlowSharkList.RemoveAt (i);
				
			}
		}
		// Once the game is over, every spawned shark and the white shark are destroyed, and
		// DestroyList is emptied so later frames find nothing left to destroy.
		if(isGameOver)
		{
			for(int i=0; i <DestroyList.Count; i++){
				if (DestroyList [i]) {
					Destroy(DestroyList [i]);
				}
			}

			   if(WhiteSharkClone)
				{
					Destroy(WhiteSharkClone);
				}
				
			DestroyList.Clear ();
		}

		//if game start is false 
		if(!isGameStart)
		{
			// The same cleanup runs whenever isGameStart is false, so no sharks linger outside a
			// round.
			for(int i=0; i <DestroyList.Count; i++){
				if (DestroyList [i]) {
					Destroy(DestroyList [i]);
				}
			}
			
			if(WhiteSharkClone)
			{
				Destroy(WhiteSharkClone);
			}
			
			DestroyList.Clear ();
		}
	}

	/// <summary>
	/// Costs 50 points: with 70 points, every tracked shark is killed and 20 points remain; below
	/// 50, nothing happens. It calls each shark's Die rather than the kill methods used by
	/// DestroySharks.
	/// </summary>
	public void Electricalcharge ()
	{
		if (GLOBALS.Points >= 50) 
		{
			GameObject MinusCoin = Instantiate(PowerUpScript.instance.CoinDeduction) as GameObject;
			MinusCoin.gameObject.GetComponent<tk2dTextMesh> ().text = "-50";
			SoundManager.instance.CoinDeductionPlaySound ();
			// The "-50" popup object is destroyed after 0.95 seconds.
			Destroy(MinusCoin,0.95f);

			SoundManager.instance.ElectricWavePlaySound();
			//it wil trigger particle emitter
			pEmitter = Instantiate(ElectricWavePrefab)  as ParticleEmitter;
			turnOnEmitter = true;

			for (int i = 0; i <blueSharkList.Count; i++) {
				
				if (blueSharkList[i]) {
					blueSharkList[i].GetComponent<Sharks>().Die();
				}
			}
			blueSharkList.Clear ();
			
			for (int i = 0; i <hammerdSharkList.Count; i++) {
				if (hammerdSharkList[i]) {
					
					hammerdSharkList[i].GetComponent<HammerdShark>().Die();
				}
			}
			hammerdSharkList.Clear ();
			
			for (int i = 0; i <smallFastSharkList.Count; i++) {
				if (smallFastSharkList[i]) {
					
					smallFastSharkList[i].GetComponent<SmallFastShark>().Die();
				}
			}
			smallFastSharkList.Clear ();
			
			for (int i = 0; i <bigSlowSharkList.Count; i++) {
				if (bigSlowSharkList[i]) {
					
					bigSlowSharkList[i].GetComponent<BigSlowShark>().Die();
				}
			}
			bigSlowSharkList.Clear ();
			turnOnEmitter = false;

			GLOBALS.Points-=50;
		}

	}

	/// <summary>
	/// The cheapest grenade, at 5 points; like the two methods below, it arms isGranadeActive,
	/// shows a cost popup, and does nothing when points are short.
	/// </summary>
	public  void GranadeOn ()
	{
		if (GLOBALS.Points >= 5)
        {
			
			isGranadeActive = true;
			GLOBALS.Points -= 5;
			SoundManager.instance.CoinDeductionPlaySound ();
			GameObject MinusCoin = Instantiate(PowerUpScript.instance.CoinDeduction) as GameObject;
			MinusCoin.gameObject.GetComponent<tk2dTextMesh>().text = "-5";
			Destroy(MinusCoin,0.95f);
        }
	}


	/// <summary>
	/// Chemical grenades and water mines each cost 25 points; for example, 30 points leave 5.
	/// </summary>
	public  void ChemicalGranadeOn ()
	{
		if (GLOBALS.Points >= 25) {
			
			isGranadeActive = true;
			GLOBALS.Points -= 25;
			SoundManager.instance.CoinDeductionPlaySound ();
			GameObject MinusCoin = Instantiate(PowerUpScript.instance.CoinDeduction) as GameObject;
			MinusCoin.gameObject.GetComponent<tk2dTextMesh>().text = "-25";
			Destroy(MinusCoin,0.95f);
		}
	}


	public  void WaterMinesOn ()
	{
		if (GLOBALS.Points >= 25) {
			
			isGranadeActive = true;
			GLOBALS.Points -= 25;
			SoundManager.instance.CoinDeductionPlaySound ();
			GameObject MinusCoin = Instantiate(PowerUpScript.instance.CoinDeduction) as GameObject;
			MinusCoin.gameObject.GetComponent<tk2dTextMesh>().text = "-25";
			Destroy(MinusCoin,0.95f);
		}
	}


	/// <summary>
	/// Called from Update each frame; it copies the static turnOnEmitter flag onto the current
	/// emitter, if one exists.
	/// </summary>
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
	/// PlayerPrefs.GetInt returns 0 for a missing key, so a first run starts with zero coins.
	/// </summary>
	public void GetCoins(){

		GLOBALS.Points =PlayerPrefs.GetInt ("Coins");
	}
	public void SetCoins(){

		PlayerPrefs.SetInt ("Coins", GLOBALS.Points);
		PlayerPrefs.Save ();
	}

	/// <summary>
	/// Loads the saved hearts and copies them into TempHeart as a working value.
	/// </summary>
	public void GetHeart(){
		GLOBALS.HeartCounter =PlayerPrefs.GetInt ("Heart");
		GLOBALS.TempHeart = GLOBALS.HeartCounter;
	}

	public void GetScore(){
		
		GLOBALS.HighScore =PlayerPrefs.GetInt ("HighScore");
	}

	/// <summary>
	/// Always writes the larger of score and HighScore: score 120 against HighScore 90 saves 120,
	/// while score 60 rewrites 90.
	/// </summary>
	public void SetScore(){
		
		if(GLOBALS.score>GLOBALS.HighScore){
			PlayerPrefs.SetInt("HighScore",GLOBALS.score);	
			GLOBALS.HighScore = GLOBALS.score; 
			PlayerPrefs.Save();
		}else{
			PlayerPrefs.SetInt("HighScore",GLOBALS.HighScore);
			PlayerPrefs.Save();
		}
	}

}
