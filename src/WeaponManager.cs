/*
 * Drives a weapon shop screen where tk2d button handlers preview, buy and equip primary guns and
 * secondary grenades. Ownership and equip state live in static GLOBALS fields and are saved
 * through PlayerPrefs. Start loads the owned flags and saved equip indices, turns the indices into
 * equip flags with EquippedWeapons, then calls EquippedGrenads and EquippedGun to refresh the
 * buttons. BuyWeapon either spends GLOBALS.Points to mark an item owned or, for an owned item,
 * sets its equip flag, clears the others in its group, saves the index and calls the same refresh
 * method. The refresh methods also choose which bullet or grenade prefab GameManager.instance uses
 * and fill in the preview sprite, name and price.
 */
using UnityEngine;
using System.Collections.Generic;

public class WeaponManager : MonoBehaviour
{

	/// <summary>
	/// Assigned in Start, so it is still null for any code that reads it before this component's
	/// Start has run.
	/// </summary>
	public static WeaponManager instance;
	public GameObject defaultGun;
	public GameObject defaultGrenad;
	public GameObject calibarRifles;
	public GameObject chemicalGrenade;
	public GameObject grenadLounchers;
	public GameObject mines;
	public GameObject harpoon;
	/// <summary>
	/// Becomes true as soon as ExpandIt starts its tween, before the panel arrives;
	/// ExpandButtonPressed reads it to choose the next direction.
	/// </summary>
	public bool isExpand;
	public bool isColeps;
	public float Distance;
	public tk2dTextMesh nameOfRifles;
	public Vector3 LocalPos;
	public GameObject weapon_previewGun;
	public GameObject weapon_previewGrenade;
	public GameObject slidingPanel;
	public tk2dTextMesh notEnoughCoin;
	
	public GameObject DefGun;
	public GameObject DefGrenade;
	public GameObject BuyShotGun;
	public GameObject BuyCalibarRifles;
	public GameObject BuyChemicalGrenade;
	public GameObject BuyGrenadLounchers;
	public GameObject BuyMines;
	public GameObject BuyHarpon;
	
	//price List
	public int gunPrice;
	/// <summary>
	/// Prices are compared against GLOBALS.Points in BuyWeapon and shown in the preview price
	/// labels; the harpoon and default grenade branches of BuyWeapon equip without any price check.
	/// </summary>
	public int grenadePrice;
	public int shotGunPrice;
	public int CalibarRiflesPrice;
	public int ChemicalGrenadePrice;
	public int GrenadLounchersPrice;
	public int MinesPrice;
	public int HarponPrice;
	
	//EquipedImages
	public Sprite buyButton;
	/// <summary>
	/// equippedButton marks the current item and goes with a disabled collider so it cannot be
	/// pressed again; equipButton marks an owned item that can be selected, with its collider
	/// enabled.
	/// </summary>
	public Sprite equipButton;
	public Sprite equippedButton;
	public List<GameObject> itemList = new List<GameObject>();
	
	//Weapons and Grenade
	public GameObject ScrollableArea;
	public GameObject primaryGuns;
	public GameObject secandryGrenades;
	public tk2dTextMesh selectedWeaponText;
	public tk2dTextMesh selectedGrenadeText;

	public tk2dTextMesh previewGunCoinText;
	public tk2dTextMesh previewGrenadeCoinText;

	//PrimaryGuns and Grenade Btn's
	public GameObject primaryGunsBtn;
	public GameObject secandryGrenadesBtn;
	/// <summary>
	/// The Disable sprite goes on the tab that is currently shown, whose collider is turned off;
	/// the other tab gets its Enable sprite.
	/// </summary>
	public Sprite primaryEnable, primaryDisable,secandaryEnable,secandaryDisable;

