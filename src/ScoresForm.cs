/*
 * Shows a high-score dialog with one tab per board size, each holding a fastest-times list and a
 * fewest-sets list of five pre-numbered rows. On Load, each of the four lists is filled from
 * Settings.GetScores under its own key name, and then the tab matching the current tile count is
 * selected. Reset asks for confirmation, may play a sound, and clears the selected tab's lists and
 * its two subkeys under Software\Memory Tiles in the local machine hive. ClearScores writes to
 * SubItems 1 to 3, which exist only after LoadScores has added them during Load.
 */
#region Using directives

using System;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;

using Microsoft.Win32;

#endregion

namespace MemoryTiles
{
	public class ScoresForm : System.Windows.Forms.Form
	{
		private System.Windows.Forms.TabControl scoresTabControl;
		private System.Windows.Forms.TabPage smallBoardTabPage;
		private System.Windows.Forms.TabPage largeBoardTabPage;
	
		/// <summary>
		/// Each list is built with five items labelled "1." to "5."; LoadScores later appends name,
		/// score and date subitems to them by row index.
		/// </summary>
		private System.Windows.Forms.ListView smallTimeListView;
		private System.Windows.Forms.ListView smallSetsListView;
		private System.Windows.Forms.ListView largeTimeListView;
		private System.Windows.Forms.ListView largeSetsListView;

		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Button okButton;
		private System.Windows.Forms.Button resetButton;
		private System.Windows.Forms.ColumnHeader number0ColumnHeader;
		private System.Windows.Forms.ColumnHeader name0ColumnHeader;
		private System.Windows.Forms.ColumnHeader time0ColumnHeader;
		private System.Windows.Forms.ColumnHeader date0ColumnHeader;
		private System.Windows.Forms.ColumnHeader number1ColumnHeader;
		private System.Windows.Forms.ColumnHeader name1ColumnHeader;
		private System.Windows.Forms.ColumnHeader sets1ColumnHeader;
		private System.Windows.Forms.ColumnHeader date1ColumnHeader;
		private System.Windows.Forms.ColumnHeader number2ColumnHeader;
		private System.Windows.Forms.ColumnHeader name2ColumnHeader;
		private System.Windows.Forms.ColumnHeader time2ColumnHeader;
		private System.Windows.Forms.ColumnHeader date2ColumnHeader;
		private System.Windows.Forms.ColumnHeader number3ColumnHeader;
		private System.Windows.Forms.ColumnHeader name3ColumnHeader;
		private System.Windows.Forms.ColumnHeader sets3ColumnHeader;
		private System.Windows.Forms.ColumnHeader date3ColumnHeader;
		private System.Windows.Forms.PictureBox trophyPictureBox;

		/// <summary>
		/// Only disposed when non-null, since the designer code here never assigns it.
		/// </summary>
		private System.ComponentModel.Container components = null;
		
