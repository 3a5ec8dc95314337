/*
 * Drives the game's menu flow and its stored map and weapon unlock progress, and other scripts
 * reach it through the static instance. Button handlers move between the main menu, map selection,
 * weapon store, gameplay, pause, save-me and game-over panels. Before a run they set a map flag
 * and the shark kinds on GameManager, and starting a run resets the shared GLOBALS and WaveManager
 * state. The map flags steer both ScoreForLevelPost, which stores the best score per map in
 * PlayerPrefs, and CheckForLevelUnlockMsg, which runs every frame. Unlock reads those stored bests
 * back to hide lock overlays, so a best must be saved before Unlock can reflect it.
 */
using UnityEngine;
using UnityEngine.UI;

public class UIManager : MonoBehaviour {

    /// <summary>
    /// Assigned in Start rather than Awake, so it is null until this component's Start has run.
    /// </summary>
    public static UIManager instance;

    public GameObject MainMenuPanel;
    public GameObject GameOverPanel;
    public GameObject GamePlayPanel;
    public GameObject InstructionPanel;
    public GameObject MapSelectionPanel;
    public GameObject PausePanel;
    public GameObject weaponStorePanel;
    public GameObject BoatPrefab;
    public GameObject saveMeKeyPenal;
    public GameObject QuitPanel;

    public tk2dTextMesh GameOverScore;

    public GameObject Granade;

    public GameObject ElectricWave;

    public bool ClassicModeBool;

    /// <summary>
    /// Map flags are set by the map handlers and cleared only by DeSelectAll, so more than one can
    /// be true at once. ScoreForLevelPost acts on the first true one in the order Fiji, Cuban
    /// Shore, Caribbean Waters, Ireland Cliffs.
    /// </summary>
    public bool fijiIslandsBool;

    public bool cubanshoreBool;

    public bool devilsEyeBool;

    public bool caribbeanWatersBool;

    public bool irelandCliffsBool;

    /// <summary>
    /// True after the player takes the save-me offer. RestartGame then skips ResatGlobals, so the
    /// run keeps its score, kills and wave.
    /// </summary>
    public bool issaveMeKeyUsed;

    public tk2dTextMesh EarnCoinMsg;

    /// <summary>
    /// When true, StartGame also asks ScoreManager to reset the game score.
    /// </summary>
    public bool ResetGameScore;

    /// <summary>
    /// Each target is compared with the live score in CheckForLevelUnlockMsg. In Unlock it is
    /// compared with the stored best of the map that gates it.
    /// </summary>
    public int TargetScoreFijiIslands;

    public int TargetScoreCubanShore;

    public int TargetScoreCaribbeanWaters;

    public int TargetScoreIrelandCliffs;

    public int TargetForChemicalGrenade;

    public int TargetForMines;

    public int TargetForCalibarGun;

    public int TargetForShotGun;

    public int TargetForGrenadeGun;

    /// <summary>
    /// Lock overlays. Unlock deactivates each one once its target is met and nothing here
    /// reactivates it.
    /// </summary>
    public GameObject UnlockCubanShore;

    public GameObject UnlockCaribbeanWaters;

    public GameObject UnlockIrelandCliffs;

    public GameObject UnlockChemicalGrenade;

    public GameObject UnlockMines;

    public GameObject UnlockCalibarGun;

    public GameObject UnlockShotGun;

    public GameObject UnlockGrenadeLouncher;

    /// <summary>
    /// Boat start position captured in Start. It is restored when Fiji Islands, Cuban Shore or
    /// Caribbean Waters is chosen.
    /// </summary>
    public Vector3 BoatPostion;

    // Use this for initialization
    void Start () {
        instance = this;
        MainMenuPanel.gameObject.SetActive(true);
        GameManager.instance.GetScore();

        // First-run coin grant: with Points at 200 and the flag key unset (GetInt returns 0 for a
        // missing key), 200 is stored under Coins and the flag is set so the grant happens once.
        // Points is then reloaded from Coins either way.
        if (GLOBALS.Points == 200 && PlayerPrefs.GetInt("DefaultCoinsIsSet") == 0)
        {
            PlayerPrefs.SetInt("Coins", 200);
            PlayerPrefs.SetInt("DefaultCoinsIsSet",1);
            PlayerPrefs.Save();
        }
        GLOBALS.Points = PlayerPrefs.GetInt("Coins");
        Unlock();
        BoatPostion = BoatPrefab.transform.position;
    }
    
