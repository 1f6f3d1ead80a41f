using System.IO;
using UnityEngine;
using Xunit;
using Console = System.Console;

// The engine stand-in is one static player: tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Plays the game through the example's scenes and commands, as a player would.
public class GameTests
{
	// A shortest solution of each layout, as the cells to click.
	static readonly string[] solutions =
	{
		"2 5 8 7 4 1 2 5 8 7 4 5 6 3 2 5 8 9 6 5 4 7 8 5 4 1",
		"2 5 4 7 8 5 6 9 8 5 4 7 8 5 2 1 4 5 6 3 2 5 4 1",
		"2 3 6 9 8 5 4 1 2 3 6 5 2 3 6 9 8 7 4 5 2 1",
		"4 7 8 5 2 1 4 7 8 5 6 3 2 1 4 5 6 9 8 5 6 3 2 5 4 1",
		"2 3 6 9 8 5 4 1 2 5 6 3 2 5 4 7 8 9 6 3 2 5 8 7 4 1",
	};

	public GameTests()
	{
		File.Delete("PlayerPrefs.txt");
	}

	// Opens the level with the layout that MoveObject1's Random.Range(0, 5) will pick.
	static string Open(string level, int layout)
	{
		int seed = 0;
		do Random.seed = ++seed; while (Random.Range(0, 5) != layout);
		Random.seed = seed;
		Program.Open(level);
		return Program.State();
	}

	static string Play(params string[] commands)
	{
		foreach (string command in commands) Program.Command(command);
		return Program.State();
	}

	[Fact]
	public void EachLevelButtonOpensItsLevelAThirdOfASecondLater()
	{
		foreach (string level in new[] { "Colosseum", "Calrenor", "Taj", "Pyramid", "China", "Tower", "Liberty", "Bird", "Opera", "Bridge" })
		{
			Program.Open("LevelSelection");
			Assert.StartsWith("LevelSelection\n", Play("click " + level, "wait 0.25"));
			Assert.StartsWith(level + "\n", Play("wait 0.05"));
		}
	}

	[Fact]
	public void EscapeOnLevelSelectionOpensTheMainMenu()
	{
		Program.Open("LevelSelection");
		Assert.StartsWith("MainMenu\n", Play("key escape"));
	}

	[Fact]
	public void LevelSelectionIsSilentUntilSoundIsSwitchedOn()
	{
		StringWriter heard = new StringWriter();
		TextWriter error = Console.Error;
		Console.SetError(heard);
		try
		{
			Program.Open("LevelSelection");
			Play("click Taj");
			Assert.Equal("", heard.ToString());
			PlayerPrefs.SetInt("TotalsoundOnOff", 1);
			Program.Open("LevelSelection");
			Play("click Taj");
			Assert.Contains("sound: buttonsound", heard.ToString());
		}
		finally
		{
			Console.SetError(error);
		}
	}

	[Fact]
	public void ANeighbourOfTheBlankSlidesAndCountsAMoveAndOtherTilesDoNot()
	{
		Assert.Contains("\n. 5 9\n6 4 2\n8 3 7\nMoves: 0\n", Open("Colosseum", 0));
		Assert.Contains("\n5 . 9\n6 4 2\n8 3 7\nMoves: 1\n", Play("click 2"));
		Assert.Contains("\n5 . 9\n6 4 2\n8 3 7\nMoves: 1\n", Play("click 9"));
	}

	[Fact]
	public void LibertyTilesSlideWhileTheBlankIsInTheBottomRow()
	{
		Open("Liberty", 0);
		// Blank to 7; at 7, 9 is no neighbour; to 8; at 8, 2 isn't; to 9; at 9, 7 isn't; to 6.
		string state = Play("click 4", "click 7", "click 9", "click 8", "click 2", "click 9", "click 7", "click 6");
		Assert.Contains("\n6 5 9\n8 4 .\n3 7 2\nMoves: 5\n", state);
	}

	[Theory]
	[InlineData("Colosseum")]
	[InlineData("Calrenor")]
	[InlineData("Taj")]
	[InlineData("Pyramid")]
	[InlineData("China")]
	[InlineData("Tower")]
	[InlineData("Liberty")]
	[InlineData("Bird")]
	[InlineData("Opera")]
	[InlineData("Bridge")]
	[InlineData("Dradetix")]
	[InlineData("Goku")]
	[InlineData("Pokemon")]
	public void SolvingEachLayoutSavesAndShowsTheScore(string level)
	{
		// These three keep the highest score and never end the game.
		bool highest = level == "Dradetix" || level == "Goku" || level == "Pokemon";
		for (int layout = 0; layout < 5; layout++)
		{
			Open(level, layout);
			foreach (string cell in solutions[layout].Split(' ')) Program.Command("click " + cell);
			// The solved check sees a move a frame after it is made.
			string solved = Play("wait 0.1");
			int moves = solutions[layout].Split(' ').Length;
			// The layouts take 26, 24, 22, 26 and 26 moves; the best so far is kept.
			int best = highest ? 26 : new[] { 26, 24, 22, 22, 22 }[layout];
			Assert.Contains("\n. 2 3\n4 5 6\n7 8 9\nMoves: " + moves + "\n" + (highest ? "Max: " : "Min: ") + best + "\n", solved);
			Assert.Equal(best, PlayerPrefs.GetInt((level == "Colosseum" ? "" : level) + "MaxScore"));
			// Once the game is over, tiles and the clock stand still.
			if (!highest) Assert.Equal(solved, Play("click 2", "wait 2"));
			// The pause panel still slides in, and Reset deals a new game.
			Assert.EndsWith("\nbuttons: Resume Reset Home", Play("click Pause", "wait 1"));
			Assert.Contains("\nMoves: 0\n", Play("click Reset", "wait 0.5"));
		}
	}

	[Fact]
	public void PauseShowsThePanelAndHoldsTheTilesUntilResume()
	{
		Open("Colosseum", 0);
		// The panel's buttons can't be clicked while it slides in.
		Assert.EndsWith("\nbuttons: ", Play("click Pause"));
		Assert.EndsWith("\nbuttons: Resume Reset Home", Play("wait 1"));
		Assert.Contains("\n. 5 9\n6 4 2\n8 3 7\nMoves: 0\n", Play("click 2"));
		Assert.EndsWith("\nbuttons: Pause", Play("click Resume", "wait 1"));
		Assert.Contains("\n5 . 9\n6 4 2\n8 3 7\nMoves: 1\n", Play("click 2"));
	}

	[Fact]
	public void ResetReloadsTheLevelHalfASecondLater()
	{
		Open("Colosseum", 0);
		Assert.Contains("\nMoves: 1\n", Play("click 2", "click Pause", "wait 1", "click Reset", "wait 0.4"));
		string reloaded = Play("wait 0.1");
		Assert.Contains("\nMoves: 0\n", reloaded);
		Assert.EndsWith("\nbuttons: Pause", reloaded);
	}

	[Fact]
	public void HomeOpensTheMainMenu()
	{
		Open("Colosseum", 0);
		Assert.StartsWith("MainMenu\n", Play("click Pause", "wait 1", "click Home"));
	}

	[Fact]
	public void TheClockCountsMinutesAndSecondsAndStopsWhilePaused()
	{
		Open("Liberty", 0);
		Assert.Contains("\nTime: 02:05\n", Play("wait 125.7"));
		string paused = Play("click Pause", "wait 1");
		Assert.Equal(paused, Play("wait 10"));
	}
}
