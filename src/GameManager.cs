/*
 * Holds the scene's references and scores, and exposes the most recently awakened instance through
 * the static Instance field.
 */
using UnityEngine;
using UnityEngine.UI;

public class GameManager : MonoBehaviour
{
    public static GameManager Instance;
    public int DifficultyNumber, TotalScore, LevelScoreint;
    public GameObject BottleSpawnner, MainCamera, GameOverCanvas;
    public Text G_CurrentScoreText, G_TotalScoreText, G_HighScoreText;

    void Awake() => Instance = this;
}