	//ImageofWeapon and Grenade
	public Sprite imageGun;
	public Sprite imageGrenade;
	public Sprite imageCalibarRifles;
	public Sprite imageChemicalGrenade;
	public Sprite imageGrenadLounchers;
	public Sprite imageMines;
	public Sprite imageHarpon;
	/// <summary>
	/// EquippedGrenads leaves only one of these three active, matching the equipped grenade type.
	/// </summary>
	public GameObject GranadeBtn,BuyChemicalGrenadeBtn,BuyWaterMinesBtn;
	public AudioSource abc;
	public void Start ()
	{
		// The guns tab starts as the current tab, so its button is shown disabled and cannot be
		// pressed.
		primaryGunsBtn.gameObject.GetComponent<SpriteRenderer>().sprite = primaryDisable;
		primaryGunsBtn.gameObject.GetComponent<BoxCollider>().enabled = false;
		instance = this;

		// These five flags are written as owned on every start before being read back, so those
		// items always load as owned; isHarpon and isGrenadeBuyed keep whatever was saved and read
		// as 0 when the key is absent.
		PlayerPrefs.SetInt("isCalibarRifle",1);
		PlayerPrefs.SetInt("isShotGun",1);
		PlayerPrefs.SetInt("isGrenadLounchers",1);
		PlayerPrefs.SetInt("isChemicalGrenade",1);
		PlayerPrefs.SetInt("isMines",1);

		GLOBALS.isCalibarRifle = PlayerPrefs.GetInt("isCalibarRifle");
		GLOBALS.isChemicalGrenade = PlayerPrefs.GetInt("isChemicalGrenade");
		GLOBALS.isGrenadLounchers = PlayerPrefs.GetInt("isGrenadLounchers");
		GLOBALS.isGrenadeBuyed = PlayerPrefs.GetInt("isGrenadeBuyed");
		GLOBALS.isMines = PlayerPrefs.GetInt("isMines");
		GLOBALS.isHarpon = PlayerPrefs.GetInt("isHarpon");
		GLOBALS.isShotGun = PlayerPrefs.GetInt("isShotGun");
		// Saved equip indices: guns use 0 harpoon, 1 caliber rifle, 2 grenade launcher, 4 shotgun;
		// grenades use 0 default, 1 chemical, 2 mines. A missing key reads as 0, so a fresh
		// install equips the harpoon and default grenade.
		GLOBALS.EquippedGun = PlayerPrefs.GetInt("EquippedGun");
		GLOBALS.EquippedGrenede = PlayerPrefs.GetInt("EquippedGrenede");

		// EquippedWeapons must run first, because the two refresh calls read only the equip flags
		// it sets, not the saved indices.
		EquippedWeapons ();
		EquippedGrenads ();
		EquippedGun ();


	}
	/// <summary>
	/// Refreshes the gun buttons before showing the guns tab, then disables this tab's button and
	/// enables the grenades tab button.
	/// </summary>
	public void PriGuns()
	{
		EquippedGun ();
		primaryGuns.SetActive (true);
		secandryGrenades.SetActive (false);
		primaryGunsBtn.gameObject.GetComponent<SpriteRenderer>().sprite = primaryDisable;
		secandryGrenadesBtn.gameObject.GetComponent<SpriteRenderer>().sprite = secandaryEnable;
		primaryGunsBtn.gameObject.GetComponent<BoxCollider>().enabled = false;
		secandryGrenadesBtn.gameObject.GetComponent<BoxCollider>().enabled = true;
	}
	/// <summary>
	/// Mirror of PriGuns for the grenades tab, refreshing grenade buttons first.
	/// </summary>
	public void SecGrenads()
	{
		EquippedGrenads ();
		secandryGrenades.SetActive (true);
		primaryGuns.SetActive (false);
		secandryGrenadesBtn.gameObject.GetComponent<SpriteRenderer>().sprite = secandaryDisable;
		primaryGunsBtn.gameObject.GetComponent<SpriteRenderer>().sprite = primaryEnable;
		primaryGunsBtn.gameObject.GetComponent<BoxCollider>().enabled = true;
		secandryGrenadesBtn.gameObject.GetComponent<BoxCollider>().enabled = false;
	}

