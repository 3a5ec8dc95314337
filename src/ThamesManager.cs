/*
 * Sets the scene's look for the map chosen in UIManager. AvailableMaps puts that map's sprite on
 * the background's SpriteRenderer and turns the water overlays and the cliff object on or off. The
 * map checks are separate ifs in a fixed order, so when several flags are set the last matching
 * one wins, and Ireland Cliffs is checked last. When no flag is set nothing changes, and Start and
 * Update never call AvailableMaps, so its caller decides when it runs.
 */
using UnityEngine;

public class ThamesManager : MonoBehaviour {

    /// <summary>
    /// Assigned in Start, so reaching AvailableMaps through this field has to wait until Start has
    /// run.
    /// </summary>
    public static ThamesManager instance;

    public GameObject Boat;
    public GameObject BackGroundImg;
    public GameObject RightWaterImage;
    public GameObject sandyWater;
    public GameObject sinkholeWater;

    public Sprite fijiIslands;
    public Sprite cubanShore;
    public Sprite devilsEye;
    public Sprite caribbeanWaters;
    public Sprite irelandCliffs;
    public GameObject irelandCliffsCliffe;

    void Start()
    {
        instance = this;
    }

    
    void Update()
    {
       
    }

    public void AvailableMaps()
    {
        if (UIManager.instance.fijiIslandsBool)
        {
            // Each branch sets all four objects, so no overlay from an earlier map stays on. Cuban
            // Shore and Caribbean Waters share sandyWater; Fiji and Ireland use RightWaterImage,
            // and Ireland alone adds the cliff.
            BackGroundImg.gameObject.GetComponent<SpriteRenderer>().sprite = fijiIslands;
            RightWaterImage.SetActive(true);
            sandyWater.SetActive(false);
            sinkholeWater.SetActive(false);
			irelandCliffsCliffe.SetActive(false);
        }

        if (UIManager.instance.cubanshoreBool)
        {
            BackGroundImg.gameObject.GetComponent<SpriteRenderer>().sprite = cubanShore;
            RightWaterImage.SetActive(false);
            sandyWater.SetActive(true);
            sinkholeWater.SetActive(false);
			irelandCliffsCliffe.SetActive(false);
        }

        if (UIManager.instance.devilsEyeBool)
        {
            BackGroundImg.gameObject.GetComponent<SpriteRenderer>().sprite = devilsEye;
            RightWaterImage.SetActive(false);
            sandyWater.SetActive(false);
            sinkholeWater.SetActive(true);
			irelandCliffsCliffe.SetActive(false);
        }
        if (UIManager.instance.caribbeanWatersBool)
        {
            BackGroundImg.gameObject.GetComponent<SpriteRenderer>().sprite = caribbeanWaters;
            RightWaterImage.SetActive(false);
            sandyWater.SetActive(true);
            sinkholeWater.SetActive(false);
			irelandCliffsCliffe.SetActive(false);
        }
		
		if(UIManager.instance.irelandCliffsBool)
        {
            BackGroundImg.gameObject.GetComponent<SpriteRenderer>().sprite = irelandCliffs;
            RightWaterImage.SetActive(true);
            sandyWater.SetActive(false);
            sinkholeWater.SetActive(false);
			irelandCliffsCliffe.SetActive(true);
        }
    }
}
