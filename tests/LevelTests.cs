using System;
using System.IO;
using UnityEngine;
using UnityEngine.UI;
using Xunit;
using static Play;

public class LevelTests
{
    [Fact]
    public void ALevelPlacesTheCarAndItsAreasThenCountsDownToGo()
    {
        New();
        PlayerPrefs.SetInt("car2", 1);
        PlayerPrefs.SetInt("Car2Level", 4);
        Assert.Equal(new[] { "Level1", "  GetSetGo" }, Do("play", "busselection 2", "Drive_bttn", "Level5")[0..2]);
        GamePlay gamePlay = (GamePlay)UnityEngine.Object.FindObjectOfType(typeof(GamePlay));
        // Level 5 plays layout 2 (levelToLoad[4]), whose levelPath row {1, 7, 12} puts the car on
        // position1 and the two parking areas on position7 and position12.
        Transform areas = gamePlay.EnemyContainer.transform;
        Assert.Equal("car2(Clone)", gamePlay.PlayerVehicle.name);
        Assert.Equal(GameObject.Find("position1").transform.position, gamePlay.PlayerVehicle.transform.position);
        Assert.Equal(new[] { GameObject.Find("position7").transform.position, GameObject.Find("position12").transform.position }, new[] { areas.GetChild(0).position, areas.GetChild(1).position });
        Assert.True(GameObject.Find("Level1_props(Clone)"));
        // The countdown shows Get, Set and Go about half a second apart, and the car's controls
        // stay off until Go.
        Assert.Equal("    count \" Get\"", Do("wait 0.2")[2]);
        Assert.False(((MonoBehaviour)gamePlay.PlayerVehicle.GetComponent("CarUserControl")).enabled);
        Assert.Equal("    count \" Set\"", Do("wait 0.5")[2]);
        Assert.Equal("    count \" Go\"", Do("wait 0.5")[2]);
        string[] screen = Do("wait 1");
        Assert.Equal(new[] { "  HUD", "    Distance_mesh \"Level : 5\"", "    time \"Time : 52\"", "    parking_txt \"P : 2\"", "    coin_txt \"0\"", "    P_txt", "    healthSlider 100" }, screen[1..8]);
        Assert.True(((MonoBehaviour)gamePlay.PlayerVehicle.GetComponent("CarController")).enabled);
        Assert.True(((MonoBehaviour)gamePlay.PlayerVehicle.GetComponent("CarAudio")).enabled);
    }

    [Fact]
    public void TheTutorialShowsOnLevelOnesFirstPlays()
    {
        New();
        PlayerPrefs.SetInt("Controller", 2);
        Assert.Contains("    tutorial_2", Do("play", "Drive_bttn", "Level1", "wait 2"));
        Assert.DoesNotContain("  Tutorial", Do("hideTutorial"));
        Assert.Equal(1, PlayerPrefs.GetInt("UIcheck"));
        PlayerPrefs.SetInt("UIcheck", 6);
        Assert.DoesNotContain("  Tutorial", Do("Retry", "wait 2"));
    }

    [Fact]
    public void ParkingEachAreaPaysAndTheLastCompletesTheLevel()
    {
        GamePlay gamePlay = Level(5);
        Assert.Equal(45, gamePlay.arrow.transform.eulerAngles.y, 2);
        // Level 5 has two areas: the first pays 500 coins and moves the arrow on to the next area,
        // and the second ends the round with 3000 plus ten points per whole second left, also
        // saved as TotalScore.
        string[] screen = Do("park");
        Assert.Contains("    parking_txt \"P : 1\"", screen);
        Assert.Contains("    coin_txt \"500\"", screen);
        Assert.Equal(14.04, gamePlay.arrow.transform.eulerAngles.y, 2);
        Assert.Equal("    score_txt \"Score : " + (3000 + (int)timer.timeLeft * 10) + "\"", Do("park")[2]);
        Assert.Equal(3000 + (int)timer.timeLeft * 10, PlayerPrefs.GetInt("TotalScore"));
        Assert.Equal(5, PlayerPrefs.GetInt("Car1Level"));
        // After the score, the panel shows the time left and then the coins, a second apart.
        Assert.Equal("    score_txt \"Time : " + (int)timer.timeLeft + "\"", Do("wait 1")[2]);
        Assert.Equal("    score_txt \"Coin : 1000\"", Do("wait 1")[2]);
    }