	/// <summary>
	/// Slides the panel to x -0.55 over one second; because isExpand flips at once, a press during
	/// the tween sends the panel back toward the other end.
	/// </summary>
	public void ExpandIt()
	{
		isExpand = true;
		iTween.MoveTo(slidingPanel, new Vector3(-0.55f, -1.28f, -0.25f), 1.0f);
	}

	/// <summary>
	/// Same one-second tween toward x 1.35, the collapsed position.
	/// </summary>
	public void CollapseIt()
	{
		isExpand = false;
		iTween.MoveTo(slidingPanel, new Vector3(1.35f, -1.28f, -0.25f), 1.0f);
	}

	public void ExpandButtonPressed()
	{

		if (isExpand)
		{
			CollapseIt();
		}
		else
		{
			ExpandIt();
		}
	}

	/// <summary>
	/// These handlers only change the name label; they do not touch equip state, prices or
	/// previews.
	/// </summary>
	public void OnClickPistol()
	{

		nameOfRifles.text = "Pistol";
	}

	public void OnClickShotGun()
	{
		nameOfRifles.text = "Shotgun";
	}

	public void OnClickCalibarRifles()
	{
		
		nameOfRifles.text = "CalibarRifles";
	}

	public void OnClickChemicalGrenade()
	{
		nameOfRifles.text = "ChemicalGrenade";
	}

	public void OnClickGrenadLounchers()
	{
		
		nameOfRifles.text = "GrenadLounchers";
	}

	public void OnClickMines()
	{
		nameOfRifles.text = "Mines";
	}

	public void OnClickHarpon()
	{
		nameOfRifles.text = "Harpon";
	}

	/// <summary>
	/// Chooses what to show from the pressed item's GameObject name, and names not listed leave the
	/// previews unchanged. Gun names update only the gun preview and grenade names only the grenade
	/// preview, so one never overwrites the other. Nothing is bought or equipped here.
	/// </summary>
	public void PreviewWeapon(tk2dUIItem Image)
	{
		string str = Image.transform.gameObject.name;

		if (str == "PreviewDefaultRifle")
		{
			weapon_previewGun.gameObject.GetComponent<SpriteRenderer>().sprite = imageGun;
			selectedWeaponText.text = "Rifle";

			previewGunCoinText.text = gunPrice.ToString ();


		}
		if (str == "PreviewCalibarRifle")
		{
			weapon_previewGun.gameObject.GetComponent<SpriteRenderer>().sprite = imageCalibarRifles;
			selectedWeaponText.text = "Calibar Rifle";

			previewGunCoinText.text = CalibarRiflesPrice.ToString ();

		}
		if (str == "PreviewGrenadeLouncher")
		{
			weapon_previewGun.gameObject.GetComponent<SpriteRenderer>().sprite = imageGrenadLounchers;
			selectedWeaponText.text = "Grenade Louncher";

			previewGunCoinText.text = GrenadLounchersPrice.ToString ();

		}
		if (str == "PreviewHarpon")
		{
			weapon_previewGun.gameObject.GetComponent<SpriteRenderer>().sprite = imageHarpon;
			selectedWeaponText.text = "Harpon";

			previewGunCoinText.text = HarponPrice.ToString ();

		}


		if (str == "PreviewGrenade")
		{
			weapon_previewGrenade.gameObject.GetComponent<SpriteRenderer>().sprite = imageGrenade;
			selectedGrenadeText.text = "Grenade";

			previewGrenadeCoinText.text = grenadePrice.ToString ();

		}

		if (str == "PreviewChemicalGrenede")
		{
			weapon_previewGrenade.gameObject.GetComponent<SpriteRenderer>().sprite = imageChemicalGrenade;
			selectedGrenadeText.text = "Chemical Grenade";

			previewGrenadeCoinText.text = ChemicalGrenadePrice.ToString ();

		}
		if (str == "PreviewMines")
		{
			weapon_previewGrenade.gameObject.GetComponent<SpriteRenderer>().sprite = imageMines;
			selectedGrenadeText.text = "Mines";

			previewGrenadeCoinText.text = MinesPrice.ToString ();

		}
	}

