// One test for each job of the game (../shared/JOBS.md), driven through the player's scenes and
// commands, then the rules those jobs rest on. The stand-in engine keeps its state in statics, so the
// tests run one at a time.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class GameTests
{
    /// <summary>A fresh start of the player with nothing saved, then the commands; returns what was printed.</summary>
    static string Start(params string[] commands)
    {
        // Deleting the prefs file and resetting every static the game reads gives each call the
        // same beginning, because a test may call Start several times and the previous run leaves
        // these values behind.
        File.Delete(PlayerPrefs.path);
        Main_Game.audiovolume = true;
        Main_Game.paused = Main_Game.easymode = Main_Game.mediummode = Main_Game.hardmode = false;
        playbutton.isMenuAds = true;
        Time.timeScale = 1;
        Input.acceleration = Vector3.zero;
        // The player's start output is joined to the commands' output, so lines printed while the
        // first scene loads are counted too.
        return Said(Player.Start) + Run(commands);
    }

    /// <summary>
    /// Run keeps the current state and executes the commands in order, which is why tests chain it
    /// after Start to go on from where the game is.
    /// </summary>
    static string Run(params string[] commands) => Said(() => { foreach (var c in commands) Player.Command(c); });

    static string Said(Action action)
    {
        var console = Console.Out;
        var output = new StringWriter();
        Console.SetOut(output);
        // The finally restores the previous writer even when the action throws, so later output is
        // not lost into a discarded StringWriter.
        try { action(); } finally { Console.SetOut(console); }
        return output.ToString();
    }

    /// <summary>
    /// Counts lines beginning with the prefix; tests use it to check that something was printed
    /// exactly once, not just present.
    /// </summary>
    static int Lines(string said, string start) => said.Split('\n').Count(l => l.StartsWith(start));
    static GameObject Find(string name) => GameObject.Find(name);
    /// <summary>
    /// Finds a single object named "ball"; with two balls alive, tests pick them out of
    /// Engine.objects instead.
    /// </summary>
    static GameObject Ball => Find("ball");
    static string Text(string name) => Find(name).GetComponent<TextMesh>().text;
    /// <summary>
    /// Tiles follow Engine.objects order, which Job07 checks is spawn order, so Last() is the
    /// newest tile.
    /// </summary>
    static IEnumerable<GameObject> Tiles => Engine.objects.Where(g => g.name.StartsWith("tiles"));

    static void Put(GameObject g, Vector3 position)
    {
        g.transform.position = position;
        // Clearing the velocity keeps the moved object from carrying its old motion into the next
        // frames.
        g.rigidbody.velocity = Vector3.zero;
    }

    /// <summary>Drops pickup 0 fast, 1 slow, 2 bonusball or 3 kill on the ball.</summary>
    static void Take(int pickup)
    {
        UnityEngine.Object.Instantiate(Find("scripts").GetComponent<Main_Game>().bonus[pickup], Ball.transform.position, Quaternion.identity);
        // Two frames run before the caller checks what the pickup did to the ball.
        Run("frames 2");
    }

    /// <summary>How far the tiles rise in one frame.</summary>
    static double Rise()
    {
        var tile = Tiles.Last();
        var y = tile.transform.position.y;
        Run("frames 1");
        // For example 0.06 on a fresh easy game, and 0.06 × 1.13 once the first level up has
        // happened.
        return tile.transform.position.y - y;
    }

    [Fact]
    public void Job01_MenuShowsTheSavedHighScoreAndCoins()
    {
        Start();
        Assert.Equal("HIGHSCORE: 0\nCOINS: 0", Text("highscore"));
        PlayerPrefs.SetInt("highscore", 120);
        PlayerPrefs.SetInt("coins", 35);
        // Calling Player.Start without Start's reset keeps the prefs just written, so the menu
        // must read them back.
        Said(Player.Start);
        Assert.Equal("HIGHSCORE: 120\nCOINS: 35", Text("highscore"));
    }

    [Fact]
    public void Job02_PlayLoadsTheDifficultyScreen()
    {
        Start("touch play");
        Assert.Equal(1, Application.loadedLevel);
    }

    [Fact]
    public void Job03_SoundToggleDrivesTheMutedIndicatorAndTheListener()
    {
        Start("touch audio");
        Assert.False(Main_Game.audiovolume);
        Assert.True(Find("muted").renderer.enabled);
        Assert.True(AudioListener.pause);
        Run("touch audio");
        Assert.True(Main_Game.audiovolume);
        Assert.False(Find("muted").renderer.enabled);
        Assert.False(AudioListener.pause);
    }

    [Theory]
    [InlineData("easy", 1.13)]
    [InlineData("medium", 1.16)]
    [InlineData("hard", 1.2)]
    public void Job04_DifficultySetsItsFlagAloneAndItsLevelUpFactor(string mode, double factor)
    {
        Start("touch play", "touch " + mode, "frames 100");
        Assert.Equal(2, Application.loadedLevel);
        Assert.Equal(new[] { mode == "easy", mode == "medium", mode == "hard" }, new[] { Main_Game.easymode, Main_Game.mediummode, Main_Game.hardmode });
        // A lost ball lowers totalballs and the game ends at none, so a large count keeps the game
        // running through the long waits.
        Main_Game.totalballs = 1000;
        Assert.Equal(0.06, Rise(), 4);
        while (scoreboard.levels == 0) Run("frames 1");
        Assert.Equal(0.06 * factor, Rise(), 4);
    }

    [Fact]
    public void Job05_ChosenBallIsSavedHighlightedAndSpawned()
    {
        Start("touch play", "touch selectball", "touch ball-4");
        // Button ball-4 is stored as 3, so stored indices run one below the button numbers.
        Assert.Equal(3, PlayerPrefs.GetInt("ballselected"));
        Assert.Equal("ball-selection-animation", Find("ball-4").animation.playing);
        Assert.Null(Find("ball-1").animation.playing);
        Run("touch back-btn", "touch easy");
        Assert.Equal("ball_4 look", Ball.renderer.material.name);
    }

    [Theory]
    [InlineData("ball-2", 8)]
    [InlineData("ball-3", 14)]
    public void OnlyBallIndexOneIsSofter(string button, float cap)
    {
        Start("touch play", "touch selectball", "touch " + button, "touch back-btn", "touch easy", "tilt 1", "frames 20");
        // After 20 frames of full tilt, the x velocity must sit at the cap: 8 for ball-2, 14 for
        // ball-3.
        Assert.Equal(cap, Ball.rigidbody.velocity.x);
    }

    [Fact]
    public void Job06_BackKeyOnEachScreen()
    {
        Start("touch play", "escape");
        // On the difficulty screen, escape goes back to the menu, and on the menu it opens the
        // pause window.
        Assert.Equal(0, Application.loadedLevel);
        Run("escape");
        Assert.NotNull(Find("pausewindow(Clone)"));
        Start("touch play", "touch selectball", "escape");
        Assert.Equal(1, Application.loadedLevel);
        Run("touch hard", "escape", "frames 49");
        Assert.Equal(2, Application.loadedLevel);
        Run("frames 1");
        // In the game, escape leaves the scene only on the fiftieth frame: 49 frames still show
        // level 2.
        Assert.Equal(1, Application.loadedLevel);
        // The tap at 369 16 plus one frame pauses the game, as Job13 checks; escape still leads
        // back after 50 frames.
        Start("touch play", "touch easy", "tap 369 16", "frames 1", "escape", "frames 50");
        Assert.Equal(1, Application.loadedLevel);
        Run("escape", "escape");
        Assert.NotNull(Find("pausewindow(Clone)"));
    }

    [Fact]
    public void Job07_SevenLiveTilesOldestDestroyedFirstAllPrefabsAndLevels()
    {
        Start("touch play", "touch easy");
        Main_Game.totalballs = 1000;
        var spawned = new List<GameObject>();
        // Runs at least 1200 frames, then goes on until 20 distinct tile names have appeared,
        // stopping at 40000 frames.
        for (var frame = 1; frame <= 1200 || spawned.Select(g => g.name).Distinct().Count() < 20 && frame < 40000; frame++)
        {
            Run("frames 1");
            // ToList makes the lazy Except finish before spawned is changed by AddRange.
            spawned.AddRange(Tiles.Except(spawned).ToList());
            if (frame != 1200) continue;
            // At frame 1200 the live tiles must be exactly the last seven spawned, in the same
            // order, and the level must be 1.
            Assert.Equal(spawned.TakeLast(7), Tiles);
            Assert.Equal(1, scoreboard.levels);
        }
        Assert.Equal(20, spawned.Select(g => g.name).Distinct().Count());
    }

    [Fact]
    public void PickupsComeOnlyAfterALevelUpAtMostOnePerLevel()
    {
        Start("touch play", "touch hard");
        Main_Game.totalballs = 1000;
        var pickups = new Dictionary<GameObject, int>();
        for (var frame = 0; frame < 8000; frame++)
        {
            Run("frames 1");
            // TryAdd keeps the level at which each pickup was first seen, not the level when it
            // disappears.
            foreach (var g in Engine.objects.Where(g => g.GetComponent<Bonus>() != null)) pickups.TryAdd(g, scoreboard.levels);
        }
        Assert.NotEmpty(pickups);
        Assert.DoesNotContain(0, pickups.Values);
        // Distinct levels equal to the pickup count mean no two pickups share a level.
        Assert.Equal(pickups.Count, pickups.Values.Distinct().Count());
    }

    [Fact]
    public void Job08_TiltMovesTheBallWhichFallsLandsAndRidesUp()
    {
        Start("touch play", "touch easy", "tilt 0.8", "frames 30");
        Assert.InRange(Ball.transform.position.x, 0.5f, 7);
        Assert.True(Ball.transform.position.y < 0);
        Start("touch play", "touch easy");
        // Waits up to 1000 frames for the ball to land on a tile.
        for (var frame = 0; frame < 1000 && !Ball.GetComponent<customball>().isgrounded; frame++) Run("frames 1");
        var y = Ball.transform.position.y;
        Run("frames 10");
        // Once grounded, the ball rises 0.6 in 10 frames, 0.06 per frame, the same as the easy
        // tile rise.
        Assert.Equal(y + 0.6, Ball.transform.position.y, 3);
    }

    [Fact]
    public void Job09_EachTileScoresOnceWhenTheBallIsBelowIt()
    {
        Start("touch play", "touch easy", "frames 250");
        // At y -12 the ball is below every live tile, so each tile should score in the next two
        // frames.
        Put(Ball, new Vector3(0, -12, 10));
        Run("frames 2");
        var score = Tiles.Count();
        Assert.Equal(score, scoreboard.score);
        Run("frames 10");
        // Ten more frames add nothing, so each tile scores only once.
        Assert.Equal(score, scoreboard.score);
        Assert.Equal(-12, Ball.transform.position.y, 2);
        Assert.Equal("Score: " + score, Text("scoreboard"));
        // The score must match in both the TextMesh and the text drawn through GUI.
        Assert.Contains("Score: " + score, GUI.drawn);
    }

    [Fact]
    public void Job10_CoinCountsAndSparksAreClearedAfterTen()
    {
        Start("touch play", "touch easy");
        for (var frame = 0; frame < 2000 && Find("Star Coins") == null; frame++) Run("frames 1");
        // With the counter at 9, the coin taken below makes ten, after which the sparks must be
        // gone within 100 frames.
        Main_Game.refreshgarbage = 9;
        var coins = scoreboard.coins + 1;
        Put(Ball, Find("Star Coins").transform.position);
        Run("frames 1");
        Assert.Equal(coins, scoreboard.coins);
        Assert.Equal("coins: " + coins, Text("t_coins"));
        Assert.NotNull(Find("spark(Clone)"));
        Run("frames 100");
        Assert.Null(Find("spark(Clone)"));
    }

    [Fact]
    public void Job11_PickupsChangeTheLevelAddABallOrKillIt()
    {
        Start("touch play", "touch easy", "frames 100");
        Take(0);
        Assert.Equal(1, scoreboard.levels);
        // Pickup 0 raises the level to 1 and the rise to 0.06 × 1.13.
        Assert.Equal(0.06 * 1.13, Rise(), 4);
        Take(1);
        Assert.Equal(1, scoreboard.levels);
        // Pickup 1 right after leaves both the level and the rise unchanged.
        Assert.Equal(0.06 * 1.13, Rise(), 4);
        Take(0);
        Take(1);
        // After a second pair, the rise is 0.06 × 1.13 × 1.13 ÷ 1.2, about 0.0638.
        Assert.Equal(0.06 * 1.13 * 1.13 / 1.2, Rise(), 4);
        Take(2);
        Assert.Equal(2, Main_Game.totalballs);
        Assert.Equal(2, Engine.objects.Count(g => g.name == "ball"));
        // Moving the second ball away means the kill pickup dropped at the first ball reaches only
        // that one.
        Put(Engine.objects.Last(g => g.name == "ball"), new Vector3(-5, 5, 10));
        Take(3);
        Assert.Equal(1, Main_Game.totalballs);
        Assert.Single(Engine.objects, g => g.name == "ball");
        Assert.NotNull(Find("killsmoke(Clone)"));
    }

    [Fact]
    public void ABallAtTheTopIsLostAndTheGameEndsWhenNoneIsLeft()
    {
        Start("touch play", "touch easy");
        Take(2);
        var balls = Engine.objects.Where(g => g.name == "ball").ToList();
        Put(balls[0], new Vector3(0, 11, 10));
        Run("frames 2");
        Assert.Equal(1, Main_Game.totalballs);
        // With one ball left, losing the other keeps the game scene loaded.
        Assert.Equal(2, Application.loadedLevel);
        Put(balls[1], new Vector3(0, 11, 10));
        Run("frames 2");
        // Losing the last ball ends the game and returns to the difficulty screen.
        Assert.Equal(1, Application.loadedLevel);
    }

    [Theory]
    [InlineData(3, 5)]
    [InlineData(10, 10)]
    public void Job12_GameOverKeepsTheHigherScoreAddsCoinsAndShowsAnAd(int saved, int highscore)
    {
        // Saved 3 against score 5 keeps 5, saved 10 against 5 keeps 10, and coins add: 4 + 2 = 6.
        Start("touch play", "touch easy", "frames 1");
        PlayerPrefs.SetInt("highscore", saved);
        PlayerPrefs.SetInt("coins", 4);
        scoreboard.score = 5;
        scoreboard.coins = 2;
        Put(Ball, new Vector3(0, 11, 10));
        // Reaching y 11 ends the game within three frames, and that run must print an interstitial
        // line.
        Assert.Contains("HeyZap: would show an interstitial", Run("frames 3"));
        Assert.Equal(1, Application.loadedLevel);
        Assert.Equal(highscore, PlayerPrefs.GetInt("highscore"));
        Assert.Equal(6, PlayerPrefs.GetInt("coins"));
    }

    [Fact]
    public void Job13_PauseButtonStopsTimeAndResumeGoesOn()
    {
        Start("touch play", "touch easy", "tap 369 16");
        // The pause window opens on the frame after the tap, and that frame prints an interstitial
        // line.
        Assert.Contains("Chartboost: would show an interstitial", Run("frames 1"));
        Assert.True(Main_Game.paused);
        Assert.Equal(0, Time.timeScale);
        Assert.NotNull(Find("pausewindow(Clone)"));
        Run("touch resumebtn");
        Assert.False(Main_Game.paused);
        Assert.Equal(1, Time.timeScale);
        Assert.Null(Find("pausewindow(Clone)"));
    }

    [Fact]
    public void PauseWindowMuteNoAndYes()
    {
        // Mute inside the pause window turns sound off without closing the window.
        Start("touch play", "touch easy", "tap 369 16", "frames 1", "touch mute");
        Assert.False(Main_Game.audiovolume);
        Run("touch no");
        Assert.False(Main_Game.paused);
        Assert.Equal(1, Time.timeScale);
        Assert.Null(Find("pausewindow(Clone)"));
        // Yes in the in-game pause window leaves for the difficulty screen.
        Run("tap 369 16", "frames 1", "touch yes");
        Assert.Equal(1, Application.loadedLevel);
        // Start resets the game, so the escape here is on the menu, whose yes button quits.
        Start("escape", "touch yes");
        Assert.True(Engine.quit);
        Start("touch Quit");
        Assert.True(Engine.quit);
    }

    [Fact]
    public void Job14_EachAdStandInSaysWhatItWouldShow()
    {
        var said = Start("touch play", "frames 5");
        // The load line must appear once even though five frames run on the difficulty screen.
        Assert.Equal(1, Lines(said, "Leadbolt: would load the ad of section YOUR_LEADBOLT_SECTION_ID"));
        Assert.Contains("Chartboost: would show an interstitial at Default for app YOUR_CHARTBOOST_APP_ID", said);
        Assert.Equal(1, Lines(said, "AdMob: would show the interstitial of unit YOUR_ADMOB_INTERSTITIAL_UNIT_ID"));
        said = Run("escape", "touch play", "touch selectball", "frames 1", "touch back-btn", "touch hard", "frames 1");
        // Going back to the menu, into ball selection and out again, then starting hard still
        // prints only one load line.
        Assert.Equal(1, Lines(said, "Leadbolt: would load"));
        Assert.Contains("HeyZap: would show an interstitial for publisher YOUR_HEYZAP_PUBLISHER_ID", said);
    }

    [Fact]
    public void Job15_TheNextStartShowsWhatTheGameSaved()
    {
        Start("touch play", "touch easy", "frames 1");
        scoreboard.score = 7;
        scoreboard.coins = 3;
        Put(Ball, new Vector3(0, 11, 10));
        Run("frames 3");
        Said(Player.Start);
        Assert.Equal("HIGHSCORE: 7\nCOINS: 3", Text("highscore"));
    }

    [Fact]
    public void ATapOnEmptySpaceChangesNothing()
    {
        // Each array is the command list that reaches one screen: menu, difficulty, ball selection
        // and game.
        foreach (var screen in new[] { new string[0], new[] { "touch play" }, new[] { "touch play", "touch selectball" }, new[] { "touch play", "touch easy" } })
        {
            Start(screen);
            var level = Application.loadedLevel;
            // A tap at 20 620 must leave level, pause, sound and saved ball as they were.
            Run("tap 20 620", "frames 1");
            Assert.Equal(level, Application.loadedLevel);
            Assert.False(Main_Game.paused);
            Assert.True(Main_Game.audiovolume);
            Assert.Equal(0, PlayerPrefs.GetInt("ballselected", 0));
        }
    }
}
