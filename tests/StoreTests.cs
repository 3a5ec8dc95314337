/*
 * Checks the weapon store: previews, equipping with saved choices, locks, tabs and the sliding
 * panel. Sprite reads the name of an object's sprite, which the store swaps between its equip and
 * equipped states.
 */
using UnityEngine;
using Xunit;

public class StoreTests : GameTest
{
	static string Sprite(string name) { return Find<SpriteRenderer>(name).sprite.name; }

	[Fact]
	public void PreviewShowsTheWeaponsPictureNameAndPrice()
	{
		Boot();
		Tap("PlayButton");
		Tap("FijiIslands");
		// A preview sets the picture, the name text and the price.
		Tap("PreviewGrenadeLouncher");
		Assert.Equal("grenade launcher", Sprite("WeaponPreviewGun"));
		Assert.Equal("Grenade Louncher", Text("SelectedWeaponText"));
		Assert.Equal("600", Text("PreviewGunCoinText"));
		Tap("SecondaryGrenadesBtn");
		Tap("PreviewMines");
		Assert.Equal("mines", Sprite("WeaponPreviewGrenade"));
		Assert.Equal("25", Text("PreviewGrenadeCoinText"));
	}

	[Fact]
	public void EquippingSwapsTheButtonsSetsThePrefabAndSurvivesARestart()
	{
		// Scores of 20 on three maps open every weapon tapped below.
		Boot(("FijiIslandScore", 20), ("CubanShoreScore", 20), ("CaribbeanWatersScore", 20));
		Tap("PlayButton");
		Tap("FijiIslands");
		Assert.Equal("equipped", Sprite("BuyHarpon"));
		Tap("BuyCalibarRifle");
		Assert.Equal("equipped", Sprite("BuyCalibarRifle"));
		// The equipped button's collider is turned off so it cannot be tapped again, and the
		// harpoon button goes back to equip.
		Assert.False(Find<BoxCollider>("BuyCalibarRifle").enabled);
		Assert.Equal("equip", Sprite("BuyHarpon"));
		Assert.Same(GameManager.instance.caliberRifleBullet, GameManager.instance.BulletPrefab);
		Tap("BuyShotGun");
		// The shot gun fires the default bullet prefab.
		Assert.Same(GameManager.instance.DefaultBullet, GameManager.instance.BulletPrefab);
		Tap("BuyGrenadLounchers");
		Assert.Same(GameManager.instance.GranadeLouncherBullet, GameManager.instance.BulletPrefab);
		Tap("SecondaryGrenadesBtn");
		Tap("BuyMines");
		Assert.Same(GameManager.instance.waterMinesPrefab, GameManager.instance.GranadePrefab);
		// Equipping mines also swaps the grenade button used in play.
		Assert.True(WeaponManager.instance.BuyWaterMinesBtn.activeSelf);
		Assert.False(WeaponManager.instance.GranadeBtn.activeSelf);
		// Restart resets the statics and reloads the same prefs file; the saved equip flags then
		// choose the same prefabs.
		Restart();
		Assert.True(GLOBALS.equipGrenadLounchers && GLOBALS.equipMines);
		Assert.Same(GameManager.instance.GranadeLouncherBullet, GameManager.instance.BulletPrefab);
		Assert.Same(GameManager.instance.waterMinesPrefab, GameManager.instance.GranadePrefab);
	}

	[Fact]
	public void ALockedWeaponCannotBeTapped()
	{
		Boot();
		Tap("PlayButton");
		Tap("FijiIslands");
		// With nothing unlocked, the Calibar rifle stays unequipped and the harpoon stays the
		// bullet.
		Tap("BuyCalibarRifle");
		Assert.Equal("equip", Sprite("BuyCalibarRifle"));
		Assert.Same(GameManager.instance.harponErrow, GameManager.instance.BulletPrefab);
	}

	[Fact]
	public void TabsSwapAndTheSlidingPanelMovesInOneSecond()
	{
		Boot();
		Tap("PlayButton");
		Tap("FijiIslands");
		Tap("SecondaryGrenadesBtn");
		Assert.True(Shown("SecondaryGrenades"));
		Assert.False(Shown("PrimaryGuns"));
		// The hidden tab's button keeps its collider, so the tab can be switched back.
		Assert.True(Find<BoxCollider>("PrimaryGunsBtn").enabled);
		Tap("PrimaryGunsBtn");
		Assert.True(Shown("PrimaryGuns"));
		Transform panel = Host.Find("SlidingPanel").transform;
		// Expand slides the panel from x 1.35 to -0.55 in about one second, and halfway through it
		// lies between them. A second tap returns it to 1.35.
		Tap("ExpandButton");
		Wait(0.5f);
		Assert.InRange(panel.position.x, -0.5f, 1.3f);
		Wait(0.6f);
		Assert.Equal(-0.55f, panel.position.x, 3);
		Tap("ExpandButton");
		Wait(1.1f);
		Assert.Equal(1.35f, panel.position.x, 3);
		// Tapping a label sets the NameOfRifles text.
		Tap("CalibarRiflesLabel");
		Assert.Equal("CalibarRifles", Text("NameOfRifles"));
	}
}