	/// <summary>
	/// Dispatches on the pressed button's GameObject name. The harpoon and default grenade are
	/// equipped with no ownership or price check. For the other items, an owned one (flag 1) is
	/// equipped; otherwise its price is compared to GLOBALS.Points, and if affordable the item is
	/// marked owned and the points are reduced, but it is not equipped until pressed again.
	/// </summary>
	public void BuyWeapon(tk2dUIItem Weapon)
	{
		string str = Weapon.transform.gameObject.name;
		if (str == "BuyHarpon")
		{
			//Equipped Harpon
			GLOBALS.equipCalibarRifle = false;
			GLOBALS.equipGrenadLounchers = false;
			GLOBALS.equipHarpon = true;
			GLOBALS.equipGun = false;
			GLOBALS.equipShotGun = false;

			// Index 0 is what EquippedWeapons maps back to the harpoon on the next start.
			PlayerPrefs.SetInt("EquippedGun",0);
			PlayerPrefs.Save();
			EquippedGun();

		}

		if (str == "BuydefaultGrenade")
		{
			GLOBALS.equipMines = false;
			GLOBALS.equipGrenade = true;
			GLOBALS.equipChemicalGrenade = false;
		
			PlayerPrefs.SetInt("EquippedGrenede", 0);
			PlayerPrefs.Save();
			EquippedGrenads();


			
		}




		if (str == "BuyCalibarRifle")
		{
			if(GLOBALS.isCalibarRifle == 1)
			{
				//Equipped Calibar
				GLOBALS.equipCalibarRifle = true;
				GLOBALS.equipGrenadLounchers = false;
				GLOBALS.equipHarpon = false;
				GLOBALS.equipShotGun = false;
				GLOBALS.equipGun = false;
				PlayerPrefs.SetInt("EquippedGun",1);
				PlayerPrefs.Save();
				EquippedGun();



			}
			else
			{
				// The test uses <=, so an exact balance buys: price 500 with 500 points leaves 0,
				// with 700 points leaves 200, and with 499 points the warning shows instead.
				if(CalibarRiflesPrice <= GLOBALS.Points)
				{
					GLOBALS.isCalibarRifle = 1;
					PlayerPrefs.SetInt("isCalibarRifle", 1);
					PlayerPrefs.Save();
					// The affordability check reads GLOBALS.Points before GetCoins runs; the
					// subtraction happens between GetCoins and SetCoins.
					GameManager.instance.GetCoins();
					GLOBALS.Points -= CalibarRiflesPrice;
					GameManager.instance.SetCoins();

					// The button switches to equipButton, so the next press on it goes through the
					// owned branch and equips.
					Weapon.GetComponent<SpriteRenderer>().sprite = equipButton;
				}
				else
				{
					ShowWarningCoinText ("You Have Not Enough Coin");
				}

			}
		}
		if (str == "BuyChemicalGrenade")
		{

			if(GLOBALS.isChemicalGrenade == 1)
			{
				//Equipped Chemical Grenade
				GLOBALS.equipMines = false;
				GLOBALS.equipGrenade = false;
				GLOBALS.equipChemicalGrenade = true;



				PlayerPrefs.SetInt("EquippedGrenede", 1);
				PlayerPrefs.Save();
				EquippedGrenads();


			
			}
			else
			{
				if(ChemicalGrenadePrice <= GLOBALS.Points)
				{
					GLOBALS.isChemicalGrenade = 1;
					PlayerPrefs.SetInt("isChemicalGrenade", 1);
					PlayerPrefs.Save();
					GameManager.instance.GetCoins();
					GLOBALS.Points -= ChemicalGrenadePrice;
					GameManager.instance.SetCoins();

					Weapon.GetComponent<SpriteRenderer>().sprite = equipButton;
				}

				else
				{
					ShowWarningCoinText ("You Have Not Enough Coin");

				}
			}



		}
		if (str == "BuyGrenadLounchers")
		{
			if(GLOBALS.isGrenadLounchers == 1)
			{
				//Equipped Grenade Louncher
				GLOBALS.equipCalibarRifle = false;
				GLOBALS.equipGrenadLounchers = true;
				GLOBALS.equipHarpon = false;
				GLOBALS.equipShotGun = false;
				GLOBALS.equipGun = false;

				PlayerPrefs.SetInt("EquippedGun",2);
				PlayerPrefs.Save();
				EquippedGun();


			}
			else
			{
				if(GrenadLounchersPrice <= GLOBALS.Points)
				{
					GLOBALS.isGrenadLounchers = 1;
					PlayerPrefs.SetInt("isGrenadLounchers", 1);
					PlayerPrefs.Save();
					GameManager.instance.GetCoins();
					GLOBALS.Points -= GrenadLounchersPrice;
					GameManager.instance.SetCoins();

					Weapon.GetComponent<SpriteRenderer>().sprite = equipButton;
					
				}
				else
				{
					ShowWarningCoinText ("You Have Not Enough Coin");
				}
			}

		}
		if (str == "BuyMines")
		{
			if(GLOBALS.isMines == 1)
			{
				GLOBALS.equipMines = true;
				GLOBALS.equipGrenade = false;
				GLOBALS.equipChemicalGrenade = false;


				// Mines save grenade index 2, which EquippedWeapons maps back to equipMines.
				PlayerPrefs.SetInt("EquippedGrenede", 2);
				PlayerPrefs.Save();
				EquippedGrenads();

			}
			else
			{
				if(MinesPrice <= GLOBALS.Points)
				{
					GLOBALS.isMines = 1;
					PlayerPrefs.SetInt("isMines", 1);
					PlayerPrefs.Save();
					GameManager.instance.GetCoins();
					GLOBALS.Points -= MinesPrice;
					GameManager.instance.SetCoins();

					Weapon.GetComponent<SpriteRenderer>().sprite = equipButton;

				}
				else
				{
					ShowWarningCoinText ("You Have Not Enough Coin");
				}
			}



		}

		if (str == "BuyShotGun")
		{
			if(GLOBALS.isShotGun == 1)
			{
				//Equipped ShotGun
				GLOBALS.equipShotGun = true;
				GLOBALS.equipCalibarRifle = false;
				GLOBALS.equipGrenadLounchers = false;
				GLOBALS.equipHarpon = false;
				GLOBALS.equipGun = false;

				// The shotgun saves index 4; no gun uses index 3.
				PlayerPrefs.SetInt("EquippedGun",4);
				PlayerPrefs.Save();
				EquippedGun();

				

			}
			else
			{
				
				if(shotGunPrice <= GLOBALS.Points)
				{
					GLOBALS.isShotGun = 1;
					PlayerPrefs.SetInt("isShotGun", 1);
					
					PlayerPrefs.Save();
					GameManager.instance.GetCoins();
					GLOBALS.Points -= shotGunPrice;
					GameManager.instance.SetCoins();
					Weapon.GetComponent<SpriteRenderer>().sprite = equipButton;
				}
				else
				{
					ShowWarningCoinText ("You Have Not Enough Coin");
				}
				
			}
		}






	}

