/*
 * Checks the settings and deal MainForm produces on a first start with no stored settings, and the
 * About dialog reached from the Help menu.
 */
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using MemoryTiles;
using Xunit;

public class StartTests
{
	[Fact]
	public void StartWithEmptyRegistryLoadsDefaultsAndDealsSmallBoard()
	{
		// With the registry emptied, every setting and both player names must fall back to their
		// defaults.
		Game.ClearRegistry();
		MainForm form = Game.Show();

		Assert.Equal("Animal", MainForm.AppSettings.imageCategory);
		Assert.Equal(2, MainForm.AppSettings.levelNum);
		Assert.Equal(1, MainForm.AppSettings.playerCount);
		Assert.True(MainForm.AppSettings.playSounds);
		Assert.Equal("Blue", MainForm.AppSettings.tileColor);
		Assert.Equal(30, MainForm.AppSettings.tileCount);
		Assert.Equal("Player 1", MainForm.PlayerArray[0].name);
		Assert.Equal("Player 2", MainForm.PlayerArray[1].name);

		// The small board shows 30 tiles, all enabled, and keeps 30 boxes hidden; the shown tiles
		// form 15 pictures of two each.
		PictureBox[] all = form.Controls.OfType<PictureBox>().ToArray();
		PictureBox[] dealt = all.Where(p => p.Visible && p.Enabled).ToArray();
		Assert.Equal(30, dealt.Length);
		Assert.Equal(30, all.Count(p => !p.Visible));
		var pictures = dealt.GroupBy(p => p.Tag.ToString()).ToArray();
		Assert.Equal(15, pictures.Length);
		Assert.All(pictures, g => Assert.Equal(2, g.Count()));
		form.Dispose();
	}

	[Fact]
	public void HelpAboutShowsNameAndVersionAndOkCloses()
	{
		MainForm form = Game.Start();
		string[] texts = null;
		DialogResult result = DialogResult.None;
		bool opened = Game.Modal<AboutForm>(() => Game.ClickMenu(form, "helpAboutMenuItem"), about =>
		{
			// Texts are gathered before OK is pressed, because pressing it closes the dialog.
			texts = about.Controls.Cast<Control>().Select(c => c.Text).ToArray();
			((Button)about.AcceptButton).PerformClick();
			result = about.DialogResult;
		});

		Assert.True(opened);
		Assembly game = typeof(MainForm).Assembly;
		Assert.Contains(game.GetCustomAttribute<AssemblyProductAttribute>().Product, texts);
		// Contains is used because the label puts the word Version before the version string.
		Assert.Contains(texts, t => t.Contains(game.GetCustomAttribute<AssemblyInformationalVersionAttribute>().InformationalVersion));
		Assert.Equal(DialogResult.OK, result);
		form.Dispose();
	}
}
