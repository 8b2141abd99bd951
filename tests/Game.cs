using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Timer = System.Windows.Forms.Timer;
using Microsoft.Win32;
using MemoryTiles;

/// <summary>
/// Drives the game as MainForm joins it: forms shown on the test thread, private handlers and
/// fields reached by reflection, modal dialogs worked from a timer inside their loop.
/// </summary>
static class Game
{
	static Game()
	{
		// Mono keeps HKEY_LOCAL_MACHINE under this folder; a fresh one for each run.
		string folder = Path.Combine(Path.GetTempPath(), "memorytiles-" + Guid.NewGuid().ToString("N"));
		Directory.CreateDirectory(folder);
		Environment.SetEnvironmentVariable("MONO_REGISTRY_PATH", folder);
		Application.ThreadException += delegate(object sender, ThreadExceptionEventArgs e) { fault = e.Exception; };
	}

	static Exception fault;

	public static void ClearRegistry()
	{
		Registry.LocalMachine.DeleteSubKeyTree(@"Software\Memory Tiles", false);
	}

	/// <summary>Shows a new MainForm on an empty registry with the given settings stored.</summary>
	public static MainForm Start(int level = 2, int players = 1, int tiles = 30, bool sounds = true)
	{
		ClearRegistry();
		RegistryKey key = Registry.LocalMachine.CreateSubKey(@"Software\Memory Tiles\Settings");
		key.SetValue("Level", level);
		key.SetValue("Player Count", players);
		key.SetValue("Tile Count", tiles);
		key.SetValue("Sounds", sounds);
		return Show();
	}

	public static MainForm Show()
	{
		MainForm form = new MainForm();
		form.Show();
		Application.DoEvents();
		return form;
	}

	public static T Get<T>(object target, string name)
	{
		return (T)target.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(target);
	}

	public static void Set(object target, string name, object value)
	{
		target.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).SetValue(target, value);
	}

	public static object Call(object target, string name, params object[] args)
	{
		return target.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(target, args);
	}

	public static PictureBox[] Tiles(MainForm form)
	{
		return form.Controls.OfType<PictureBox>().Where(p => p.Visible).ToArray();
	}

	/// <summary>Clicks tiles one after another, each time pumping messages until its animation has run.</summary>
	public static void Click(MainForm form, params PictureBox[] tiles)
	{
		Timer animate = Get<Timer>(form, "animateTimer");
		foreach (PictureBox tile in tiles)
		{
			Call(form, "TilePictureBoxClickHandler", tile, EventArgs.Empty);
			DateTime end = DateTime.Now.AddSeconds(10);
			while (animate.Enabled && DateTime.Now < end)
			{
				Application.DoEvents();
				Thread.Sleep(5);
			}
			if (fault != null)
			{
				Exception thrown = fault;
				fault = null;
				throw new InvalidOperationException("The game threw " + thrown.GetType().Name, thrown);
			}
		}
	}

	/// <summary>The enabled tiles grouped by their picture.</summary>
	public static PictureBox[][] Pictures(MainForm form)
	{
		return Tiles(form).Where(p => p.Enabled).GroupBy(p => p.Tag.ToString()).Select(g => g.ToArray()).ToArray();
	}

	public static void ClickMenu(MainForm form, string menuItem)
	{
		Get<MenuItem>(form, menuItem).PerformClick();
	}

	/// <summary>
	/// Runs open, which shows a modal dialog of type T, and works the dialog with act from a
	/// timer inside the dialog's loop. Returns false if no such dialog came up.
	/// </summary>
	public static bool Modal<T>(Action open, Action<T> act) where T : Form
	{
		bool seen = false;
		Timer timer = new Timer();
		timer.Interval = 50;
		timer.Tick += delegate
		{
			T dialog = Application.OpenForms.OfType<T>().FirstOrDefault();
			if (dialog == null || !dialog.Visible)
				return;
			timer.Stop();
			seen = true;
			try
			{
				act(dialog);
			}
			finally
			{
				if (dialog.Visible)
					dialog.Close();
			}
		};
		timer.Start();
		open();
		timer.Stop();
		timer.Dispose();
		return seen;
	}
}