	/// <summary>
	/// Turns saved indices into equip flags. It only sets flags to true and never clears any, and
	/// an index with no match sets nothing.
	/// </summary>
	public void EquippedWeapons()
	{
		if (GLOBALS.EquippedGun == 0)
		{
			GLOBALS.equipHarpon = true;
		}
		if (GLOBALS.EquippedGun == 1)
		{
			GLOBALS.equipCalibarRifle = true;
		}
		if (GLOBALS.EquippedGun == 2)
		{
			GLOBALS.equipGrenadLounchers = true;	
		}
		if (GLOBALS.EquippedGun == 4)
		{
			GLOBALS.equipShotGun = true;	
		}
		if (GLOBALS.EquippedGrenede == 0)
		{
			GLOBALS.equipGrenade = true;	
		}
		if (GLOBALS.EquippedGrenede == 1)
		{
			GLOBALS.equipChemicalGrenade = true;	
		}
		if (GLOBALS.EquippedGrenede == 2)
		{
			GLOBALS.equipMines = true;	
		}

	}

	/// <summary>
	/// Refreshes every gun button from the ownership and equip flags. Checks run shotgun, caliber
	/// rifle, grenade launcher, then harpoon, and each equipped branch assigns
	/// GameManager.instance.BulletPrefab, so if several flags were true the later branch would win.
	/// An owned but unequipped gun gets equipButton with its collider on; unowned guns are left as
	/// they are.
	/// </summary>
	public void EquippedGun()
	{

		if (GLOBALS.isShotGun == 1)
		{
			if (GLOBALS.equipShotGun)
			{
				BuyShotGun.GetComponent<SpriteRenderer>().sprite = equippedButton;
				BuyShotGun.GetComponent<BoxCollider>().enabled = false;
				// The shotgun fires the default bullet and, unlike the other guns, leaves the
				// preview texts as they are.
				GameManager.instance.BulletPrefab = GameManager.instance.DefaultBullet;



			}
			else
			{
				BuyShotGun.GetComponent<SpriteRenderer>().sprite = equipButton;
				BuyShotGun.GetComponent<BoxCollider>().enabled = true;


			}
		}
		if (GLOBALS.isCalibarRifle == 1)
		{
			if (GLOBALS.equipCalibarRifle)
			{
				BuyCalibarRifles.GetComponent<SpriteRenderer>().sprite = equippedButton;
				BuyCalibarRifles.GetComponent<BoxCollider>().enabled= false;

				GameManager.instance.BulletPrefab = GameManager.instance.caliberRifleBullet;

								selectedWeaponText.text = "Calibar Rifle";
				weapon_previewGun.GetComponent<SpriteRenderer>().sprite = imageCalibarRifles;
				previewGunCoinText.text = CalibarRiflesPrice.ToString ();



			}
			else
			{

				BuyCalibarRifles.GetComponent<SpriteRenderer>().sprite = equipButton;
				BuyCalibarRifles.GetComponent<BoxCollider>().enabled= true;

			}

		}
		if (GLOBALS.isGrenadLounchers == 1)
		{
			if (GLOBALS.equipGrenadLounchers)
			{
				BuyGrenadLounchers.GetComponent<SpriteRenderer>().sprite = equippedButton;
				BuyGrenadLounchers.GetComponent<BoxCollider>().enabled = false;
				GameManager.instance.BulletPrefab = GameManager.instance.GranadeLouncherBullet;

				selectedWeaponText.text = "Grenade Louncher";
				weapon_previewGun.GetComponent<SpriteRenderer>().sprite = imageGrenadLounchers;


				previewGunCoinText.text = GrenadLounchersPrice.ToString ();


			}
			else
			{
				BuyGrenadLounchers.GetComponent<SpriteRenderer>().sprite = equipButton;
				BuyGrenadLounchers.GetComponent<BoxCollider>().enabled = true;

			}


		}
		// Checked without isHarpon, so the harpoon button always ends up showing either equipped
		// or equip.
		if (GLOBALS.equipHarpon)
		{
			BuyHarpon.GetComponent<SpriteRenderer>().sprite = equippedButton;
			BuyHarpon.GetComponent<BoxCollider>().enabled = false;
			GameManager.instance.BulletPrefab = GameManager.instance.harponErrow;

			selectedWeaponText.text = "Harpon";
			weapon_previewGun.GetComponent<SpriteRenderer>().sprite = imageHarpon;
			previewGunCoinText.text = HarponPrice.ToString ();



		}
		else
		{
			BuyHarpon.GetComponent<SpriteRenderer>().sprite = equipButton;
			BuyHarpon.GetComponent<BoxCollider>().enabled = true;

		}
	}

