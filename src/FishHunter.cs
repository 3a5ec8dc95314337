using UnityEngine;

/// <summary>
/// The boat gun. A tap during play fires the equipped bullet from GunFirePosition toward the
/// tapped point, one bullet a shot.
/// </summary>
public class FishHunter : MonoBehaviour {

	public static FishHunter instance;

	/// <summary>
	/// The part of the gun that turns toward a tapped shark or barrel.
	/// </summary>
	public GameObject LeftSide;

	/// <summary>
	/// The muzzle flash, shown for 0.15 s after each shot.
	/// </summary>
	public GameObject FirePartical;

	void Start () {
		instance = this;
	}

	void Update () {
		if (GLOBALS.ShootingInGame && Input.GetMouseButtonDown(0) && GLOBALS.bulletCounter > 0) {
			Transform muzzle = GameManager.instance.GunFirePosition;
			Vector3 point = Camera.main.ScreenToWorldPoint(Input.mousePosition);
			// The bullet flies in the sharks' plane.
			point.z = muzzle.position.z;
			GameObject bullet = Instantiate(GameManager.instance.BulletPrefab, muzzle.position, muzzle.rotation) as GameObject;
			bullet.rigidbody.AddForce((point - muzzle.position).normalized * GLOBALS.bulletSpeed);
			// A bullet that hits nothing is gone once it has left the screen.
			Destroy(bullet, 3f);
			GLOBALS.bulletCounter--;
			FirePartical.SetActive(true);
			SoundManager.instance.GunFirePlaySound();
			Invoke("HidePartical", 0.15f);
		}
	}

	void HidePartical () {
		FirePartical.SetActive(false);
	}

	/// <summary>
	/// Shows the model of the equipped gun. The shotgun uses the default gun's model.
	/// </summary>
	public void SelectedWeapons () {
		WeaponManager.instance.harpoon.SetActive(GLOBALS.equipHarpon);
		WeaponManager.instance.calibarRifles.SetActive(GLOBALS.equipCalibarRifle);
		WeaponManager.instance.grenadLounchers.SetActive(GLOBALS.equipGrenadLounchers);
		WeaponManager.instance.defaultGun.SetActive(GLOBALS.equipShotGun || GLOBALS.equipGun);
	}
}
