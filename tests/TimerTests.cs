/*
 * Loads a scene with Scene.Load, advances it with Engine.Frame and checks the countdown text, the
 * game-over state and the delayed game-over canvas. Each load empties the engine lists, but
 * Engine.time and PlayerPrefs are static and carry over between tests.
 */
using UnityEngine;
using Xunit;

public class TimerTests
{
    [Theory]
    [InlineData(1, 4.2f, "00:01")]
    [InlineData(2, 4.2f, "00:06")]
    [InlineData(9, 61.5f, "00:59")]
    public void Countdown(int difficulty, float seconds, string shown)
    {
        Scene.Load(difficulty, 0, 0);
        // A single frame runs Start and then Update, with deltaTime equal to the whole interval.
        Engine.Frame(seconds);
        Assert.Equal(shown, timer.current);
    }

    [Theory]
    [InlineData(0, 40, "High Score 50", false)]
    [InlineData(2, 60, "High Score 60", true)]
    public void GameOver(int difficulty, int high, string highText, bool shelfDestroyed)
    {
        // Set before loading because stored values persist between tests. Against a level score of
        // 50, a stored 40 should show 50, while a stored 60 stays.
        PlayerPrefs.SetInt("HighScore", high);
        var manager = Scene.Load(difficulty, 50, 100);
        var bottle = GameObject.FindGameObjectWithTag("Bottle");
        var shelf = bottle.transform.parent.gameObject;
        Engine.Frame(10f);
        Assert.False(manager.MainCamera.GetComponent<GunScript>().enabled);
        Assert.True(manager.MainCamera.GetComponent<RayCastScript>().enabled);
        Assert.False(manager.BottleSpawnner.activeSelf);
        Assert.Equal("Total Score 150", manager.G_TotalScoreText.text);
        Assert.Equal(highText, manager.G_HighScoreText.text);
        Assert.False(bottle);
        Assert.Equal(shelfDestroyed, !shelf);
    }

    [Fact]
    public void Difficulty3WaitsOneSecond()
    {
        var manager = Scene.Load(3, 0, 0);
        var shot = GameObject.FindGameObjectWithTag("Bottle").transform.GetChild(0).gameObject;
        Engine.Frame(10f);
        Engine.Frame(0.5f);
        Assert.True(shot.activeSelf);
        Assert.False(manager.GameOverCanvas.activeSelf);
        Engine.Frame(0.5f);
        Assert.True(manager.GameOverCanvas.activeSelf);
        Engine.Frame(0.5f);
    }
}
