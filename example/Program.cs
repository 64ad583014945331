/*
 * Builds a game scene from three integer arguments (difficulty, level score and total score), then
 * steps the engine in 0.1-second frames until the game-over canvas turns active. Scene.Load
 * creates each object and component by hand and gives their references to the GameManager.
 */
using UnityEngine;
using UnityEngine.UI;

var manager = Scene.Load(int.Parse(args[0]), int.Parse(args[1]), int.Parse(args[2]));
while (!manager.GameOverCanvas.activeSelf)
    Engine.Frame(0.1f);

public static class Scene
{
    public static GameManager Load(int difficulty, int levelScore, int totalScore)
    {
        // Must run first, because it clears the engine's object and behaviour lists.
        Engine.LoadScene();
        var manager = new GameObject("GameManager").AddComponent<GameManager>();
        manager.DifficultyNumber = difficulty;
        manager.LevelScoreint = levelScore;
        manager.TotalScore = totalScore;
        manager.BottleSpawnner = new GameObject("BottleSpawnner");
        manager.BottleSpawnner.AddComponent<BottleSpawnnner>().TagToCompare = "Bottle";
        var bottle = new GameObject("Bottle") { tag = "Bottle" };
        bottle.transform.parent = new GameObject("Shelf").transform;
        // Shot is the bottle's only child, so it is what GetChild(0) returns.
        new GameObject("Shot") { activeSelf = false }.transform.parent = bottle.transform;
        var camera = manager.MainCamera = new GameObject("Main Camera");
        var gun = camera.AddComponent<GunScript>();
        gun.FireAudio = new GameObject("Fire").AddComponent<AudioSource>();
        gun.InnocentHitAudio = new GameObject("Innocent hit").AddComponent<AudioSource>();
        // Starts disabled, so Engine.Frame skips its Start and Update until it is enabled.
        camera.AddComponent<RayCastScript>().enabled = false;
        var canvas = manager.GameOverCanvas = new GameObject("GameOverCanvas") { activeSelf = false };
        manager.G_CurrentScoreText = canvas.AddComponent<Text>();
        manager.G_TotalScoreText = canvas.AddComponent<Text>();
        manager.G_HighScoreText = canvas.AddComponent<Text>();
        var clock = new GameObject("Timer");
        clock.AddComponent<timer>().TimerText = clock.AddComponent<Text>();
        return manager;
    }
}