    // Check Level Unlock According to Target

    public void CheckForLevelUnlockMsg()
    {
        // Only the block of the selected map runs, and each unlock is announced once because its
        // PlayerPrefs flag is set to 1. Example: with TargetForMines 50 and score 50 on Fiji while
        // WaterMinesUnlock is 0, the message shows, the flag is set, 50 is stored as
        // FijiIslandScore, and Unlock hides UnlockMines. On the next frame the flag skips the
        // block.
        if (fijiIslandsBool)
        {
            if(GLOBALS.score >= TargetForChemicalGrenade && PlayerPrefs.GetInt("ChemicalGrenadeUnlock") == 0)
            {
                ShowErnCoinText("Chemical Grenade Unlocked");                
                PlayerPrefs.SetInt("ChemicalGrenadeUnlock",1);  
                PlayerPrefs.Save();
                // Saving the best first matters because Unlock compares stored bests, not the live
                // score. Reversed, the overlay would stay visible until a later save.
                ScoreForLevelPost(); // Call Before Upadte targetScore
                Unlock();
            }

            if (GLOBALS.score >= TargetForMines && PlayerPrefs.GetInt("WaterMinesUnlock") == 0)
            {
                ShowErnCoinText("Water Mines Unlocked");
                PlayerPrefs.SetInt("WaterMinesUnlock", 1);
                PlayerPrefs.Save();
                ScoreForLevelPost(); // Call Before Upadte targetScore
                Unlock();
            }
            if (GLOBALS.score >= TargetForCalibarGun && PlayerPrefs.GetInt("CalibarGunUnlock") == 0)
            {
                ShowErnCoinText("Calibar Rifle Unlocked");
                PlayerPrefs.SetInt("CalibarGunUnlock", 1);
                PlayerPrefs.Save();
                ScoreForLevelPost(); // Call Before Upadte targetScore
                Unlock();
            }
            // If several targets are reached in the same frame, each message replaces the previous
            // text, so only the last one is seen.
            if (GLOBALS.score >= TargetScoreCubanShore && PlayerPrefs.GetInt("CubanShoreUnlock") == 0)
            {
                ShowErnCoinText("Cuban Shore Unlocked");
                PlayerPrefs.SetInt("CubanShoreUnlock", 1);
                PlayerPrefs.Save();
                ScoreForLevelPost(); // Call Before Upadte targetScore
                Unlock();
            }
           
        } // end Fiji Island 

        if (cubanshoreBool)
        {
            if (GLOBALS.score >= TargetForShotGun && PlayerPrefs.GetInt("ShotGunUnlock") == 0)
            {
                ShowErnCoinText("Shot Gun Unlocked");
                PlayerPrefs.SetInt("ShotGunUnlock", 1);
                PlayerPrefs.Save();
                ScoreForLevelPost(); // Call Before Upadte targetScore
                Unlock();
            }
            if (GLOBALS.score >= TargetScoreCaribbeanWaters && PlayerPrefs.GetInt("CaribbeanWatersUnlock") == 0)
            {
                ShowErnCoinText("Caribbean Waters Unlocked");
                PlayerPrefs.SetInt("CaribbeanWatersUnlock", 1);
                PlayerPrefs.Save();
                ScoreForLevelPost(); // Call Before Upadte targetScore
                Unlock();
            }

        } // end Cuban Shore 

        // Devils Eye and Ireland Cliffs have no block here, so playing them announces nothing.
        if (caribbeanWatersBool)
        {
            if (GLOBALS.score >= TargetForGrenadeGun && PlayerPrefs.GetInt("GrenadeLouncherUnlock") == 0)
            {
                ShowErnCoinText("Grenade Louncher Unlocked");
                PlayerPrefs.SetInt("GrenadeLouncherUnlock", 1);
                PlayerPrefs.Save();
                ScoreForLevelPost(); // Call Before Upadte targetScore
                Unlock();
            }
            if (GLOBALS.score >= TargetScoreIrelandCliffs && PlayerPrefs.GetInt("IrelandCliffsUnlock") == 0)
            {
                ShowErnCoinText("Ireland Cliffs Unlocked");
                PlayerPrefs.SetInt("IrelandCliffsUnlock", 1);
                PlayerPrefs.Save();
                ScoreForLevelPost(); // Call Before Upadte targetScore
                Unlock();
            }

        } // end Caribbean Waters
    }
    /// <summary>
    /// Shows ern coin text.
    /// </summary>
    /// <param name="Msg">Message.</param>
    public void ShowErnCoinText(string Msg) // Show Text
    {
        EarnCoinMsg.text = Msg;
        EarnCoinMsg.gameObject.SetActive(true); 
        // This calls the method by name, so renaming HideErnCoinText breaks it without a compile
        // error. Invoke uses scaled time, so the hide waits while Time.timeScale is 0. An earlier
        // pending hide is cancelled, so each message stays its full 5 seconds.
        CancelInvoke("HideErnCoinText");
        Invoke("HideErnCoinText",5.0f);
    }
    // HideEarnCoin text
    public void HideErnCoinText() // Hide text
    { 
        // Reached by the timer from ShowErnCoinText and StartGame, and called directly when
        // leaving gameplay, the store or opening map selection.
        EarnCoinMsg.gameObject.SetActive(false);
        EarnCoinMsg.text = string.Empty; 
    }
    /// <summary>
    /// Electrics the wave worning message.
    /// </summary>
    public void ElectricWaveWorningMsg()
    {
        // Uses the same five-second message slot, replacing any unlock message being shown.
        ShowErnCoinText("Activate After 5th Wave");
    }
    private void ClassicModeGamePlay()
    {
        // Classic mode sets no map flag, so no best score is stored and no unlock is announced
        // during it.
        ClassicModeBool = true;
        Granade.SetActive(false);
        ElectricWave.SetActive(false);
        StartGame();
    }
    // Set All Stuff  when Touch Fiji Islands 
    private void FijiIslands()
    {
        // Each map handler sets its flag and the shark kinds GameManager should spawn, then opens
        // the weapon store; the run itself starts later from StartGame. Flags are only cleared by
        // DeSelectAll, which both back buttons call.
        fijiIslandsBool = true;
        MapSelectionPanel.SetActive(false);
        ShowWeaponStore();
        GameManager.instance.whiteSharkBool = true;
        GameManager.instance.blueSharksBool = true;
        GameManager.instance.hammerdSharksBool = true;
        BoatPrefab.transform.position = BoatPostion;

    }
    // Set All Stuff  when Touch Cuban Shore 
    private void CubanShore()
    {
        cubanshoreBool = true;
        MapSelectionPanel.SetActive(false);
        GameManager.instance.bigSlowSharkBool = true;
        GameManager.instance.smallFastSharkBool = true;
        GameManager.instance.blueSharksBool = true;
        ShowWeaponStore();
        BoatPrefab.transform.position = BoatPostion;
    }
    // Set All Stuff  when Touch Devils eye
    private void DvilsEye()
    {
        // Devils Eye leaves the boat where it was instead of restoring the captured start
        // position.
        devilsEyeBool = true;
        MapSelectionPanel.SetActive(false);
        GameManager.instance.bigSlowSharkBool = true;
        ShowWeaponStore();

    }
    // Set All Stuff  when Touch CaribbeanWaters
    private void CaribbeanWaters()
    {
        caribbeanWatersBool = true;
        MapSelectionPanel.SetActive(false);
        GameManager.instance.whiteSharkBool = true;
        GameManager.instance.blueSharksBool = true;
        GameManager.instance.bigSlowSharkBool = true;
        GameManager.instance.SpownBoxBool = true;
        ShowWeaponStore();
        BoatPrefab.transform.position = BoatPostion;
    }
    // Set All Stuff  when Touch  IrelandCliffs
    private void IrelandCliffs()
    {
        irelandCliffsBool = true;
        MapSelectionPanel.SetActive(false);
        GameManager.instance.whiteSharkBool = true;
        GameManager.instance.blueSharksBool = true;
        GameManager.instance.smallFastSharkBool = true;
        GameManager.instance.bigSlowSharkBool = true;
        // Ireland Cliffs puts the boat at a fixed spot instead of the position captured in Start.
        BoatPrefab.transform.position = new Vector3(0.0f, 2.0f,-1.0f);
        ShowWeaponStore();
    }
    // For StartGame
    private void StartGame()
    {
        APPlovinAdManager.instance.HideBanner();
        GLOBALS.ShootingInGame = true;
        DestroySecneShark();
        // The time scale is global and may still be 0 from the pause menu or a prompt.
        Time.timeScale = 1.0f;
        GameManager.instance.isGameOver = false;
        weaponStorePanel.SetActive(false);
        MainMenuPanel.gameObject.SetActive(false);
        GamePlayPanel.gameObject.SetActive(true);
        MapSelectionPanel.gameObject.SetActive(false);

        SoundManager.instance.GamePlayPanelPlaySound();
        SoundManager.instance.MainMenuStopSound();
        GameOverPanel.gameObject.SetActive(false);

        // ResatGlobals runs before GameManager.StartGame so the zeroed score and the first wave's
        // fish count are in place when spawning begins.
        ResatGlobals();
        if (ResetGameScore)
            ScoreManager.instance.GameSocreOnStart();

        GameManager.instance.StartGame();

        issaveMeKeyUsed = false;
        // Hides any message left over from the map screen after five seconds of play.
        Invoke("HideErnCoinText", 5.0f);
    }
    /// <summary>
    /// Pauses the game.
    /// </summary>
    private void PauseGame()
    {

        GLOBALS.ShootingInGame = false;
        PausePanel.gameObject.SetActive(true);

        SoundManager.instance.GamePausePanelStopSound();
        // Stores the best for the selected map even if the run is never finished.
        ScoreForLevelPost();
        APPlovinAdManager.instance.ShowBanner();
        // Set last. PlayGame restores the time scale to 1.
        Time.timeScale = 0;
    }
    /// <summary>
    /// Plays the game.
    /// </summary>
    private void PlayGame()
    {
        GLOBALS.ShootingInGame = true;
        APPlovinAdManager.instance.HideBanner();
        Time.timeScale = 1;
        PausePanel.gameObject.SetActive(false);
        SoundManager.instance.GamePlayPanelPlaySound();
    }
    /// <summary>
    /// Maps the selcetion.
    /// </summary>
    private void MapSelcetion()
    {
        MainMenuPanel.gameObject.SetActive(false);
        MapSelectionPanel.gameObject.SetActive(true);
        SharkLeaderBoard.instance.LoginForLeaderBoard();
        // Refreshes the lock overlays from the stored bests each time the map screen opens.
        Unlock();
        HideErnCoinText();
        APPlovinAdManager.instance.ShowBanner();
    }

