/*
 * Plays and stops the game's screen music and effect clips, each through its own AudioSource, and
 * mirrors a stored sound setting. The setting lives in PlayerPrefs under SoundState, where 1 means
 * off. SoundOnOff toggles it, and Update reads it every frame to set isSoundOn, swap the on and
 * off buttons and move the main menu source. Every Play method does nothing while isSoundOn is
 * false, and several stop some of the other screen tracks first. Stop methods run regardless of
 * the setting.
 */
using UnityEngine;

public class SoundManager : MonoBehaviour
{
	
	public static SoundManager instance;
	
	/// <summary>
	/// Static and true by default, so it reads as on until the first Update applies the stored
	/// setting.
	/// </summary>
	public static bool isSoundOn = true;
	
	public GameObject sound_on_button;
	public GameObject sound_off_button;


    public AudioSource mainMenuSoundRef;
    public AudioSource levelCompletedSoundRef;
    public AudioSource GameOverSoundRef;
    public AudioSource levelSelectionSoundRef;
    public AudioSource gamePlaySoundRef;
    public AudioSource instructionPanelSoundRef;


    public AudioSource GunFireSoundRef;
    public AudioSource BombBlastSoundRef;
    public AudioSource MenScreamSoundRef;
    public AudioSource GunReloadSoundRef;
    public AudioSource ElectricWaveSoundRef;
    public AudioSource CoinDeductionSoundRef;
    public AudioSource DefaultBulletSound;
    public AudioSource DefaultGrenadeSound;
    public AudioSource SniperRifleSound;
    public AudioSource ExplosionSound;
	public AudioSource ArrowSound;
	
	
	void Start()
	{
		instance = this;
        // Runs before any Update, so isSoundOn still holds its default or its last static value
        // here.
        instance.MainMenuPlaySound();
	}
	
	void Update()
	{
		// PlayerPrefs.GetInt returns 0 for a missing key, so sound counts as on until SoundOnOff
		// first stores 1.
		if(PlayerPrefs.GetInt("SoundState") == 1){
			isSoundOn = false;
			sound_on_button.SetActive(false);
			sound_off_button.SetActive(true);
			// Update never stops mainMenuSoundRef; it only moves it between z 5000 when off and z
			// -10 when on.
			mainMenuSoundRef.transform.position = new Vector3(0,0,5000);
		}else{
			isSoundOn = true;
			sound_on_button.SetActive(true);
			sound_off_button.SetActive(false);
			mainMenuSoundRef.transform.position = new Vector3(0,0,-10);
		}
	}
	
	public void MainMenuPlaySound()
	{
		if(isSoundOn)
		{
            mainMenuSoundRef.Play();
            InstructionPanelStopSound();
            GamePlayPanelStopSound();
            GameOverStopSound();
		}
	}
	
	public void MainMenuStopSound()
    {
		mainMenuSoundRef.Stop();
    }
	
	public void LevelSelectionPlaySound()
    {
        if (isSoundOn)
		{
            MainMenuStopSound();
            GameOverStopSound();
            LevelCompletedStopSound();
            GamePlayPanelStopSound();
            levelSelectionSoundRef.Play();
		}
    }
	
	public void LevelSelectionStopSound()
    {
		levelSelectionSoundRef.Stop();
    }
	
	public void LevelCompletedPlaySound()
	{
		if(isSoundOn)
		{
            GamePlayPanelStopSound();
            levelCompletedSoundRef.Play();
		}
    }
	
	public void LevelCompletedStopSound()
    {
		levelCompletedSoundRef.Stop();
    }
	
	public void GameOverPlaySound()
    {
		if(isSoundOn)
		{
            GamePlayPanelStopSound();
            GameOverSoundRef.Play();
		}
    }
	
	public void GameOverStopSound()
    {
		GameOverSoundRef.Stop();
    }
	
	public void GamePlayPanelPlaySound()
	{
		if(isSoundOn)
		{
            MainMenuStopSound();
            GameOverStopSound();
            gamePlaySoundRef.Play();
		}
		
    }
	
	public void GamePlayPanelStopSound()
	{
		gamePlaySoundRef.Stop();
    }
	
	public void GamePausePanelStopSound()
    {
		gamePlaySoundRef.Pause();
    }
	
	public void InstructionPanelPlaySound()
	{
		if(isSoundOn)
		{
            MainMenuStopSound();
            instructionPanelSoundRef.Play();
		}
    }
	
	public void InstructionPanelStopSound()
    {
		instructionPanelSoundRef.Stop();
    }
	
	/// <summary>
	/// Each weapon flag is checked on its own, so several set flags can start several clips in one
	/// call; shotgun, caliber rifle and grenade launcher share SniperRifleSound, which
	/// AudioSource.Play restarts rather than layers.
	/// </summary>
	public void GunFirePlaySound()
	{
		if(isSoundOn)
		{
			
            if (GLOBALS.equipGun)
			{
                GunFireSoundRef.Play();
			}
			
			if (GLOBALS.equipShotGun)
            {
                SniperRifleSound.Play();
            }
			
			if (GLOBALS.equipCalibarRifle)
            {
                SniperRifleSound.Play();
            }
			
			if (GLOBALS.equipGrenadLounchers)
            {
                SniperRifleSound.Play();
            }
			
			if(GLOBALS.equipHarpon)
			{
				ArrowSound.Play();
			}
		}
    }
	
	/// <summary>
	/// Both grenade types share BombBlastSoundRef, while mines use ExplosionSound.
	/// </summary>
	public void BombBlastPlaySound()
	{
		if(isSoundOn)
		{
            if (GLOBALS.equipGrenade)
			{
                BombBlastSoundRef.Play();
			}
			
			if (GLOBALS.equipChemicalGrenade)
            {
                BombBlastSoundRef.Play();
            }
			
			if (GLOBALS.equipMines)
            {
                ExplosionSound.Play();
            }
		}
    }
	
	public void PlayerScreamPlaySound()
	{
		if(isSoundOn)
		{
            MenScreamSoundRef.Play();
		}
	}
	
	public void GunReloadPlaySound()
    {
		if(isSoundOn)
		{
            GunReloadSoundRef.Play();
		}
    }
	
	/// <summary>
	/// The sentry reuses SniperRifleSound, so a sentry shot restarts any rifle sound already
	/// playing.
	/// </summary>
	public void SentryGunPlaySound()
    {
		if(isSoundOn)
		{
            SniperRifleSound.Play();
		}
    }
	
	public void ElectricWavePlaySound()
    {
		if(isSoundOn)
		{
            ElectricWaveSoundRef.Play();
		}
    }
	
	public void CoinDeductionPlaySound()
    {
		if(isSoundOn)
		{
            CoinDeductionSoundRef.Play();
		}
    }
	
	/// <summary>
	/// Exactly 0, including a missing key, becomes 1 and any other value becomes 0; Update applies
	/// the change on the next frame.
	/// </summary>
	public void SoundOnOff()
	{
		if(PlayerPrefs.GetInt("SoundState") == 0)
		{
			PlayerPrefs.SetInt("SoundState", 1);
		}
		else{
			PlayerPrefs.SetInt("SoundState", 0);
		}
	}
}
