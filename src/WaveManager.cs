/*
 * Runs the wave loop and refreshes the in-game text every frame, and other scripts reach it
 * through the static instance. WaveList holds one fish count per wave, indexed by WaveCounter - 1.
 * During a run, once kills reach the current count it appends the next wave's count and advances
 * the counter. It also raises speed, awards points and has GameManager start the next wave.
 * UIManager.ResatGlobals clears and reseeds the same list and counter for each new run.
 */
using UnityEngine;

using System.Collections.Generic;
public class WaveManager : MonoBehaviour
{

    public static WaveManager instance;

    public tk2dTextMesh Score;

    public tk2dTextMesh HIghScore;

    public tk2dTextMesh Total;

    public tk2dTextMesh Killed;

    public tk2dTextMesh Wave;

    public tk2dTextMesh BulletCounter;

    public tk2dTextMesh Points;

    public tk2dTextMesh HeartText;

    public tk2dTextMesh WeaponCoinText;

    public int WaveCounter;

    public bool Success;

    public List<int> WaveList = new List<int>();

    // Use this for initialization
    void Start()
    {
        instance = this;
        WaveCounter = 1;
        WaveList.Add(GLOBALS.FirstWaveFish);
        GLOBALS.noOfFish = WaveList[WaveCounter - 1];

    }
    void Update()
    {
        Killed.text = "Killed : " + GLOBALS.Killed.ToString();
        Total.text = "Total : " + GLOBALS.noOfFish.ToString();
        Wave.text = "Wave : " + WaveCounter.ToString();
        Score.text = "Score : " + GLOBALS.score.ToString();
        HIghScore.text = "High Score : " + GLOBALS.HighScore.ToString();
        HeartText.text = "" + GLOBALS.HeartCounter.ToString();
        BulletCounter.text = " " + GLOBALS.bulletCounter.ToString();
        Points.text = " " + GLOBALS.Points.ToString();
        WeaponCoinText.text = GLOBALS.Points.ToString();
        if (GLOBALS.HeartCounter == 0)
        {
            HeartText.text = "";
        }
        if (GLOBALS.noOfFish <= GLOBALS.Killed)
        {
            Success = true;
            if (GameManager.instance.isGameStart)
            {
                // Appends a count five higher than the current wave and leaves the current entry
                // unchanged. Example: WaveList [10] with WaveCounter 1 becomes [10, 15], so the
                // next wave needs 15 kills.
                WaveList[WaveCounter - 1] += 5;
                WaveList.Add(WaveList[WaveCounter - 1]);
                WaveList[WaveCounter - 1] -= 5;
                GLOBALS.Killed = 0;
            }
        }
        if (Success)
        {
            if (GameManager.instance.isGameStart)
            {
                // String-based StopCoroutine stops only coroutines that were started by name.
                PowerUpScript.instance.StopCoroutine("SpownBarrels");
                PowerUpScript.instance.StopCoroutine("SpownBoxes");
                GLOBALS.noOfFish = WaveList[WaveCounter];
                WaveCounter++;
                GLOBALS.counter = 1;
                GLOBALS.speed += 0.17f;
                GameManager.instance.DestroyWhiteShark();
                // WaveCounter has already been advanced, so reaching wave 3 adds 20 points.
                GLOBALS.Points += ((WaveCounter - 1) * 10);
                print("Wave Counter" + WaveCounter);
                GameManager.instance.StartGame();

            }
            Success = false;
        }
    }
}