    public void PauseMenuRestart()
    {
        BoatPlayer.instance.Boat();
        StartGame();
    }
    public void OnSaveMeKeyMenu()
    {
        GameManager.instance.DestroyWhiteShark();
        // While SaveMeKey is set, RestartGame resets GLOBALS.counter to 1.
        GLOBALS.SaveMeKey = true;
        PowerUpScript.instance.DestroyAllBarrels();
        GameManager.instance.DestroySharks();
        saveMeKeyPenal.gameObject.SetActive(true);
        ScoreForLevelPost();
        GLOBALS.ShootingInGame = false;
        // Play stays frozen until SaveMeNewLife or SaveMeKeyClose sets the time scale back to 1.
        Time.timeScale = 0;

        // With no rewarded video available from either ad check, the offer is declined at once and
        // game over follows.
        if (!GLOBALS.isCBRewardedVideoAvailable && !Vungle.isAdvertAvailable())
        {
            SaveMeKeyClose();

        }


    }

    public void DestroySecneShark()
    {
        GameManager.instance.DestroyWhiteShark();
        PowerUpScript.instance.DestroyAllBarrels();
        GameManager.instance.DestroySharks();
        GameManager.instance.Stopfish();
        PausePanel.gameObject.SetActive(false);
    }

    /// <summary>
    /// Games the over.
    /// </summary>
    public void GameOver()
    {
        GLOBALS.ShootingInGame = false;
        GameManager.instance.isGameStart = false;
        GameManager.instance.isGameOver = true;
        GameManager.instance.SetCoins();
        CBAdManager.instance.ShowInterstital_GameOver();
        SoundManager.instance.GameOverPlaySound();

        // Hearts are stored and copied to TempHeart so RestartGame can restore the count held at
        // game over.
        PlayerPrefs.SetInt("Heart",GLOBALS.HeartCounter);
        GLOBALS.TempHeart = GLOBALS.HeartCounter;
        PlayerPrefs.Save();

        // Stops only the coroutines started on this UIManager component.
        StopAllCoroutines();
        FishHunter.instance.FirePartical.gameObject.SetActive(false);
        GameManager.instance.SetScore();
        SharkLeaderBoard.instance.postingScore();
        GameManager.instance.DestroyWhiteShark();
        PowerUpScript.instance.DestroyAllBarrels();
        GameManager.instance.DestroySharks();
        GameManager.instance.Stopfish();
        GameOverPanel.gameObject.SetActive(true);
        GamePlayPanel.gameObject.SetActive(false);

        SoundManager.instance.GamePlayPanelStopSound();
        BoatPlayer.instance.Boat();

        // Map flags are not cleared here, so the same map stays selected for a restart.
        ScoreForLevelPost();
        GameOverScore.text = "Score : " + GLOBALS.score.ToString();
        BoatPlayer.instance.gameOverCalled = false;
    }

