/*
 * Runs a tile-matching memory game in one Windows Forms window. The window holds a fixed grid of
 * sixty picture boxes; the tiles numbered below tileCount are shown, and each is tagged from a
 * shuffled deck in which every image id appears levelNum times. A tile click moves a small state
 * machine (flipCount with flip1–flip3PictureBox) and queues slots in AnimateArray. animateTimer
 * then plays six frames from the tile resources, draws the tile's icon, and, once levelNum tiles
 * are face up, counts a set and compares their tags. A match shrinks and disables the tiles and
 * may end the game, saving single-player high scores through Settings; a miss passes the turn in
 * two-player games. AppSettings, PlayerArray and AnimateArray are static and shared, and
 * MainForm_Load must read settings and create the resource managers before the first board is
 * sized and dealt.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Drawing.Imaging;
using System.Reflection;
using System.Resources;
using System.Threading;
using System.Windows.Forms;

namespace MemoryTiles
{
    /// <summary>
    /// The window and all game state live in this one class; the game rules sit in its event
    /// handlers rather than in a separate model.
    /// </summary>
    public class MainForm : System.Windows.Forms.Form
    {
        /// <summary>
        /// Only builds the controls; settings, resource managers and the first board are set up
        /// later in MainForm_Load, so nothing here may touch tileResourceManager or
        /// imageResourceManager.
        /// </summary>
        public MainForm()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
        }

        /// <summary>
        /// The image list and both timers were created with components as their container, so
        /// disposing it releases them.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Tiles are 60×60 on a 66-pixel pitch from (5, 36): tiles 0–35 fill six columns on the
        /// left and 36–59 four columns on the right, so tiles 0–29 are the first five rows of the
        /// left block. All tiles share TilePictureBoxClickHandler, all menu clicks share
        /// MainMenuItemHandler, and each toolbar ImageIndex matches the index MenuItemDrawHandler
        /// picks for the same command.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(MainForm));
            this.toolBarImageList = new System.Windows.Forms.ImageList(this.components);
            this.mainToolBar = new System.Windows.Forms.ToolBar();
            this.newToolBarButton = new System.Windows.Forms.ToolBarButton();
            this.scoresToolBarButton = new System.Windows.Forms.ToolBarButton();
            this.seperator1ToolBarButton = new System.Windows.Forms.ToolBarButton();
            this.boardsToolBarButton = new System.Windows.Forms.ToolBarButton();
            this.colorsToolBarButton = new System.Windows.Forms.ToolBarButton();
            this.imagesToolBarButton = new System.Windows.Forms.ToolBarButton();
            this.levelsToolBarButton = new System.Windows.Forms.ToolBarButton();
            this.playersToolBarButton = new System.Windows.Forms.ToolBarButton();
            this.soundsToolBarButton = new System.Windows.Forms.ToolBarButton();
            this.seperator2ToolBarButton = new System.Windows.Forms.ToolBarButton();
            this.aboutToolBarButton = new System.Windows.Forms.ToolBarButton();
            this.exitToolBarButton = new System.Windows.Forms.ToolBarButton();
            this.dividerLabel = new System.Windows.Forms.Label();
            this.mainStatusBar = new System.Windows.Forms.StatusBar();
            this.playerStatusBarPanel = new System.Windows.Forms.StatusBarPanel();
            this.flipStatusBarPanel = new System.Windows.Forms.StatusBarPanel();
            this.timeStatusBarPanel = new System.Windows.Forms.StatusBarPanel();
            this.tile2PictureBox = new System.Windows.Forms.PictureBox();
            this.tile59PictureBox = new System.Windows.Forms.PictureBox();
            this.tile58PictureBox = new System.Windows.Forms.PictureBox();
            this.tile57PictureBox = new System.Windows.Forms.PictureBox();
            this.tile56PictureBox = new System.Windows.Forms.PictureBox();
            this.tile55PictureBox = new System.Windows.Forms.PictureBox();
            this.tile54PictureBox = new System.Windows.Forms.PictureBox();
            this.tile53PictureBox = new System.Windows.Forms.PictureBox();
            this.tile52PictureBox = new System.Windows.Forms.PictureBox();
            this.tile51PictureBox = new System.Windows.Forms.PictureBox();
            this.tile50PictureBox = new System.Windows.Forms.PictureBox();
            this.tile49PictureBox = new System.Windows.Forms.PictureBox();
            this.tile48PictureBox = new System.Windows.Forms.PictureBox();
            this.tile47PictureBox = new System.Windows.Forms.PictureBox();
            this.tile46PictureBox = new System.Windows.Forms.PictureBox();
            this.tile45PictureBox = new System.Windows.Forms.PictureBox();
            this.tile44PictureBox = new System.Windows.Forms.PictureBox();
            this.tile43PictureBox = new System.Windows.Forms.PictureBox();
            this.tile42PictureBox = new System.Windows.Forms.PictureBox();
            this.tile41PictureBox = new System.Windows.Forms.PictureBox();
            this.tile40PictureBox = new System.Windows.Forms.PictureBox();
            this.tile39PictureBox = new System.Windows.Forms.PictureBox();
            this.tile38PictureBox = new System.Windows.Forms.PictureBox();
            this.tile37PictureBox = new System.Windows.Forms.PictureBox();
            this.tile36PictureBox = new System.Windows.Forms.PictureBox();
            this.tile35PictureBox = new System.Windows.Forms.PictureBox();
            this.tile34PictureBox = new System.Windows.Forms.PictureBox();
            this.tile33PictureBox = new System.Windows.Forms.PictureBox();
            this.tile32PictureBox = new System.Windows.Forms.PictureBox();
            this.tile31PictureBox = new System.Windows.Forms.PictureBox();
            this.tile30PictureBox = new System.Windows.Forms.PictureBox();
            this.tile29PictureBox = new System.Windows.Forms.PictureBox();
            this.tile28PictureBox = new System.Windows.Forms.PictureBox();
            this.tile27PictureBox = new System.Windows.Forms.PictureBox();
            this.tile26PictureBox = new System.Windows.Forms.PictureBox();
            this.tile25PictureBox = new System.Windows.Forms.PictureBox();
            this.tile24PictureBox = new System.Windows.Forms.PictureBox();
            this.tile23PictureBox = new System.Windows.Forms.PictureBox();
            this.tile22PictureBox = new System.Windows.Forms.PictureBox();
            this.tile21PictureBox = new System.Windows.Forms.PictureBox();
            this.tile20PictureBox = new System.Windows.Forms.PictureBox();
            this.tile19PictureBox = new System.Windows.Forms.PictureBox();
            this.tile18PictureBox = new System.Windows.Forms.PictureBox();
            this.tile17PictureBox = new System.Windows.Forms.PictureBox();
            this.tile16PictureBox = new System.Windows.Forms.PictureBox();
            this.tile15PictureBox = new System.Windows.Forms.PictureBox();
            this.tile14PictureBox = new System.Windows.Forms.PictureBox();
            this.tile13PictureBox = new System.Windows.Forms.PictureBox();
            this.tile12PictureBox = new System.Windows.Forms.PictureBox();
            this.tile11PictureBox = new System.Windows.Forms.PictureBox();
            this.tile10PictureBox = new System.Windows.Forms.PictureBox();
            this.tile9PictureBox = new System.Windows.Forms.PictureBox();
            this.tile8PictureBox = new System.Windows.Forms.PictureBox();
            this.tile7PictureBox = new System.Windows.Forms.PictureBox();
            this.tile6PictureBox = new System.Windows.Forms.PictureBox();
            this.tile5PictureBox = new System.Windows.Forms.PictureBox();
            this.tile4PictureBox = new System.Windows.Forms.PictureBox();
            this.tile3PictureBox = new System.Windows.Forms.PictureBox();
            this.tile1PictureBox = new System.Windows.Forms.PictureBox();
            this.tile0PictureBox = new System.Windows.Forms.PictureBox();
            this.mainMenu = new System.Windows.Forms.MainMenu();
            this.gameMenuItem = new System.Windows.Forms.MenuItem();
            this.gameNewMenuItem = new System.Windows.Forms.MenuItem();
            this.gameSeperator1MenuItem = new System.Windows.Forms.MenuItem();
            this.gameScoresMenuItem = new System.Windows.Forms.MenuItem();
            this.gameSeperator2MenuItem = new System.Windows.Forms.MenuItem();
            this.gameExitMenuItem = new System.Windows.Forms.MenuItem();
            this.optionsMenuItem = new System.Windows.Forms.MenuItem();
            this.optionsBoardsMenuItem = new System.Windows.Forms.MenuItem();
            this.optionsColorsMenuItem = new System.Windows.Forms.MenuItem();
            this.optionsImagesMenuItem = new System.Windows.Forms.MenuItem();
            this.optionsLevelsMenuItem = new System.Windows.Forms.MenuItem();
            this.optionsPlayersMenuItem = new System.Windows.Forms.MenuItem();
            this.optionsSoundsMenuItem = new System.Windows.Forms.MenuItem();
            this.viewMenuItem = new System.Windows.Forms.MenuItem();
            this.viewStatusBarMenuItem = new System.Windows.Forms.MenuItem();
            this.viewToolbarMenuItem = new System.Windows.Forms.MenuItem();
            this.helpMenuItem = new System.Windows.Forms.MenuItem();
            this.helpContentsMenuItem = new System.Windows.Forms.MenuItem();
            this.helpIndexMenuItem = new System.Windows.Forms.MenuItem();
            this.helpSearchMenuItem = new System.Windows.Forms.MenuItem();
            this.helpSeperatorMenuItem = new System.Windows.Forms.MenuItem();
            this.helpLicenseMenuItem = new System.Windows.Forms.MenuItem();
            this.helpAboutMenuItem = new System.Windows.Forms.MenuItem();
            this.gameTimer = new System.Windows.Forms.Timer(this.components);
            this.animateTimer = new System.Windows.Forms.Timer(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.playerStatusBarPanel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.flipStatusBarPanel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.timeStatusBarPanel)).BeginInit();
            this.SuspendLayout();
            // 
            // toolBarImageList
            // 
            this.toolBarImageList.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
            this.toolBarImageList.ImageSize = new System.Drawing.Size(16, 16);
            this.toolBarImageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("toolBarImageList.ImageStream")));
            this.toolBarImageList.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // mainToolBar
            // 
            this.mainToolBar.Appearance = System.Windows.Forms.ToolBarAppearance.Flat;
            this.mainToolBar.Buttons.AddRange(new System.Windows.Forms.ToolBarButton[] {
																							this.newToolBarButton,
																							this.scoresToolBarButton,
																							this.seperator1ToolBarButton,
																							this.boardsToolBarButton,
																							this.colorsToolBarButton,
																							this.imagesToolBarButton,
																							this.levelsToolBarButton,
																							this.playersToolBarButton,
																							this.soundsToolBarButton,
																							this.seperator2ToolBarButton,
																							this.aboutToolBarButton,
																							this.exitToolBarButton});
            this.mainToolBar.ButtonSize = new System.Drawing.Size(16, 16);
            this.mainToolBar.DropDownArrows = true;
            this.mainToolBar.ImageList = this.toolBarImageList;
            this.mainToolBar.Location = new System.Drawing.Point(0, 0);
            this.mainToolBar.Name = "mainToolBar";
            this.mainToolBar.ShowToolTips = true;
            this.mainToolBar.Size = new System.Drawing.Size(664, 28);
            this.mainToolBar.TabIndex = 0;
            this.mainToolBar.Wrappable = false;
            this.mainToolBar.ButtonClick += new System.Windows.Forms.ToolBarButtonClickEventHandler(this.mainToolBar_ButtonClick);
            // 
            // newToolBarButton
            // 
            this.newToolBarButton.ImageIndex = 0;
            this.newToolBarButton.ToolTipText = "Start New Game";
            // 
            // scoresToolBarButton
            // 
            this.scoresToolBarButton.ImageIndex = 1;
            this.scoresToolBarButton.ToolTipText = "Display High Scores";
            // 
            // seperator1ToolBarButton
            // 
            this.seperator1ToolBarButton.Style = System.Windows.Forms.ToolBarButtonStyle.Separator;
            // 
            // boardsToolBarButton
            // 
            this.boardsToolBarButton.ImageIndex = 3;
            this.boardsToolBarButton.ToolTipText = "Change Board Size";
            // 
            // colorsToolBarButton
            // 
            this.colorsToolBarButton.ImageIndex = 4;
            this.colorsToolBarButton.ToolTipText = "Change Tile Color";
            // 
            // imagesToolBarButton
            // 
            this.imagesToolBarButton.ImageIndex = 5;
            this.imagesToolBarButton.ToolTipText = "Change Image Category";
            // 
            // levelsToolBarButton
            // 
            this.levelsToolBarButton.ImageIndex = 6;
            this.levelsToolBarButton.ToolTipText = "Change Level of Difficulty";
            // 
            // playersToolBarButton
            // 
            this.playersToolBarButton.ImageIndex = 7;
            this.playersToolBarButton.ToolTipText = "Change Players";
            // 
            // soundsToolBarButton
            // 
            this.soundsToolBarButton.ImageIndex = 8;
            this.soundsToolBarButton.ToolTipText = "Toggle Sounds";
            // 
            // seperator2ToolBarButton
            // 
            this.seperator2ToolBarButton.Style = System.Windows.Forms.ToolBarButtonStyle.Separator;
            // 
            // aboutToolBarButton
            // 
            this.aboutToolBarButton.ImageIndex = 13;
            this.aboutToolBarButton.ToolTipText = "About Memory Tiles";
            // 
            // exitToolBarButton
            // 
            this.exitToolBarButton.ImageIndex = 2;
            this.exitToolBarButton.ToolTipText = "Exit Game";
            // 
            // dividerLabel
            // 
            this.dividerLabel.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.dividerLabel.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.dividerLabel.Location = new System.Drawing.Point(-1, 26);
            this.dividerLabel.Name = "dividerLabel";
            this.dividerLabel.Size = new System.Drawing.Size(675, 1);
            this.dividerLabel.TabIndex = 108;
            // 
            // mainStatusBar
            // 
            this.mainStatusBar.Location = new System.Drawing.Point(0, 412);
            this.mainStatusBar.Name = "mainStatusBar";
            this.mainStatusBar.Panels.AddRange(new System.Windows.Forms.StatusBarPanel[] {
                                                                                              this.playerStatusBarPanel,
                                                                                              this.flipStatusBarPanel,
                                                                                              this.timeStatusBarPanel});
            this.mainStatusBar.ShowPanels = true;
            this.mainStatusBar.Size = new System.Drawing.Size(664, 22);
            this.mainStatusBar.TabIndex = 109;
            this.mainStatusBar.Text = "Player 1";
            // 
            // playerStatusBarPanel
            // 
            this.playerStatusBarPanel.AutoSize = System.Windows.Forms.StatusBarPanelAutoSize.Spring;
            this.playerStatusBarPanel.Text = "Player 1";
            this.playerStatusBarPanel.Width = 458;
            // 
            // flipStatusBarPanel
            // 
            this.flipStatusBarPanel.MinWidth = 110;
            this.flipStatusBarPanel.Text = "Sets Flipped: 0";
            this.flipStatusBarPanel.Width = 110;
            // 
            // timeStatusBarPanel
            // 
            this.timeStatusBarPanel.MinWidth = 80;
            this.timeStatusBarPanel.Text = "Time: 0";
            this.timeStatusBarPanel.Width = 80;
            // 
            // tile2PictureBox
            // 
            this.tile2PictureBox.Location = new System.Drawing.Point(137, 36);
            this.tile2PictureBox.Name = "tile2PictureBox";
            this.tile2PictureBox.Size = new System.Drawing.Size(60, 60);
            this.tile2PictureBox.TabIndex = 169;
            this.tile2PictureBox.TabStop = false;
            this.tile2PictureBox.Click += new System.EventHandler(this.TilePictureBoxClickHandler);
            // 
            // tile59PictureBox
            // 
            this.tile59PictureBox.Location = new System.Drawing.Point(599, 366);
            this.tile59PictureBox.Name = "tile59PictureBox";
            this.tile59PictureBox.Size = new System.Drawing.Size(60, 60);
            this.tile59PictureBox.TabIndex = 168;
            this.tile59PictureBox.TabStop = false;
            this.tile59PictureBox.Click += new System.EventHandler(this.TilePictureBoxClickHandler);
            // 
            // tile58PictureBox
            // 
            this.tile58PictureBox.Location = new System.Drawing.Point(533, 366);
            this.tile58PictureBox.Name = "tile58PictureBox";
            this.tile58PictureBox.Size = new System.Drawing.Size(60, 60);
            this.tile58PictureBox.TabIndex = 167;
            this.tile58PictureBox.TabStop = false;
            this.tile58PictureBox.Click += new System.EventHandler(this.TilePictureBoxClickHandler);
            // 
            // tile57PictureBox
            // 
            this.tile57PictureBox.Location = new System.Drawing.Point(467, 366);
            this.tile57PictureBox.Name = "tile57PictureBox";
            this.tile57PictureBox.Size = new System.Drawing.Size(60, 60);
            this.tile57PictureBox.TabIndex = 166;
            this.tile57PictureBox.TabStop = false;
            this.tile57PictureBox.Click += new System.EventHandler(this.TilePictureBoxClickHandler);
            // 
            // tile56PictureBox
            // 
            this.tile56PictureBox.Location = new System.Drawing.Point(401, 366);
            this.tile56PictureBox.Name = "tile56PictureBox";
            this.tile56PictureBox.Size = new System.Drawing.Size(60, 60);
            this.tile56PictureBox.TabIndex = 165;
            this.tile56PictureBox.TabStop = false;
            this.tile56PictureBox.Click += new System.EventHandler(this.TilePictureBoxClickHandler);
            // 
            // tile55PictureBox
            // 
            this.tile55PictureBox.Location = new System.Drawing.Point(599, 300);
            this.tile55PictureBox.Name = "tile55PictureBox";
            this.tile55PictureBox.Size = new System.Drawing.Size(60, 60);
            this.tile55PictureBox.TabIndex = 164;
            this.tile55PictureBox.TabStop = false;
            this.tile55PictureBox.Click += new System.EventHandler(this.TilePictureBoxClickHandler);
            // 
            // tile54PictureBox
            // 
            this.tile54PictureBox.Location = new System.Drawing.Point(533, 300);
            this.tile54PictureBox.Name = "tile54PictureBox";
            this.tile54PictureBox.Size = new System.Drawing.Size(60, 60);
            this.tile54PictureBox.TabIndex = 163;
            this.tile54PictureBox.TabStop = false;
            this.tile54PictureBox.Click += new System.EventHandler(this.TilePictureBoxClickHandler);
            // 
            // tile53PictureBox
            // 
            this.tile53PictureBox.Location = new System.Drawing.Point(467, 300);
            this.tile53PictureBox.Name = "tile53PictureBox";
            this.tile53PictureBox.Size = new System.Drawing.Size(60, 60);
            this.tile53PictureBox.TabIndex = 162;
            this.tile53PictureBox.TabStop = false;
            this.tile53PictureBox.Click += new System.EventHandler(this.TilePictureBoxClickHandler);
            // 
            // tile52PictureBox
            // 
            this.tile52PictureBox.Location = new System.Drawing.Point(401, 300);
            this.tile52PictureBox.Name = "tile52PictureBox";
            this.tile52PictureBox.Size = new System.Drawing.Size(60, 60);
            this.tile52PictureBox.TabIndex = 161;
            this.tile52PictureBox.TabStop = false;
            this.tile52PictureBox.Click += new System.EventHandler(this.TilePictureBoxClickHandler);
            // 
            // tile51PictureBox
            // 
            this.tile51PictureBox.Location = new System.Drawing.Point(599, 234);
            this.tile51PictureBox.Name = "tile51PictureBox";
            this.tile51PictureBox.Size = new System.Drawing.Size(60, 60);
            this.tile51PictureBox.TabIndex = 160;
            this.tile51PictureBox.TabStop = false;
            this.tile51PictureBox.Click += new System.EventHandler(this.TilePictureBoxClickHandler);
            // 
            // tile50PictureBox
            // 
            this.tile50PictureBox.Location = new System.Drawing.Point(533, 234);
            this.tile50PictureBox.Name = "tile50PictureBox";
            this.tile50PictureBox.Size = new System.Drawing.Size(60, 60);
            this.tile50PictureBox.TabIndex = 159;
            this.tile50PictureBox.TabStop = false;
            this.tile50PictureBox.Click += new System.EventHandler(this.TilePictureBoxClickHandler);
            // 
            // tile49PictureBox
            // 
            this.tile49PictureBox.Location = new System.Drawing.Point(467, 234);
            this.tile49PictureBox.Name = "tile49PictureBox";
            this.tile49PictureBox.Size = new System.Drawing.Size(60, 60);
            this.tile49PictureBox.TabIndex = 158;
            this.tile49PictureBox.TabStop = false;
            this.tile49PictureBox.Click += new System.EventHandler(this.TilePictureBoxClickHandler);
            // 
            // tile48PictureBox
            // 
            this.tile48PictureBox.Location = new System.Drawing.Point(401, 234);
            this.tile48PictureBox.Name = "tile48PictureBox";
            this.tile48PictureBox.Size = new System.Drawing.Size(60, 60);
            this.tile48PictureBox.TabIndex = 157;
            this.tile48PictureBox.TabStop = false;
            this.tile48PictureBox.Click += new System.EventHandler(this.TilePictureBoxClickHandler);
            // 
            // tile47PictureBox
            // 
            this.tile47PictureBox.Location = new System.Drawing.Point(599, 168);
            this.tile47PictureBox.Name = "tile47PictureBox";
            this.tile47PictureBox.Size = new System.Drawing.Size(60, 60);
            this.tile47PictureBox.TabIndex = 156;
            this.tile47PictureBox.TabStop = false;
            this.tile47PictureBox.Click += new System.EventHandler(this.TilePictureBoxClickHandler);
            // 
            // tile46PictureBox
            // 
            this.tile46PictureBox.Location = new System.Drawing.Point(533, 168);
            this.tile46PictureBox.Name = "tile46PictureBox";
            this.tile46PictureBox.Size = new System.Drawing.Size(60, 60);
            this.tile46PictureBox.TabIndex = 155;
            this.tile46PictureBox.TabStop = false;
            this.tile46PictureBox.Click += new System.EventHandler(this.TilePictureBoxClickHandler);
            // 
            // tile45PictureBox
            // 
            this.tile45PictureBox.Location = new System.Drawing.Point(467, 168);
            this.tile45PictureBox.Name = "tile45PictureBox";
            this.tile45PictureBox.Size = new System.Drawing.Size(60, 60);
            this.tile45PictureBox.TabIndex = 154;
            this.tile45PictureBox.TabStop = false;
            this.tile45PictureBox.Click += new System.EventHandler(this.TilePictureBoxClickHandler);
            // 
            // tile44PictureBox
            // 
            this.tile44PictureBox.Location = new System.Drawing.Point(401, 168);
            this.tile44PictureBox.Name = "tile44PictureBox";
            this.tile44PictureBox.Size = new System.Drawing.Size(60, 60);
            this.tile44PictureBox.TabIndex = 153;
            this.tile44PictureBox.TabStop = false;
            this.tile44PictureBox.Click += new System.EventHandler(this.TilePictureBoxClickHandler);
            // 
            // tile43PictureBox
            // 
            this.tile43PictureBox.Location = new System.Drawing.Point(599, 102);
            this.tile43PictureBox.Name = "tile43PictureBox";
            this.tile43PictureBox.Size = new System.Drawing.Size(60, 60);
            this.tile43PictureBox.TabIndex = 152;
            this.tile43PictureBox.TabStop = false;
            this.tile43PictureBox.Click += new System.EventHandler(this.TilePictureBoxClickHandler);
            // 
            // tile42PictureBox
            // 
            this.tile42PictureBox.Location = new System.Drawing.Point(533, 102);
            this.tile42PictureBox.Name = "tile42PictureBox";
            this.tile42PictureBox.Size = new System.Drawing.Size(60, 60);
            this.tile42PictureBox.TabIndex = 151;
            this.tile42PictureBox.TabStop = false;
            this.tile42PictureBox.Click += new System.EventHandler(this.TilePictureBoxClickHandler);
            // 
            // tile41PictureBox
            // 
            this.tile41PictureBox.Location = new System.Drawing.Point(467, 102);
            this.tile41PictureBox.Name = "tile41PictureBox";
            this.tile41PictureBox.Size = new System.Drawing.Size(60, 60);
            this.tile41PictureBox.TabIndex = 150;
            this.tile41PictureBox.TabStop = false;
            this.tile41PictureBox.Click += new System.EventHandler(this.TilePictureBoxClickHandler);
            // 
            // tile40PictureBox
            // 
            this.tile40PictureBox.Location = new System.Drawing.Point(401, 102);
            this.tile40PictureBox.Name = "tile40PictureBox";
            this.tile40PictureBox.Size = new System.Drawing.Size(60, 60);
            this.tile40PictureBox.TabIndex = 149;
            this.tile40PictureBox.TabStop = false;
            this.tile40PictureBox.Click += new System.EventHandler(this.TilePictureBoxClickHandler);
            // 
            // tile39PictureBox
            // 
            this.tile39PictureBox.Location = new System.Drawing.Point(599, 36);
            this.tile39PictureBox.Name = "tile39PictureBox";
            this.tile39PictureBox.Size = new System.Drawing.Size(60, 60);
            this.tile39PictureBox.TabIndex = 148;
            this.tile39PictureBox.TabStop = false;
            this.tile39PictureBox.Click += new System.EventHandler(this.TilePictureBoxClickHandler);
            // 
            // tile38PictureBox
            // 
            this.tile38PictureBox.Location = new System.Drawing.Point(533, 36);
            this.tile38PictureBox.Name = "tile38PictureBox";
            this.tile38PictureBox.Size = new System.Drawing.Size(60, 60);
            this.tile38PictureBox.TabIndex = 147;
            this.tile38PictureBox.TabStop = false;
            this.tile38PictureBox.Click += new System.EventHandler(this.TilePictureBoxClickHandler);
            // 
            // tile37PictureBox
            // 
            this.tile37PictureBox.Location = new System.Drawing.Point(467, 36);
            this.tile37PictureBox.Name = "tile37PictureBox";
            this.tile37PictureBox.Size = new System.Drawing.Size(60, 60);
            this.tile37PictureBox.TabIndex = 146;
            this.tile37PictureBox.TabStop = false;
            this.tile37PictureBox.Click += new System.EventHandler(this.TilePictureBoxClickHandler);
            // 
            // tile36PictureBox
            // 
            this.tile36PictureBox.Location = new System.Drawing.Point(401, 36);
            this.tile36PictureBox.Name = "tile36PictureBox";
            this.tile36PictureBox.Size = new System.Drawing.Size(60, 60);
            this.tile36PictureBox.TabIndex = 145;
            this.tile36PictureBox.TabStop = false;
            this.tile36PictureBox.Click += new System.EventHandler(this.TilePictureBoxClickHandler);
            // 
            // tile35PictureBox
            // 
            this.tile35PictureBox.Location = new System.Drawing.Point(335, 366);
            this.tile35PictureBox.Name = "tile35PictureBox";
            this.tile35PictureBox.Size = new System.Drawing.Size(60, 60);
            this.tile35PictureBox.TabIndex = 144;
            this.tile35PictureBox.TabStop = false;
            this.tile35PictureBox.Click += new System.EventHandler(this.TilePictureBoxClickHandler);
            // 
            // tile34PictureBox
            // 
            this.tile34PictureBox.Location = new System.Drawing.Point(269, 366);
            this.tile34PictureBox.Name = "tile34PictureBox";
            this.tile34PictureBox.Size = new System.Drawing.Size(60, 60);
            this.tile34PictureBox.TabIndex = 143;
            this.tile34PictureBox.TabStop = false;
            this.tile34PictureBox.Click += new System.EventHandler(this.TilePictureBoxClickHandler);
            // 
            // tile33PictureBox
            // 
            this.tile33PictureBox.Location = new System.Drawing.Point(203, 366);
            this.tile33PictureBox.Name = "tile33PictureBox";
            this.tile33PictureBox.Size = new System.Drawing.Size(60, 60);
            this.tile33PictureBox.TabIndex = 142;
            this.tile33PictureBox.TabStop = false;
            this.tile33PictureBox.Click += new System.EventHandler(this.TilePictureBoxClickHandler);
            // 
            // tile32PictureBox
            // 
            this.tile32PictureBox.Location = new System.Drawing.Point(137, 366);
            this.tile32PictureBox.Name = "tile32PictureBox";
            this.tile32PictureBox.Size = new System.Drawing.Size(60, 60);
            this.tile32PictureBox.TabIndex = 141;
            this.tile32PictureBox.TabStop = false;
            this.tile32PictureBox.Click += new System.EventHandler(this.TilePictureBoxClickHandler);
            // 
            // tile31PictureBox
            // 
            this.tile31PictureBox.Location = new System.Drawing.Point(71, 366);
            this.tile31PictureBox.Name = "tile31PictureBox";
            this.tile31PictureBox.Size = new System.Drawing.Size(60, 60);
            this.tile31PictureBox.TabIndex = 140;
            this.tile31PictureBox.TabStop = false;
            this.tile31PictureBox.Click += new System.EventHandler(this.TilePictureBoxClickHandler);
            // 
            // tile30PictureBox
            // 
            this.tile30PictureBox.Location = new System.Drawing.Point(5, 366);
            this.tile30PictureBox.Name = "tile30PictureBox";
            this.tile30PictureBox.Size = new System.Drawing.Size(60, 60);
            this.tile30PictureBox.TabIndex = 139;
            this.tile30PictureBox.TabStop = false;
            this.tile30PictureBox.Click += new System.EventHandler(this.TilePictureBoxClickHandler);
            // 
            // tile29PictureBox
            // 
            this.tile29PictureBox.Location = new System.Drawing.Point(335, 300);
            this.tile29PictureBox.Name = "tile29PictureBox";
            this.tile29PictureBox.Size = new System.Drawing.Size(60, 60);
            this.tile29PictureBox.TabIndex = 138;
            this.tile29PictureBox.TabStop = false;
            this.tile29PictureBox.Click += new System.EventHandler(this.TilePictureBoxClickHandler);
            // 
            // tile28PictureBox
            // 
            this.tile28PictureBox.Location = new System.Drawing.Point(269, 300);
            this.tile28PictureBox.Name = "tile28PictureBox";
            this.tile28PictureBox.Size = new System.Drawing.Size(60, 60);
            this.tile28PictureBox.TabIndex = 137;
            this.tile28PictureBox.TabStop = false;
            this.tile28PictureBox.Click += new System.EventHandler(this.TilePictureBoxClickHandler);
            // 
            // tile27PictureBox
            // 
            this.tile27PictureBox.Location = new System.Drawing.Point(203, 300);
            this.tile27PictureBox.Name = "tile27PictureBox";
            this.tile27PictureBox.Size = new System.Drawing.Size(60, 60);
            this.tile27PictureBox.TabIndex = 136;
            this.tile27PictureBox.TabStop = false;
            this.tile27PictureBox.Click += new System.EventHandler(this.TilePictureBoxClickHandler);
            // 
            // tile26PictureBox
            // 
            this.tile26PictureBox.Location = new System.Drawing.Point(137, 300);
            this.tile26PictureBox.Name = "tile26PictureBox";
            this.tile26PictureBox.Size = new System.Drawing.Size(60, 60);
            this.tile26PictureBox.TabIndex = 135;
            this.tile26PictureBox.TabStop = false;
            this.tile26PictureBox.Click += new System.EventHandler(this.TilePictureBoxClickHandler);
            // 
            // tile25PictureBox
            // 
            this.tile25PictureBox.Location = new System.Drawing.Point(71, 300);
            this.tile25PictureBox.Name = "tile25PictureBox";
            this.tile25PictureBox.Size = new System.Drawing.Size(60, 60);
            this.tile25PictureBox.TabIndex = 134;
            this.tile25PictureBox.TabStop = false;
            this.tile25PictureBox.Click += new System.EventHandler(this.TilePictureBoxClickHandler);
            // 
            // tile24PictureBox
            // 
            this.tile24PictureBox.Location = new System.Drawing.Point(5, 300);
            this.tile24PictureBox.Name = "tile24PictureBox";
            this.tile24PictureBox.Size = new System.Drawing.Size(60, 60);
            this.tile24PictureBox.TabIndex = 133;
            this.tile24PictureBox.TabStop = false;
            this.tile24PictureBox.Click += new System.EventHandler(this.TilePictureBoxClickHandler);
            // 
            // tile23PictureBox
            // 
            this.tile23PictureBox.Location = new System.Drawing.Point(335, 234);
            this.tile23PictureBox.Name = "tile23PictureBox";
            this.tile23PictureBox.Size = new System.Drawing.Size(60, 60);
            this.tile23PictureBox.TabIndex = 132;
            this.tile23PictureBox.TabStop = false;
            this.tile23PictureBox.Click += new System.EventHandler(this.TilePictureBoxClickHandler);
            // 
            // tile22PictureBox
            // 
            this.tile22PictureBox.Location = new System.Drawing.Point(269, 234);
            this.tile22PictureBox.Name = "tile22PictureBox";
            this.tile22PictureBox.Size = new System.Drawing.Size(60, 60);
            this.tile22PictureBox.TabIndex = 131;
            this.tile22PictureBox.TabStop = false;
            this.tile22PictureBox.Click += new System.EventHandler(this.TilePictureBoxClickHandler);
            // 
            // tile21PictureBox
            // 
            this.tile21PictureBox.Location = new System.Drawing.Point(203, 234);
            this.tile21PictureBox.Name = "tile21PictureBox";
            this.tile21PictureBox.Size = new System.Drawing.Size(60, 60);
            this.tile21PictureBox.TabIndex = 130;
            this.tile21PictureBox.TabStop = false;
            this.tile21PictureBox.Click += new System.EventHandler(this.TilePictureBoxClickHandler);
            // 
            // tile20PictureBox
            // 
            this.tile20PictureBox.Location = new System.Drawing.Point(137, 234);
            this.tile20PictureBox.Name = "tile20PictureBox";
            this.tile20PictureBox.Size = new System.Drawing.Size(60, 60);
            this.tile20PictureBox.TabIndex = 129;
            this.tile20PictureBox.TabStop = false;
            this.tile20PictureBox.Click += new System.EventHandler(this.TilePictureBoxClickHandler);
            // 
            // tile19PictureBox
            // 
            this.tile19PictureBox.Location = new System.Drawing.Point(71, 234);
            this.tile19PictureBox.Name = "tile19PictureBox";
            this.tile19PictureBox.Size = new System.Drawing.Size(60, 60);
            this.tile19PictureBox.TabIndex = 128;
            this.tile19PictureBox.TabStop = false;
            this.tile19PictureBox.Click += new System.EventHandler(this.TilePictureBoxClickHandler);
            // 
            // tile18PictureBox
            // 
            this.tile18PictureBox.Location = new System.Drawing.Point(5, 234);
            this.tile18PictureBox.Name = "tile18PictureBox";
            this.tile18PictureBox.Size = new System.Drawing.Size(60, 60);
            this.tile18PictureBox.TabIndex = 127;
            this.tile18PictureBox.TabStop = false;
            this.tile18PictureBox.Click += new System.EventHandler(this.TilePictureBoxClickHandler);
            // 
            // tile17PictureBox
            // 
            this.tile17PictureBox.Location = new System.Drawing.Point(335, 168);
            this.tile17PictureBox.Name = "tile17PictureBox";
            this.tile17PictureBox.Size = new System.Drawing.Size(60, 60);
            this.tile17PictureBox.TabIndex = 126;
            this.tile17PictureBox.TabStop = false;
            this.tile17PictureBox.Click += new System.EventHandler(this.TilePictureBoxClickHandler);
            // 
            // tile16PictureBox
            // 
            this.tile16PictureBox.Location = new System.Drawing.Point(269, 168);
            this.tile16PictureBox.Name = "tile16PictureBox";
            this.tile16PictureBox.Size = new System.Drawing.Size(60, 60);
            this.tile16PictureBox.TabIndex = 125;
            this.tile16PictureBox.TabStop = false;
            this.tile16PictureBox.Click += new System.EventHandler(this.TilePictureBoxClickHandler);
            // 
            // tile15PictureBox
            // 
            this.tile15PictureBox.Location = new System.Drawing.Point(203, 168);
            this.tile15PictureBox.Name = "tile15PictureBox";
            this.tile15PictureBox.Size = new System.Drawing.Size(60, 60);
            this.tile15PictureBox.TabIndex = 124;
            this.tile15PictureBox.TabStop = false;
            this.tile15PictureBox.Click += new System.EventHandler(this.TilePictureBoxClickHandler);
            // 
            // tile14PictureBox
            // 
            this.tile14PictureBox.Location = new System.Drawing.Point(137, 168);
            this.tile14PictureBox.Name = "tile14PictureBox";
            this.tile14PictureBox.Size = new System.Drawing.Size(60, 60);
            this.tile14PictureBox.TabIndex = 123;
            this.tile14PictureBox.TabStop = false;
            this.tile14PictureBox.Click += new System.EventHandler(this.TilePictureBoxClickHandler);
            // 
            // tile13PictureBox
            // 
            this.tile13PictureBox.Location = new System.Drawing.Point(71, 168);
            this.tile13PictureBox.Name = "tile13PictureBox";
            this.tile13PictureBox.Size = new System.Drawing.Size(60, 60);
            this.tile13PictureBox.TabIndex = 122;
            this.tile13PictureBox.TabStop = false;
            this.tile13PictureBox.Click += new System.EventHandler(this.TilePictureBoxClickHandler);
            // 
            // tile12PictureBox
            // 
            this.tile12PictureBox.Location = new System.Drawing.Point(5, 168);
            this.tile12PictureBox.Name = "tile12PictureBox";
            this.tile12PictureBox.Size = new System.Drawing.Size(60, 60);
            this.tile12PictureBox.TabIndex = 121;
            this.tile12PictureBox.TabStop = false;
            this.tile12PictureBox.Click += new System.EventHandler(this.TilePictureBoxClickHandler);
            // 
            // tile11PictureBox
            // 
            this.tile11PictureBox.Location = new System.Drawing.Point(335, 102);
            this.tile11PictureBox.Name = "tile11PictureBox";
            this.tile11PictureBox.Size = new System.Drawing.Size(60, 60);
            this.tile11PictureBox.TabIndex = 120;
            this.tile11PictureBox.TabStop = false;
            this.tile11PictureBox.Click += new System.EventHandler(this.TilePictureBoxClickHandler);
            // 
            // tile10PictureBox
            // 
            this.tile10PictureBox.Location = new System.Drawing.Point(269, 102);
            this.tile10PictureBox.Name = "tile10PictureBox";
            this.tile10PictureBox.Size = new System.Drawing.Size(60, 60);
            this.tile10PictureBox.TabIndex = 119;
            this.tile10PictureBox.TabStop = false;
            this.tile10PictureBox.Click += new System.EventHandler(this.TilePictureBoxClickHandler);
            // 
            // tile9PictureBox
            // 
            this.tile9PictureBox.Location = new System.Drawing.Point(203, 102);
            this.tile9PictureBox.Name = "tile9PictureBox";
            this.tile9PictureBox.Size = new System.Drawing.Size(60, 60);
            this.tile9PictureBox.TabIndex = 118;
            this.tile9PictureBox.TabStop = false;
            this.tile9PictureBox.Click += new System.EventHandler(this.TilePictureBoxClickHandler);
            // 
            // tile8PictureBox
            // 
            this.tile8PictureBox.Location = new System.Drawing.Point(137, 102);
            this.tile8PictureBox.Name = "tile8PictureBox";
            this.tile8PictureBox.Size = new System.Drawing.Size(60, 60);
            this.tile8PictureBox.TabIndex = 117;
            this.tile8PictureBox.TabStop = false;
            this.tile8PictureBox.Click += new System.EventHandler(this.TilePictureBoxClickHandler);
            // 
            // tile7PictureBox
            // 
            this.tile7PictureBox.Location = new System.Drawing.Point(71, 102);
            this.tile7PictureBox.Name = "tile7PictureBox";
            this.tile7PictureBox.Size = new System.Drawing.Size(60, 60);
            this.tile7PictureBox.TabIndex = 116;
            this.tile7PictureBox.TabStop = false;
            this.tile7PictureBox.Click += new System.EventHandler(this.TilePictureBoxClickHandler);
            // 
            // tile6PictureBox
            // 
            this.tile6PictureBox.Location = new System.Drawing.Point(5, 102);
            this.tile6PictureBox.Name = "tile6PictureBox";
            this.tile6PictureBox.Size = new System.Drawing.Size(60, 60);
            this.tile6PictureBox.TabIndex = 115;
            this.tile6PictureBox.TabStop = false;
            this.tile6PictureBox.Click += new System.EventHandler(this.TilePictureBoxClickHandler);
            // 
            // tile5PictureBox
            // 
            this.tile5PictureBox.Location = new System.Drawing.Point(335, 36);
            this.tile5PictureBox.Name = "tile5PictureBox";
            this.tile5PictureBox.Size = new System.Drawing.Size(60, 60);
            this.tile5PictureBox.TabIndex = 114;
            this.tile5PictureBox.TabStop = false;
            this.tile5PictureBox.Click += new System.EventHandler(this.TilePictureBoxClickHandler);
            // 
            // tile4PictureBox
            // 
            this.tile4PictureBox.Location = new System.Drawing.Point(269, 36);
            this.tile4PictureBox.Name = "tile4PictureBox";
            this.tile4PictureBox.Size = new System.Drawing.Size(60, 60);
            this.tile4PictureBox.TabIndex = 113;
            this.tile4PictureBox.TabStop = false;
            this.tile4PictureBox.Click += new System.EventHandler(this.TilePictureBoxClickHandler);
            // 
            // tile3PictureBox
            // 
            this.tile3PictureBox.Location = new System.Drawing.Point(203, 36);
            this.tile3PictureBox.Name = "tile3PictureBox";
            this.tile3PictureBox.Size = new System.Drawing.Size(60, 60);
            this.tile3PictureBox.TabIndex = 112;
            this.tile3PictureBox.TabStop = false;
            this.tile3PictureBox.Click += new System.EventHandler(this.TilePictureBoxClickHandler);
            // 
            // tile1PictureBox
            // 
            this.tile1PictureBox.Location = new System.Drawing.Point(71, 36);
            this.tile1PictureBox.Name = "tile1PictureBox";
            this.tile1PictureBox.Size = new System.Drawing.Size(60, 60);
            this.tile1PictureBox.TabIndex = 111;
            this.tile1PictureBox.TabStop = false;
            this.tile1PictureBox.Click += new System.EventHandler(this.TilePictureBoxClickHandler);
            // 
            // tile0PictureBox
            // 
            this.tile0PictureBox.Location = new System.Drawing.Point(5, 36);
            this.tile0PictureBox.Name = "tile0PictureBox";
            this.tile0PictureBox.Size = new System.Drawing.Size(60, 60);
            this.tile0PictureBox.TabIndex = 110;
            this.tile0PictureBox.TabStop = false;
            this.tile0PictureBox.Click += new System.EventHandler(this.TilePictureBoxClickHandler);
            // 
            // mainMenu
            // 
            this.mainMenu.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
                                                                                      this.gameMenuItem,
                                                                                      this.optionsMenuItem,
                                                                                      this.viewMenuItem,
                                                                                      this.helpMenuItem});
            // 
            // gameMenuItem
            // 
            this.gameMenuItem.Index = 0;
            this.gameMenuItem.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
                                                                                          this.gameNewMenuItem,
                                                                                          this.gameSeperator1MenuItem,
                                                                                          this.gameScoresMenuItem,
                                                                                          this.gameSeperator2MenuItem,
                                                                                          this.gameExitMenuItem});
            this.gameMenuItem.Text = "&Game";
            // 
            // gameNewMenuItem
            // 
            this.gameNewMenuItem.Index = 0;
            this.gameNewMenuItem.OwnerDraw = true;
            this.gameNewMenuItem.Shortcut = System.Windows.Forms.Shortcut.F2;
            this.gameNewMenuItem.Text = "&New";
            this.gameNewMenuItem.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.MenuItemDrawHandler);
            this.gameNewMenuItem.Click += new System.EventHandler(this.MainMenuItemHandler);
            this.gameNewMenuItem.MeasureItem += new System.Windows.Forms.MeasureItemEventHandler(this.MenuItemMeasureHandler);
            // 
            // gameSeperator1MenuItem
            // 
            this.gameSeperator1MenuItem.Index = 1;
            this.gameSeperator1MenuItem.Text = "-";
            // 
            // gameScoresMenuItem
            // 
            this.gameScoresMenuItem.Index = 2;
            this.gameScoresMenuItem.OwnerDraw = true;
            this.gameScoresMenuItem.Text = "&High Scores...";
            this.gameScoresMenuItem.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.MenuItemDrawHandler);
            this.gameScoresMenuItem.Click += new System.EventHandler(this.MainMenuItemHandler);
            this.gameScoresMenuItem.MeasureItem += new System.Windows.Forms.MeasureItemEventHandler(this.MenuItemMeasureHandler);
            // 
            // gameSeperator2MenuItem
            // 
            this.gameSeperator2MenuItem.Index = 3;
            this.gameSeperator2MenuItem.Text = "-";
            // 
            // gameExitMenuItem
            // 
            this.gameExitMenuItem.Index = 4;
            this.gameExitMenuItem.OwnerDraw = true;
            this.gameExitMenuItem.Text = "E&xit";
            this.gameExitMenuItem.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.MenuItemDrawHandler);
            this.gameExitMenuItem.Click += new System.EventHandler(this.MainMenuItemHandler);
            this.gameExitMenuItem.MeasureItem += new System.Windows.Forms.MeasureItemEventHandler(this.MenuItemMeasureHandler);
            // 
            // optionsMenuItem
            // 
            this.optionsMenuItem.Index = 1;
            this.optionsMenuItem.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
                                                                                             this.optionsBoardsMenuItem,
                                                                                             this.optionsColorsMenuItem,
                                                                                             this.optionsImagesMenuItem,
                                                                                             this.optionsLevelsMenuItem,
                                                                                             this.optionsPlayersMenuItem,
                                                                                             this.optionsSoundsMenuItem});
            this.optionsMenuItem.Text = "&Options";
            // 
            // optionsBoardsMenuItem
            // 
            this.optionsBoardsMenuItem.Index = 0;
            this.optionsBoardsMenuItem.OwnerDraw = true;
            this.optionsBoardsMenuItem.Text = "&Boards...";
            this.optionsBoardsMenuItem.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.MenuItemDrawHandler);
            this.optionsBoardsMenuItem.Click += new System.EventHandler(this.MainMenuItemHandler);
            this.optionsBoardsMenuItem.MeasureItem += new System.Windows.Forms.MeasureItemEventHandler(this.MenuItemMeasureHandler);
            // 
            // optionsColorsMenuItem
            // 
            this.optionsColorsMenuItem.Index = 1;
            this.optionsColorsMenuItem.OwnerDraw = true;
            this.optionsColorsMenuItem.Text = "&Colors...";
            this.optionsColorsMenuItem.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.MenuItemDrawHandler);
            this.optionsColorsMenuItem.Click += new System.EventHandler(this.MainMenuItemHandler);
            this.optionsColorsMenuItem.MeasureItem += new System.Windows.Forms.MeasureItemEventHandler(this.MenuItemMeasureHandler);
            // 
            // optionsImagesMenuItem
            // 
            this.optionsImagesMenuItem.Index = 2;
            this.optionsImagesMenuItem.OwnerDraw = true;
            this.optionsImagesMenuItem.Text = "&Images...";
            this.optionsImagesMenuItem.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.MenuItemDrawHandler);
            this.optionsImagesMenuItem.Click += new System.EventHandler(this.MainMenuItemHandler);
            this.optionsImagesMenuItem.MeasureItem += new System.Windows.Forms.MeasureItemEventHandler(this.MenuItemMeasureHandler);
            // 
            // optionsLevelsMenuItem
            // 
            this.optionsLevelsMenuItem.Index = 3;
            this.optionsLevelsMenuItem.OwnerDraw = true;
            this.optionsLevelsMenuItem.Text = "&Levels...";
            this.optionsLevelsMenuItem.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.MenuItemDrawHandler);
            this.optionsLevelsMenuItem.Click += new System.EventHandler(this.MainMenuItemHandler);
            this.optionsLevelsMenuItem.MeasureItem += new System.Windows.Forms.MeasureItemEventHandler(this.MenuItemMeasureHandler);
            // 
            // optionsPlayersMenuItem
            // 
            this.optionsPlayersMenuItem.Index = 4;
            this.optionsPlayersMenuItem.OwnerDraw = true;
            this.optionsPlayersMenuItem.Text = "&Players...";
            this.optionsPlayersMenuItem.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.MenuItemDrawHandler);
            this.optionsPlayersMenuItem.Click += new System.EventHandler(this.MainMenuItemHandler);
            this.optionsPlayersMenuItem.MeasureItem += new System.Windows.Forms.MeasureItemEventHandler(this.MenuItemMeasureHandler);
            // 
            // optionsSoundsMenuItem
            // 
            this.optionsSoundsMenuItem.Checked = true;
            this.optionsSoundsMenuItem.Index = 5;
            this.optionsSoundsMenuItem.Text = "&Sounds";
            this.optionsSoundsMenuItem.Click += new System.EventHandler(this.MainMenuItemHandler);
            // 
            // viewMenuItem
            // 
            this.viewMenuItem.Index = 2;
            this.viewMenuItem.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
                                                                                          this.viewStatusBarMenuItem,
                                                                                          this.viewToolbarMenuItem});
            this.viewMenuItem.Text = "&View";
            // 
            // viewStatusBarMenuItem
            // 
            this.viewStatusBarMenuItem.Checked = true;
            this.viewStatusBarMenuItem.Index = 0;
            this.viewStatusBarMenuItem.Text = "&Status Bar";
            this.viewStatusBarMenuItem.Click += new System.EventHandler(this.MainMenuItemHandler);
            // 
            // viewToolbarMenuItem
            // 
            this.viewToolbarMenuItem.Checked = true;
            this.viewToolbarMenuItem.Index = 1;
            this.viewToolbarMenuItem.Text = "&Toolbar";
            this.viewToolbarMenuItem.Click += new System.EventHandler(this.MainMenuItemHandler);
            // 
            // helpMenuItem
            // 
            this.helpMenuItem.Index = 3;
            this.helpMenuItem.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
                                                                                         this.helpContentsMenuItem,
                                                                                         this.helpIndexMenuItem,
                                                                                         this.helpSearchMenuItem,
                                                                                         this.helpSeperatorMenuItem,
                                                                                         this.helpLicenseMenuItem,
                                                                                         this.helpAboutMenuItem});
            this.helpMenuItem.Text = "&Help";
            // 
            // helpContentsMenuItem
            // 
            this.helpContentsMenuItem.Index = 0;
            this.helpContentsMenuItem.OwnerDraw = true;
            this.helpContentsMenuItem.Shortcut = System.Windows.Forms.Shortcut.F1;
            this.helpContentsMenuItem.Text = "&Contents...";
            this.helpContentsMenuItem.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.MenuItemDrawHandler);
            this.helpContentsMenuItem.Click += new System.EventHandler(this.MainMenuItemHandler);
            this.helpContentsMenuItem.MeasureItem += new System.Windows.Forms.MeasureItemEventHandler(this.MenuItemMeasureHandler);
            // 
            // helpIndexMenuItem
            // 
            this.helpIndexMenuItem.Index = 1;
            this.helpIndexMenuItem.OwnerDraw = true;
            this.helpIndexMenuItem.Text = "&Index...";
            this.helpIndexMenuItem.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.MenuItemDrawHandler);
            this.helpIndexMenuItem.Click += new System.EventHandler(this.MainMenuItemHandler);
            this.helpIndexMenuItem.MeasureItem += new System.Windows.Forms.MeasureItemEventHandler(this.MenuItemMeasureHandler);
            // 
            // helpSearchMenuItem
            // 
            this.helpSearchMenuItem.Index = 2;
            this.helpSearchMenuItem.OwnerDraw = true;
            this.helpSearchMenuItem.Text = "&Search...";
            this.helpSearchMenuItem.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.MenuItemDrawHandler);
            this.helpSearchMenuItem.Click += new System.EventHandler(this.MainMenuItemHandler);
            this.helpSearchMenuItem.MeasureItem += new System.Windows.Forms.MeasureItemEventHandler(this.MenuItemMeasureHandler);
            // 
            // helpSeperatorMenuItem
            // 
            this.helpSeperatorMenuItem.Index = 3;
            this.helpSeperatorMenuItem.Text = "-";
            // 
            // helpLicenseMenuItem
            // 
            this.helpLicenseMenuItem.Index = 4;
            this.helpLicenseMenuItem.OwnerDraw = true;
            this.helpLicenseMenuItem.Text = "&License Agreement...";
            this.helpLicenseMenuItem.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.MenuItemDrawHandler);
            this.helpLicenseMenuItem.Click += new System.EventHandler(this.MainMenuItemHandler);
            this.helpLicenseMenuItem.MeasureItem += new System.Windows.Forms.MeasureItemEventHandler(this.MenuItemMeasureHandler);
            // 
            // helpAboutMenuItem
            // 
            this.helpAboutMenuItem.Index = 5;
            this.helpAboutMenuItem.OwnerDraw = true;
            this.helpAboutMenuItem.Text = "&About Memory Tiles...";
            this.helpAboutMenuItem.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.MenuItemDrawHandler);
            this.helpAboutMenuItem.Click += new System.EventHandler(this.MainMenuItemHandler);
            this.helpAboutMenuItem.MeasureItem += new System.Windows.Forms.MeasureItemEventHandler(this.MenuItemMeasureHandler);
            // 
            // gameTimer
            // 
            this.gameTimer.Interval = 1000;
            this.gameTimer.Tick += new System.EventHandler(this.gameTimer_Tick);
            // 
            // animateTimer
            // 
            this.animateTimer.Interval = 15;
            this.animateTimer.Tick += new System.EventHandler(this.animateTimer_Tick);
            // 
            // MainForm
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(664, 434);
            this.Controls.Add(this.tile2PictureBox);
            this.Controls.Add(this.tile59PictureBox);
            this.Controls.Add(this.tile58PictureBox);
            this.Controls.Add(this.tile57PictureBox);
            this.Controls.Add(this.tile56PictureBox);
            this.Controls.Add(this.tile55PictureBox);
            this.Controls.Add(this.tile54PictureBox);
            this.Controls.Add(this.tile53PictureBox);
            this.Controls.Add(this.tile52PictureBox);
            this.Controls.Add(this.tile51PictureBox);
            this.Controls.Add(this.tile50PictureBox);
            this.Controls.Add(this.tile49PictureBox);
            this.Controls.Add(this.tile48PictureBox);
            this.Controls.Add(this.tile47PictureBox);
            this.Controls.Add(this.tile46PictureBox);
            this.Controls.Add(this.tile45PictureBox);
            this.Controls.Add(this.tile44PictureBox);
            this.Controls.Add(this.tile43PictureBox);
            this.Controls.Add(this.tile42PictureBox);
            this.Controls.Add(this.tile41PictureBox);
            this.Controls.Add(this.tile40PictureBox);
            this.Controls.Add(this.tile39PictureBox);
            this.Controls.Add(this.tile38PictureBox);
            this.Controls.Add(this.tile37PictureBox);
            this.Controls.Add(this.tile36PictureBox);
            this.Controls.Add(this.tile35PictureBox);
            this.Controls.Add(this.tile34PictureBox);
            this.Controls.Add(this.tile33PictureBox);
            this.Controls.Add(this.tile32PictureBox);
            this.Controls.Add(this.tile31PictureBox);
            this.Controls.Add(this.tile30PictureBox);
            this.Controls.Add(this.tile29PictureBox);
            this.Controls.Add(this.tile28PictureBox);
            this.Controls.Add(this.tile27PictureBox);
            this.Controls.Add(this.tile26PictureBox);
            this.Controls.Add(this.tile25PictureBox);
            this.Controls.Add(this.tile24PictureBox);
            this.Controls.Add(this.tile23PictureBox);
            this.Controls.Add(this.tile22PictureBox);
            this.Controls.Add(this.tile21PictureBox);
            this.Controls.Add(this.tile20PictureBox);
            this.Controls.Add(this.tile19PictureBox);
            this.Controls.Add(this.tile18PictureBox);
            this.Controls.Add(this.tile17PictureBox);
            this.Controls.Add(this.tile16PictureBox);
            this.Controls.Add(this.tile15PictureBox);
            this.Controls.Add(this.tile14PictureBox);
            this.Controls.Add(this.tile13PictureBox);
            this.Controls.Add(this.tile12PictureBox);
            this.Controls.Add(this.tile11PictureBox);
            this.Controls.Add(this.tile10PictureBox);
            this.Controls.Add(this.tile9PictureBox);
            this.Controls.Add(this.tile8PictureBox);
            this.Controls.Add(this.tile7PictureBox);
            this.Controls.Add(this.tile6PictureBox);
            this.Controls.Add(this.tile5PictureBox);
            this.Controls.Add(this.tile4PictureBox);
            this.Controls.Add(this.tile3PictureBox);
            this.Controls.Add(this.tile1PictureBox);
            this.Controls.Add(this.tile0PictureBox);
            this.Controls.Add(this.mainStatusBar);
            this.Controls.Add(this.dividerLabel);
            this.Controls.Add(this.mainToolBar);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Menu = this.mainMenu;
            this.Name = "MainForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Memory Tiles";
            this.Closing += new System.ComponentModel.CancelEventHandler(this.MainForm_Closing);
            this.Load += new System.EventHandler(this.MainForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.playerStatusBarPanel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.flipStatusBarPanel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.timeStatusBarPanel)).EndInit();
            this.ResumeLayout(false);

        }
        #region Windows Form Variables

        /// <summary>
        /// Owns the image list and both timers, which Dispose releases.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.ToolBar mainToolBar;
        private System.Windows.Forms.ToolBarButton newToolBarButton;
        private System.Windows.Forms.ToolBarButton scoresToolBarButton;
        private System.Windows.Forms.ToolBarButton seperator1ToolBarButton;
        private System.Windows.Forms.ToolBarButton boardsToolBarButton;
        private System.Windows.Forms.ToolBarButton colorsToolBarButton;
        private System.Windows.Forms.ToolBarButton imagesToolBarButton;
        private System.Windows.Forms.ToolBarButton levelsToolBarButton;
        private System.Windows.Forms.ToolBarButton playersToolBarButton;
        private System.Windows.Forms.ToolBarButton soundsToolBarButton;
        private System.Windows.Forms.ToolBarButton seperator2ToolBarButton;
        private System.Windows.Forms.ToolBarButton aboutToolBarButton;
        private System.Windows.Forms.ToolBarButton exitToolBarButton;
        private System.Windows.Forms.Label dividerLabel;
        private System.Windows.Forms.StatusBar mainStatusBar;
        private System.Windows.Forms.StatusBarPanel playerStatusBarPanel;
        private System.Windows.Forms.StatusBarPanel flipStatusBarPanel;
        private System.Windows.Forms.StatusBarPanel timeStatusBarPanel;
        /// <summary>
        /// Tile boxes must keep the tileNPictureBox naming: GetTileIndex reads N from the name to
        /// decide which tiles a board shows.
        /// </summary>
        private System.Windows.Forms.PictureBox tile2PictureBox;
        private System.Windows.Forms.PictureBox tile59PictureBox;
        private System.Windows.Forms.PictureBox tile58PictureBox;
        private System.Windows.Forms.PictureBox tile57PictureBox;
        private System.Windows.Forms.PictureBox tile56PictureBox;
        private System.Windows.Forms.PictureBox tile55PictureBox;
        private System.Windows.Forms.PictureBox tile54PictureBox;
        private System.Windows.Forms.PictureBox tile53PictureBox;
        private System.Windows.Forms.PictureBox tile52PictureBox;
        private System.Windows.Forms.PictureBox tile51PictureBox;
        private System.Windows.Forms.PictureBox tile50PictureBox;
        private System.Windows.Forms.PictureBox tile49PictureBox;
        private System.Windows.Forms.PictureBox tile48PictureBox;
        private System.Windows.Forms.PictureBox tile47PictureBox;
        private System.Windows.Forms.PictureBox tile46PictureBox;
        private System.Windows.Forms.PictureBox tile45PictureBox;
        private System.Windows.Forms.PictureBox tile44PictureBox;
        private System.Windows.Forms.PictureBox tile43PictureBox;
        private System.Windows.Forms.PictureBox tile42PictureBox;
        private System.Windows.Forms.PictureBox tile41PictureBox;
        private System.Windows.Forms.PictureBox tile40PictureBox;
        private System.Windows.Forms.PictureBox tile39PictureBox;
        private System.Windows.Forms.PictureBox tile38PictureBox;
        private System.Windows.Forms.PictureBox tile37PictureBox;
        private System.Windows.Forms.PictureBox tile36PictureBox;
        private System.Windows.Forms.PictureBox tile35PictureBox;
        private System.Windows.Forms.PictureBox tile34PictureBox;
        private System.Windows.Forms.PictureBox tile33PictureBox;
        private System.Windows.Forms.PictureBox tile32PictureBox;
        private System.Windows.Forms.PictureBox tile31PictureBox;
        private System.Windows.Forms.PictureBox tile30PictureBox;
        private System.Windows.Forms.PictureBox tile29PictureBox;
        private System.Windows.Forms.PictureBox tile28PictureBox;
        private System.Windows.Forms.PictureBox tile27PictureBox;
        private System.Windows.Forms.PictureBox tile26PictureBox;
        private System.Windows.Forms.PictureBox tile25PictureBox;
        private System.Windows.Forms.PictureBox tile24PictureBox;
        private System.Windows.Forms.PictureBox tile23PictureBox;
        private System.Windows.Forms.PictureBox tile22PictureBox;
        private System.Windows.Forms.PictureBox tile21PictureBox;
        private System.Windows.Forms.PictureBox tile20PictureBox;
        private System.Windows.Forms.PictureBox tile19PictureBox;
        private System.Windows.Forms.PictureBox tile18PictureBox;
        private System.Windows.Forms.PictureBox tile17PictureBox;
        private System.Windows.Forms.PictureBox tile16PictureBox;
        private System.Windows.Forms.PictureBox tile15PictureBox;
        private System.Windows.Forms.PictureBox tile14PictureBox;
        private System.Windows.Forms.PictureBox tile13PictureBox;
        private System.Windows.Forms.PictureBox tile12PictureBox;
        private System.Windows.Forms.PictureBox tile11PictureBox;
        private System.Windows.Forms.PictureBox tile10PictureBox;
        private System.Windows.Forms.PictureBox tile9PictureBox;
        private System.Windows.Forms.PictureBox tile8PictureBox;
        private System.Windows.Forms.PictureBox tile7PictureBox;
        private System.Windows.Forms.PictureBox tile6PictureBox;
        private System.Windows.Forms.PictureBox tile5PictureBox;
        private System.Windows.Forms.PictureBox tile4PictureBox;
        private System.Windows.Forms.PictureBox tile3PictureBox;
        private System.Windows.Forms.PictureBox tile1PictureBox;
        private System.Windows.Forms.PictureBox tile0PictureBox;
        private System.Windows.Forms.MainMenu mainMenu;
        private System.Windows.Forms.MenuItem gameMenuItem;
        private System.Windows.Forms.MenuItem gameNewMenuItem;
        private System.Windows.Forms.MenuItem gameSeperator1MenuItem;
        private System.Windows.Forms.MenuItem gameScoresMenuItem;
        private System.Windows.Forms.MenuItem gameSeperator2MenuItem;
        private System.Windows.Forms.MenuItem gameExitMenuItem;
        private System.Windows.Forms.MenuItem optionsMenuItem;
        private System.Windows.Forms.MenuItem optionsBoardsMenuItem;
        private System.Windows.Forms.MenuItem optionsColorsMenuItem;
        private System.Windows.Forms.MenuItem optionsImagesMenuItem;
        private System.Windows.Forms.MenuItem optionsLevelsMenuItem;
        private System.Windows.Forms.MenuItem optionsPlayersMenuItem;
        private System.Windows.Forms.MenuItem optionsSoundsMenuItem;
        private System.Windows.Forms.MenuItem viewMenuItem;
        private System.Windows.Forms.MenuItem helpMenuItem;
        private System.Windows.Forms.MenuItem viewStatusBarMenuItem;
        private System.Windows.Forms.MenuItem viewToolbarMenuItem;
        private System.Windows.Forms.MenuItem helpContentsMenuItem;
        private System.Windows.Forms.MenuItem helpIndexMenuItem;
        private System.Windows.Forms.MenuItem helpLicenseMenuItem;
        private System.Windows.Forms.MenuItem helpSeperatorMenuItem;
        private System.Windows.Forms.MenuItem helpAboutMenuItem;
        private System.Windows.Forms.MenuItem helpSearchMenuItem;
        /// <summary>
        /// Shared by the toolbar and the owner-drawn menus; an icon's index must agree between each
        /// button's ImageIndex and the switch in MenuItemDrawHandler.
        /// </summary>
        private System.Windows.Forms.ImageList toolBarImageList;
        #endregion

        #region Program Variables

        /// <summary>
        /// Frames per animation; animateTimer_Tick loads frames 0 through ANIMATE_MAX - 1 for each
        /// slot.
        /// </summary>
        private const int ANIMATE_MAX = 6;
        /// <summary>
        /// Frame to show on the next animation tick; reset to 0 when an animation ends.
        /// </summary>
        private int animateIndex = 0;
        /// <summary>
        /// Seconds of play in the current game, also the score recorded on the Time list.
        /// </summary>
        private long gameTimeSeconds = 0;
        /// <summary>
        /// Animation slots, one tile each. Four cover the largest case, one new flip plus three
        /// tiles turned back; a None slot is skipped.
        /// </summary>
        public static AnimateStruct[] AnimateArray = new AnimateStruct[4];
        /// <summary>
        /// Current options (board size, level, players, colors, image set, sound) that every part
        /// of the game reads.
        /// </summary>
        public static AppSettingsStruct AppSettings;
        /// <summary>
        /// Face-up tiles of the current attempt in click order, null when unused; they point at
        /// tiles already in Controls, not extra boxes.
        /// </summary>
        private System.Windows.Forms.PictureBox flip1PictureBox;
        private System.Windows.Forms.PictureBox flip2PictureBox;
        private System.Windows.Forms.PictureBox flip3PictureBox;
        /// <summary>
        /// Tiles face up in the current attempt, from 0 to levelNum; it selects the branch taken in
        /// TilePictureBoxClickHandler.
        /// </summary>
        int flipCount = 0;
        /// <summary>
        /// Set in MainForm_Load and read by the help menu items.
        /// </summary>
        private string helpFile;
        /// <summary>
        /// Holds the icons named by imageCategory plus tag; null until MainForm_Load, so no icon
        /// can be drawn earlier.
        /// </summary>
        private ResourceManager imageResourceManager;
        private const int LARGE_BOARD_HEIGHT = 510;
        private const int LARGE_BOARD_WIDTH = 672;
        /// <summary>
        /// Length each high-score list is trimmed to in HighScoreAchieved.
        /// </summary>
        public const int NUM_SCORES = 5;
        /// <summary>
        /// Two player slots; single-player games use only index 0, which is also the slot high
        /// scores are read from.
        /// </summary>
        public static PlayerStruct[] PlayerArray = new PlayerStruct[2];
        /// <summary>
        /// Index into PlayerArray of the player whose turn it is.
        /// </summary>
        private int playerArrayIndex;
        private const int SMALL_BOARD_HEIGHT = 442;
        private const int SMALL_BOARD_WIDTH = 408;
        /// <summary>
        /// Matches made by both players together, compared with tileCount / levelNum to end the
        /// game.
        /// </summary>
        int totalMatches = 0;
        private System.Reflection.Assembly myAssembly;
        /// <summary>
        /// Ticks every 1000 ms to advance gameTimeSeconds.
        /// </summary>
        private System.Windows.Forms.Timer gameTimer;
        /// <summary>
        /// Ticks every 15 ms to step tile frames.
        /// </summary>
        private System.Windows.Forms.Timer animateTimer;
        /// <summary>
        /// Holds the tile frames named by tileColor, action and frame number; null until
        /// MainForm_Load.
        /// </summary>
        private ResourceManager tileResourceManager;

        /// <summary>
        /// Member names become part of resource names through ToString in animateTimer_Tick, so
        /// renaming one breaks frame loading; None marks an empty slot.
        /// </summary>
        public enum AnimateActions
        {
            None = 0,
            Flip,
            Shrink,
            Unflip
        }

        public struct AppSettingsStruct
        {
            /// <summary>
            /// Prefix of icon resource names, followed by a tile's tag and ".ico".
            /// </summary>
            public string imageCategory;
            /// <summary>
            /// Tiles per set; 2 and 3 are the values CheckForMatch and the click handler act on.
            /// </summary>
            public int levelNum;
            /// <summary>
            /// 1 or 2; decides whether the clock runs, which scores are shown and whether turns
            /// switch.
            /// </summary>
            public int playerCount;
            public bool playSounds;
            /// <summary>
            /// Prefix of tile frame resource names.
            /// </summary>
            public string tileColor;
            /// <summary>
            /// 30 or 60 are the sizes SetBoardSize and CheckGameOver recognise; GetIntArray needs
            /// at least 30.
            /// </summary>
            public int tileCount;
        }

        /// <summary>
        /// One animation slot: which frame sequence to play and on which tile.
        /// </summary>
        public struct AnimateStruct
        {
            public AnimateActions animateAction;
            public PictureBox myPictureBox;
        }

        public struct PlayerStruct
        {
            public string name;
            /// <summary>
            /// Sets matched by this player, shown in two-player games.
            /// </summary>
            public int matchesNum;
            /// <summary>
            /// Attempts completed, matched or not; lower ranks higher on the Sets list.
            /// </summary>
            public int setsNum;
        }

        #endregion

        #region Properties

        /// <summary>
        /// Path of the help file beside the executable; null until the form has loaded.
        /// </summary>
        public string HelpFile
        {
            get
            {
                return helpFile;
            }
        }

        #endregion

        /// <summary>
        /// Windows Forms needs a single-threaded apartment. The ThreadException handler is attached
        /// before Run so errors on the UI thread reach ApplicationThreadException instead of the
        /// default dialog.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.DoEvents();
            Application.ThreadException += new ThreadExceptionEventHandler(ApplicationThreadException);
            Application.Run(new MainForm());
        }

        // Timed Events

        private void animateTimer_Tick(System.Object sender, System.EventArgs e)
        {
            // Each tick shows one frame for every active slot, frames 0 to 5 over six ticks; the
            // seventh tick stops the timer and finishes. For example, a Flip slot on frame 3 loads
            // tileColor + "Flip3.png".
            if (animateIndex < ANIMATE_MAX)
            {
                for (int x = 0; x <= AnimateArray.GetUpperBound(0); x++)
                {
                    if (AnimateArray[x].animateAction != MainForm.AnimateActions.None)
                    {
                        AnimateArray[x].myPictureBox.Image = (Image)tileResourceManager.GetObject(AppSettings.tileColor + AnimateArray[x].animateAction.ToString() + animateIndex.ToString() + ".png");
                        // Refresh repaints at once instead of waiting for the message loop, so
                        // each frame is seen before the next tick replaces it.
                        AnimateArray[x].myPictureBox.Refresh();
                    }
                }
                animateIndex++;
            }
            else
            {
                // The timer is stopped and animateIndex rewound before CheckForMatch, because a
                // match re-enables this same timer for the shrink, which must start again at frame
                // 0.
                animateTimer.Enabled = false;
                animateIndex = 0;
                // Only slot 0 is ever given a Flip, so only the newly turned tile gets its
                // picture; Unflip and Shrink slots end on their last frame.
                if (AnimateArray[0].animateAction == MainForm.AnimateActions.Flip)
                {
                    Application.DoEvents();
                    // The last Flip frame is the background, and the icon is named by
                    // imageCategory plus the tag; for example, tag "7" gives imageCategory +
                    // "7.ico".
                    AnimateArray[0].myPictureBox.Image = GetImage(AnimateArray[0].myPictureBox, AppSettings.imageCategory + AnimateArray[0].myPictureBox.Tag + ".ico");
                }

                // A set is complete when as many tiles are face up as the level matches, so it is
                // counted and checked only after the flip animation ends.
                if (flipCount == AppSettings.levelNum)
                {
                    // setsNum counts every completed attempt whether or not it matches, and is the
                    // value saved on the single-player Sets list.
                    PlayerArray[playerArrayIndex].setsNum += 1;
                    SetStatusBarText();
                    CheckForMatch();
                }
            }
        }

        /// <summary>
        /// Shows UI-thread exceptions. Abort exits the application, while Retry and Ignore both
        /// just return, so the message loop keeps running.
        /// </summary>
        public static void ApplicationThreadException(object sender, ThreadExceptionEventArgs e)
        {
            try
            {
                Cursor.Current = Cursors.Default;
                DialogResult result = MessageBox.Show("Error: " + e.Exception.Message,
                    "Application Error", MessageBoxButtons.AbortRetryIgnore, MessageBoxIcon.Stop);

                if (result == DialogResult.Abort)
                    Application.Exit();
            }
            catch
            {
                // If the first box could not be shown, one plain box is tried, and the finally
                // exits the application whether or not that box appears.
                try
                {
                    MessageBox.Show("The application will be terminated.", "Fatal Error",
                        MessageBoxButtons.OK, MessageBoxIcon.Stop);
                }

                finally
                {
                    Application.Exit();
                }
            }
        }

        /// <summary>
        /// Repaints tiles in the current tileColor without reshuffling. Enabled face-down tiles get
        /// the first flip frame, face-up tiles get the last flip frame with their icon redrawn, and
        /// disabled tiles (matched or off the board) keep their images.
        /// </summary>
        public void ChangeTileColor()
        {
            bool boolFlippedPicture = false;
            // Flip0 is the face-down frame LoadTiles deals; Flip5, the last of the six flip
            // frames, is the background the icon is drawn on.
            Image flipImage = (Image)tileResourceManager.GetObject(AppSettings.tileColor + "Flip0.png");
            Image imageFlippedTile = (Image)tileResourceManager.GetObject(AppSettings.tileColor + "Flip5.png");
            PictureBox pictureBox;
            // Mono disables the owner while the Options dialog is modal, and a tile then reads as
            // disabled too; the form is enabled while the tiles are read and repainted.
            bool formEnabled = this.Enabled;
            this.Enabled = true;

            foreach (Control c in this.Controls)
            {
                if (c.GetType().Name == "PictureBox")
                {
                    pictureBox = (PictureBox)c;

                    // A null flip slot never equals a tile, so unused slots don't mark anything as
                    // face up.
                    boolFlippedPicture = pictureBox.Equals(flip1PictureBox) | pictureBox.Equals(flip2PictureBox) | pictureBox.Equals(flip3PictureBox);

                    if (!boolFlippedPicture)
                    {
                        if (pictureBox.Enabled)
                        {
                            pictureBox.Image = flipImage;
                        }
                    }
                    else
                    {
                        // This must come first: GetImage draws the box's current image as the
                        // background, so without it the old color would stay under the icon.
                        pictureBox.Image = imageFlippedTile;
                        pictureBox.Image = GetImage(pictureBox, AppSettings.imageCategory + pictureBox.Tag + ".ico");
                    }
                }
            }
            this.Enabled = formEnabled;
        }

        /// <summary>
        /// Runs once levelNum tiles are face up. Tags are compared as strings; any levelNum other
        /// than 2 or 3 never matches and only passes the turn.
        /// </summary>
        private void CheckForMatch()
        {
            bool doesMatch = false;

            if (AppSettings.levelNum == 2)
            {
                doesMatch = flip1PictureBox.Tag.ToString() == flip2PictureBox.Tag.ToString();
            }
            else if (AppSettings.levelNum == 3)
            {
                doesMatch = flip1PictureBox.Tag.ToString() == flip2PictureBox.Tag.ToString() &
                    flip2PictureBox.Tag.ToString() == flip3PictureBox.Tag.ToString();
            }

            // A match scores for the current player, who keeps the turn, and the matched tiles
            // shrink away.
            if (doesMatch)
            {
                PlayerArray[playerArrayIndex].matchesNum += 1;
                totalMatches++;
                SetStatusBarText();
                if (AppSettings.playSounds)
                {
                    Sound.PlaySound("MemoryTiles.Sound", "Zap.wav", this.Handle);
                }

                // Slots are cleared so the Flip left in slot 0 by the last click does not reach
                // the icon step when the shrink ends.
                for (int x = 0; x <= AnimateArray.GetUpperBound(0); x++)
                {
                    AnimateArray[x].animateAction = MainForm.AnimateActions.None;
                    AnimateArray[x].myPictureBox = null;
                }
                AnimateArray[0].myPictureBox = flip1PictureBox;
                AnimateArray[0].animateAction = MainForm.AnimateActions.Shrink;
                AnimateArray[1].myPictureBox = flip2PictureBox;
                AnimateArray[1].animateAction = MainForm.AnimateActions.Shrink;
                // Disabled tiles no longer raise Click. Once the references are nulled, neither
                // the click handler nor ChangeTileColor treats them as face up.
                flip1PictureBox.Enabled = false;
                flip2PictureBox.Enabled = false;
                flip1PictureBox = null;
                flip2PictureBox = null;

                if (AppSettings.levelNum == 3)
                {
                    AnimateArray[2].myPictureBox = flip3PictureBox;
                    AnimateArray[2].animateAction = MainForm.AnimateActions.Shrink;
                    flip3PictureBox.Enabled = false;
                    flip3PictureBox = null;
                }

                // Resetting to 0 sends the next click to case 0, and keeps the end of the shrink
                // from counting another set in animateTimer_Tick.
                flipCount = 0;
                animateTimer.Enabled = true;
                Application.DoEvents();
                // Allow the shrink to finish up
                Thread.Sleep(100);
                CheckGameOver();
            }
            else
            {
                // On a miss the tiles stay face up; the next click, in case 2 or 3 of
                // TilePictureBoxClickHandler, turns some or all of them back.
                SwitchPlayers();
            }
        }

        /// <summary>
        /// The game ends once totalMatches reaches tileCount / levelNum; for example, 30 tiles at
        /// level 3 need 10 matches. Single-player games stop the clock and may record scores, and
        /// two-player games only report each player's matches.
        /// </summary>
        private void CheckGameOver()
        {
            if (totalMatches < AppSettings.tileCount / AppSettings.levelNum)
            {
                return;
            }

            if (AppSettings.playerCount == 1)
            {
                this.gameTimer.Enabled = false;
                string keyNameSubPath = "";
                // Score lists are kept per board size; a tileCount other than 30 or 60 leaves the
                // prefix empty, so the keys become just "Sets" and "Time".
                if (AppSettings.tileCount == 30)
                {
                    // Small Board
                    keyNameSubPath = "SmallBoard";
                }
                else if (AppSettings.tileCount == 60)
                {
                    // Large Board
                    keyNameSubPath = "LargeBoard";
                }

                bool isHighScore = false;

                // These are two separate ifs rather than one ||, so a new Sets record still lets
                // the Time list be checked and saved.
                if (HighScoreAchieved(keyNameSubPath + "Sets"))
                {
                    isHighScore = true;
                }
                if (HighScoreAchieved(keyNameSubPath + "Time"))
                {
                    isHighScore = true;
                }

                if (isHighScore)
                {
                    if (AppSettings.playSounds)
                    {
                        Sound.PlaySound("MemoryTiles.Sound", "Chimes.wav", this.Handle);
                    }
                    Application.DoEvents();
                    Form scoresForm = new ScoresForm();
                    scoresForm.ShowDialog(this);
                    scoresForm.Dispose();
                }
            }
            else if (AppSettings.playerCount == 2)
            {
                // Both players' matches go in one box, with no winner picked.
                string sMessage = PlayerArray[0].matchesNum.ToString() + " matches for ";
                sMessage = sMessage + PlayerArray[0].name + "\n";
                sMessage = sMessage + PlayerArray[1].matchesNum.ToString() + " matches for ";
                sMessage = sMessage + PlayerArray[1].name;
                MessageBox.Show(sMessage, "Game Over", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }

        }

        /// <summary>
        /// Counts whole seconds while enabled; at 99999 the timer stops and the value stays there.
        /// Only single-player games show the time.
        /// </summary>
        private void gameTimer_Tick(System.Object sender, System.EventArgs e)
        {
            if (gameTimeSeconds == 99999)
            {
                this.gameTimer.Enabled = false;
            }
            else
            {
                gameTimeSeconds = gameTimeSeconds + 1;
                if (AppSettings.playerCount == 1)
                {
                    timeStatusBarPanel.Text = "Time: " + gameTimeSeconds;
                }
            }
        }

        /// <summary>
        /// Returns a new 60×60 bitmap owned by the caller: the box's current image at (0, 0) with
        /// the named icon drawn at (16, 10). The box must already have an image, since DrawImage
        /// throws on null.
        /// </summary>
        private Bitmap GetImage(PictureBox myPictureBox, string imageName)
        {
            Bitmap tempImage = new Bitmap(60, 60, PixelFormat.Format32bppPArgb);
            Graphics tempGraphics = Graphics.FromImage(tempImage);
            tempGraphics.DrawImage(myPictureBox.Image, 0, 0);
            tempGraphics.DrawIcon((Icon)imageResourceManager.GetObject(imageName), 16, 10);
            tempGraphics.Dispose();
            return tempImage;
        }

        /// <summary>
        /// Builds the deck of tags. It shuffles ids 0–29, copies the first tileCount / levelNum of
        /// them levelNum - 1 more times, then shuffles the whole array. tileCount must be at least
        /// 30 because the first loops write indices 0–29, and ids never exceed 29.
        /// </summary>
        private int[] GetIntArray()
        {
            int i;
            int j;
            int n;

            int[] intArray = new int[AppSettings.tileCount];
            for (i = 0; i < 30; i += 1)
            {
                intArray[i] = i;
            }

            // Seeded from the clock's tick count truncated to int, so deals vary from game to
            // game.
            Random RandObj = new Random((int)DateTime.Now.Ticks);
            for (i = 0; i < 30; i += 1)
            {
                // Random.Next excludes its upper bound, so n here runs from 0 to 28; swaps keep
                // the permutation of 0–29.
                n = RandObj.Next(0, 29);
                j = intArray[i];
                intArray[i] = intArray[n];
                intArray[n] = j;
            }

            // Example, 30 tiles at level 3: j starts at 10, and the loops copy entries 0–9 into
            // 10–19 and again into 20–29, giving ten ids three times each. With 60 tiles at level
            // 2, entries 0–29 fill 30–59.
            j = AppSettings.tileCount / AppSettings.levelNum;

            for (n = 0; n < AppSettings.levelNum - 1; n++)
            {
                for (int k = 0; k < AppSettings.tileCount / AppSettings.levelNum; k++)
                {
                    intArray[j] = intArray[k];
                    j += 1;
                }
            }

            // The second pass moves i over 0 to tileCount - 2 and draws n from 0 to tileCount - 3.
            // Swapping never changes how many times each id occurs.
            for (i = 0; i < intArray.GetUpperBound(0); i += 1)
            {
                n = RandObj.Next(0, intArray.GetUpperBound(0) - 1);
                j = intArray[i];
                intArray[i] = intArray[n];
                intArray[n] = j;
            }

            return intArray;
        }

        /// <summary>
        /// Parses N from "tileNPictureBox". TrimStart and TrimEnd strip any run of the given
        /// characters, not whole words: "tile12PictureBox" loses t, i, l, e at the front and
        /// letters of "PictureBox" at the back, leaving "12". Digits belong to neither set; a
        /// remainder that is not a number makes Convert.ToInt32 throw.
        /// </summary>
        private int GetTileIndex(string pictureBoxName)
        {
            string tileName = pictureBoxName.TrimStart("tile".ToCharArray());
            tileName = tileName.TrimEnd("PictureBox".ToCharArray());
            return Convert.ToInt32(tileName);
        }

        /// <summary>
        /// Decides whether the current single-player result makes the top NUM_SCORES of one list,
        /// and saves the list only if it does. The view is sorted ascending and trimmed from the
        /// end, so lower scores rank higher.
        /// </summary>
        private bool HighScoreAchieved(string keyName)
        {
            DataView dv = Settings.GetScores(keyName);

            DataRow dataRow = dv.Table.NewRow();
            dataRow["date"] = DateTime.Now.ToShortDateString();
            dataRow["name"] = PlayerArray[0].name;

            if (keyName.IndexOf("Sets") != -1)
            {
                dataRow["score"] = PlayerArray[0].setsNum;
            }
            else if (keyName.IndexOf("Time") != -1)
            {
                // The Time list ranks by gameTimeSeconds, the Sets list by setsNum.
                dataRow["score"] = gameTimeSeconds;
            }

            // score_new marks the candidate row with "T" so it can be found again after trimming;
            // every row is reset to "F" before saving.
            dataRow["score_new"] = "T";
            dv.Table.Rows.Add(dataRow);
            // Ties on score fall back to date and then score_new. "F" sorts before "T", so an
            // existing entry with the same score and date stays ahead of the new one.
            dv.Sort = "score, date, score_new";

            // Example: stored times 40, 55, 60, 70, 90 and a new 65 make six rows; deleting the
            // last drops 90 and the new row survives. A new 95 would itself be deleted.
            while (dv.Count > NUM_SCORES)
            {
                dv.Delete(dv.Count - 1);
            }

            dv.Sort = "score_new";

            // DataView.Find searches on the current sort key, which is why the sort was switched
            // to score_new first.
            bool isHighScore = dv.Find("T") != -1;

            for (int i = 0; i < dv.Count; i += 1)
            {
                dv[i]["score_new"] = "F";
            }

            // Puts the view back in rank order before it is handed to SaveScores.
            dv.Sort = "score, date, score_new";

            if (isHighScore)
            {
                Settings.SaveScores(dv, keyName);
            }

            return isHighScore;
        }

        /// <summary>
        /// Deals a new board. Every tile box gets the face-down frame; boxes numbered below
        /// tileCount are shown, enabled and given the next tag, and the rest are hidden and
        /// disabled.
        /// </summary>
        private void LoadTiles()
        {
            // Hourglass
            this.Cursor = Cursors.WaitCursor;

            Image flipImage = (Image)tileResourceManager.GetObject(AppSettings.tileColor + "Flip0.png");
            PictureBox pictureBox;
            int[] intArray = GetIntArray();
            int k = 0;

            // Controls are visited in the order InitializeComponent added them (tile2, tile59 down
            // to tile3, tile1, tile0), not by tile number. The tags are already shuffled, so the
            // order doesn't matter, and k advances once per shown tile.
            foreach (Control c in this.Controls)
            {
                if (c.GetType().Name == "PictureBox")
                {
                    pictureBox = (PictureBox)c;
                    pictureBox.Image = flipImage;

                    // For a 30-tile board this shows tiles 0–29, the first five rows of the left
                    // block; 60 shows all tiles.
                    if (GetTileIndex(pictureBox.Name) < AppSettings.tileCount)
                    {
                        pictureBox.Visible = true;
                        pictureBox.Enabled = true;
                        pictureBox.Tag = intArray[k].ToString();
                        k += 1;
                    }
                    else
                    {
                        pictureBox.Visible = false;
                        pictureBox.Enabled = false;
                    }
                }
            }

            // Normal
            this.Cursor = Cursors.Default;
        }

        /// <summary>
        /// Each button clicks the matching menu item, so toolbar and menu share
        /// MainMenuItemHandler; separator buttons match no branch.
        /// </summary>
        private void mainToolBar_ButtonClick(object sender, ToolBarButtonClickEventArgs e)
        {
            if (e.Button == this.newToolBarButton)
            {
                this.gameNewMenuItem.PerformClick();
            }
            else if (e.Button == this.scoresToolBarButton)
            {
                this.gameScoresMenuItem.PerformClick();
            }
            else if (e.Button == this.boardsToolBarButton)
            {
                this.optionsBoardsMenuItem.PerformClick();
            }
            else if (e.Button == this.colorsToolBarButton)
            {
                this.optionsColorsMenuItem.PerformClick();
            }
            else if (e.Button == this.imagesToolBarButton)
            {
                this.optionsImagesMenuItem.PerformClick();
            }
            else if (e.Button == this.levelsToolBarButton)
            {
                this.optionsLevelsMenuItem.PerformClick();
            }
            else if (e.Button == this.playersToolBarButton)
            {
                this.optionsPlayersMenuItem.PerformClick();
            }
            else if (e.Button == this.soundsToolBarButton)
            {
                this.optionsSoundsMenuItem.PerformClick();
            }
            else if (e.Button == this.aboutToolBarButton)
            {
                this.helpAboutMenuItem.PerformClick();
            }
            else if (e.Button == this.exitToolBarButton)
            {
                this.gameExitMenuItem.PerformClick();
            }
        }

        /// <summary>
        /// Settings are saved before the closing sound, and the close is never cancelled.
        /// </summary>
        private void MainForm_Closing(object sender, CancelEventArgs e)
        {
            Settings.SaveAppSettings();
            if (AppSettings.playSounds)
            {
                Sound.PlaySound("MemoryTiles.Sound", "Shut Down.wav", this.Handle);
                // Give time to play then terminate the program
                Thread.Sleep(2000);
            }
        }

        /// <summary>
        /// Order matters here. Settings are read first because the rest depends on AppSettings, and
        /// both resource managers must exist before StartNewGame, whose LoadTiles reads
        /// tileResourceManager.
        /// </summary>
        private void MainForm_Load(System.Object sender, System.EventArgs e)
        {
            this.helpFile = Application.StartupPath + "\\Memory Tiles.chm";
            Settings.GetAppSettings();

            if (AppSettings.playSounds)
            {
                this.soundsToolBarButton.Pushed = AppSettings.playSounds;
            }

            if (AppSettings.playSounds)
            {
                Sound.PlaySound("MemoryTiles.Sound", "Start.wav", this.Handle);
            }

            myAssembly = Assembly.GetExecutingAssembly();
            // The two embedded resource sets are MemoryTiles.Image for tile icons and
            // MemoryTiles.Tile for animation frames.
            imageResourceManager = new System.Resources.ResourceManager("MemoryTiles.Image", myAssembly);
            tileResourceManager = new System.Resources.ResourceManager("MemoryTiles.Tile", myAssembly);
            SetBoardSize();
            StartNewGame();
            // Brings the sound menu check and toolbar button in line with the loaded setting; the
            // menu item starts out checked.
            SetSounds(AppSettings.playSounds);
        }

        /// <summary>
        /// One dispatcher for every menu Click, matched by reference on sender. Each Options item
        /// opens the same modal dialog on a different tab and disposes it after it closes.
        /// </summary>
        private void MainMenuItemHandler(object sender, System.EventArgs e)
        {
            if (sender == this.gameNewMenuItem)
            {
                StartNewGame();
            }
            else if (sender == this.gameScoresMenuItem)
            {
                Form scoresForm = new ScoresForm();
                scoresForm.ShowDialog(this);
                scoresForm.Dispose();
            }
            else if (sender == this.gameExitMenuItem)
            {
                this.Close();
            }
            else if (sender == this.optionsBoardsMenuItem)
            {
                OptionsForm optionsForm = new OptionsForm();
                optionsForm.OptionsTabControl.SelectedTab = optionsForm.BoardsTabPage;
                optionsForm.ShowDialog(this);
                optionsForm.Dispose();
            }
            else if (sender == this.optionsColorsMenuItem)
            {
                OptionsForm optionsForm = new OptionsForm();
                optionsForm.OptionsTabControl.SelectedTab = optionsForm.ColorsTabPage;
                optionsForm.ShowDialog(this);
                optionsForm.Dispose();
            }
            else if (sender == this.optionsImagesMenuItem)
            {
                OptionsForm optionsForm = new OptionsForm();
                optionsForm.OptionsTabControl.SelectedTab = optionsForm.ImagesTabPage;
                optionsForm.ShowDialog(this);
                optionsForm.Dispose();
            }
            else if (sender == this.optionsLevelsMenuItem)
            {
                OptionsForm optionsForm = new OptionsForm();
                optionsForm.OptionsTabControl.SelectedTab = optionsForm.LevelsTabPage;
                optionsForm.ShowDialog(this);
                optionsForm.Dispose();
            }
            else if (sender == this.optionsPlayersMenuItem)
            {
                OptionsForm optionsForm = new OptionsForm();
                optionsForm.OptionsTabControl.SelectedTab = optionsForm.PlayersTabPage;
                optionsForm.ShowDialog(this);
                optionsForm.Dispose();
            }
            else if (sender == this.optionsSoundsMenuItem)
            {
                // The sound item keeps no state of its own; SetSounds flips the stored setting and
                // updates both controls.
                SetSounds(!AppSettings.playSounds);
            }
            else if (sender == this.viewToolbarMenuItem)
            {
                // The check mark and the visibility are toggled separately; they stay in step
                // because both start true.
                this.viewToolbarMenuItem.Checked = !this.viewToolbarMenuItem.Checked;
                this.mainToolBar.Visible = !this.mainToolBar.Visible;
            }
            else if (sender == this.viewStatusBarMenuItem)
            {
                this.viewStatusBarMenuItem.Checked = !this.viewStatusBarMenuItem.Checked;
                this.mainStatusBar.Visible = !this.mainStatusBar.Visible;
            }
            else if (sender == this.helpContentsMenuItem)
            {
                Help.ShowHelp(this, this.helpFile);
            }
            else if (sender == this.helpIndexMenuItem)
            {
                Help.ShowHelpIndex(this, this.helpFile);
            }
            else if (sender == this.helpSearchMenuItem)
            {
                Help.ShowHelp(this, this.helpFile, HelpNavigator.Find, "");
            }
            else if (sender == this.helpLicenseMenuItem)
            {
                Help.ShowHelp(this, this.helpFile, HelpNavigator.KeywordIndex, "License");
            }
            else if (sender == this.helpAboutMenuItem)
            {
                Form aboutForm = new AboutForm();
                aboutForm.ShowDialog(this);
                aboutForm.Dispose();
            }
        }

        /// <summary>
        /// Owner-draws a submenu item: the icon from toolBarImageList at the left edge, the text
        /// offset by the image width, and any shortcut right-aligned. The icon is picked by the
        /// item's exact Text, so changing a caption without this switch drops its icon.
        /// </summary>
        private void MenuItemDrawHandler(object sender, DrawItemEventArgs e)
        {
            #region Declarations

            MenuItem thisMenuItem = (MenuItem)sender;
            int imageIndex = 0;
            SolidBrush drawBrush;
            StringFormat stringFormat;
            string shortcutString;

            #endregion

            #region Select image index

            switch (thisMenuItem.Text)
            {
                case "&New":
                    imageIndex = 0;
                    break;
                case "&High Scores...":
                    imageIndex = 1;
                    break;
                case "E&xit":
                    imageIndex = 2;
                    break;
                case "&Boards...":
                    imageIndex = 3;
                    break;
                case "&Colors...":
                    imageIndex = 4;
                    break;
                case "&Images...":
                    imageIndex = 5;
                    break;
                case "&Levels...":
                    imageIndex = 6;
                    break;
                case "&Players...":
                    imageIndex = 7;
                    break;
                case "&Contents...":
                    imageIndex = 9;
                    break;
                case "&Index...":
                    imageIndex = 10;
                    break;
                case "&Search...":
                    imageIndex = 11;
                    break;
                case "&License Agreement...":
                    imageIndex = 12;
                    break;
                case "&About Memory Tiles...":
                    imageIndex = 13;
                    break;
                // -1 makes the drawing step skip the icon.
                default:
                    imageIndex = -1;
                    break;
            }
            #endregion

            #region drawing settings

            drawBrush = new SolidBrush(SystemColors.MenuText);

            // Disabled items draw gray; enabled items use highlight text only while selected, over
            // the background DrawBackground paints for that state.
            if (thisMenuItem.Enabled)
            {
                if ((e.State & DrawItemState.Selected) == DrawItemState.Selected)
                {
                    drawBrush.Color = SystemColors.HighlightText;
                }
            }
            else
            {
                drawBrush.Color = SystemColors.GrayText;
            }

            stringFormat = new StringFormat();
            // Show turns "&New" into "New" with the N underlined instead of printing the
            // ampersand.
            stringFormat.HotkeyPrefix = System.Drawing.Text.HotkeyPrefix.Show;
            #endregion

            #region draw

            // Draw background
            e.DrawBackground();

            // Draw image
            if (imageIndex > -1)
            {
                this.toolBarImageList.Draw(e.Graphics, e.Bounds.Left, e.Bounds.Top + 1, imageIndex);
            }

            // Draw menu item text
            e.Graphics.DrawString(thisMenuItem.Text, SystemInformation.MenuFont, drawBrush,
                e.Bounds.X + toolBarImageList.ImageSize.Width, e.Bounds.Top + 1, stringFormat);

            // Draw shortcut text
            if (thisMenuItem.ShowShortcut && thisMenuItem.Shortcut != Shortcut.None)
            {
                // Makes display text from the enum name by inserting "+" before a later capital;
                // for example, CtrlN becomes "Ctrl+N". F1 and F2, the only shortcuts set on these
                // items, stay unchanged.
                shortcutString = thisMenuItem.Shortcut.ToString();

                for (int i = 1; i < thisMenuItem.Shortcut.ToString().Length; i++)
                {
                    if (Char.IsUpper(thisMenuItem.Shortcut.ToString(), i))
                    {
                        shortcutString = shortcutString.Insert(i, "+");
                    }
                }

                // Measuring the text plus "XX" leaves about two characters of margin at the right
                // edge.
                e.Graphics.DrawString(shortcutString, SystemInformation.MenuFont, drawBrush,
                    e.Bounds.Right - (int)e.Graphics.MeasureString(shortcutString + "XX", SystemInformation.MenuFont).Width,
                    e.Bounds.Top + 1, stringFormat);
            }
            #endregion

            drawBrush.Dispose();
            stringFormat.Dispose();
        }

        /// <summary>
        /// Gives every item in a submenu the same width, measured from one fixed caption per parent
        /// menu (plus one "X" in the Game menu), and a height of the text height plus 4. Casting
        /// Parent to MenuItem requires the item to sit in a submenu, which holds for each
        /// owner-drawn item here.
        /// </summary>
        private void MenuItemMeasureHandler(object sender, System.Windows.Forms.MeasureItemEventArgs e)
        {
            MenuItem thisMenuItem = (MenuItem)sender;
            MenuItem parent = (MenuItem)thisMenuItem.Parent;
            int itemWidth = 0;
            switch (parent.Text)
            {
                case "&Game":
                    itemWidth = (int)e.Graphics.MeasureString(gameScoresMenuItem.Text, SystemInformation.MenuFont).Width
                        + (int)e.Graphics.MeasureString("X", SystemInformation.MenuFont).Width;
                    break;
                case "&Options":
                    itemWidth = (int)e.Graphics.MeasureString(optionsPlayersMenuItem.Text, SystemInformation.MenuFont).Width;
                    break;
                case "&Help":
                    itemWidth = (int)e.Graphics.MeasureString(helpAboutMenuItem.Text, SystemInformation.MenuFont).Width;
                    break;
                default:
                    itemWidth = 100;
                    break;
            }

            e.ItemHeight = (int)e.Graphics.MeasureString(thisMenuItem.Text, SystemInformation.MenuFont).Height + 4;
            e.ItemWidth = itemWidth;
        }

        /// <summary>
        /// Resizes the form for 30 or 60 tiles, while any other tileCount keeps the current size.
        /// In both cases the form is then centered on its screen; for example, a 408-wide form on a
        /// 1024-wide screen gets Left = 308.
        /// </summary>
        public void SetBoardSize()
        {
            if (AppSettings.tileCount == 30)
            {
                this.Height = SMALL_BOARD_HEIGHT;
                this.Width = SMALL_BOARD_WIDTH;
            }
            else if (AppSettings.tileCount == 60)
            {
                this.Height = LARGE_BOARD_HEIGHT;
                this.Width = LARGE_BOARD_WIDTH;
            }

            Rectangle sr = Screen.GetBounds(this);
            this.Left = (sr.Width - this.Width) / 2;
            this.Top = (sr.Height - this.Height) / 2;
        }

        /// <summary>
        /// Sets the flag, the menu check and the toolbar button together so the three stay in step.
        /// </summary>
        public void SetSounds(bool playSounds)
        {
            AppSettings.playSounds = playSounds;
            this.optionsSoundsMenuItem.Checked = playSounds;
            this.soundsToolBarButton.Pushed = playSounds;
        }

        /// <summary>
        /// Shows the current player's name with sets and time in single-player games, or matches
        /// with an empty time panel in two-player games.
        /// </summary>
        private void SetStatusBarText()
        {
            playerStatusBarPanel.Text = PlayerArray[playerArrayIndex].name;
            if (AppSettings.playerCount == 1)
            {
                flipStatusBarPanel.Text = "Sets Flipped: " + PlayerArray[playerArrayIndex].setsNum;
                timeStatusBarPanel.Text = "Time: " + gameTimeSeconds;
            }
            else
            {
                flipStatusBarPanel.Text = "Matches: " + PlayerArray[playerArrayIndex].matchesNum;
                timeStatusBarPanel.Text = "";
            }
        }

        /// <summary>
        /// Resets both players' counts (names are kept), the clock, the matches and the face-up
        /// tiles, and makes player 1 current before dealing. The clock is left stopped until the
        /// first tile click.
        /// </summary>
        public void StartNewGame()
        {
            for (int i = 0; i <= PlayerArray.GetUpperBound(0); i++)
            {
                PlayerArray[i].matchesNum = 0;
                PlayerArray[i].setsNum = 0;
            }

            gameTimeSeconds = 0;
            totalMatches = 0;
            flipCount = 0;
            flip1PictureBox = null;
            flip2PictureBox = null;
            flip3PictureBox = null;
            playerArrayIndex = 0;
            gameTimer.Enabled = false;
            SetStatusBarText();
            LoadTiles();
        }

        /// <summary>
        /// Does nothing with one player; with two, it alternates between index 0 and 1 and
        /// refreshes the status bar.
        /// </summary>
        private void SwitchPlayers()
        {
            if (AppSettings.playerCount == 2)
            {
                if (playerArrayIndex == 1)
                {
                    playerArrayIndex = 0;
                }
                else
                {
                    playerArrayIndex = 1;
                }
                SetStatusBarText();
            }
        }

        /// <summary>
        /// Handles a tile click as a state machine on flipCount. It only decides which boxes turn
        /// and how; frames, set counting and the match check happen later in animateTimer_Tick.
        /// </summary>
        private void TilePictureBoxClickHandler(System.Object sender, System.EventArgs e)
        {
            bool boolFlipAvailable = false;

            // The single-player clock starts on the first click of a game, not when the board is
            // dealt.
            if (AppSettings.playerCount == 1 && !gameTimer.Enabled)
            {
                gameTimer.Enabled = true;
            }

            PictureBox pictureBox = (PictureBox)sender;
            // True when the clicked tile is already face up in this attempt.
            bool boolIsPictureBoxInFlipArea = pictureBox.Equals(flip1PictureBox) | pictureBox.Equals(flip2PictureBox) | pictureBox.Equals(flip3PictureBox);

            // Every click starts from empty slots so nothing from the last animation replays; if
            // no branch below queues a slot, the timer is not started.
            for (int x = 0; x <= AnimateArray.GetUpperBound(0); x++)
            {
                AnimateArray[x].animateAction = MainForm.AnimateActions.None;
                AnimateArray[x].myPictureBox = null;
            }

            switch (flipCount)
            {
                case 0:
                    // Flip up new match
                    AnimateArray[0].myPictureBox = pictureBox;
                    AnimateArray[0].animateAction = MainForm.AnimateActions.Flip;
                    flip1PictureBox = pictureBox;
                    flipCount = 1;
                    boolFlipAvailable = true;
                    break;
                // Clicking the one face-up tile again does nothing.
                case 1:
                    if (!boolIsPictureBoxInFlipArea)
                    {
                        // Match new
                        AnimateArray[0].myPictureBox = pictureBox;
                        AnimateArray[0].animateAction = MainForm.AnimateActions.Flip;
                        flip2PictureBox = pictureBox;
                        flipCount = 2;
                        boolFlipAvailable = true;
                    }
                    break;
                // At level 2, two face-up tiles here mean the last attempt missed, since a match
                // resets flipCount to 0. A new tile turns both back and becomes the first of a new
                // attempt; clicking one of the two keeps it face up as flip1 and turns the other
                // back. At level 3 this only adds a third tile.
                case 2:
                    if (AppSettings.levelNum == 2)
                    {
                        if (!boolIsPictureBoxInFlipArea)
                        {
                            // Match new
                            AnimateArray[0].myPictureBox = pictureBox;
                            AnimateArray[0].animateAction = MainForm.AnimateActions.Flip;
                            AnimateArray[1].myPictureBox = flip1PictureBox;
                            AnimateArray[1].animateAction = MainForm.AnimateActions.Unflip;
                            AnimateArray[2].myPictureBox = flip2PictureBox;
                            AnimateArray[2].animateAction = MainForm.AnimateActions.Unflip;

                            flip1PictureBox = pictureBox;
                            flip2PictureBox = null;
                            flip3PictureBox = null;
                        }
                        else if (pictureBox.Name == flip1PictureBox.Name)
                        {
                            // Click on flip1 match new
                            AnimateArray[0].myPictureBox = flip2PictureBox;
                            AnimateArray[0].animateAction = MainForm.AnimateActions.Unflip;

                            flip2PictureBox = null;
                        }
                        else if (pictureBox.Name == flip2PictureBox.Name)
                        {
                            // Click on flip2 match new
                            AnimateArray[0].myPictureBox = flip1PictureBox;
                            AnimateArray[0].animateAction = MainForm.AnimateActions.Unflip;
                            flip1PictureBox = pictureBox;
                            flip2PictureBox = null;
                        }

                        flipCount = 1;
                        boolFlipAvailable = true;
                    }
                    else if (AppSettings.levelNum == 3)
                    {
                        // Clicking an already face-up tile here does nothing and starts no
                        // animation.
                        if (!boolIsPictureBoxInFlipArea)
                        {
                            AnimateArray[0].myPictureBox = pictureBox;
                            AnimateArray[0].animateAction = MainForm.AnimateActions.Flip;
                            flip3PictureBox = pictureBox;
                            flipCount = 3;
                            boolFlipAvailable = true;
                        }
                    }
                    break;
                // Three face-up tiles occur only after a missed level-3 attempt. A new tile turns
                // all three back and starts a new attempt; clicking one of them keeps that tile as
                // flip1 and turns the other two back.
                case 3:
                    if (!boolIsPictureBoxInFlipArea)
                    {
                        // Unmatch new
                        AnimateArray[0].myPictureBox = pictureBox;
                        AnimateArray[0].animateAction = MainForm.AnimateActions.Flip;
                        AnimateArray[1].myPictureBox = flip1PictureBox;
                        AnimateArray[1].animateAction = MainForm.AnimateActions.Unflip;
                        AnimateArray[2].myPictureBox = flip2PictureBox;
                        AnimateArray[2].animateAction = MainForm.AnimateActions.Unflip;
                        AnimateArray[3].myPictureBox = flip3PictureBox;
                        AnimateArray[3].animateAction = MainForm.AnimateActions.Unflip;

                        flip1PictureBox = pictureBox;
                        flip2PictureBox = null;
                        flip3PictureBox = null;
                    }
                    else if (pictureBox.Name == flip1PictureBox.Name)
                    {
                        // Click on flip1 unmatch
                        AnimateArray[0].myPictureBox = flip2PictureBox;
                        AnimateArray[0].animateAction = MainForm.AnimateActions.Unflip;
                        AnimateArray[1].myPictureBox = flip3PictureBox;
                        AnimateArray[1].animateAction = MainForm.AnimateActions.Unflip;

                        flip2PictureBox = null;
                        flip3PictureBox = null;
                    }
                    else if (pictureBox.Name == flip2PictureBox.Name)
                    {
                        // Click on flip2 unmatch
                        AnimateArray[0].myPictureBox = flip1PictureBox;
                        AnimateArray[0].animateAction = MainForm.AnimateActions.Unflip;
                        AnimateArray[1].myPictureBox = flip3PictureBox;
                        AnimateArray[1].animateAction = MainForm.AnimateActions.Unflip;

                        flip1PictureBox = flip2PictureBox;
                        flip2PictureBox = null;
                        flip3PictureBox = null;
                    }
                    else if (pictureBox.Name == flip3PictureBox.Name)
                    {
                        // Click on flip3 unmatch
                        AnimateArray[0].myPictureBox = flip1PictureBox;
                        AnimateArray[0].animateAction = MainForm.AnimateActions.Unflip;
                        AnimateArray[1].myPictureBox = flip2PictureBox;
                        AnimateArray[1].animateAction = MainForm.AnimateActions.Unflip;

                        flip1PictureBox = flip3PictureBox;
                        flip2PictureBox = null;
                        flip3PictureBox = null;
                    }
                    // Each branch of this case leaves exactly one tile face up.
                    flipCount = 1;
                    boolFlipAvailable = true;
                    break;
            }

            // Check to see if we need to animate
            if (boolFlipAvailable)
            {
                if (AppSettings.playSounds)
                {
                    Sound.PlaySound("MemoryTiles.Sound", "Flip.wav", this.Handle);
                }
                // The flip sound plays only when a tile actually turns, and enabling the timer
                // starts the frame sequence at animateIndex.
                animateTimer.Enabled = true;
            }
        }
    }
}