	/// <summary>
	/// Same pattern for grenades: default, chemical, then mines. Each equipped branch sets
	/// GranadePrefab and shows only its own button among GranadeBtn, BuyChemicalGrenadeBtn and
	/// BuyWaterMinesBtn. If no grenade flag is true, the prefab keeps its previous value.
	/// </summary>
	public void EquippedGrenads()
	{
		// The default grenade is not gated by any ownership flag.
		if (GLOBALS.equipGrenade)
		{

			GranadeBtn.SetActive(true);
			BuyWaterMinesBtn.SetActive (false);
			BuyChemicalGrenadeBtn.SetActive (false);
			DefGrenade.GetComponent<SpriteRenderer>().sprite = equippedButton;
			DefGrenade.GetComponent<BoxCollider>().enabled = false;
			GameManager.instance.GranadePrefab = GameManager.instance.DefaultGrenadePrefab;

			selectedGrenadeText.text = "Grenade";
			weapon_previewGrenade.GetComponent<SpriteRenderer>().sprite = imageGrenade;
			previewGrenadeCoinText.text = grenadePrice.ToString ();

		}

		else
		{


			DefGrenade.GetComponent<SpriteRenderer>().sprite = equipButton;
			DefGrenade.GetComponent<BoxCollider>().enabled = true;
		}

		if (GLOBALS.isChemicalGrenade == 1)
		{

			if (GLOBALS.equipChemicalGrenade)
			{


				GranadeBtn.SetActive(false);
				BuyWaterMinesBtn.SetActive (false);
				BuyChemicalGrenadeBtn.SetActive (true);

				BuyChemicalGrenade.GetComponent<SpriteRenderer>().sprite = equippedButton;
				BuyChemicalGrenade.GetComponent<BoxCollider>().enabled = false;
				GameManager.instance.GranadePrefab = GameManager.instance.chemicalGrenadePrefab;
				selectedGrenadeText.text = "Chemical Grenade";
				weapon_previewGrenade.GetComponent<SpriteRenderer>().sprite = imageChemicalGrenade;

				previewGrenadeCoinText.text = ChemicalGrenadePrice.ToString ();

			}
			else
			{

				BuyChemicalGrenade.GetComponent<SpriteRenderer>().sprite = equipButton;
				BuyChemicalGrenade.GetComponent<BoxCollider>().enabled = true;
			}

		}

		if (GLOBALS.isMines == 1)
		{
			if (GLOBALS.equipMines)
			{


				GranadeBtn.SetActive(false);
				BuyWaterMinesBtn.SetActive (true);
				BuyChemicalGrenadeBtn.SetActive (false);

				BuyMines.GetComponent<SpriteRenderer>().sprite = equippedButton;
				BuyMines.GetComponent<BoxCollider>().enabled = false;
				GameManager.instance.GranadePrefab = GameManager.instance.waterMinesPrefab;
				selectedGrenadeText.text = "Mines";
				weapon_previewGrenade.GetComponent<SpriteRenderer>().sprite = imageMines;

				previewGrenadeCoinText.text = MinesPrice.ToString ();

			}
			else
			{

				BuyMines.GetComponent<SpriteRenderer>().sprite = equipButton;
				BuyMines.GetComponent<BoxCollider>().enabled = true;
			}

		}
	}

	/// <summary>
	/// Sets equipGun and equipGrenade without clearing the other equip flags or refreshing any
	/// button; EquippedGrenads picks up equipGrenade on its next call.
	/// </summary>
	public void IsAvailableForBuy()
	{
		GLOBALS.equipGun = true;
		GLOBALS.equipGrenade = true;
	}



	/// <summary>
	/// The message hides 4 seconds after the last call: an earlier pending hide is cancelled.
	/// </summary>
	public void ShowWarningCoinText(string Msg)
	{
		notEnoughCoin.text = Msg;
		notEnoughCoin.gameObject.SetActive (true);
		// Invoke and CancelInvoke find the method by name, so this string must be changed if
		// HideWarningCoinText is renamed.
		CancelInvoke ("HideWarningCoinText");
		Invoke ("HideWarningCoinText", 4.0f);

	}

	/// <summary>
	/// Runs from the delayed Invoke four seconds after the most recent warning.
	/// </summary>
	public void HideWarningCoinText()
	{
		
		notEnoughCoin.gameObject.SetActive (false);
	}

	/// <summary>
	/// Empty; all work in this class runs from Start and the button callbacks.
	/// </summary>
	void Update ()
	{

	}
}