    /// <summary>
    /// Unlock the level
    /// </summary>
    public void Unlock()
    {
        // Reads all four stored bests into GLOBALS; keys that were never written read as 0.
        GLOBALS.FijiIslandScore = PlayerPrefs.GetInt("FijiIslandScore");
        GLOBALS.CubanShoreScore = PlayerPrefs.GetInt("CubanShoreScore");
        GLOBALS.CaribbeanWatersScore = PlayerPrefs.GetInt("CaribbeanWatersScore");
        GLOBALS.IrelandCliffsScore = PlayerPrefs.GetInt("IrelandCliffsScore");

        // Each overlay is hidden when the best of its gating map reaches the target. Fiji gates
        // Cuban Shore and three weapons, Cuban Shore gates Caribbean Waters and the shotgun, and
        // Caribbean Waters gates Ireland Cliffs and the launcher. Example: CubanShoreScore 120
        // with TargetScoreCaribbeanWaters 100 hides UnlockCaribbeanWaters.
        if (GLOBALS.FijiIslandScore >= TargetScoreCubanShore)
        {
            UnlockCubanShore.SetActive(false);
        }
        if (GLOBALS.CubanShoreScore >= TargetScoreCaribbeanWaters)
        {
            UnlockCaribbeanWaters.SetActive(false);
        }
        if (GLOBALS.CaribbeanWatersScore >= TargetScoreIrelandCliffs)
        {
            UnlockIrelandCliffs.SetActive(false);
        }
        if (GLOBALS.FijiIslandScore >= TargetForChemicalGrenade)
        {
            UnlockChemicalGrenade.SetActive(false);
        }
        if (GLOBALS.FijiIslandScore >= TargetForMines)
        {
            UnlockMines.SetActive(false);
        }
        if (GLOBALS.FijiIslandScore >= TargetForCalibarGun)
        {
            UnlockCalibarGun.SetActive(false);
        }
        if (GLOBALS.CubanShoreScore >= TargetForShotGun)
        {
            UnlockShotGun.SetActive(false);
        }
        if (GLOBALS.CaribbeanWatersScore >= TargetForGrenadeGun)
        {
            UnlockGrenadeLouncher.SetActive(false);
        }
    }

