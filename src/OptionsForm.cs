/*
 * Shows the game's options on six tab pages and moves values between their controls and the shared
 * settings on MainForm. When the form loads, the Init methods copy MainForm.AppSettings and the
 * two player names into the radio buttons and text boxes; the events this raises are then
 * discarded by clearing changedPages and disabling Apply. Later edits go through two shared
 * handlers that record the edited page in changedPages, and Apply runs the matching Change method
 * for each recorded page, which writes the settings back and calls the owner form. OK applies any
 * pending edits and closes, Default resets and applies only the visible page, and Cancel has no
 * click handler and applies nothing. The owner must be a MainForm, because every Change method
 * casts Owner to it.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace MemoryTiles
{
	/// <summary>
	/// OptionsForm.
	/// </summary>
	public class OptionsForm : System.Windows.Forms.Form
	{
		// form
		private System.Windows.Forms.TabControl optionsTabControl;
		private System.Windows.Forms.TabPage    boardsTabPage;
		/// <summary>
		/// Every page uses the same nesting: TabPage, then one Panel, then the page's controls. The
		/// panel makes that page's radio buttons a single exclusive group, and the change handlers
		/// find the edited page as the control's Parent.Parent. A control placed straight on a
		/// TabPage, or inside a nested panel, would record some other object whose Name matches no
		/// case in applyButton_Click, so its edits would never be applied.
		/// </summary>
		private System.Windows.Forms.Panel      boardsPanel;
		private System.Windows.Forms.RadioButton boardsSmallRadioButton;
		private System.Windows.Forms.RadioButton boardsLargeRadioButton;
		private System.Windows.Forms.TabPage	 colorsTabPage;
		private System.Windows.Forms.Panel		 colorsPanel;
		private System.Windows.Forms.RadioButton colorsBlueRadioButton;
		private System.Windows.Forms.RadioButton colorsGreenRadioButton;
		private System.Windows.Forms.RadioButton colorsPurpleRadioButton;
		private System.Windows.Forms.RadioButton colorsRedRadioButton;
		private System.Windows.Forms.RadioButton colorsYellowRadioButton;
		private System.Windows.Forms.TabPage	 imagesTabPage;
		private System.Windows.Forms.Panel		 imagesPanel;
		private System.Windows.Forms.RadioButton imagesTransportationRadioButton;
		private System.Windows.Forms.RadioButton imagesBusinessRadioButton;
		private System.Windows.Forms.RadioButton imagesCommunicationRadioButton;
		private System.Windows.Forms.RadioButton imagesComputerRadioButton;
		private System.Windows.Forms.RadioButton imagesCurrencyRadioButton;
		private System.Windows.Forms.RadioButton imagesFoodRadioButton;
		private System.Windows.Forms.RadioButton imagesHardwareRadioButton;
		private System.Windows.Forms.RadioButton imagesHouseholdRadioButton;
		private System.Windows.Forms.RadioButton imagesMusicRadioButton;
		private System.Windows.Forms.RadioButton imagesScienceRadioButton;
		private System.Windows.Forms.TabPage	 levelsTabPage;
		private System.Windows.Forms.Panel       levelsPanel;
		private System.Windows.Forms.RadioButton levelsMatch2RadioButton;
		private System.Windows.Forms.RadioButton levelsMatch3RadioButton;
		/// <summary>
		/// OK, Default and Apply each have a Click handler below; Cancel, declared further down,
		/// has none and works only through its DialogResult.
		/// </summary>
		private System.Windows.Forms.Button      okButton;
		private System.Windows.Forms.Button      defaultButton;
		private System.Windows.Forms.Button      applyButton;
		private System.Windows.Forms.TabPage     playersTabPage;
		private System.Windows.Forms.Panel       playersPanel;
		private System.Windows.Forms.TextBox     player2TextBox;
		private System.Windows.Forms.TextBox     player1TextBox;
		private System.Windows.Forms.RadioButton players2RadioButton;
		private System.Windows.Forms.RadioButton players1RadioButton;
		private System.Windows.Forms.TabPage     soundsTabPage;
		private System.Windows.Forms.Panel       soundsPanel;
		private System.Windows.Forms.RadioButton soundsOffRadioButton;
		private System.Windows.Forms.RadioButton soundsOnRadioButton;
		private System.Windows.Forms.RadioButton imagesAnimalRadioButton;
		private System.Windows.Forms.RadioButton imagesSportRadioButton;
		private System.Windows.Forms.RadioButton imagesSignRadioButton;
		private System.Windows.Forms.RadioButton imagesShapeRadioButton;
		private System.Windows.Forms.RadioButton imagesPlantRadioButton;
		private System.Windows.Forms.RadioButton imagesFlagRadioButton;
		private System.Windows.Forms.RadioButton imagesBuildingRadioButton;
		private System.Windows.Forms.Button      cancelButton;
		/// <summary>
		/// Container for non-control components; Dispose releases it only when it is not null.
		/// </summary>
		private System.ComponentModel.Container  components = null;
		// The pages edited since the dialog opened or since the last Apply.
		private System.Collections.ArrayList     changedPages = new System.Collections.ArrayList();

		/// <summary>
		/// These read-only properties return the form's own TabControl and TabPage instances, not
		/// copies, so anything done through them acts on the live dialog. Default reads
		/// optionsTabControl.SelectedTab, so a page selected through these properties is also the
		/// page Default resets.
		/// </summary>
		public TabControl OptionsTabControl {
			get {
				return optionsTabControl;
			}
		}

		public TabPage BoardsTabPage {
			get {
				return boardsTabPage;
			}
		}

		public TabPage ColorsTabPage {
			get {
				return colorsTabPage;
			}
		}

		public TabPage ImagesTabPage {
			get {
				return imagesTabPage;
			}
		}

		public TabPage LevelsTabPage {
			get {
				return levelsTabPage;
			}
		}

		public TabPage PlayersTabPage {
			get {
				return playersTabPage;
			}
		}

		public TabPage SoundsTabPage {
			get {
				return soundsTabPage;
			}
		}

		/// <summary>
		/// Default constructor.
		/// </summary>
		public OptionsForm ()
		{
			// Only builds and wires the controls; no setting is read here. The radio buttons and
			// name boxes get their values in OptionsForm_Load, so until the form is first loaded
			// every button is unchecked and both names are empty.
			InitializeComponent();
		}

		/// <summary>
		/// When disposing is true the component container is released first, then base.Dispose
		/// disposes the form and the controls in its Controls collection. When disposing is false
		/// only base.Dispose runs.
		/// </summary>
		protected override void Dispose (bool disposing)
		{
			if (disposing && components != null) {
				components.Dispose();
			}
			base.Dispose (disposing);
		}

		/// <summary>
		/// Creates every control, sets its layout and text, and attaches the event handlers: every
		/// radio button goes to RadioButtonCheckedChangedHandler and both name boxes to
		/// TextBoxTextChangedHandler. The handlers are attached before any value is loaded, so the
		/// Init methods run at Load do raise them, which is why OptionsForm_Load clears the change
		/// record afterwards.
		/// </summary>
		private void InitializeComponent ()
		{
			this.optionsTabControl = new System.Windows.Forms.TabControl();
			this.boardsTabPage = new System.Windows.Forms.TabPage();
			this.boardsLargeRadioButton = new System.Windows.Forms.RadioButton();
			this.boardsSmallRadioButton = new System.Windows.Forms.RadioButton();
			this.boardsPanel = new System.Windows.Forms.Panel();
			this.colorsTabPage = new System.Windows.Forms.TabPage();
			this.colorsPanel = new System.Windows.Forms.Panel();
			this.colorsYellowRadioButton = new System.Windows.Forms.RadioButton();
			this.colorsRedRadioButton = new System.Windows.Forms.RadioButton();
			this.colorsPurpleRadioButton = new System.Windows.Forms.RadioButton();
			this.colorsGreenRadioButton = new System.Windows.Forms.RadioButton();
			this.colorsBlueRadioButton = new System.Windows.Forms.RadioButton();
			this.imagesTabPage = new System.Windows.Forms.TabPage();
			this.imagesPanel = new System.Windows.Forms.Panel();
			this.imagesSportRadioButton = new System.Windows.Forms.RadioButton();
			this.imagesSignRadioButton = new System.Windows.Forms.RadioButton();
			this.imagesShapeRadioButton = new System.Windows.Forms.RadioButton();
			this.imagesScienceRadioButton = new System.Windows.Forms.RadioButton();
			this.imagesPlantRadioButton = new System.Windows.Forms.RadioButton();
			this.imagesMusicRadioButton = new System.Windows.Forms.RadioButton();
			this.imagesHouseholdRadioButton = new System.Windows.Forms.RadioButton();
			this.imagesHardwareRadioButton = new System.Windows.Forms.RadioButton();
			this.imagesFoodRadioButton = new System.Windows.Forms.RadioButton();
			this.imagesFlagRadioButton = new System.Windows.Forms.RadioButton();
			this.imagesCurrencyRadioButton = new System.Windows.Forms.RadioButton();
			this.imagesComputerRadioButton = new System.Windows.Forms.RadioButton();
			this.imagesCommunicationRadioButton = new System.Windows.Forms.RadioButton();
			this.imagesBusinessRadioButton = new System.Windows.Forms.RadioButton();
			this.imagesBuildingRadioButton = new System.Windows.Forms.RadioButton();
			this.imagesAnimalRadioButton = new System.Windows.Forms.RadioButton();
			this.imagesTransportationRadioButton = new System.Windows.Forms.RadioButton();
			this.levelsTabPage = new System.Windows.Forms.TabPage();
			this.levelsPanel = new System.Windows.Forms.Panel();
			this.levelsMatch3RadioButton = new System.Windows.Forms.RadioButton();
			this.levelsMatch2RadioButton = new System.Windows.Forms.RadioButton();
			this.playersTabPage = new System.Windows.Forms.TabPage();
			this.playersPanel = new System.Windows.Forms.Panel();
			this.player2TextBox = new System.Windows.Forms.TextBox();
			this.player1TextBox = new System.Windows.Forms.TextBox();
			this.players2RadioButton = new System.Windows.Forms.RadioButton();
			this.players1RadioButton = new System.Windows.Forms.RadioButton();
			this.soundsTabPage = new System.Windows.Forms.TabPage();
			this.soundsPanel = new System.Windows.Forms.Panel();
			this.soundsOffRadioButton = new System.Windows.Forms.RadioButton();
			this.soundsOnRadioButton = new System.Windows.Forms.RadioButton();
			this.okButton = new System.Windows.Forms.Button();
			this.defaultButton = new System.Windows.Forms.Button();
			this.applyButton = new System.Windows.Forms.Button();
			this.cancelButton = new System.Windows.Forms.Button();
			// Layout is suspended on the form, the tab control, every page and every panel while
			// their properties are set, and resumed for the same set at the end, so positions are
			// worked out once instead of after each assignment.
			this.optionsTabControl.SuspendLayout();
			this.boardsTabPage.SuspendLayout();
			this.boardsPanel.SuspendLayout();
			this.colorsTabPage.SuspendLayout();
			this.colorsPanel.SuspendLayout();
			this.imagesTabPage.SuspendLayout();
			this.imagesPanel.SuspendLayout();
			this.levelsTabPage.SuspendLayout();
			this.levelsPanel.SuspendLayout();
			this.playersTabPage.SuspendLayout();
			this.playersPanel.SuspendLayout();
			this.soundsTabPage.SuspendLayout();
			this.soundsPanel.SuspendLayout();
			this.SuspendLayout();
			//
			// optionsTabControl
			//
			this.optionsTabControl.Controls.Add(this.boardsTabPage);
			// Pages are added in the order Boards, Colors, Images, Levels, Players, Sounds; that
			// is the order their tabs appear in and the order SelectedIndex counts in.
			this.optionsTabControl.Controls.Add(this.colorsTabPage);
			this.optionsTabControl.Controls.Add(this.imagesTabPage);
			this.optionsTabControl.Controls.Add(this.levelsTabPage);
			this.optionsTabControl.Controls.Add(this.playersTabPage);
			this.optionsTabControl.Controls.Add(this.soundsTabPage);
			// The tab control starts at (8, 8) and is 352 by 192, so it covers x 8 to 360 and y 8
			// to 200 of the 370 by 243 client area, leaving an 8 pixel gap above the button row at
			// y 208.
			this.optionsTabControl.Location = new System.Drawing.Point(8, 8);
			this.optionsTabControl.Name = "optionsTabControl";
			// Index 0 is Boards, the first page added above, so the dialog opens on Boards unless
			// other code changes the selection through OptionsTabControl.
			this.optionsTabControl.SelectedIndex = 0;
			this.optionsTabControl.Size = new System.Drawing.Size(352, 192);
			// FillToRight widens the six tab headers so that together they span the control's full
			// width.
			this.optionsTabControl.SizeMode = System.Windows.Forms.TabSizeMode.FillToRight;
			this.optionsTabControl.TabIndex = 0;
			//
			// boardsTabPage
			//
			this.boardsTabPage.Controls.Add(this.boardsPanel);
			// Every page sits at (4, 22) with size 344 by 166: 4 + 344 + 4 = 352 fills the tab
			// control's width, and 22 + 166 + 4 = 192 its height, with the top 22 pixels left for
			// the tab headers.
			this.boardsTabPage.Location = new System.Drawing.Point(4, 22);
			this.boardsTabPage.Name = "boardsTabPage";
			this.boardsTabPage.Size = new System.Drawing.Size(344, 166);
			this.boardsTabPage.TabIndex = 0;
			this.boardsTabPage.Text = "Boards";
			//
			// boardsPanel
			//
			this.boardsPanel.Controls.Add(this.boardsLargeRadioButton);
			this.boardsPanel.Controls.Add(this.boardsSmallRadioButton);
			this.boardsPanel.Location = new System.Drawing.Point(8, 8);
			this.boardsPanel.Name = "boardsPanel";
			// Two 16 pixel rows at y 8 and 32 end at 48; adding the 8 pixel margin gives the panel
			// height of 56. The same 24 pixel row step is used on every page.
			this.boardsPanel.Size = new System.Drawing.Size(72, 56);
			this.boardsPanel.TabIndex = 0;
			//
			// boardsLargeRadioButton
			//
			this.boardsLargeRadioButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.boardsLargeRadioButton.Location = new System.Drawing.Point(8, 32);
			this.boardsLargeRadioButton.Name = "boardsLargeRadioButton";
			this.boardsLargeRadioButton.Size = new System.Drawing.Size(56, 16);
			this.boardsLargeRadioButton.TabIndex = 1;
			this.boardsLargeRadioButton.Text = "Large";
			// Both board buttons share one handler with every other radio button; the handler
			// works out the page from the sender, so no per-button handler is needed.
			this.boardsLargeRadioButton.CheckedChanged += new System.EventHandler(this.RadioButtonCheckedChangedHandler);
			//
			// boardsSmallRadioButton
			//
			this.boardsSmallRadioButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.boardsSmallRadioButton.Location = new System.Drawing.Point(8, 8);
			this.boardsSmallRadioButton.Name = "boardsSmallRadioButton";
			this.boardsSmallRadioButton.Size = new System.Drawing.Size(56, 16);
			this.boardsSmallRadioButton.TabIndex = 0;
			this.boardsSmallRadioButton.Text = "Small";
			this.boardsSmallRadioButton.CheckedChanged += new System.EventHandler(this.RadioButtonCheckedChangedHandler);
			//
			// colorsTabPage
			//
			this.colorsTabPage.Controls.Add(this.colorsPanel);
			this.colorsTabPage.Location = new System.Drawing.Point(4, 22);
			this.colorsTabPage.Name = "colorsTabPage";
			this.colorsTabPage.Size = new System.Drawing.Size(344, 166);
			this.colorsTabPage.TabIndex = 1;
			this.colorsTabPage.Text = "Colors";
			//
			// colorsPanel
			//
			this.colorsPanel.Controls.Add(this.colorsYellowRadioButton);
			this.colorsPanel.Controls.Add(this.colorsRedRadioButton);
			this.colorsPanel.Controls.Add(this.colorsPurpleRadioButton);
			this.colorsPanel.Controls.Add(this.colorsGreenRadioButton);
			this.colorsPanel.Controls.Add(this.colorsBlueRadioButton);
			this.colorsPanel.Location = new System.Drawing.Point(8, 8);
			this.colorsPanel.Name = "colorsPanel";
			// Five rows at y 8, 32, 56, 80 and 104, each 16 high, end at 120; with the 8 pixel
			// margin that gives the height of 128.
			this.colorsPanel.Size = new System.Drawing.Size(72, 128);
			this.colorsPanel.TabIndex = 0;
			//
			// colorsYellowRadioButton
			//
			this.colorsYellowRadioButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.colorsYellowRadioButton.Location = new System.Drawing.Point(8, 104);
			this.colorsYellowRadioButton.Name = "colorsYellowRadioButton";
			this.colorsYellowRadioButton.Size = new System.Drawing.Size(56, 16);
			this.colorsYellowRadioButton.TabIndex = 4;
			this.colorsYellowRadioButton.Text = "Yellow";
			this.colorsYellowRadioButton.CheckedChanged += new System.EventHandler(this.RadioButtonCheckedChangedHandler);
			//
			// colorsRedRadioButton
			//
			this.colorsRedRadioButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.colorsRedRadioButton.Location = new System.Drawing.Point(8, 80);
			this.colorsRedRadioButton.Name = "colorsRedRadioButton";
			this.colorsRedRadioButton.Size = new System.Drawing.Size(56, 16);
			this.colorsRedRadioButton.TabIndex = 3;
			this.colorsRedRadioButton.Text = "Red";
			this.colorsRedRadioButton.CheckedChanged += new System.EventHandler(this.RadioButtonCheckedChangedHandler);
			//
			// colorsPurpleRadioButton
			//
			this.colorsPurpleRadioButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.colorsPurpleRadioButton.Location = new System.Drawing.Point(8, 56);
			this.colorsPurpleRadioButton.Name = "colorsPurpleRadioButton";
			this.colorsPurpleRadioButton.Size = new System.Drawing.Size(56, 16);
			this.colorsPurpleRadioButton.TabIndex = 2;
			this.colorsPurpleRadioButton.Text = "Purple";
			this.colorsPurpleRadioButton.CheckedChanged += new System.EventHandler(this.RadioButtonCheckedChangedHandler);
			//
			// colorsGreenRadioButton
			//
			this.colorsGreenRadioButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.colorsGreenRadioButton.Location = new System.Drawing.Point(8, 32);
			this.colorsGreenRadioButton.Name = "colorsGreenRadioButton";
			this.colorsGreenRadioButton.Size = new System.Drawing.Size(56, 16);
			this.colorsGreenRadioButton.TabIndex = 1;
			this.colorsGreenRadioButton.Text = "Green";
			this.colorsGreenRadioButton.CheckedChanged += new System.EventHandler(this.RadioButtonCheckedChangedHandler);
			//
			// colorsBlueRadioButton
			//
			this.colorsBlueRadioButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.colorsBlueRadioButton.Location = new System.Drawing.Point(8, 8);
			this.colorsBlueRadioButton.Name = "colorsBlueRadioButton";
			this.colorsBlueRadioButton.Size = new System.Drawing.Size(56, 16);
			this.colorsBlueRadioButton.TabIndex = 0;
			this.colorsBlueRadioButton.Text = "Blue";
			this.colorsBlueRadioButton.CheckedChanged += new System.EventHandler(this.RadioButtonCheckedChangedHandler);
			//
			// imagesTabPage
			//
			this.imagesTabPage.Controls.Add(this.imagesPanel);
			this.imagesTabPage.Location = new System.Drawing.Point(4, 22);
			this.imagesTabPage.Name = "imagesTabPage";
			this.imagesTabPage.Size = new System.Drawing.Size(344, 166);
			this.imagesTabPage.TabIndex = 2;
			this.imagesTabPage.Text = "Images";
			//
			// imagesPanel
			//
			this.imagesPanel.Controls.Add(this.imagesSportRadioButton);
			this.imagesPanel.Controls.Add(this.imagesSignRadioButton);
			this.imagesPanel.Controls.Add(this.imagesShapeRadioButton);
			this.imagesPanel.Controls.Add(this.imagesScienceRadioButton);
			this.imagesPanel.Controls.Add(this.imagesPlantRadioButton);
			this.imagesPanel.Controls.Add(this.imagesMusicRadioButton);
			this.imagesPanel.Controls.Add(this.imagesHouseholdRadioButton);
			this.imagesPanel.Controls.Add(this.imagesHardwareRadioButton);
			this.imagesPanel.Controls.Add(this.imagesFoodRadioButton);
			this.imagesPanel.Controls.Add(this.imagesFlagRadioButton);
			this.imagesPanel.Controls.Add(this.imagesCurrencyRadioButton);
			this.imagesPanel.Controls.Add(this.imagesComputerRadioButton);
			this.imagesPanel.Controls.Add(this.imagesCommunicationRadioButton);
			this.imagesPanel.Controls.Add(this.imagesBusinessRadioButton);
			this.imagesPanel.Controls.Add(this.imagesBuildingRadioButton);
			this.imagesPanel.Controls.Add(this.imagesAnimalRadioButton);
			this.imagesPanel.Controls.Add(this.imagesTransportationRadioButton);
			this.imagesPanel.Location = new System.Drawing.Point(8, 8);
			this.imagesPanel.Name = "imagesPanel";
			// The 17 image buttons are laid out in three columns at x 8, 112 and 216, each 104
			// wide, so the last column ends at 320 and the panel is 328 wide. The two longest
			// columns have six rows, from y 8 to 128, which gives 128 + 16 + 8 = 152, still inside
			// the page's 166 pixel height at y 8.
			this.imagesPanel.Size = new System.Drawing.Size(328, 152);
			this.imagesPanel.TabIndex = 0;
			//
			// imagesSportRadioButton
			//
			this.imagesSportRadioButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			// Column three holds Science, Shapes, Signs, Sports and Transportation, top to bottom;
			// the first two columns each hold six other categories in alphabetical order.
			this.imagesSportRadioButton.Location = new System.Drawing.Point(216, 80);
			this.imagesSportRadioButton.Name = "imagesSportRadioButton";
			this.imagesSportRadioButton.Size = new System.Drawing.Size(104, 16);
			this.imagesSportRadioButton.TabIndex = 16;
			this.imagesSportRadioButton.Text = "Sports";
			this.imagesSportRadioButton.CheckedChanged += new System.EventHandler(this.RadioButtonCheckedChangedHandler);
			//
			// imagesSignRadioButton
			//
			this.imagesSignRadioButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.imagesSignRadioButton.Location = new System.Drawing.Point(216, 56);
			this.imagesSignRadioButton.Name = "imagesSignRadioButton";
			this.imagesSignRadioButton.Size = new System.Drawing.Size(104, 16);
			this.imagesSignRadioButton.TabIndex = 15;
			this.imagesSignRadioButton.Text = "Signs";
			this.imagesSignRadioButton.CheckedChanged += new System.EventHandler(this.RadioButtonCheckedChangedHandler);
			//
			// imagesShapeRadioButton
			//
			this.imagesShapeRadioButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.imagesShapeRadioButton.Location = new System.Drawing.Point(216, 32);
			this.imagesShapeRadioButton.Name = "imagesShapeRadioButton";
			this.imagesShapeRadioButton.Size = new System.Drawing.Size(104, 16);
			this.imagesShapeRadioButton.TabIndex = 14;
			this.imagesShapeRadioButton.Text = "Shapes";
			this.imagesShapeRadioButton.CheckedChanged += new System.EventHandler(this.RadioButtonCheckedChangedHandler);
			//
			// imagesScienceRadioButton
			//
			this.imagesScienceRadioButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.imagesScienceRadioButton.Location = new System.Drawing.Point(216, 8);
			this.imagesScienceRadioButton.Name = "imagesScienceRadioButton";
			this.imagesScienceRadioButton.Size = new System.Drawing.Size(104, 16);
			this.imagesScienceRadioButton.TabIndex = 13;
			this.imagesScienceRadioButton.Text = "Science";
			this.imagesScienceRadioButton.CheckedChanged += new System.EventHandler(this.RadioButtonCheckedChangedHandler);
			//
			// imagesPlantRadioButton
			//
			this.imagesPlantRadioButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.imagesPlantRadioButton.Location = new System.Drawing.Point(112, 128);
			this.imagesPlantRadioButton.Name = "imagesPlantRadioButton";
			this.imagesPlantRadioButton.Size = new System.Drawing.Size(104, 16);
			this.imagesPlantRadioButton.TabIndex = 12;
			this.imagesPlantRadioButton.Text = "Plants";
			this.imagesPlantRadioButton.CheckedChanged += new System.EventHandler(this.RadioButtonCheckedChangedHandler);
			//
			// imagesMusicRadioButton
			//
			this.imagesMusicRadioButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.imagesMusicRadioButton.Location = new System.Drawing.Point(112, 104);
			this.imagesMusicRadioButton.Name = "imagesMusicRadioButton";
			this.imagesMusicRadioButton.Size = new System.Drawing.Size(104, 16);
			this.imagesMusicRadioButton.TabIndex = 11;
			this.imagesMusicRadioButton.Text = "Music";
			this.imagesMusicRadioButton.CheckedChanged += new System.EventHandler(this.RadioButtonCheckedChangedHandler);
			//
			// imagesHouseholdRadioButton
			//
			this.imagesHouseholdRadioButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.imagesHouseholdRadioButton.Location = new System.Drawing.Point(112, 80);
			this.imagesHouseholdRadioButton.Name = "imagesHouseholdRadioButton";
			this.imagesHouseholdRadioButton.Size = new System.Drawing.Size(104, 16);
			this.imagesHouseholdRadioButton.TabIndex = 10;
			this.imagesHouseholdRadioButton.Text = "Household";
			this.imagesHouseholdRadioButton.CheckedChanged += new System.EventHandler(this.RadioButtonCheckedChangedHandler);
			//
			// imagesHardwareRadioButton
			//
			this.imagesHardwareRadioButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.imagesHardwareRadioButton.Location = new System.Drawing.Point(112, 56);
			this.imagesHardwareRadioButton.Name = "imagesHardwareRadioButton";
			this.imagesHardwareRadioButton.Size = new System.Drawing.Size(104, 16);
			this.imagesHardwareRadioButton.TabIndex = 9;
			this.imagesHardwareRadioButton.Text = "Hardware";
			this.imagesHardwareRadioButton.CheckedChanged += new System.EventHandler(this.RadioButtonCheckedChangedHandler);
			//
			// imagesFoodRadioButton
			//
			this.imagesFoodRadioButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.imagesFoodRadioButton.Location = new System.Drawing.Point(112, 32);
			this.imagesFoodRadioButton.Name = "imagesFoodRadioButton";
			this.imagesFoodRadioButton.Size = new System.Drawing.Size(104, 16);
			this.imagesFoodRadioButton.TabIndex = 8;
			this.imagesFoodRadioButton.Text = "Food";
			this.imagesFoodRadioButton.CheckedChanged += new System.EventHandler(this.RadioButtonCheckedChangedHandler);
			//
			// imagesFlagRadioButton
			//
			this.imagesFlagRadioButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.imagesFlagRadioButton.Location = new System.Drawing.Point(112, 8);
			this.imagesFlagRadioButton.Name = "imagesFlagRadioButton";
			this.imagesFlagRadioButton.Size = new System.Drawing.Size(104, 16);
			this.imagesFlagRadioButton.TabIndex = 7;
			this.imagesFlagRadioButton.Text = "Flags";
			this.imagesFlagRadioButton.CheckedChanged += new System.EventHandler(this.RadioButtonCheckedChangedHandler);
			//
			// imagesCurrencyRadioButton
			//
			this.imagesCurrencyRadioButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.imagesCurrencyRadioButton.Location = new System.Drawing.Point(8, 128);
			this.imagesCurrencyRadioButton.Name = "imagesCurrencyRadioButton";
			this.imagesCurrencyRadioButton.Size = new System.Drawing.Size(104, 16);
			this.imagesCurrencyRadioButton.TabIndex = 6;
			this.imagesCurrencyRadioButton.Text = "Currency";
			this.imagesCurrencyRadioButton.CheckedChanged += new System.EventHandler(this.RadioButtonCheckedChangedHandler);
			//
			// imagesComputerRadioButton
			//
			this.imagesComputerRadioButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.imagesComputerRadioButton.Location = new System.Drawing.Point(8, 104);
			this.imagesComputerRadioButton.Name = "imagesComputerRadioButton";
			this.imagesComputerRadioButton.Size = new System.Drawing.Size(104, 16);
			this.imagesComputerRadioButton.TabIndex = 5;
			this.imagesComputerRadioButton.Text = "Computer";
			this.imagesComputerRadioButton.CheckedChanged += new System.EventHandler(this.RadioButtonCheckedChangedHandler);
			//
			// imagesCommunicationRadioButton
			//
			this.imagesCommunicationRadioButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.imagesCommunicationRadioButton.Location = new System.Drawing.Point(8, 80);
			this.imagesCommunicationRadioButton.Name = "imagesCommunicationRadioButton";
			this.imagesCommunicationRadioButton.Size = new System.Drawing.Size(104, 16);
			this.imagesCommunicationRadioButton.TabIndex = 4;
			this.imagesCommunicationRadioButton.Text = "Communication";
			this.imagesCommunicationRadioButton.CheckedChanged += new System.EventHandler(this.RadioButtonCheckedChangedHandler);
			//
			// imagesBusinessRadioButton
			//
			this.imagesBusinessRadioButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.imagesBusinessRadioButton.Location = new System.Drawing.Point(8, 56);
			this.imagesBusinessRadioButton.Name = "imagesBusinessRadioButton";
			this.imagesBusinessRadioButton.Size = new System.Drawing.Size(104, 16);
			this.imagesBusinessRadioButton.TabIndex = 3;
			this.imagesBusinessRadioButton.Text = "Business";
			this.imagesBusinessRadioButton.CheckedChanged += new System.EventHandler(this.RadioButtonCheckedChangedHandler);
			//
			// imagesBuildingRadioButton
			//
			this.imagesBuildingRadioButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.imagesBuildingRadioButton.Location = new System.Drawing.Point(8, 32);
			this.imagesBuildingRadioButton.Name = "imagesBuildingRadioButton";
			this.imagesBuildingRadioButton.Size = new System.Drawing.Size(104, 16);
			this.imagesBuildingRadioButton.TabIndex = 2;
			this.imagesBuildingRadioButton.Text = "Buildings";
			this.imagesBuildingRadioButton.CheckedChanged += new System.EventHandler(this.RadioButtonCheckedChangedHandler);
			//
			// imagesAnimalRadioButton
			//
			this.imagesAnimalRadioButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.imagesAnimalRadioButton.Location = new System.Drawing.Point(8, 8);
			this.imagesAnimalRadioButton.Name = "imagesAnimalRadioButton";
			this.imagesAnimalRadioButton.Size = new System.Drawing.Size(104, 16);
			this.imagesAnimalRadioButton.TabIndex = 1;
			this.imagesAnimalRadioButton.Text = "Animals";
			this.imagesAnimalRadioButton.CheckedChanged += new System.EventHandler(this.RadioButtonCheckedChangedHandler);
			//
			// imagesTransportationRadioButton
			//
			this.imagesTransportationRadioButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.imagesTransportationRadioButton.Location = new System.Drawing.Point(216, 104);
			this.imagesTransportationRadioButton.Name = "imagesTransportationRadioButton";
			this.imagesTransportationRadioButton.Size = new System.Drawing.Size(104, 16);
			// TabIndex 0 puts this button first in the panel's keyboard order although it is
			// placed at the bottom of the third column; Animals follows with 1.
			this.imagesTransportationRadioButton.TabIndex = 0;
			this.imagesTransportationRadioButton.Text = "Transportation";
			this.imagesTransportationRadioButton.CheckedChanged += new System.EventHandler(this.RadioButtonCheckedChangedHandler);
			//
			// levelsTabPage
			//
			this.levelsTabPage.Controls.Add(this.levelsPanel);
			this.levelsTabPage.Location = new System.Drawing.Point(4, 22);
			this.levelsTabPage.Name = "levelsTabPage";
			this.levelsTabPage.Size = new System.Drawing.Size(344, 166);
			this.levelsTabPage.TabIndex = 3;
			this.levelsTabPage.Text = "Levels";
			//
			// levelsPanel
			//
			this.levelsPanel.Controls.Add(this.levelsMatch3RadioButton);
			this.levelsPanel.Controls.Add(this.levelsMatch2RadioButton);
			this.levelsPanel.Location = new System.Drawing.Point(8, 8);
			this.levelsPanel.Name = "levelsPanel";
			this.levelsPanel.Size = new System.Drawing.Size(112, 56);
			this.levelsPanel.TabIndex = 0;
			//
			// levelsMatch3RadioButton
			//
			this.levelsMatch3RadioButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.levelsMatch3RadioButton.Location = new System.Drawing.Point(8, 32);
			this.levelsMatch3RadioButton.Name = "levelsMatch3RadioButton";
			this.levelsMatch3RadioButton.Size = new System.Drawing.Size(96, 16);
			this.levelsMatch3RadioButton.TabIndex = 1;
			this.levelsMatch3RadioButton.Text = "Match 3 Tiles";
			this.levelsMatch3RadioButton.CheckedChanged += new System.EventHandler(this.RadioButtonCheckedChangedHandler);
			//
			// levelsMatch2RadioButton
			//
			this.levelsMatch2RadioButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.levelsMatch2RadioButton.Location = new System.Drawing.Point(8, 8);
			this.levelsMatch2RadioButton.Name = "levelsMatch2RadioButton";
			this.levelsMatch2RadioButton.Size = new System.Drawing.Size(96, 16);
			this.levelsMatch2RadioButton.TabIndex = 0;
			// These two buttons are the only level choices; ChangeLevels stores 2 or 3 in levelNum
			// from whichever is checked.
			this.levelsMatch2RadioButton.Text = "Match 2 Tiles";
			this.levelsMatch2RadioButton.CheckedChanged += new System.EventHandler(this.RadioButtonCheckedChangedHandler);
			//
			// playersTabPage
			//
			this.playersTabPage.Controls.Add(this.playersPanel);
			this.playersTabPage.Location = new System.Drawing.Point(4, 22);
			this.playersTabPage.Name = "playersTabPage";
			this.playersTabPage.Size = new System.Drawing.Size(344, 166);
			this.playersTabPage.TabIndex = 5;
			this.playersTabPage.Text = "Players";
			//
			// playersPanel
			//
			this.playersPanel.Controls.Add(this.player2TextBox);
			// The Players panel holds both the count buttons and the name boxes, so the boxes'
			// Parent.Parent is the Players page too, and name edits and count edits mark the same
			// page.
			this.playersPanel.Controls.Add(this.player1TextBox);
			this.playersPanel.Controls.Add(this.players2RadioButton);
			this.playersPanel.Controls.Add(this.players1RadioButton);
			this.playersPanel.Location = new System.Drawing.Point(8, 8);
			this.playersPanel.Name = "playersPanel";
			this.playersPanel.Size = new System.Drawing.Size(280, 56);
			this.playersPanel.TabIndex = 1;
			//
			// player2TextBox
			//
			this.player2TextBox.Location = new System.Drawing.Point(56, 32);
			// MaxLength limits a typed name to 25 characters. It does not limit text assigned in
			// code, so a longer name loaded from PlayerArray by InitPlayers is shown in full and
			// written back unchanged by ChangePlayers.
			this.player2TextBox.MaxLength = 25;
			this.player2TextBox.Name = "player2TextBox";
			this.player2TextBox.Size = new System.Drawing.Size(216, 20);
			this.player2TextBox.TabIndex = 3;
			this.player2TextBox.Text = "";
			// Any change to either name, whether typed or assigned by InitPlayers or Default,
			// marks the Players page as edited and enables Apply.
			this.player2TextBox.TextChanged += new System.EventHandler(this.TextBoxTextChangedHandler);
			//
			// player1TextBox
			//
			this.player1TextBox.Location = new System.Drawing.Point(56, 8);
			this.player1TextBox.MaxLength = 25;
			this.player1TextBox.Name = "player1TextBox";
			this.player1TextBox.Size = new System.Drawing.Size(216, 20);
			this.player1TextBox.TabIndex = 2;
			this.player1TextBox.Text = "";
			this.player1TextBox.TextChanged += new System.EventHandler(this.TextBoxTextChangedHandler);
			//
			// players2RadioButton
			//
			this.players2RadioButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.players2RadioButton.Location = new System.Drawing.Point(8, 36);
			this.players2RadioButton.Name = "players2RadioButton";
			this.players2RadioButton.Size = new System.Drawing.Size(48, 16);
			this.players2RadioButton.TabIndex = 1;
			this.players2RadioButton.Text = "Two";
			this.players2RadioButton.CheckedChanged += new System.EventHandler(this.RadioButtonCheckedChangedHandler);
			//
			// players1RadioButton
			//
			this.players1RadioButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.players1RadioButton.Location = new System.Drawing.Point(8, 12);
			this.players1RadioButton.Name = "players1RadioButton";
			this.players1RadioButton.Size = new System.Drawing.Size(48, 16);
			this.players1RadioButton.TabIndex = 0;
			this.players1RadioButton.Text = "One";
			this.players1RadioButton.CheckedChanged += new System.EventHandler(this.RadioButtonCheckedChangedHandler);
			//
			// soundsTabPage
			//
			this.soundsTabPage.Controls.Add(this.soundsPanel);
			this.soundsTabPage.Location = new System.Drawing.Point(4, 22);
			this.soundsTabPage.Name = "soundsTabPage";
			this.soundsTabPage.Size = new System.Drawing.Size(344, 166);
			this.soundsTabPage.TabIndex = 4;
			this.soundsTabPage.Text = "Sounds";
			//
			// soundsPanel
			//
			this.soundsPanel.Controls.Add(this.soundsOffRadioButton);
			this.soundsPanel.Controls.Add(this.soundsOnRadioButton);
			this.soundsPanel.Location = new System.Drawing.Point(8, 8);
			this.soundsPanel.Name = "soundsPanel";
			this.soundsPanel.Size = new System.Drawing.Size(64, 56);
			this.soundsPanel.TabIndex = 1;
			//
			// soundsOffRadioButton
			//
			this.soundsOffRadioButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.soundsOffRadioButton.Location = new System.Drawing.Point(8, 32);
			this.soundsOffRadioButton.Name = "soundsOffRadioButton";
			this.soundsOffRadioButton.Size = new System.Drawing.Size(48, 16);
			this.soundsOffRadioButton.TabIndex = 1;
			this.soundsOffRadioButton.Text = "Off";
			this.soundsOffRadioButton.CheckedChanged += new System.EventHandler(this.RadioButtonCheckedChangedHandler);
			//
			// soundsOnRadioButton
			//
			this.soundsOnRadioButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.soundsOnRadioButton.Location = new System.Drawing.Point(8, 8);
			this.soundsOnRadioButton.Name = "soundsOnRadioButton";
			this.soundsOnRadioButton.Size = new System.Drawing.Size(48, 16);
			this.soundsOnRadioButton.TabIndex = 0;
			this.soundsOnRadioButton.Text = "On";
			this.soundsOnRadioButton.CheckedChanged += new System.EventHandler(this.RadioButtonCheckedChangedHandler);
			//
			// okButton
			//
			this.okButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			// The four buttons share the row at y 208, each 64 by 24, in the order OK (x 34),
			// Cancel (113), Apply (194) and Default (273); the last ends at 337, inside the 370
			// pixel client width, and their TabIndex values 1 to 4 follow the same order.
			this.okButton.Location = new System.Drawing.Point(34, 208);
			this.okButton.Name = "okButton";
			this.okButton.Size = new System.Drawing.Size(64, 24);
			this.okButton.TabIndex = 1;
			this.okButton.Text = "OK";
			this.okButton.Click += new System.EventHandler(this.okButton_Click);
			//
			// defaultButton
			//
			this.defaultButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.defaultButton.Location = new System.Drawing.Point(273, 208);
			this.defaultButton.Name = "defaultButton";
			this.defaultButton.Size = new System.Drawing.Size(64, 24);
			this.defaultButton.TabIndex = 4;
			this.defaultButton.Text = "Default";
			this.defaultButton.Click += new System.EventHandler(this.defaultButton_Click);
			//
			// applyButton
			//
			this.applyButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.applyButton.Location = new System.Drawing.Point(194, 208);
			this.applyButton.Name = "applyButton";
			this.applyButton.Size = new System.Drawing.Size(64, 24);
			this.applyButton.TabIndex = 3;
			this.applyButton.Text = "Apply";
			this.applyButton.Click += new System.EventHandler(this.applyButton_Click);
			//
			// cancelButton
			//
			this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.cancelButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.cancelButton.Location = new System.Drawing.Point(113, 208);
			this.cancelButton.Name = "cancelButton";
			this.cancelButton.Size = new System.Drawing.Size(64, 24);
			this.cancelButton.TabIndex = 2;
			this.cancelButton.Text = "Cancel";
			//
			// OptionsForm
			//
			this.AcceptButton = this.okButton;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.CancelButton = this.cancelButton;
			// At 370 by 243 the client area holds the tab control, which ends at y 200, and the
			// button row, which ends at y 232, leaving 11 pixels below the buttons.
			this.ClientSize = new System.Drawing.Size(370, 243);
			this.Controls.Add(this.cancelButton);
			this.Controls.Add(this.applyButton);
			this.Controls.Add(this.defaultButton);
			this.Controls.Add(this.okButton);
			this.Controls.Add(this.optionsTabControl);
			// A fixed dialog border with no minimize or maximize box and no taskbar entry keeps
			// the form at the sizes set above.
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "OptionsForm";
			this.ShowInTaskbar = false;
			// CenterParent places the dialog over its owner when it is shown as a modal dialog.
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Options";
			// Settings are read into the controls only in this Load handler, never in the
			// constructor.
			this.Load += new System.EventHandler(this.OptionsForm_Load);
			// ResumeLayout(false) resumes layout without forcing an immediate layout pass; every
			// control already has an explicit position.
			this.optionsTabControl.ResumeLayout(false);
			this.boardsTabPage.ResumeLayout(false);
			this.boardsPanel.ResumeLayout(false);
			this.colorsTabPage.ResumeLayout(false);
			this.colorsPanel.ResumeLayout(false);
			this.imagesTabPage.ResumeLayout(false);
			this.imagesPanel.ResumeLayout(false);
			this.levelsTabPage.ResumeLayout(false);
			this.levelsPanel.ResumeLayout(false);
			this.playersTabPage.ResumeLayout(false);
			this.playersPanel.ResumeLayout(false);
			this.soundsTabPage.ResumeLayout(false);
			this.soundsPanel.ResumeLayout(false);
			this.ResumeLayout(false);

		}

		#region events

		/// <summary>
		/// Each page is applied once however often it was edited, in the order of its first edit.
		/// Several pages can each start a game: after editing Boards and then Images, Apply runs
		/// ChangeBoards and then ChangeImages, so StartNewGame is called twice. Colors and Sounds
		/// call neither SetBoardSize nor StartNewGame.
		/// </summary>
		private void applyButton_Click (object sender, EventArgs e)
		{
			// The settings on every edited page, whichever tab is selected, are written to
			// MainForm.AppSettings. The switch matches on each page's Name, so renaming a
			// TabPage in the designer silently makes its case unreachable.
			foreach (TabPage tabPage in changedPages) {
				switch (tabPage.Name) {
					case "boardsTabPage":  ChangeBoards(); break;
					case "colorsTabPage":  ChangeColors(); break;
					case "imagesTabPage":  ChangeImages(); break;
					case "levelsTabPage":  ChangeLevels(); break;
					case "playersTabPage": ChangePlayers(); break;
					case "soundsTabPage":  ChangeSounds(); break;
				}
			}
			// None of the Change methods sets a control on this form, so no handler adds to
			// changedPages while the foreach runs; an ArrayList changed during foreach makes its
			// enumerator throw. The list is emptied only once the loop has finished.
			changedPages.Clear();

			// Disabling Apply records that every page now matches AppSettings, which also
			// lets OK close without applying again.
			applyButton.Enabled = false;
		}

		/// <summary>
		/// Resets only the selected page to its default value and applies it immediately, which on
		/// most pages starts a new game. Setting Checked raises CheckedChanged and enables Apply,
		/// so at the end Apply stays enabled only while other pages hold edits. The defaults are
		/// small board, blue, animals, match 2, one player named "Player 1" and "Player 2", and
		/// sound on.
		/// </summary>
		private void defaultButton_Click (object sender, EventArgs e)
		{
			// SelectedTab is the visible page, and its Name picks the case, so only that page is
			// reset. A page whose Name matches no case keeps its values but is still dropped from
			// changedPages below.
			switch (optionsTabControl.SelectedTab.Name) {
				case "boardsTabPage":
					// initialize boards page
					boardsSmallRadioButton.Checked = true;
					ChangeBoards();
					break;
				case "colorsTabPage":
					// initialize colors page
					colorsBlueRadioButton.Checked = true;
					ChangeColors();
					break;
				case "imagesTabPage":
					// initialize images page
					imagesAnimalRadioButton.Checked = true;
					ChangeImages();
					break;
				case "levelsTabPage":
					// initialize levels page
					levelsMatch2RadioButton.Checked = true;
					ChangeLevels();
					break;
				case "playersTabPage":
					// initialize players page
					players1RadioButton.Checked = true;
					// Both names are reset even though one player is selected, so switching to two
					// players later starts from "Player 2". Each box whose text actually changes
					// raises TextChanged and marks this page, which is undone below.
					player1TextBox.Text = "Player 1";
					player2TextBox.Text = "Player 2";
					ChangePlayers();
					break;
				case "soundsTabPage":
					// initialize sounds page
					soundsOnRadioButton.Checked = true;
					ChangeSounds();
					break;
			}

			// The selected page was just applied directly, so it no longer counts as pending;
			// ArrayList.Remove does nothing when the page is not in the list.
			changedPages.Remove(optionsTabControl.SelectedTab);
			// Example: with Colors and Sounds edited, Default on Colors applies blue at once and
			// leaves only Sounds in the list, so Count is 1 and Apply stays enabled. Default on an
			// unedited page with no other edits leaves Count at 0 and disables Apply.
			applyButton.Enabled = (changedPages.Count > 0);
		}

		/// <summary>
		/// OK applies only when Apply is enabled, that is while edits are pending; PerformClick
		/// runs applyButton_Click, so OK applies pages in the same order and empties changedPages
		/// the same way. With nothing pending, OK just closes.
		/// </summary>
		private void okButton_Click (object sender, EventArgs e)
		{
			// apply options
			if (applyButton.Enabled) applyButton.PerformClick();

			// close
			this.Close();
		}

		/// <summary>
		/// Fills every page from the current settings, not only the selected one, so each page
		/// shows its stored value whichever tab is opened first.
		/// </summary>
		private void OptionsForm_Load (object sender, EventArgs e)
		{
			// init pages
			InitBoards();
			InitColors();
			InitImages();
			InitLevels();
			InitPlayers();
			InitSounds();

			// The Init calls above raise CheckedChanged and TextChanged wherever a value differs
			// from the control's blank start, which fills changedPages and enables Apply. Clearing
			// both here makes the dialog open with nothing pending, so OK on an untouched dialog
			// applies nothing and starts no new game.
			changedPages.Clear();
			applyButton.Enabled = false;
		}

		/// <summary>
		/// Every radio button and both name boxes share these two handlers, so any edit on any page
		/// enables Apply and marks the page (the parent of the control's panel) for Apply. A switch
		/// between two buttons in one group raises CheckedChanged twice, once for the button losing
		/// its check and once for the one gaining it. Both calls leave the same result.
		/// </summary>
		private void RadioButtonCheckedChangedHandler (object sender, EventArgs e)
		{
			// cast sender to RadioButton
			RadioButton radioButton = (RadioButton) sender;

			// Only the player-count buttons change the second name box; testing Name keeps this
			// handler shared by every radio button. A switch raises it for both count buttons, and
			// whichever call comes last reads the final state of players2RadioButton.
			if (radioButton.Name == "players1RadioButton" || radioButton.Name == "players2RadioButton") {
				player2TextBox.Enabled = players2RadioButton.Checked;
			}

			// Parent is the page's Panel and Parent.Parent its TabPage. The Contains check keeps
			// each page in the list once however many edits it gets, so Apply runs each Change
			// method once.
			if (!changedPages.Contains(radioButton.Parent.Parent)) changedPages.Add(radioButton.Parent.Parent);
			applyButton.Enabled = true;
		}

		private void TextBoxTextChangedHandler (object sender, EventArgs e)
		{
			// Same rule as for radio buttons: the box's Parent.Parent is the Players page, and a
			// page already listed is not added again. Every keystroke raises TextChanged, so
			// typing a 5 letter name runs this five times and still leaves one entry.
			if (!changedPages.Contains(((Control) sender).Parent.Parent)) changedPages.Add(((Control) sender).Parent.Parent);
			applyButton.Enabled = true;
		}

		#endregion events

		#region helpers

		/// <summary>
		/// Stores 30 tiles for Small or 60 for Large, then asks the owner to resize the board and
		/// start a new game, both after tileCount is set. Example: Large checked gives tileCount 60
		/// before SetBoardSize is called.
		/// </summary>
		private void ChangeBoards ()
		{
			if (boardsSmallRadioButton.Checked) {
				MainForm.AppSettings.tileCount = 30;
			}
			else if (boardsLargeRadioButton.Checked) {
				MainForm.AppSettings.tileCount = 60;
			}

			// set new board size and start new game
			((MainForm) Owner).SetBoardSize();
			((MainForm) Owner).StartNewGame();
		}

		/// <summary>
		/// Writes the checked color's name to tileColor and asks the owner to recolor the tiles.
		/// Unlike the boards, images, levels and players paths, this one doesn't call StartNewGame
		/// here.
		/// </summary>
		private void ChangeColors ()
		{
			// The stored strings match the button labels exactly and are the strings InitColors
			// compares against, so a new color needs the same string in both methods.
			if (colorsBlueRadioButton.Checked) {
				MainForm.AppSettings.tileColor = "Blue";
			}
			else if (colorsGreenRadioButton.Checked) {
				MainForm.AppSettings.tileColor = "Green";
			}
			else if (colorsPurpleRadioButton.Checked) {
				MainForm.AppSettings.tileColor = "Purple";
			}
			else if (colorsRedRadioButton.Checked) {
				MainForm.AppSettings.tileColor = "Red";
			}
			else if (colorsYellowRadioButton.Checked) {
				MainForm.AppSettings.tileColor = "Yellow";
			}

			((MainForm) Owner).ChangeTileColor();
		}

		/// <summary>
		/// Maps the checked image button to its category string and starts a new game. The stored
		/// strings are singular ("Animal", "Sport") while several labels are plural ("Animals",
		/// "Sports"), and InitImages compares against these singular strings, not the labels.
		/// </summary>
		private void ChangeImages ()
		{
			if (imagesAnimalRadioButton.Checked) {
				MainForm.AppSettings.imageCategory = "Animal";
			}
			else if (imagesBuildingRadioButton.Checked) {
				MainForm.AppSettings.imageCategory = "Building";
			}
			else if (imagesBusinessRadioButton.Checked) {
				MainForm.AppSettings.imageCategory = "Business";
			}
			else if (imagesCommunicationRadioButton.Checked) {
				MainForm.AppSettings.imageCategory = "Communication";
			}
			else if (imagesComputerRadioButton.Checked) {
				MainForm.AppSettings.imageCategory = "Computer";
			}
			else if (imagesCurrencyRadioButton.Checked) {
				MainForm.AppSettings.imageCategory = "Currency";
			}
			else if (imagesFlagRadioButton.Checked) {
				MainForm.AppSettings.imageCategory = "Flag";
			}
			else if (imagesFoodRadioButton.Checked) {
				MainForm.AppSettings.imageCategory = "Food";
			}
			else if (imagesHardwareRadioButton.Checked) {
				MainForm.AppSettings.imageCategory = "Hardware";
			}
			else if (imagesHouseholdRadioButton.Checked) {
				MainForm.AppSettings.imageCategory = "Household";
			}
			else if (imagesMusicRadioButton.Checked) {
				MainForm.AppSettings.imageCategory = "Music";
			}
			else if (imagesPlantRadioButton.Checked) {
				MainForm.AppSettings.imageCategory = "Plant";
			}
			else if (imagesScienceRadioButton.Checked) {
				MainForm.AppSettings.imageCategory = "Science";
			}
			else if (imagesShapeRadioButton.Checked) {
				MainForm.AppSettings.imageCategory = "Shape";
			}
			else if (imagesSignRadioButton.Checked) {
				MainForm.AppSettings.imageCategory = "Sign";
			}
			else if (imagesSportRadioButton.Checked) {
				MainForm.AppSettings.imageCategory = "Sport";
			}
			else if (imagesTransportationRadioButton.Checked) {
				MainForm.AppSettings.imageCategory = "Transportation";
			}

			// start new game
			((MainForm) Owner).StartNewGame();
		}

		/// <summary>
		/// Stores 2 for "Match 2 Tiles" or 3 for "Match 3 Tiles" in levelNum, then starts a new
		/// game.
		/// </summary>
		private void ChangeLevels ()
		{
			if (levelsMatch2RadioButton.Checked) {
				MainForm.AppSettings.levelNum = 2;
			}
			else if (levelsMatch3RadioButton.Checked) {
				MainForm.AppSettings.levelNum = 3;
			}

			// start new game
			((MainForm) Owner).StartNewGame();
		}

		/// <summary>
		/// Stores the player count and both names, even with one player, so PlayerArray needs at
		/// least two entries here and in InitPlayers. Example: One checked with "Player 1" and
		/// "Player 2" in the boxes stores playerCount 1 and keeps both names.
		/// </summary>
		private void ChangePlayers ()
		{
			if (players1RadioButton.Checked) {
				MainForm.AppSettings.playerCount = 1;
			}
			else if (players2RadioButton.Checked) {
				MainForm.AppSettings.playerCount = 2;
			}

			// Names are copied from the boxes as they are; an empty box stores an empty name.
			MainForm.PlayerArray[0].name = player1TextBox.Text;
			MainForm.PlayerArray[1].name = player2TextBox.Text;

			// start new game
			((MainForm) Owner).StartNewGame();
		}

		/// <summary>
		/// Passes true when On is checked and false when Off is. This method writes nothing to
		/// AppSettings itself, and InitSounds reads AppSettings.playSounds, so the dialog shows the
		/// new choice next time only if the owner's SetSounds stores it there.
		/// </summary>
		private void ChangeSounds ()
		{
			((MainForm) Owner).SetSounds(soundsOnRadioButton.Checked);
		}

		/// <summary>
		/// Checks Small for 30 tiles and Large for 60; any other tileCount leaves both unchecked.
		/// Setting Checked to false on a button that is already unchecked raises no event, so only
		/// the button that becomes checked marks the page here.
		/// </summary>
		private void InitBoards ()
		{
			boardsSmallRadioButton.Checked = (MainForm.AppSettings.tileCount == 30);
			boardsLargeRadioButton.Checked = (MainForm.AppSettings.tileCount == 60);
		}

		private void InitColors ()
		{
			// Comparisons are exact and case-sensitive: "blue" checks nothing. At most one
			// comparison is true, so at most one color ends checked.
			colorsBlueRadioButton.Checked   = (MainForm.AppSettings.tileColor == "Blue");
			colorsGreenRadioButton.Checked  = (MainForm.AppSettings.tileColor == "Green");
			colorsPurpleRadioButton.Checked = (MainForm.AppSettings.tileColor == "Purple");
			colorsRedRadioButton.Checked    = (MainForm.AppSettings.tileColor == "Red");
			colorsYellowRadioButton.Checked = (MainForm.AppSettings.tileColor == "Yellow");
		}

		private void InitImages ()
		{
			// Compares against the singular strings written by ChangeImages; a category with no
			// matching string here leaves all 17 buttons unchecked.
			imagesAnimalRadioButton.Checked         = (MainForm.AppSettings.imageCategory == "Animal");
			imagesBuildingRadioButton.Checked       = (MainForm.AppSettings.imageCategory == "Building");
			imagesBusinessRadioButton.Checked       = (MainForm.AppSettings.imageCategory == "Business");
			imagesCommunicationRadioButton.Checked  = (MainForm.AppSettings.imageCategory == "Communication");
			imagesComputerRadioButton.Checked       = (MainForm.AppSettings.imageCategory == "Computer");
			imagesCurrencyRadioButton.Checked       = (MainForm.AppSettings.imageCategory == "Currency");
			imagesFlagRadioButton.Checked           = (MainForm.AppSettings.imageCategory == "Flag");
			imagesFoodRadioButton.Checked           = (MainForm.AppSettings.imageCategory == "Food");
			imagesHardwareRadioButton.Checked       = (MainForm.AppSettings.imageCategory == "Hardware");
			imagesHouseholdRadioButton.Checked      = (MainForm.AppSettings.imageCategory == "Household");
			imagesMusicRadioButton.Checked          = (MainForm.AppSettings.imageCategory == "Music");
			imagesPlantRadioButton.Checked          = (MainForm.AppSettings.imageCategory == "Plant");
			imagesScienceRadioButton.Checked        = (MainForm.AppSettings.imageCategory == "Science");
			imagesShapeRadioButton.Checked          = (MainForm.AppSettings.imageCategory == "Shape");
			imagesSignRadioButton.Checked           = (MainForm.AppSettings.imageCategory == "Sign");
			imagesSportRadioButton.Checked          = (MainForm.AppSettings.imageCategory == "Sport");
			imagesTransportationRadioButton.Checked = (MainForm.AppSettings.imageCategory == "Transportation");
		}

		/// <summary>
		/// levelNum 2 checks Match 2, 3 checks Match 3, and any other number checks neither.
		/// </summary>
		private void InitLevels ()
		{
			levelsMatch2RadioButton.Checked = (MainForm.AppSettings.levelNum == 2);
			levelsMatch3RadioButton.Checked = (MainForm.AppSettings.levelNum == 3);
		}

		private void InitPlayers ()
		{
			// playerCount 1 or 2 checks the matching button, and any other count checks neither.
			// The second box's Enabled is set below directly rather than left to the handler,
			// which runs only when a button's state actually changes; with neither button checked
			// the second box ends disabled.
			players1RadioButton.Checked = (MainForm.AppSettings.playerCount == 1);
			players2RadioButton.Checked = (MainForm.AppSettings.playerCount == 2);
			// The first name box is editable in both modes.
			player1TextBox.Enabled = true;
			player2TextBox.Enabled = players2RadioButton.Checked;
			// Reading PlayerArray[1] needs a second entry even in one-player mode. Setting these
			// texts raises TextChanged, which marks the Players page until OptionsForm_Load clears
			// it.
			player1TextBox.Text = MainForm.PlayerArray[0].name;
			player2TextBox.Text = MainForm.PlayerArray[1].name;
		}

		private void InitSounds ()
		{
			// playSounds is a bool, so after this method exactly one of On and Off is always
			// checked.
			soundsOnRadioButton.Checked = (MainForm.AppSettings.playSounds);
			soundsOffRadioButton.Checked = !(MainForm.AppSettings.playSounds);
		}

		#endregion helpers
	}
}