    [Fact]
    public void OnlyTheNewestLevelUnlocksTheNextAndLevelTwentyEndsTheGame()
    {
        Level(20);
        // Level 20 plays layout 5, whose row {4, 8, 13, 17, 19, 21} has a start and five areas, so
        // five parks finish it; this last level shows AllLevelsDone and leaves Car1Level at 19.
        Assert.Equal("  AllLevelsDone", Do("park", "park", "park", "park", "park")[1]);
        Assert.Equal(19, PlayerPrefs.GetInt("Car1Level"));
        PlayerPrefs.SetInt("Car1Level", 9);
        // Level 3 plays layout 1 with one area, so one park completes it; with Car1Level at 9 it
        // stays 9, since only the newest level raises it.
        Assert.Equal("  LevelComplete", Do("Level", "Level3", "wait 2", "park")[1]);
        Assert.Equal(9, PlayerPrefs.GetInt("Car1Level"));
    }

    [Fact]
    public void ACrashCostsFourTimesItsSpeedInLifeAndVibrates()
    {
        Level(2);
        StringWriter output = new StringWriter();
        Console.SetOut(output);
        // Speed 10 costs 4 × 10 = 40 life, so 100 becomes 60, and the phone vibrates once.
        Assert.Contains("    healthSlider 60", Do("crash 10"));
        Assert.Equal("Vibrate", output.ToString().Trim());
    }

    [Fact]
    public void RoadsDontCountAndAtNoLifeWithoutCoinsTheLevelFails()
    {
        GamePlay gamePlay = Level(2);
        // A hit on an object tagged road costs no life.
        gamePlay.PlayerVehicle.SendMessage("OnCollisionEnter", new Collision { relativeVelocity = new Vector3(0, 0, 10), gameObject = new GameObject("road") { tag = "road" } });
        Assert.Contains("    healthSlider 100", Do("wait 0"));
        // Speed 30 costs 120, more than the 100 left, so life stops at 0, and with no coins the
        // level fails at once with score 0.
        Assert.Equal(new[] { "  LevelFailed", "    score_txt \"Score : 0\"" }, Do("crash 30")[1..3]);
        Assert.Equal(0, gamePlay.healthSlider.GetComponent<Slider>().value);
    }

    [Fact]
    public void AtNoLifeCoinsBuyMoreLifeOrTheLevelFails()
    {
        Level(5);
        // One park earns 500 coins, so running out of life offers more; getMoreLife costs 100
        // coins and gives 20 life.
        Assert.Equal("  MoreLife", Do("park", "crash 30")[1]);
        Assert.Contains("    healthSlider 20", Do("getMoreLife"));
        Assert.Equal(400, PlayerPrefs.GetInt("Coin"));
        // Refusing the offer ends the level with the one park's score of 1000, saved as
        // TotalScore.
        Assert.Equal(new[] { "  LevelFailed", "    score_txt \"Score : 1000\"" }, Do("crash 30", "cancelMoreLife")[1..3]);
        Assert.Equal(1000, PlayerPrefs.GetInt("TotalScore"));
    }

    [Fact]
    public void AtTimeUpCoinsBuyMoreTimeOrTheRoundEnds()
    {
        Level(1);
        PlayerPrefs.SetInt("Coin", 100);
        // With 100 coins, running out of time offers more and stops time.
        Assert.Equal("  MoreTime", Do("wait 40")[1]);
        Assert.Equal(0, Time.timeScale);
        // getMoreTime spends all 100 coins and puts time back on the clock; with no coins left,
        // the next time-out ends the round.
        Assert.Contains("    time \"Time : 19\"", Do("getMoreTime"));
        Assert.Equal(0, PlayerPrefs.GetInt("Coin"));
        Assert.Equal("  TimeUp", Do("wait 20")[1]);
        PlayerPrefs.SetInt("Coin", 100);
        Assert.Equal("  TimeUp", Do("Retry", "wait 40", "cancelMoreTime")[1]);
    }

