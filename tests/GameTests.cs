/*
 * Runs Program.Run over whole command scripts and checks the captured screens and the PlayerPrefs
 * values left behind. A scene change happens at the end of the command's frame, so the screen
 * after it prints the new scene number and objects beside the old scene's drawn lines.
 */
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

// Each test plays through the start's commands as a player types them, on a PlayerPrefs file of its own.
// Random seed 42 spawns a power-up in the level's 17th frame and points in its 19th.
public class GameTests
{
	private const string NewProfile = "type 1 ann\ntype 2 Ann\ntype 3 Lee\nclick Save Profile\n";

	// Ten-second levels looked at 3 and 4 seconds in, through to game over and a new game.
	private const string ThreeLevels = NewProfile + "click Start game!\nwait 3\nwait 1\nwait 6\nclick Next Level\nwait 3\nwait 1\nwait 6\nclick Next Level\nwait 3\nwait 1\nwait 5\nwait 1\nclick Go To Main Manu\nclick Start game!\nwait 3";

	/// <summary>
	/// xUnit makes a new instance per test, so each gets its own empty temporary file; PlayerPrefs
	/// reloads when the path changes.
	/// </summary>
	public GameTests()
	{
		PlayerPrefs.path = Path.GetTempFileName();
	}

	// What the program printed after each command; the first is the screen it starts on.
	private static string[] Play(string commands)
	{
		StringWriter output = new StringWriter();
		Console.SetOut(output);
		Program.Run(new StringReader(commands));
		// Skip(1) drops the empty text before the first "scene ", so screens[0] is the start
		// screen and screens[k] follows the k-th accepted command.
		return output.ToString().Split("scene ").Skip(1).ToArray();
	}

	private static string[][] Objects(string screen, string name)
	{
		// A prefix match, so "Barier" also takes Easy and Hard clones; split at spaces, field 3 is
		// the name, 5 x and 6 y.
		return screen.Split('\n').Where(l => l.StartsWith("  object " + name)).Select(l => l.Split(' ')).ToArray();
	}

	private static float Y(string screen, string name)
	{
		return float.Parse(Objects(screen, name)[0][6], CultureInfo.InvariantCulture);
	}

	private static void SaveScores(params int[] scores)
	{
		for (int i = 0; i < scores.Length; i++)
		{
			PlayerPrefs.SetInt("saveann" + i, scores[i]);
		}
	}

	[Fact]
	public void SaveProfileShowsOnlyOnceEveryFieldIsFilled()
	{
		string[] screens = Play(NewProfile + "wait 0.02");
		// screens[2] follows two typed fields, screens[3] the third; screens[5] needs the wait
		// frame to draw the next scene.
		Assert.DoesNotContain("Save Profile", screens[2]);
		Assert.Contains("button Save Profile", screens[3]);
		Assert.Contains("label Welcome ann", screens[5]);
	}

	[Fact]
	public void SelectOpensTheMenuOnlyForASavedProfile()
	{
		string[] screens = Play("type 0 ann\nclick Select!\n" + NewProfile);
		Assert.StartsWith("0", screens[2]);
		Assert.Contains("label Wrong UserName", screens[2]);
		Assert.StartsWith("1", Play("type 0 ann\nclick Select!")[2]);
	}

	[Fact]
	public void ShowProfileGivesNameAndSurnameAndGoesBack()
	{
		Play(NewProfile);
		string[] screens = Play("type 0 ann\nclick Show Profile\nclick Back");
		Assert.Contains("label Name: Ann\n  label Surname: Lee", screens[3]);
		Assert.StartsWith("0", screens[3]);
	}

	[Fact]
	public void TheMenuStartsAnEasyGameOrShowsTheHighScores()
	{
		PlayerPrefs.SetInt("difficulty", 2);
		PlayerPrefs.SetInt("speed", 130);
		PlayerPrefs.SetInt("score", 300);
		string[] screens = Play(NewProfile + "click Start game!");
		Assert.Contains("label Welcome ann", screens[5]);
		// The menu's Welcome label sits beside scene 3: the click's frame drew the menu, then
		// loaded the level.
		Assert.StartsWith("3", screens[5]);
		Assert.Equal(new[] { 0, 100, 0 }, new[] { PlayerPrefs.GetInt("difficulty"), PlayerPrefs.GetInt("speed"), PlayerPrefs.GetInt("score") });
		Assert.StartsWith("2", Play("type 0 ann\nclick Select!\nclick High Scores")[3]);
	}

	[Fact]
	public void TheAxisMovesTheBallAndPointsAddAHundred()
	{
		UnityEngine.Random.seed = 42;
		// The axis frame plus 25 frames of wait 0.5 run with axis 1 before screens[7].
		string[] screens = Play(NewProfile + "click Start game!\naxis 1\nwait 0.5\nhit Points");
		Assert.Contains("object Ball Player 5.2 0 below", screens[7]);
		Assert.Contains("Points(Clone)", screens[7]);
		Assert.DoesNotContain("Points(Clone)", screens[8]);
		Assert.Contains("label points:100", screens[8]);
	}

