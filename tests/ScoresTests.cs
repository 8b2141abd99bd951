/*
 * Seeds high-score keys under the game's registry key as Date, Name and Score values numbered from
 * 0. The tests then check MainForm's private HighScoreAchieved and the ScoresForm list views
 * against Settings.GetScores. The sets tables rank lower scores first, and a result that ranks
 * below all five stored rows must leave the key alone.
 */
using System.Data;
using System.Reflection;
using System.Windows.Forms;
using Microsoft.Win32;
using MemoryTiles;
using Xunit;

public class ScoresTests
{
	static void Store(string keyName, params object[] nameAndScore)
	{
		RegistryKey key = Registry.LocalMachine.CreateSubKey(@"Software\Memory Tiles\" + keyName);
		// Arguments are read as name and score pairs; an odd last argument is dropped by the
		// integer division.
		for (int i = 0; i < nameAndScore.Length / 2; i++)
		{
			key.SetValue("Date " + i, "1/2/2026");
			key.SetValue("Name " + i, nameAndScore[2 * i]);
			key.SetValue("Score " + i, nameAndScore[2 * i + 1]);
		}
	}

	static bool HighScoreAchieved(MainForm form, string keyName)
	{
		return (bool)Game.Call(form, "HighScoreAchieved", keyName);
	}

	[Fact]
	public void HighScoreAchievedRanksByTheKeysSuffixAndRefusesAWorseResult()
	{
		MainForm form = Game.Start();
		// Five scores are stored in ascending order, so a result of 25 lands third between 20 and
		// 30 and E falls off the end.
		Store("SmallBoardSets", "A", 10, "B", 20, "C", 30, "D", 40, "E", 50);
		MainForm.PlayerArray[0].setsNum = 25;
		Game.Set(form, "gameTimeSeconds", 7L);

		Assert.True(HighScoreAchieved(form, "SmallBoardSets"));
		DataView sets = Settings.GetScores("SmallBoardSets");
		Assert.Equal(new object[] { "A", "B", "Player 1", "C", "D" },
			new object[] { sets[0]["name"], sets[1]["name"], sets[2]["name"], sets[3]["name"], sets[4]["name"] });
		Assert.Equal(25, sets[2]["score"]);

		// With no SmallBoardTime rows stored, the 7 seconds take first place.
		Assert.True(HighScoreAchieved(form, "SmallBoardTime"));
		Assert.Equal(7, Settings.GetScores("SmallBoardTime")[0]["score"]);

		// The marker shows whether the key was left alone: 45 ranks below all five rows, so
		// HighScoreAchieved returns false and the marker survives.
		Registry.LocalMachine.OpenSubKey(@"Software\Memory Tiles\SmallBoardSets", true).SetValue("Marker", 1);
		MainForm.PlayerArray[0].setsNum = 45;
		Assert.False(HighScoreAchieved(form, "SmallBoardSets"));
		Assert.NotNull(Registry.LocalMachine.OpenSubKey(@"Software\Memory Tiles\SmallBoardSets").GetValue("Marker"));
		form.Dispose();
	}

	[Fact]
	public void HighScoresDialogListsStoredRowsOnTheTabOfTheBoardSize()
	{
		// A 60-tile board should open the dialog on the large-board tab.
		MainForm form = Game.Start(tiles: 60);
		Store("SmallBoardTime", "Ann", 12);
		Store("LargeBoardSets", "Bob", 33);
		ListViewItem small = null, large = null;
		TabPage selected = null, largeTab = null;

		Assert.True(Game.Modal<ScoresForm>(() => Game.ClickMenu(form, "gameScoresMenuItem"), scores =>
		{
			// Values are copied out inside act because Modal closes the dialog once act returns.
			small = Game.Get<ListView>(scores, "smallTimeListView").Items[0];
			large = Game.Get<ListView>(scores, "largeSetsListView").Items[0];
			selected = Game.Get<TabControl>(scores, "scoresTabControl").SelectedTab;
			largeTab = Game.Get<TabPage>(scores, "largeBoardTabPage");
		}));

		// Each row shows a rank with a dot, then the name, the score and the stored date text.
		Assert.Equal(new[] { "1.", "Ann", "12", "1/2/2026" }, new[] { small.SubItems[0].Text, small.SubItems[1].Text, small.SubItems[2].Text, small.SubItems[3].Text });
		Assert.Equal(new[] { "Bob", "33" }, new[] { large.SubItems[1].Text, large.SubItems[2].Text });
		Assert.Same(largeTab, selected);
		form.Dispose();
	}

	[Fact]
	public void ResetScoresClearsOnlyTheSelectedBoard()
	{
		MainForm form = Game.Start(tiles: 30);
		Store("SmallBoardTime", "Ann", 12);
		Store("SmallBoardSets", "Ann", 20);
		Store("LargeBoardTime", "Bob", 99);
		string smallTime = null, smallSets = null;

		Assert.True(Game.Modal<ScoresForm>(() => Game.ClickMenu(form, "gameScoresMenuItem"), scores =>
		{
			// ClearScores is called directly; afterwards both small-board keys hold five empty
			// rows while LargeBoardTime keeps its entry.
			Game.Call(scores, "ClearScores");
			smallTime = Game.Get<ListView>(scores, "smallTimeListView").Items[0].SubItems[1].Text;
			smallSets = Game.Get<ListView>(scores, "smallSetsListView").Items[0].SubItems[1].Text;
		}));

		Assert.Equal("", smallTime);
		Assert.Equal("", smallSets);
		foreach (string keyName in new[] { "SmallBoardTime", "SmallBoardSets" })
		{
			DataView dv = Settings.GetScores(keyName);
			Assert.Equal(5, dv.Count);
			for (int i = 0; i < 5; i++)
				Assert.Equal("", dv[i]["name"]);
		}
		Assert.Equal("Bob", Settings.GetScores("LargeBoardTime")[0]["name"]);
		form.Dispose();
	}
}