    [Fact]
    public void PauseAndEscapeStopTimeUntilResume()
    {
        Level(2);
        Assert.Equal("  Pause", Do("Pause")[1]);
        Assert.Equal(0, Time.timeScale);
        // Escape toggles between the pause panel and play, and time runs again at 1; on the
        // MoreLife offer escape leaves the offer up.
        Assert.Equal("  HUD", Do("esc")[1]);
        Assert.Equal(1, Time.timeScale);
        Assert.Equal("  Pause", Do("esc")[1]);
        Assert.Equal("  HUD", Do("Resume")[1]);
        PlayerPrefs.SetInt("Coin", 100);
        Assert.Equal("  MoreLife", Do("crash 30", "esc")[1]);
    }

    [Fact]
    public void ResetPutsTheCarAtTheLastCheckpointOrTheStart()
    {
        GamePlay gamePlay = Level(2);
        Transform car = gamePlay.PlayerVehicle.transform;
        car.position = new Vector3(3, 0, 3);
        car.GetComponent<Rigidbody>().velocity = new Vector3(0, 0, 5);
        Do("resetPostion");
        // Level 2 plays layout 1, so reset goes back to position0, its start, with velocity
        // zeroed; after a checkpoint it goes to where the car stood then.
        Assert.Equal(GameObject.Find("position0").transform.position, car.position);
        Assert.Equal(new Vector3(), car.GetComponent<Rigidbody>().velocity);
        car.position = new Vector3(3, 0, 3);
        Do("checkpoint");
        car.position = new Vector3(9, 0, 9);
        Do("resetPostion");
        Assert.Equal(new Vector3(3, 0, 3), car.position);
    }

    [Fact]
    public void AfterARoundTheButtonsLeadOn()
    {
        Level(1);
        // Next opens level 2, and Retry replays the same level.
        Assert.Contains("    Distance_mesh \"Level : 2\"", Do("park", "Next", "wait 2"));
        Assert.Contains("    Distance_mesh \"Level : 2\"", Do("Retry", "wait 2"));
        Assert.Equal("LevelSelection", Do("Level")[0]);
        Assert.Equal("MainMenu", Do("Level2", "Menu")[0]);
        Assert.Equal("LevelSelection", Do("play", "Drive_bttn", "Level1", "Quit_app")[0]);
        // From the pause panel, warning_cancel returns to it.
        Assert.Equal("  Pause", Do("Level1", "wait 2", "Pause", "warning_cancel")[1]);
    }

    [Fact]
    public void TheHitchTakesTheTrolley()
    {
        GamePlay gamePlay = Level(2);
        Do("trolly");
        // After the hitch no active object is named trolly, and the car's first child is inactive.
        Assert.False(GameObject.Find("trolly"));
        Assert.False(gamePlay.PlayerVehicle.transform.GetChild(0).gameObject.activeSelf);
    }

    [Fact]
    public void FpsShowsTheRateTintedByHowGoodItIs()
    {
        Level(2);
        Text fps = GameObject.Find("FPS").GetComponent<Text>();
        // The rate is one over the frame time: 1/20 s frames show 20.00 FPS, while 60 frames a
        // second tint it blue, 20 yellow and 5 red.
        Assert.Equal("30.00 FPS", fps.text);
        Engine.Run(2, 1 / 60f);
        Assert.Equal(Color.blue, fps.color);
        Engine.Run(2, 1 / 20f);
        Assert.Equal("20.00 FPS", fps.text);
        Assert.Equal(Color.yellow, fps.color);
        Engine.Run(2, 1 / 5f);
        Assert.Equal(Color.red, fps.color);
    }

    [Fact]
    public void EachShownAdSwapsTheAdUnit()
    {
        Level(2);
        StringWriter errors = new StringWriter();
        Console.SetError(errors);
        // Each shown ad flips ADname between SG and Priralio; an ad that is not ready only logs to
        // standard error and leaves the name.
        Do("Pause");
        Assert.Equal("SG", PlayerPrefs.GetString("ADname"));
        Do("Resume", "Pause");
        Assert.Equal("Priralio", PlayerPrefs.GetString("ADname"));
        Do("cancelMoreLife");
        Assert.Contains("Interstitial is not ready yet.", errors.ToString());
        Assert.Equal("Priralio", PlayerPrefs.GetString("ADname"));
    }
}