    /// <summary>
    /// Saves the best score for the current level.
    /// </summary>
    public void ScoreForLevelPost()
    {
        if (fijiIslandsBool)
        {
            // The comparison reads the stored best back from PlayerPrefs. Only the first selected
            // map in this order is saved, and Devils Eye has no stored best.
            if (PlayerPrefs.GetInt("FijiIslandScore") <= GLOBALS.score)
            {
                // Because the test is <=, an equal score is written again with the same value.
                PlayerPrefs.SetInt("FijiIslandScore", GLOBALS.score);
                PlayerPrefs.Save();
            }
        }
        else if (cubanshoreBool)
        {
            if (PlayerPrefs.GetInt("CubanShoreScore") <= GLOBALS.score)
            {
                PlayerPrefs.SetInt("CubanShoreScore", GLOBALS.score);
                PlayerPrefs.Save();
            }
        }
        else if (caribbeanWatersBool)
        {
            if (PlayerPrefs.GetInt("CaribbeanWatersScore") <= GLOBALS.score)
            {
                PlayerPrefs.SetInt("CaribbeanWatersScore", GLOBALS.score);
                PlayerPrefs.Save();
            }
        }
        else if (irelandCliffsBool)
        {
            if (PlayerPrefs.GetInt("IrelandCliffsScore") <= GLOBALS.score)
            {
                PlayerPrefs.SetInt("IrelandCliffsScore", GLOBALS.score);
                PlayerPrefs.Save();
            }
        }
    }
    /// <summary>
    /// Resas the globals.
    /// </summary>
    private void ResatGlobals()
    {
        // Starts a fresh run with full health, zero score and kills, fifty bullets and the base
        // speed, which WaveManager raises by 0.17 each wave.
        GLOBALS.playerHealth = 100;
        GLOBALS.hit = 0;
        GLOBALS.score = 0;
        GLOBALS.counter = 1;
        GLOBALS.Killed = 0;
        GLOBALS.speed = 0.5f;
        GLOBALS.bulletCounter = 50;

        // Wave Manager
        WaveManager.instance.WaveCounter = 1;
        // The list is cleared because WaveManager appends one entry per wave. Reseeding makes
        // index 0 the first-wave count, so with WaveCounter at 1 noOfFish becomes
        // GLOBALS.FirstWaveFish.
        WaveManager.instance.WaveList.Clear();
        WaveManager.instance.WaveList.Add(GLOBALS.FirstWaveFish);
        GLOBALS.noOfFish = WaveManager.instance.WaveList[WaveManager.instance.WaveCounter - 1];

        GameManager.instance.DestroyWhiteShark();
        PowerUpScript.instance.ListOfSharks.Clear();
        WaveManager.instance.WaveCounter = 1;
    }
    /// <summary>
    /// Restarts the game.
    /// </summary>
    private void RestartGame()
    {
        if (GLOBALS.SaveMeKey)
        {
            // The spawn counter restarts at 1 here even when ResatGlobals is skipped below.
            GLOBALS.counter = 1;
            print("globles kill fish" + GLOBALS.Killed);
            print("globles counter" + GLOBALS.counter);
        }
        SoundManager.instance.GameOverStopSound();
        APPlovinAdManager.instance.HideBanner();
        // Restores hearts to the value saved in GameOver.
        GLOBALS.HeartCounter = GLOBALS.TempHeart;
        GameManager.instance.DestroyWhiteShark();
        FishHunter.instance.FirePartical.gameObject.SetActive(false);
        PowerUpScript.instance.DestroyAllBarrels();
        GameManager.instance.DestroySharks();
        GameManager.instance.Stopfish();
        Time.timeScale = 1;
        GameManager.instance.isGameOver = false;
        GameManager.instance.isGameStart = true;
        GLOBALS.ShootingInGame = true;
        // Skipped after save-me so score, kills, wave and bullets carry on. SaveMeNewLife resets
        // health itself.
        if(!issaveMeKeyUsed)
            ResatGlobals();
        MainMenuPanel.gameObject.SetActive(false);
        saveMeKeyPenal.gameObject.SetActive(false);
        GamePlayPanel.gameObject.SetActive(true);

        SoundManager.instance.GamePlayPanelPlaySound();
        GameOverPanel.gameObject.SetActive(false);
        PausePanel.gameObject.SetActive(false);
        // As in StartGame, GameManager.StartGame runs only after the globals are settled.
        GameManager.instance.StartGame();
        BoatPlayer.instance.Boat();
        print("Restart");
    }
    /// <summary>
    /// Homes the button.
    /// </summary>
    public void HomeBtn()
    {
        SoundManager.instance.GameOverStopSound();
        GameManager.instance.isGameOver = false;
        // LoadLevel reloads the first scene. The time scale is global and survives the load, so it
        // is reset here.
        Application.LoadLevel(0);
        Time.timeScale = 1;
        APPlovinAdManager.instance.ShowBanner();
    }
     /// <summary>
    /// Games the reset button.
     /// </summary>
    public void GamePlayBackButton()
    {
        BoatPlayer.instance.Boat();
        GameManager.instance.isGameOver = true;

        GameManager.instance.isGameStart = false;

        GamePlayPanel.SetActive(false);
        PausePanel.SetActive(false);
        GameManager.instance.Stopfish();
        Time.timeScale = 1;
        GameManager.instance.DestroySharks();
        // The run is left for map selection without the game-over steps. Clearing the flags stops
        // the unlock checks and best-score saves from acting on the old map.
        DeSelectAll();
        StopAllCoroutines();
        MapSelectionPanel.SetActive(true);
        HideErnCoinText();
        Unlock();
    }
    public void WeaponStoreBackButton()
    {
        weaponStorePanel.SetActive(false);
        // Clears the map flag and shark kinds the map handler set, so another map can be chosen.
        DeSelectAll();
        MapSelectionPanel.SetActive(true);
        HideErnCoinText();
    }
    public void ShowInstructionPanel()
    {
        SoundManager.instance.InstructionPanelPlaySound();
        InstructionPanel.SetActive(true);
        MainMenuPanel.SetActive(false);
    }
    public void ShowWeaponStore()
    {
        weaponStorePanel.SetActive(true);
        MainMenuPanel.SetActive(false);
    }
    public void LikeUsFaceBookBtn()
    {
        Application.OpenURL("https://m.facebook.com/TapTheShark");
    }
    public void OnShowLeaderBoard()
    {
        SharkLeaderBoard.instance.ShowLeaderBoard();
    }
    /// <summary>
    /// AfterGame Rate Us
    /// </summary>
    public void OnRateUsOnGooglePlay()
    {
        Application.OpenURL("https://play.google.com/store/apps/details?id=com.sollavia.taptheshark");
    }
    /// <summary>
    /// Des the sect all sharks.
    /// </summary>
    public void DeSelectAll()
    {
        // Turns off every shark kind and every map flag. The map handlers only set flags, so
        // without this call selections would accumulate.
        GameManager.instance.whiteSharkBool = false;
        GameManager.instance.blueSharksBool = false;
        GameManager.instance.hammerdSharksBool = false;
        GameManager.instance.smallFastSharkBool = false;
        GameManager.instance.bigSlowSharkBool = false;
        GameManager.instance.SpownBoxBool = false;

        fijiIslandsBool = false;
        cubanshoreBool = false;
        devilsEyeBool = false;
        caribbeanWatersBool = false;
        irelandCliffsBool = false;

    }
    /// <summary>
    /// Update is called on every Frame
    /// </summary>
    void Update () {
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            QuitPanel.gameObject.SetActive(true);
            // This freezes play behind the quit prompt. QuitGameNo restores the time scale to 1
            // unless the pause menu or save-me offer is still open.
            Time.timeScale = 0;
        }
        // Runs every frame, on menus as well. With no map flag set it does nothing, and the
        // PlayerPrefs flags stop repeats.
        CheckForLevelUnlockMsg();
    }
    private void QuitGameYes()
    {
        Application.Quit();
    }
    /// <summary>
    /// Quits the game no.
    /// </summary>
    private void QuitGameNo()
    {
        QuitPanel.SetActive(false);
        Time.timeScale = (PausePanel.activeSelf || saveMeKeyPenal.activeSelf) ? 0 : 1;
    }
    /// <summary>
    /// Saves me new life.
    /// </summary>
    public void SaveMeNewLife()
    {
        // Health and hit are reset here because RestartGame skips ResatGlobals once
        // issaveMeKeyUsed is true.
        Time.timeScale = 1;
        GLOBALS.playerHealth = 100;
        GLOBALS.hit = 0;
        GameManager.instance.isGameOver = false;
        issaveMeKeyUsed = true;
        RestartGame();
        BoatPlayer.instance.gameOverCalled = false;
    }
    /// <summary>
    /// Saves me key close.
    /// </summary>
    public void SaveMeKeyClose()
    {
        // The time scale must be 1 before the Invoke. Otherwise GameOver would wait in scaled time
        // and never fire while play is frozen.
        Time.timeScale = 1;
        saveMeKeyPenal.gameObject.SetActive(false);
        Invoke("GameOver", 0.05f);
        // The offer was declined, so a restart from game over is a fresh run.
        issaveMeKeyUsed = false;
        Unlock();
    }
}
