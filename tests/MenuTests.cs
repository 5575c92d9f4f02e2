/*
 * Walks the menu scenes through the shared Play helpers: New starts afresh, Do presses buttons or
 * keys and returns the screen lines, and Game.Start reopens the main menu over the saved data. The
 * tests check those lines together with PlayerPrefs, which carry state between scenes: owned cars,
 * coins, the chosen car, levels done and the switches. Console output is captured where a press
 * should print something, such as a store link, or nothing.
 */
using System;
using System.IO;
using UnityEngine;
using Xunit;
using static Play;

public class MenuTests
{
    [Fact]
    public void FirstStartSavesTheDefaultsAndASecondStartKeepsThem()
    {
        // A first start writes car1 and car as 1, volume 0.5 and both switches as 0, and the menu
        // music takes the saved volume.
        Assert.Contains("  ScoreText \"Score : 0\"", New().Split('\n'));
        Assert.Equal(new object[] { 1, 1, 0.5f, 0, 0 }, new object[] { PlayerPrefs.GetInt("car1"), PlayerPrefs.GetInt("car"), PlayerPrefs.GetFloat("VolumeLevel"), PlayerPrefs.GetInt("soundOnOff"), PlayerPrefs.GetInt("Controller") });
        Assert.Equal(0.5f, GameObject.Find("MainMenu").GetComponent<AudioSource>().volume);
        PlayerPrefs.SetInt("TotalScore", 1200);
        PlayerPrefs.SetFloat("VolumeLevel", 0.8f);
        // A second start keeps what was saved, here score 1200 and volume 0.8.
        Assert.Contains("  ScoreText \"Score : 1200\"", Game.Start().Split('\n'));
        Assert.Equal(0.8f, GameObject.Find("MainMenu").GetComponent<AudioSource>().volume);
    }

    [Fact]
    public void SoundSwitchPausesAllSoundAndTheNextScenesKeepIt()
    {
        New();
        // The switch saves 1 and pauses all sound; soundControll only unpauses when the saved
        // value is 0, so the level keeps the sound paused.
        Assert.Contains("  soudnBttn [sound_off]", Do("soundOnOff"));
        Assert.Equal(1, PlayerPrefs.GetInt("soundOnOff"));
        Do("play", "Drive_bttn", "Level1", "wait 2");
        Assert.True(AudioListener.pause);
        Assert.Contains("  soudnBttn [sound_on]", Do("Menu", "soundOnOff"));
        Assert.False(AudioListener.pause);
    }

    [Fact]
    public void EscapeShowsTheQuitWarningThatStopsTheOtherButtons()
    {
        New();
        Assert.Contains("  warning_panel", Do("esc"));
        StringWriter output = new StringWriter();
        Console.SetOut(output);
        // While the quit warning is up, play and Moregames do nothing and print nothing.
        Assert.Equal("MainMenu", Do("play", "Moregames")[0]);
        Assert.Equal("", output.ToString());
        Assert.DoesNotContain("  warning_panel", Do("esc"));
        Assert.DoesNotContain("  warning_panel", Do("esc", "warning_cancel"));
        Do("Quit_app");
        Assert.True(Engine.Ended);
        // Ended is static and stays set, so the test clears it for the tests after it.
        Engine.Ended = false;
    }

    [Fact]
    public void MoregamesOpensTheStorePage()
    {
        New();
        StringWriter output = new StringWriter();
        Console.SetOut(output);
        Do("Moregames");
        Assert.StartsWith("OpenURL https://play.google.com/store/apps/dev?id=", output.ToString());
    }

    [Fact]
    public void ResetGameDeletesTheSavedDataAndSavesTheDefaults()
    {
        New();
        PlayerPrefs.SetInt("TotalScore", 700);
        PlayerPrefs.SetInt("car2", 1);
        Game.Start();
        // resetGame deletes every key and writes the defaults again, so an owned car2 is lost.
        Assert.Contains("  ScoreText \"Score : 0\"", Do("resetGame"));
        Assert.Equal(0, PlayerPrefs.GetInt("car2"));
        Assert.Equal(1, PlayerPrefs.GetInt("car1"));
    }

    [Fact]
    public void PlayOpensCarSelectionWithTheSavedCoins()
    {
        New();
        PlayerPrefs.SetInt("Coin", 2500);
        string[] screen = Do("play");
        Assert.Equal("Vehicleselect", screen[0]);
        Assert.Contains("  TotalCoin \"2500\"", screen);
    }

    [Fact]
    public void ArrowsMoveBetweenTheThreeCars()
    {
        New();
        Assert.DoesNotContain("  Prev", Do("play", "left_bttn"));
        // Prev is hidden at car 1, and at car 3 the lock shows where Next was.
        Assert.Equal(new[] { "  Prev", "  c2", "  Next" }, Do("right_bttn")[2..5]);
        Assert.Equal(new[] { "  Prev", "  c3", "  lockIcon [lock]" }, Do("right_bttn", "right_bttn")[2..5]);
        Assert.Equal(new[] { "  c1", "  Next" }, Do("busselection 1")[2..4]);
    }