	[Fact]
	public void OnlyThePoweredBallDestroysABarrier()
	{
		UnityEngine.Random.seed = 42;
		// wait 1.5 is 75 frames; hit Untagged meets the earliest barrier clone, as the scene's
		// other live objects carry tags.
		string[] screens = Play(NewProfile + "click Start game!\nwait 1.5\nhit Untagged\nhit DestroyPowerUp\nhit Untagged");
		Assert.Single(Objects(screens[7], "BarierEasy"));
		Assert.Contains("object Ball Player 0 0 powered", screens[8]);
		Assert.DoesNotContain("Powerup(Clone)", screens[8]);
		Assert.Empty(Objects(screens[9], "BarierEasy"));
	}

	[Fact]
	public void TenSecondsEndEasyAndMediumLevelsWithNextLevelAndHardWithGameOver()
	{
		string[] screens = Play(ThreeLevels);
		// Character 0 is the scene number; wait 5 then wait 1 split the hard level's last second
		// so screens[16] still plays and screens[17] is game over.
		Assert.Equal("3434336", string.Concat(new[] { 5, 8, 9, 12, 13, 16, 17 }.Select(i => screens[i][0])));
		Assert.Contains("label Level finished\n  button Next Level", screens[8]);
	}

	[Fact]
	public void BarriersRiseAtTheStoredSpeedAndGoAboveTwelve()
	{
		string[] screens = Play(ThreeLevels);
		// Each gap is the first barrier's y over the one-second wait from 3 to 4 seconds into the
		// easy, medium and hard level.
		Assert.Equal(new[] { 2.0, 2.4, 2.6 }, new[] { 6, 10, 14 }.Select(i => Math.Round(Y(screens[i + 1], "Barier") - Y(screens[i], "Barier"), 1)));
		// At 2.6 a second the barrier seen at screens[15] would pass 12 in five seconds, yet none
		// at screens[16] stands above 12.
		Assert.True(Y(screens[15], "Barier") + 5 * 2.6f > 12f);
		Assert.All(Objects(screens[16], "Barier"), o => Assert.True(float.Parse(o[6], CultureInfo.InvariantCulture) <= 12f));
	}

	[Fact]
	public void EachLevelSpawnsTheBarriersAndBackgroundOfItsDifficulty()
	{
		string[] screens = Play(ThreeLevels);
		// Screens 6, 10 and 14 are 3 seconds into each level, 20 into the new game after game
		// over.
		foreach ((int screen, string barrier, string background) in new[] { (6, "BarierEasy", "easy"), (10, "Barier", "medium"), (14, "BarierHard", "hard"), (20, "BarierEasy", "easy") })
		{
			Assert.Contains("object Background Background 0 0 " + background, screens[screen]);
			Assert.NotEmpty(Objects(screens[screen], "Barier"));
			Assert.All(Objects(screens[screen], "Barier"), o => Assert.Matches("^" + barrier + "[123]\\(Clone\\)$", o[3]));
		}
	}

	[Fact]
	public void PickupsAppearAtTheBottomEdgeWithinTheView()
	{
		UnityEngine.Random.seed = 42;
		string[] screens = Play(NewProfile + "click Start game!" + string.Concat(Enumerable.Repeat("\nwait 0.02", 20)));
		foreach (string name in new[] { "Points(Clone)", "Powerup(Clone)" })
		{
			string[] first = screens.Select(s => Objects(s, name)).First(o => o.Length > 0)[0];
			// y -5 and x within ±3.75 are the view's bottom edge and half width from the camera
			// set up in Program.
			Assert.Equal("-5", first[6]);
			Assert.InRange(float.Parse(first[5], CultureInfo.InvariantCulture), -3.75f, 3.75f);
		}
	}

	[Fact]
	public void GameOverKeepsTheProfilesFiveBestWithTheNewScore()
	{
		SaveScores(500, 300, 50, 20, 10);
		UnityEngine.Random.seed = 42;
		string[] screens = Play(NewProfile + "click Start game!\nwait 0.5\nhit Points\nhit TopBorder\nwait 0.02");
		// screens[8], after hit TopBorder, is already scene 6; 100 enters the five best and 10
		// drops out.
		Assert.StartsWith("6", screens[8]);
		Assert.Contains("label Your Score was: 100", screens[9]);
		Assert.Equal(new[] { 500, 300, 100, 50, 20 }, Enumerable.Range(0, 5).Select(i => PlayerPrefs.GetInt("saveann" + i)));
	}

	[Fact]
	public void HighScoresShowsFiveRankedLinesAndGoesBackToTheMenu()
	{
		SaveScores(500, 300, 50, 20, 10);
		string[] screens = Play(NewProfile + "click High Scores\nclick Go To Main Manu");
		// screens[6] follows Go To Main Manu: the high scores scene drew these lines in that frame
		// and then loaded scene 1.
		Assert.Contains("label High Scores for ann\n  label High Score 1: 500\n  label High Score 2: 300\n  label High Score 3: 50\n  label High Score 4: 20\n  label High Score 5: 10\n", screens[6]);
		Assert.StartsWith("1", screens[6]);
	}
}