		public ScoresForm()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(ScoresForm));
			this.scoresTabControl = new System.Windows.Forms.TabControl();
			this.smallBoardTabPage = new System.Windows.Forms.TabPage();
			this.label3 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.smallSetsListView = new System.Windows.Forms.ListView();
			this.number1ColumnHeader = new System.Windows.Forms.ColumnHeader();
			this.name1ColumnHeader = new System.Windows.Forms.ColumnHeader();
			this.sets1ColumnHeader = new System.Windows.Forms.ColumnHeader();
			this.date1ColumnHeader = new System.Windows.Forms.ColumnHeader();
			this.smallTimeListView = new System.Windows.Forms.ListView();
			this.number0ColumnHeader = new System.Windows.Forms.ColumnHeader();
			this.name0ColumnHeader = new System.Windows.Forms.ColumnHeader();
			this.time0ColumnHeader = new System.Windows.Forms.ColumnHeader();
			this.date0ColumnHeader = new System.Windows.Forms.ColumnHeader();
			this.largeBoardTabPage = new System.Windows.Forms.TabPage();
			this.label4 = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			this.largeSetsListView = new System.Windows.Forms.ListView();
			this.number3ColumnHeader = new System.Windows.Forms.ColumnHeader();
			this.name3ColumnHeader = new System.Windows.Forms.ColumnHeader();
			this.sets3ColumnHeader = new System.Windows.Forms.ColumnHeader();
			this.date3ColumnHeader = new System.Windows.Forms.ColumnHeader();
			this.largeTimeListView = new System.Windows.Forms.ListView();
			this.number2ColumnHeader = new System.Windows.Forms.ColumnHeader();
			this.name2ColumnHeader = new System.Windows.Forms.ColumnHeader();
			this.time2ColumnHeader = new System.Windows.Forms.ColumnHeader();
			this.date2ColumnHeader = new System.Windows.Forms.ColumnHeader();
			this.okButton = new System.Windows.Forms.Button();
			this.resetButton = new System.Windows.Forms.Button();
			this.trophyPictureBox = new System.Windows.Forms.PictureBox();
			this.scoresTabControl.SuspendLayout();
			this.smallBoardTabPage.SuspendLayout();
			this.largeBoardTabPage.SuspendLayout();
			this.SuspendLayout();
			// 
			// scoresTabControl
			// 
			this.scoresTabControl.Controls.Add(this.smallBoardTabPage);
			this.scoresTabControl.Controls.Add(this.largeBoardTabPage);
			this.scoresTabControl.Location = new System.Drawing.Point(8, 8);
			this.scoresTabControl.Name = "scoresTabControl";
			this.scoresTabControl.SelectedIndex = 0;
			this.scoresTabControl.Size = new System.Drawing.Size(352, 288);
			this.scoresTabControl.SizeMode = System.Windows.Forms.TabSizeMode.FillToRight;
			this.scoresTabControl.TabIndex = 0;
			// 
			// smallBoardTabPage
			// 
			this.smallBoardTabPage.Controls.Add(this.label3);
			this.smallBoardTabPage.Controls.Add(this.label2);
			this.smallBoardTabPage.Controls.Add(this.smallSetsListView);
			this.smallBoardTabPage.Controls.Add(this.smallTimeListView);
			this.smallBoardTabPage.Location = new System.Drawing.Point(4, 22);
			this.smallBoardTabPage.Name = "smallBoardTabPage";
			this.smallBoardTabPage.Size = new System.Drawing.Size(344, 262);
			this.smallBoardTabPage.TabIndex = 0;
			this.smallBoardTabPage.Text = "Small";
			// 
			// label3
			// 
			this.label3.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.label3.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label3.Location = new System.Drawing.Point(8, 136);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(128, 16);
			this.label3.TabIndex = 0;
			this.label3.Text = "Fewest Sets Flipped";
			// 
			// label2
			// 
			this.label2.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.label2.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label2.Location = new System.Drawing.Point(8, 8);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(96, 16);
			this.label2.TabIndex = 0;
			this.label2.Text = "Fastest Times";
			// 
			// smallSetsListView
			// 
			this.smallSetsListView.BackColor = System.Drawing.SystemColors.Control;
			this.smallSetsListView.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.smallSetsListView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
																								 this.number1ColumnHeader,
																								 this.name1ColumnHeader,
																								 this.sets1ColumnHeader,
																								 this.date1ColumnHeader});
			this.smallSetsListView.Enabled = false;
			this.smallSetsListView.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.smallSetsListView.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
			this.smallSetsListView.Items.AddRange(new System.Windows.Forms.ListViewItem[] {
																							  new System.Windows.Forms.ListViewItem("1."),
																							  new System.Windows.Forms.ListViewItem("2."),
																							  new System.Windows.Forms.ListViewItem("3."),
																							  new System.Windows.Forms.ListViewItem("4."),
																							  new System.Windows.Forms.ListViewItem("5.")});
			this.smallSetsListView.LabelWrap = false;
			this.smallSetsListView.Location = new System.Drawing.Point(8, 152);
			this.smallSetsListView.MultiSelect = false;
			this.smallSetsListView.Name = "smallSetsListView";
			this.smallSetsListView.Scrollable = false;
			this.smallSetsListView.Size = new System.Drawing.Size(328, 96);
			this.smallSetsListView.Sorting = System.Windows.Forms.SortOrder.Ascending;
			this.smallSetsListView.TabIndex = 0;
			this.smallSetsListView.TabStop = false;
			this.smallSetsListView.View = System.Windows.Forms.View.Details;
			// 
			// number1ColumnHeader
			// 
			this.number1ColumnHeader.Text = "";
			this.number1ColumnHeader.Width = 27;
			// 
			// name1ColumnHeader
			// 
			this.name1ColumnHeader.Text = "Name";
			this.name1ColumnHeader.Width = 167;
			// 
			// sets1ColumnHeader
			// 
			this.sets1ColumnHeader.Text = "Sets";
			this.sets1ColumnHeader.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.sets1ColumnHeader.Width = 67;
			// 
			// date1ColumnHeader
			// 
			this.date1ColumnHeader.Text = "Date";
			this.date1ColumnHeader.Width = 67;
			// 
			// smallTimeListView
			// 
			this.smallTimeListView.BackColor = System.Drawing.SystemColors.Control;
			this.smallTimeListView.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.smallTimeListView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
																								 this.number0ColumnHeader,
																								 this.name0ColumnHeader,
																								 this.time0ColumnHeader,
																								 this.date0ColumnHeader});
			this.smallTimeListView.Enabled = false;
			this.smallTimeListView.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.smallTimeListView.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
			this.smallTimeListView.Items.AddRange(new System.Windows.Forms.ListViewItem[] {
																							  new System.Windows.Forms.ListViewItem("1."),
																							  new System.Windows.Forms.ListViewItem("2."),
																							  new System.Windows.Forms.ListViewItem("3."),
																							  new System.Windows.Forms.ListViewItem("4."),
																							  new System.Windows.Forms.ListViewItem("5.")});
			this.smallTimeListView.LabelWrap = false;
			this.smallTimeListView.Location = new System.Drawing.Point(8, 24);
			this.smallTimeListView.MultiSelect = false;
			this.smallTimeListView.Name = "smallTimeListView";
			this.smallTimeListView.Scrollable = false;
			this.smallTimeListView.Size = new System.Drawing.Size(328, 96);
			this.smallTimeListView.Sorting = System.Windows.Forms.SortOrder.Ascending;
			this.smallTimeListView.TabIndex = 0;
			this.smallTimeListView.TabStop = false;
			this.smallTimeListView.View = System.Windows.Forms.View.Details;
			// 
			// number0ColumnHeader
			// 
			this.number0ColumnHeader.Text = "";
			this.number0ColumnHeader.Width = 27;
			// 
			// name0ColumnHeader
			// 
			this.name0ColumnHeader.Text = "Name";
			this.name0ColumnHeader.Width = 167;
			// 
			// time0ColumnHeader
			// 
			this.time0ColumnHeader.Text = "Seconds";
			this.time0ColumnHeader.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.time0ColumnHeader.Width = 67;
			// 
			// date0ColumnHeader
			// 
			this.date0ColumnHeader.Text = "Date";
			this.date0ColumnHeader.Width = 67;
			// 
			// largeBoardTabPage
			// 
			this.largeBoardTabPage.Controls.Add(this.label4);
			this.largeBoardTabPage.Controls.Add(this.label1);
			this.largeBoardTabPage.Controls.Add(this.largeSetsListView);
			this.largeBoardTabPage.Controls.Add(this.largeTimeListView);
			this.largeBoardTabPage.Location = new System.Drawing.Point(4, 22);
			this.largeBoardTabPage.Name = "largeBoardTabPage";
			this.largeBoardTabPage.Size = new System.Drawing.Size(344, 262);
			this.largeBoardTabPage.TabIndex = 1;
			this.largeBoardTabPage.Text = "Large";
			// 
			// label4
			// 
			this.label4.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.label4.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label4.Location = new System.Drawing.Point(8, 136);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(128, 16);
			this.label4.TabIndex = 0;
			this.label4.Text = "Fewest Sets Flipped";
			// 
			// label1
			// 
			this.label1.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.label1.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label1.Location = new System.Drawing.Point(8, 8);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(96, 16);
			this.label1.TabIndex = 0;
			this.label1.Text = "Fastest Times";
			// 
			// largeSetsListView
			// 
			this.largeSetsListView.BackColor = System.Drawing.SystemColors.Control;
			this.largeSetsListView.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.largeSetsListView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
																								 this.number3ColumnHeader,
																								 this.name3ColumnHeader,
																								 this.sets3ColumnHeader,
																								 this.date3ColumnHeader});
			this.largeSetsListView.Enabled = false;
			this.largeSetsListView.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.largeSetsListView.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
			this.largeSetsListView.Items.AddRange(new System.Windows.Forms.ListViewItem[] {
																							   new System.Windows.Forms.ListViewItem("1."),
																							   new System.Windows.Forms.ListViewItem("2."),
																							   new System.Windows.Forms.ListViewItem("3."),
																							   new System.Windows.Forms.ListViewItem("4."),
																							   new System.Windows.Forms.ListViewItem("5.")});
			this.largeSetsListView.LabelWrap = false;
			this.largeSetsListView.Location = new System.Drawing.Point(8, 152);
			this.largeSetsListView.MultiSelect = false;
			this.largeSetsListView.Name = "largeSetsListView";
			this.largeSetsListView.Scrollable = false;
			this.largeSetsListView.Size = new System.Drawing.Size(328, 96);
			this.largeSetsListView.Sorting = System.Windows.Forms.SortOrder.Ascending;
			this.largeSetsListView.TabIndex = 0;
			this.largeSetsListView.TabStop = false;
			this.largeSetsListView.View = System.Windows.Forms.View.Details;
			// 
			// number3ColumnHeader
			// 
			this.number3ColumnHeader.Text = "";
			this.number3ColumnHeader.Width = 27;
			// 
			// name3ColumnHeader
			// 
			this.name3ColumnHeader.Text = "Name";
			this.name3ColumnHeader.Width = 167;
			// 
			// sets3ColumnHeader
			// 
			this.sets3ColumnHeader.Text = "Sets";
			this.sets3ColumnHeader.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.sets3ColumnHeader.Width = 67;
			// 
			// date3ColumnHeader
			// 
			this.date3ColumnHeader.Text = "Date";
			this.date3ColumnHeader.Width = 67;
			// 
			// largeTimeListView
			// 
			this.largeTimeListView.BackColor = System.Drawing.SystemColors.Control;
			this.largeTimeListView.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.largeTimeListView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
																								 this.number2ColumnHeader,
																								 this.name2ColumnHeader,
																								 this.time2ColumnHeader,
																								 this.date2ColumnHeader});
			this.largeTimeListView.Enabled = false;
			this.largeTimeListView.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.largeTimeListView.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
			this.largeTimeListView.Items.AddRange(new System.Windows.Forms.ListViewItem[] {
																							   new System.Windows.Forms.ListViewItem("1."),
																							   new System.Windows.Forms.ListViewItem("2."),
																							   new System.Windows.Forms.ListViewItem("3."),
																							   new System.Windows.Forms.ListViewItem("4."),
																							   new System.Windows.Forms.ListViewItem("5.")});
			this.largeTimeListView.LabelWrap = false;
			this.largeTimeListView.Location = new System.Drawing.Point(8, 24);
			this.largeTimeListView.MultiSelect = false;
			this.largeTimeListView.Name = "largeTimeListView";
			this.largeTimeListView.Scrollable = false;
			this.largeTimeListView.Size = new System.Drawing.Size(328, 96);
			this.largeTimeListView.Sorting = System.Windows.Forms.SortOrder.Ascending;
			this.largeTimeListView.TabIndex = 0;
			this.largeTimeListView.TabStop = false;
			this.largeTimeListView.View = System.Windows.Forms.View.Details;

			// 
			// number2ColumnHeader
			// 
			this.number2ColumnHeader.Text = "";
			this.number2ColumnHeader.Width = 27;
			// 
			// name2ColumnHeader
			// 
			this.name2ColumnHeader.Text = "Name";
			this.name2ColumnHeader.Width = 167;
			// 
			// time2ColumnHeader
			// 
			this.time2ColumnHeader.Text = "Seconds";
			this.time2ColumnHeader.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.time2ColumnHeader.Width = 67;
			// 
			// date2ColumnHeader
			// 
			this.date2ColumnHeader.Text = "Date";
			this.date2ColumnHeader.Width = 67;
			// 
			// okButton
			// 
			this.okButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.okButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.okButton.Location = new System.Drawing.Point(184, 312);
			this.okButton.Name = "okButton";
			this.okButton.Size = new System.Drawing.Size(80, 24);
			this.okButton.TabIndex = 1;
			this.okButton.Text = "OK";
			// 
			// resetButton
			// 
			this.resetButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.resetButton.Location = new System.Drawing.Point(272, 312);
			this.resetButton.Name = "resetButton";
			this.resetButton.Size = new System.Drawing.Size(80, 24);
			this.resetButton.TabIndex = 2;
			this.resetButton.Text = "Reset Scores";
			this.resetButton.Click += new System.EventHandler(this.resetButton_Click);
			// 
			// trophyPictureBox
			// 
			this.trophyPictureBox.Image = ((System.Drawing.Image)(resources.GetObject("trophyPictureBox.Image")));
			this.trophyPictureBox.Location = new System.Drawing.Point(16, 304);
			this.trophyPictureBox.Name = "trophyPictureBox";
			this.trophyPictureBox.Size = new System.Drawing.Size(40, 32);
			this.trophyPictureBox.TabIndex = 4;
			this.trophyPictureBox.TabStop = false;
			// 
			// ScoresForm
			// 
			this.AcceptButton = this.okButton;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.CancelButton = this.okButton;
			this.ClientSize = new System.Drawing.Size(370, 347);
			this.Controls.Add(this.trophyPictureBox);
			this.Controls.Add(this.resetButton);
			this.Controls.Add(this.okButton);
			this.Controls.Add(this.scoresTabControl);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "ScoresForm";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "High Scores";
			this.Load += new System.EventHandler(this.ScoresForm_Load);
			this.scoresTabControl.ResumeLayout(false);
			this.smallBoardTabPage.ResumeLayout(false);
			this.largeBoardTabPage.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		#region -- HelperRoutines --

		/// <summary>
		/// Clear all high scores from the form and from the Registry.
		/// </summary>
		private void ClearScores()
		{
			// Opened with write access because DeleteSubKey below needs it.
			RegistryKey root = Registry.LocalMachine.OpenSubKey(@"Software\Memory Tiles", true);

			// Only the visible tab is reset; the other board's lists and registry values stay as
			// they are.
			if (this.scoresTabControl.SelectedTab == this.smallBoardTabPage)
			{
				for (int i = 0; i < this.smallTimeListView.Items.Count; i++)
				{
					// Text is blanked rather than subitems removed, so each row keeps its four
					// columns and later indexing by 1 to 3 still works.
					this.smallTimeListView.Items[i].SubItems[1].Text = "";
					this.smallTimeListView.Items[i].SubItems[2].Text = "";
					this.smallTimeListView.Items[i].SubItems[3].Text = "";
				}

				for (int i = 0; i < this.smallSetsListView.Items.Count; i++)
				{
					this.smallSetsListView.Items[i].SubItems[1].Text = "";
					this.smallSetsListView.Items[i].SubItems[2].Text = "";
					this.smallSetsListView.Items[i].SubItems[3].Text = "";
				}

				// Passing false makes deleting an already absent subkey a no-op instead of an
				// exception.
				root.DeleteSubKey("SmallBoardTime", false);
				root.DeleteSubKey("SmallBoardSets", false);
			}
			else
			{
				if (this.scoresTabControl.SelectedTab == this.largeBoardTabPage)
				{
					for (int i = 0; i < this.smallTimeListView.Items.Count; i++)
					{
						this.largeTimeListView.Items[i].SubItems[1].Text = "";
						this.largeTimeListView.Items[i].SubItems[2].Text = "";
						this.largeTimeListView.Items[i].SubItems[3].Text = "";
					}

					for (int i = 0; i < this.largeSetsListView.Items.Count; i++)
					{
						this.largeSetsListView.Items[i].SubItems[1].Text = "";
						this.largeSetsListView.Items[i].SubItems[2].Text = "";
						this.largeSetsListView.Items[i].SubItems[3].Text = "";
					}

					root.DeleteSubKey("LargeBoardTime", false);
					root.DeleteSubKey("LargeBoardSets", false);
				}
			}
		}
		
		/// <summary>
		/// Load high scores into the given ListView control from the given Registry key.
		/// </summary>
		/// <param name="scoresListView">The ListView control to hold the high scores.</param>
		/// <param name="keyName">the Registry key holding the high scores.</param>
		private void LoadScores(ListView scoresListView, string keyName)
		{
			// Row i of the view maps to item i of the list, so the view must hold no more rows
			// than the list's five items or Items[i] throws.
			DataView dv = Settings.GetScores(keyName);
			
			for (int i = 0; i < dv.Count; i++)
			{
				// An empty name marks an unused slot; it still gets three blank subitems so every
				// row ends up with subitems 1 to 3.
				if (dv[i]["name"].ToString() != "")
				{
					// Subitems are appended, not replaced, so this relies on running once per list
					// on freshly built rows, as Load does.
					scoresListView.Items[i].SubItems.Add(dv[i]["name"].ToString());
					scoresListView.Items[i].SubItems.Add(dv[i]["score"].ToString());
					scoresListView.Items[i].SubItems.Add(dv[i]["date"].ToString());
				}
				else
				{
					scoresListView.Items[i].SubItems.Add("");
					scoresListView.Items[i].SubItems.Add("");
					scoresListView.Items[i].SubItems.Add("");
				}
			}
		}

		#endregion

		#region -- EventHandlers --

		private void resetButton_Click(object sender, System.EventArgs e)
		{
			DialogResult dr = MessageBox.Show("Are you sure that you want to reset all scores?", "Reset Scores", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
			// Nothing is cleared unless the user answers Yes.
			if (dr == DialogResult.Yes)
			{
				// The sound plays only when the playSounds setting is on, and before the scores
				// are cleared.
				if (MainForm.AppSettings.playSounds)
					Sound.PlaySound("MemoryTiles.Sound", "Flush.wav", this.Handle);
				ClearScores();
			}
		}

		private void ScoresForm_Load(object sender, System.EventArgs e)
		{
			LoadScores(this.smallTimeListView, "SmallBoardTime");
			LoadScores(this.smallSetsListView, "SmallBoardSets");
			LoadScores(this.largeTimeListView, "LargeBoardTime");
			LoadScores(this.largeSetsListView, "LargeBoardSets");

			// A tile count of 30 selects the Small tab and 60 the Large tab; any other count
			// leaves the designer's SelectedIndex 0, the Small tab.
			if ( MainForm.AppSettings.tileCount == 30 )
				this.scoresTabControl.SelectedTab = this.smallBoardTabPage;
			else
				if ( MainForm.AppSettings.tileCount == 60 )
					this.scoresTabControl.SelectedTab = this.largeBoardTabPage;
		}

		
		#endregion
	}
}