    [Fact]
    public void ACarNotOwnedShowsItsLockAndPrice()
    {
        New();
        // car2 costs 5000 and car3 10000; the owned car1 shows neither a price nor a Buy button.
        string[] screen = Do("play", "busselection 2");
        Assert.Contains("  lockIcon [lock]", screen);
        Assert.Contains("    CostText \"5000\"", screen);
        Assert.Contains("  Buy_bttn [buy]", screen);
        Assert.Contains("    CostText \"10000\"", Do("right_bttn"));
        screen = Do("busselection 1");
        Assert.Contains("  lockIcon", screen);
        Assert.DoesNotContain("  cost", screen);
        Assert.DoesNotContain("  Buy_bttn [buy]", screen);
    }

    [Fact]
    public void BuyPaysThePriceOnlyWithEnoughCoins()
    {
        New();
        PlayerPrefs.SetInt("Coin", 5000);
        // Exactly 5000 coins buy car 2, leaving 0; buying car 3 with too few coins shows the store
        // and spends nothing, and an owned car's Buy button is locked.
        string[] screen = Do("play", "busselection 2", "Buy_bttn");
        Assert.Contains("  TotalCoin \"0\"", screen);
        Assert.Contains("  lockIcon", screen);
        Assert.Equal(1, PlayerPrefs.GetInt("car2"));
        screen = Do("busselection 3", "Buy_bttn");
        Assert.Contains("    insufficient \"Not enough coins\"", screen);
        Assert.Contains("  storePanel", screen);
        Assert.Equal(0, PlayerPrefs.GetInt("car3"));
        Assert.Equal(0, PlayerPrefs.GetInt("Coin"));
        Assert.Equal("Buy_bttn is locked", Do("busselection 2", "Buy_bttn")[0]);
    }

    [Fact]
    public void DriveChoosesAnOwnedCarOnly()
    {
        New();
        PlayerPrefs.SetInt("car2", 1);
        Assert.Equal("LevelSelection", Do("play", "busselection 2", "Drive_bttn")[0]);
        Assert.Equal(2, PlayerPrefs.GetInt("car"));
        // Choosing car 3, which is not owned, leaves the saved car at 2.
        Assert.Equal("LevelSelection", Do("LevelSelection_Back", "busselection 3", "Drive_bttn")[0]);
        Assert.Equal(2, PlayerPrefs.GetInt("car"));
    }

    [Fact]
    public void BackAndEscapeReturnToTheMainMenu()
    {
        New();
        Assert.Equal("MainMenu", Do("play", "Back_bttn")[0]);
        Assert.Equal("MainMenu", Do("play", "esc")[0]);
        Assert.Contains("  c1", Do("play", "right_bttn", "ResetGame"));
    }

    [Fact]
    public void OnlyTheChosenCarsLevelsDoneAndTheNextCanBePressed()
    {
        New();
        PlayerPrefs.SetInt("car2", 1);
        PlayerPrefs.SetInt("Car2Level", 2);
        string[] screen = Do("play", "busselection 2", "Drive_bttn");
        // With Car2Level 2, levels 1 to 3 open and level 4, one past Car2Level + 1, is locked.
        Assert.Equal(new[] { "    Level1 [button1]", "      Text \" 1\"", "    Level2 [button2]" }, screen[2..5]);
        Assert.Equal(new[] { "    Level3 [button3]", "      Text \" 3\"", "    Level4 [button4] locked" }, screen[6..9]);
        Assert.Equal("Level4 is locked", Do("Level4")[0]);
        Assert.Contains("    Level6 [button1] locked", Do("right_bttn"));
    }

    [Fact]
    public void LevelsArePagedByFourWithinOneToTwenty()
    {
        New();
        Assert.Equal("    Level1 [button1]", Do("play", "Drive_bttn", "left_bttn")[2]);
        // Pages hold four levels, and paging stops at the page that starts with 17, since 20 is
        // the last level; left then goes back to 13.
        Assert.Equal("    Level17 [button2] locked", Do("right_bttn", "right_bttn", "right_bttn", "right_bttn", "right_bttn")[2]);
        Assert.Equal("    Level13 [button3] locked", Do("left_bttn")[2]);
    }

    [Fact]
    public void ALevelButtonOpensItsScene()
    {
        New();
        PlayerPrefs.SetInt("Car1Level", 19);
        Assert.Equal("Level1", Do("play", "Drive_bttn", "Level12")[0]);
        Assert.Equal("Level2", Do("Level", "Level13")[0]);
        // The chosen level number is saved as CurrentLevel for the level scene to read.
        Assert.Equal(13, PlayerPrefs.GetInt("CurrentLevel"));
    }

    [Fact]
    public void LevelSelectionBackAndEscapeReturnToCarSelection()
    {
        New();
        Assert.Equal("Vehicleselect", Do("play", "Drive_bttn", "LevelSelection_Back")[0]);
        Assert.Equal("Vehicleselect", Do("Drive_bttn", "esc")[0]);
    }
}
