/*
 * Opens OptionsForm from a toolbar button or an Options menu item. Game.Modal works the dialog
 * from a timer inside the dialog's modal loop, and each test then checks MainForm's static
 * AppSettings and PlayerArray and the board once the dialog has gone. The helpers check which tab
 * each entry point opens and apply one radio button. PlayASet and AssertNewDeal together tell a
 * fresh deal apart from a plain repaint of the same tiles. Game.Start clears the registry and
 * stores the starting settings, so each test begins from values it chose.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Resources;
using System.Windows.Forms;
using MemoryTiles;
using Xunit;

public class OptionsTests
{
	/// <summary>Opens the Options dialog from a toolbar button and works it with act.</summary>
	static void Options(MainForm form, string button, Func<OptionsForm, TabPage> page, Action<OptionsForm> act)
	{
		// The button is read by reflection from the form's private field of that name, so the
		// string must match the field exactly.
		ToolBarButton toolBarButton = Game.Get<ToolBarButton>(form, button);
		// Modal returns false when no OptionsForm came up during the call, so this Assert fails
		// instead of act silently never running.
		Assert.True(Game.Modal<OptionsForm>(
			() => Game.Call(form, "mainToolBar_ButtonClick", null, new ToolBarButtonClickEventArgs(toolBarButton)),
			options =>
			{
				// The start page is checked before act runs, so a tab change inside act cannot
				// hide a wrong page chosen by the toolbar button.
				Assert.Same(page(options), options.OptionsTabControl.SelectedTab);
				act(options);
			}));
	}

	/// <summary>
	/// Apply is pressed rather than OK; if the dialog is still open afterwards, Modal closes it in
	/// its finally block.
	/// </summary>
	static void Apply(OptionsForm options, string radioButton)
	{
		Game.Get<RadioButton>(options, radioButton).Checked = true;
		Game.Get<Button>(options, "applyButton").PerformClick();
	}

	/// <summary>Matches one set, so that a new deal shows as every tile enabled again.</summary>
	static void PlayASet(MainForm form)
	{
		// Pictures groups the enabled tiles by Tag, so group 0 holds every tile of one picture,
		// and clicking them all completes one set at whatever level is in force.
		Game.Click(form, Game.Pictures(form)[0]);
		Assert.Equal(1, MainForm.PlayerArray[0].setsNum);
	}

	static void AssertNewDeal(MainForm form, int tiles, int level)
	{
		// Since PlayASet left one set disabled, setsNum back at zero with every dealt tile enabled
		// again shows that the board was dealt anew.
		Assert.Equal(0, MainForm.PlayerArray[0].setsNum);
		Assert.Equal(tiles, Game.Tiles(form).Count(p => p.Enabled));
		// Each picture appears level times, so 60 tiles give 30 groups at level 2 and 20 groups at
		// level 3.
		Assert.Equal(tiles / level, Game.Pictures(form).Length);
	}

	[Fact]
	public void ApplyOnEachPageWritesTheSettingAndActsOnTheGame()
	{
		// The defaults of Start give level 2, one player, 30 tiles and sounds on, so every change
		// below differs from the start.
		MainForm form = Game.Start();

		Options(form, "boardsToolBarButton", o => o.BoardsTabPage, o => Apply(o, "boardsLargeRadioButton"));
		Assert.Equal(60, MainForm.AppSettings.tileCount);
		Assert.Equal(new Size(672, 510), form.Size);
		AssertNewDeal(form, 60, 2);

		PlayASet(form);
		Options(form, "colorsToolBarButton", o => o.ColorsTabPage, o => Apply(o, "colorsRedRadioButton"));
		Assert.Equal("Red", MainForm.AppSettings.tileColor);
		// The tile's pixel is compared with the same point of the RedFlip0 resource to show that
		// the face-down image was repainted in red.
		Color red = ((Bitmap)Game.Get<ResourceManager>(form, "tileResourceManager").GetObject("RedFlip0.png")).GetPixel(30, 30);
		Assert.Equal(red, ((Bitmap)Game.Pictures(form)[0][0].Image).GetPixel(30, 30));
		// The set played before is still counted, so changing the colour repaints the tiles
		// without dealing again.
		Assert.Equal(1, MainForm.PlayerArray[0].setsNum);

		Options(form, "imagesToolBarButton", o => o.ImagesTabPage, o => Apply(o, "imagesFlagRadioButton"));
		Assert.Equal("Flag", MainForm.AppSettings.imageCategory);
		// Unlike a colour change, a new image category deals again and drops the set played
		// before.
		AssertNewDeal(form, 60, 2);

		PlayASet(form);
		Options(form, "levelsToolBarButton", o => o.LevelsTabPage, o => Apply(o, "levelsMatch3RadioButton"));
		Assert.Equal(3, MainForm.AppSettings.levelNum);
		AssertNewDeal(form, 60, 3);

		PlayASet(form);
		Options(form, "playersToolBarButton", o => o.PlayersTabPage, o =>
		{
			// The empty second name is expected to be stored as given rather than replaced by a
			// default name.
			Game.Get<TextBox>(o, "player1TextBox").Text = "Ann";
			Game.Get<TextBox>(o, "player2TextBox").Text = "";
			Apply(o, "players2RadioButton");
		});
		Assert.Equal(2, MainForm.AppSettings.playerCount);
		Assert.Equal("Ann", MainForm.PlayerArray[0].name);
		Assert.Equal("", MainForm.PlayerArray[1].name);
		AssertNewDeal(form, 60, 3);

		Assert.True(MainForm.AppSettings.playSounds);
		// Sounds are reached from the Boards menu item with the tab switched by hand; Apply must
		// also update the menu check and the toolbar button.
		Assert.True(Game.Modal<OptionsForm>(() => Game.ClickMenu(form, "optionsBoardsMenuItem"), o =>
		{
			o.OptionsTabControl.SelectedTab = o.SoundsTabPage;
			Apply(o, "soundsOffRadioButton");
		}));
		Assert.False(MainForm.AppSettings.playSounds);
		Assert.False(Game.Get<MenuItem>(form, "optionsSoundsMenuItem").Checked);
		Assert.False(Game.Get<ToolBarButton>(form, "soundsToolBarButton").Pushed);
		form.Dispose();
	}

	[Fact]
	public void CancelWritesNothingAndDefaultResetsOnlyTheSelectedPage()
	{
		// Starting at level 3 on 60 tiles makes a reset to level 2 visible while the tile count
		// shows whether another page was touched.
		MainForm form = Game.Start(level: 3, tiles: 60);

		Assert.True(Game.Modal<OptionsForm>(() => Game.ClickMenu(form, "optionsBoardsMenuItem"), o =>
		{
			Game.Get<RadioButton>(o, "boardsSmallRadioButton").Checked = true;
			// Cancel after checking the small board must leave tileCount at 60.
			Game.Get<Button>(o, "cancelButton").PerformClick();
		}));
		Assert.Equal(60, MainForm.AppSettings.tileCount);

		Assert.True(Game.Modal<OptionsForm>(() => Game.ClickMenu(form, "optionsLevelsMenuItem"), o =>
		{
			Assert.Same(o.LevelsTabPage, o.OptionsTabControl.SelectedTab);
			// Default resets only the Levels page, so the level returns to 2 while the tile count
			// stays at 60.
			Game.Get<Button>(o, "defaultButton").PerformClick();
		}));
		Assert.Equal(2, MainForm.AppSettings.levelNum);
		Assert.Equal(60, MainForm.AppSettings.tileCount);
		form.Dispose();
	}

	[Fact]
	public void OkAndDefaultKeepTheEditsOnOtherPages()
	{
		MainForm form = Game.Start(level: 3, players: 2);

		Assert.True(Game.Modal<OptionsForm>(() => Game.ClickMenu(form, "optionsColorsMenuItem"), o =>
		{
			Game.Get<RadioButton>(o, "colorsGreenRadioButton").Checked = true;
			// Edits on two pages are made at once, and OK must write both of them.
			Game.Get<RadioButton>(o, "players1RadioButton").Checked = true;
			Game.Get<Button>(o, "okButton").PerformClick();
		}));
		Assert.Equal("Green", MainForm.AppSettings.tileColor);
		Assert.Equal(1, MainForm.AppSettings.playerCount);

		Assert.True(Game.Modal<OptionsForm>(() => Game.ClickMenu(form, "optionsColorsMenuItem"), o =>
		{
			Game.Get<RadioButton>(o, "colorsYellowRadioButton").Checked = true;
			// Yellow is picked on Colors and then Default is pressed on Levels; OK must keep the
			// yellow edit as well as the reset level.
			o.OptionsTabControl.SelectedTab = o.LevelsTabPage;
			Game.Get<Button>(o, "defaultButton").PerformClick();
			Game.Get<Button>(o, "okButton").PerformClick();
		}));
		Assert.Equal(2, MainForm.AppSettings.levelNum);
		Assert.Equal("Yellow", MainForm.AppSettings.tileColor);
		form.Dispose();
	}

	[Fact]
	public void SoundsMenuAndToolbarButtonToggleTogether()
	{
		MainForm form = Game.Start(sounds: true);
		MenuItem menuItem = Game.Get<MenuItem>(form, "optionsSoundsMenuItem");
		ToolBarButton button = Game.Get<ToolBarButton>(form, "soundsToolBarButton");

		// The menu item and the toolbar button flip the same setting, and each must leave both
		// controls showing the new state.
		menuItem.PerformClick();
		Assert.False(MainForm.AppSettings.playSounds);
		Assert.False(menuItem.Checked);
		Assert.False(button.Pushed);

		// The toolbar click is sent through the private handler with a null sender, as the toolbar
		// itself would raise it.
		Game.Call(form, "mainToolBar_ButtonClick", null, new ToolBarButtonClickEventArgs(button));
		Assert.True(MainForm.AppSettings.playSounds);
		Assert.True(menuItem.Checked);
		Assert.True(button.Pushed);
		form.Dispose();
	}

	[Fact]
	public void ViewItemsToggleStatusBarAndToolbar()
	{
		MainForm form = Game.Start();
		// Each pair names a menu item and the bar it controls; two clicks hide and then show it,
		// so both bars end visible.
		foreach (var pair in new[] { new[] { "viewStatusBarMenuItem", "mainStatusBar" }, new[] { "viewToolbarMenuItem", "mainToolBar" } })
		{
			MenuItem menuItem = Game.Get<MenuItem>(form, pair[0]);
			Control bar = Game.Get<Control>(form, pair[1]);

			menuItem.PerformClick();
			Assert.False(menuItem.Checked);
			Assert.False(bar.Visible);

			menuItem.PerformClick();
			Assert.True(menuItem.Checked);
			Assert.True(bar.Visible);
		}
		form.Dispose();
	}

	[Fact]
	public void ExitSavesSettingsThatTheNextStartReadsBack()
	{
		MainForm form = Game.Start(sounds: false);
		// These values all differ from the settings stored by Start, so only a save on Exit can
		// bring them back.
		MainForm.AppSettings = new MainForm.AppSettingsStruct
		{
			imageCategory = "Flag", levelNum = 3, playerCount = 2, playSounds = false, tileColor = "Green", tileCount = 60
		};
		MainForm.PlayerArray[0].name = "Ann";
		MainForm.PlayerArray[1].name = "Bob";

		Game.ClickMenu(form, "gameExitMenuItem");
		Assert.True(form.IsDisposed);
		// The in-memory settings and names are blanked, so the values found after Show can only
		// come from what Exit wrote to the registry.
		MainForm.AppSettings = new MainForm.AppSettingsStruct();
		MainForm.PlayerArray = new MainForm.PlayerStruct[2];

		form = Game.Show();
		Assert.Equal("Flag", MainForm.AppSettings.imageCategory);
		Assert.Equal(3, MainForm.AppSettings.levelNum);
		Assert.Equal(2, MainForm.AppSettings.playerCount);
		Assert.False(MainForm.AppSettings.playSounds);
		Assert.Equal("Green", MainForm.AppSettings.tileColor);
		Assert.Equal(60, MainForm.AppSettings.tileCount);
		Assert.Equal(new[] { "Ann", "Bob" }, new[] { MainForm.PlayerArray[0].name, MainForm.PlayerArray[1].name });
		form.Dispose();
	}
}
