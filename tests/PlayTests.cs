/*
 * Plays the board through Game.Click, which calls MainForm's private tile handler and waits for
 * the animation timer. The tests then read the private flip fields and the static PlayerArray
 * counters. setsNum counts every completed group of level tiles, matched or not, while matchesNum
 * counts only groups that share one picture. A miss stays face up until the next click, which
 * starts a new group.
 */
using System.Linq;
using System.Windows.Forms;
using MemoryTiles;
using Xunit;

public class PlayTests
{
	[Fact]
	public void LevelTwoMatchesAPairAndLeavesAMissFaceUpUntilTheNextClick()
	{
		MainForm form = Game.Start(level: 2);
		PictureBox[][] pictures = Game.Pictures(form);

		// Clicking a whole picture group matches it, so its tiles are disabled and both counters
		// rise.
		Game.Click(form, pictures[0]);
		Assert.All(pictures[0], p => Assert.False(p.Enabled));
		Assert.Equal(1, MainForm.PlayerArray[0].setsNum);
		Assert.Equal(1, MainForm.PlayerArray[0].matchesNum);

		// Tiles from two different groups make a miss: the set counts but the match does not, and
		// both tiles stay enabled and held in flip1 and flip2.
		Game.Click(form, pictures[1][0], pictures[2][0]);
		Assert.Equal(2, MainForm.PlayerArray[0].setsNum);
		Assert.Equal(1, MainForm.PlayerArray[0].matchesNum);
		Assert.Same(pictures[1][0], Game.Get<PictureBox>(form, "flip1PictureBox"));
		Assert.Same(pictures[2][0], Game.Get<PictureBox>(form, "flip2PictureBox"));
		Assert.True(pictures[1][0].Enabled && pictures[2][0].Enabled);

		// The next click turns the miss back and starts a new set, so flipCount is 1 and
		// flip2PictureBox is cleared.
		Game.Click(form, pictures[3][0]);
		Assert.Equal(1, Game.Get<int>(form, "flipCount"));
		Assert.Same(pictures[3][0], Game.Get<PictureBox>(form, "flip1PictureBox"));
		Assert.Null(Game.Get<PictureBox>(form, "flip2PictureBox"));
		Assert.Equal(2, MainForm.PlayerArray[0].setsNum);
		form.Dispose();
	}

	[Fact]
	public void LevelThreeCountsASetOnlyAtTheThirdTile()
	{
		MainForm form = Game.Start(level: 3);
		PictureBox[][] pictures = Game.Pictures(form);
		// The 30 tiles at level 3 form 10 groups of three.
		Assert.Equal(10, pictures.Length);

		// Two tiles of the same picture are not yet a set at level 3.
		Game.Click(form, pictures[0][0], pictures[0][1]);
		Assert.Equal(0, MainForm.PlayerArray[0].setsNum);
		Game.Click(form, pictures[0][2]);
		Assert.All(pictures[0], p => Assert.False(p.Enabled));
		Assert.Equal(1, MainForm.PlayerArray[0].setsNum);
		Assert.Equal(1, MainForm.PlayerArray[0].matchesNum);

		// Three different pictures complete a set without a match, and flipCount stays at 3 until
		// the next click.
		Game.Click(form, pictures[1][0], pictures[2][0], pictures[3][0]);
		Assert.Equal(2, MainForm.PlayerArray[0].setsNum);
		Assert.Equal(1, MainForm.PlayerArray[0].matchesNum);
		Assert.Equal(3, Game.Get<int>(form, "flipCount"));
		Assert.Same(pictures[3][0], Game.Get<PictureBox>(form, "flip3PictureBox"));
		Assert.True(pictures[1][0].Enabled && pictures[2][0].Enabled && pictures[3][0].Enabled);
		form.Dispose();
	}

	[Fact]
	public void TwoPlayersPassTheTurnOnAMissAndCountMatchesEach()
	{
		MainForm form = Game.Start(players: 2);
		PictureBox[][] pictures = Game.Pictures(form);

		// A miss by player 1 passes the turn, and the status bar shows the new player and that
		// player's matches.
		Game.Click(form, pictures[0][0], pictures[1][0]);
		Assert.Equal("Player 2", Game.Get<StatusBarPanel>(form, "playerStatusBarPanel").Text);
		Assert.Equal("Matches: 0", Game.Get<StatusBarPanel>(form, "flipStatusBarPanel").Text);

		// A match keeps the turn with player 2 and counts only for that player.
		Game.Click(form, pictures[2]);
		Assert.Equal(0, MainForm.PlayerArray[0].matchesNum);
		Assert.Equal(1, MainForm.PlayerArray[1].matchesNum);
		Assert.Equal("Player 2", Game.Get<StatusBarPanel>(form, "playerStatusBarPanel").Text);
		Assert.Equal("Matches: 1", Game.Get<StatusBarPanel>(form, "flipStatusBarPanel").Text);
		form.Dispose();
	}

	[Fact]
	public void GameNewResetsCountsAndDealsAnew()
	{
		MainForm form = Game.Start();
		Game.Click(form, Game.Pictures(form)[0]);
		// gameTimeSeconds is set by hand so that its reset to zero can be seen.
		Game.Set(form, "gameTimeSeconds", 42L);

		Game.ClickMenu(form, "gameNewMenuItem");

		Assert.Equal(0, MainForm.PlayerArray[0].setsNum);
		Assert.Equal(0, MainForm.PlayerArray[0].matchesNum);
		Assert.Equal(0L, Game.Get<long>(form, "gameTimeSeconds"));
		Assert.Equal(0, Game.Get<int>(form, "totalMatches"));
		Assert.False(Game.Get<Timer>(form, "gameTimer").Enabled);
		Assert.Equal("Sets Flipped: 0", Game.Get<StatusBarPanel>(form, "flipStatusBarPanel").Text);
		Assert.Equal("Time: 0", Game.Get<StatusBarPanel>(form, "timeStatusBarPanel").Text);
		Assert.Equal(15, Game.Pictures(form).Length);
		form.Dispose();
	}

	[Fact]
	public void OnePlayerGameOverEntersBothTablesAndShowsHighScores()
	{
		MainForm form = Game.Start(level: 3);
		bool shown = Game.Modal<ScoresForm>(() =>
		{
			// Matching every group in turn ends the game; ScoresForm then opens modally inside the
			// last Click, and Modal closes it.
			while (Game.Pictures(form).Length > 0)
				Game.Click(form, Game.Pictures(form)[0]);
		}, scores => { });

		Assert.True(shown);
		Assert.Equal("Player 1", Settings.GetScores("SmallBoardSets")[0]["name"]);
		// Ten groups on a 30-tile board at level 3, all matched, give 10 sets.
		Assert.Equal(10, Settings.GetScores("SmallBoardSets")[0]["score"]);
		Assert.Equal("Player 1", Settings.GetScores("SmallBoardTime")[0]["name"]);
		form.Dispose();
	}
}
