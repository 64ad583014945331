/*
 * Counts down a time limit that depends on difficulty, shows it as MM:SS in a UI Text and ends the
 * round when the display reads 00:00. Start picks the limit from GameManager's difficulty, and
 * Update ticks, formats and checks it. At zero, difficulty 3 reveals the target's first child,
 * plays a fire sound and calls Gameover one second later. Other difficulties call Gameover at
 * once, which shows the game-over canvas, stores scores in PlayerPrefs and destroys the tagged
 * target.
 */
using System.Collections;
using System.Collections.Generic;
using System.Timers;
using UnityEngine;
using UnityEngine.UI;

public class timer : MonoBehaviour
{
    private string Timervalue;
    public int roundedTimer;
    public static string current;
    public Text TimerText;
    private float displaySeconds;
    private float displayMinutes;
    /// <summary>
    /// 120 stays only when the difficulty is not 0 to 3.
    /// </summary>
    public float timeLeft = 120f;
    private string ObjectToDestroy;
    private int SoundPlay;
    // Start is called before the first frame update
    void Start()
    {
        SoundPlay = 0;
        if (GameManager.Instance.DifficultyNumber == 1 || GameManager.Instance.DifficultyNumber == 0)
        {
            timeLeft = 5f;
        }
        else if (GameManager.Instance.DifficultyNumber == 2 || GameManager.Instance.DifficultyNumber == 3)
        {
            timeLeft = 10f;
        }
    }

    // Update is called once per frame
    void Update()
    {
        // The tag is read each frame so that Gameover, which looks objects up by this field, finds
        // the spawner's current target.
        ObjectToDestroy = GameManager.Instance.BottleSpawnner.GetComponent<BottleSpawnnner>().TagToCompare;
        TimerText.enabled = true;
        timeLeft -= Time.deltaTime;

        // Rounding up keeps "00:01" on screen until time is fully spent: 0.3 becomes 1, and only a
        // value of 0 or below becomes 0.
        roundedTimer = Mathf.CeilToInt(timeLeft);
        displaySeconds = roundedTimer % 60;
        displayMinutes = roundedTimer / 60;

        // The last frame can take timeLeft below zero; at -1.2 the rounded value is -1 and -1 % 60 is -1,
        // so clamping holds the seconds at 00.
        if (displaySeconds <= 0.0f)
            displaySeconds = 0.0f;

        current = string.Format("{0:00}:{1:00}", displayMinutes, displaySeconds);


        if (current == "00:00")
        {
            // Disabling stops Update, so the end-of-round branch runs only once; the coroutine
            // still finishes because disabling a behaviour does not stop its coroutines.
            enabled = false;
            if (GameManager.Instance.DifficultyNumber == 3)
            {

                GameObject.FindGameObjectWithTag(GameManager.Instance.BottleSpawnner.GetComponent<BottleSpawnnner>().TagToCompare).transform.GetChild(0).gameObject.SetActive(true);
                StartCoroutine(DifficultyNumber3Wait());
            }
            else
            {
                Gameover();
            }
        }

        TimerText.text = current;
    }
    public void Gameover()
    {
        GameManager.Instance.MainCamera.GetComponent<GunScript>().InnocentHitSound();
        TimerText.enabled = false;
        GameManager.Instance.GameOverCanvas.SetActive(true);
        GameManager.Instance.MainCamera.GetComponent<GunScript>().enabled = false;
        GameManager.Instance.MainCamera.GetComponent<RayCastScript>().enabled = true;
        // The stored total is the earlier total plus this level's score.
        PlayerPrefs.SetInt("PlayerTotalScore", GameManager.Instance.TotalScore + GameManager.Instance.LevelScoreint);
        if (GameManager.Instance.LevelScoreint > PlayerPrefs.GetInt("HighScore"))
        {
            PlayerPrefs.SetInt("HighScore", GameManager.Instance.LevelScoreint);
        }
        GameManager.Instance.G_CurrentScoreText.text = "Current Score " + GameManager.Instance.LevelScoreint;
        GameManager.Instance.G_TotalScoreText.text = "Total Score " + PlayerPrefs.GetInt("PlayerTotalScore");
        GameManager.Instance.G_HighScoreText.text = "High Score " + PlayerPrefs.GetInt("HighScore");
        GameManager.Instance.BottleSpawnner.SetActive(false);
        if (GameObject.FindGameObjectWithTag(ObjectToDestroy))
        {
            if (GameManager.Instance.DifficultyNumber == 0 || GameManager.Instance.DifficultyNumber == 1)
            {
                Destroy(GameObject.FindGameObjectWithTag(ObjectToDestroy));

            }
            else
            {
                // On difficulties other than 0 and 1, the tagged object is a child, so its parent
                // is destroyed instead.
                Destroy(GameObject.FindGameObjectWithTag(ObjectToDestroy).transform.parent.gameObject);
            }
        }
        SoundPlay = 0;
        GameManager.Instance.MainCamera.GetComponent<GunScript>().InnocentHitFireSoundPlay = 0;
    }


    IEnumerator DifficultyNumber3Wait()
    {

        // SoundPlay makes the fire sound play once per round; Gameover resets it to 0.
        if (GameManager.Instance.DifficultyNumber == 3 && SoundPlay == 0)
        {
            GameManager.Instance.MainCamera.GetComponent<GunScript>().FireSound();
            SoundPlay = 1;
        }
        yield return new WaitForSeconds(1);
        Gameover();
    }
}
