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
	}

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

	/// <summary>Clicks a tile and pumps messages until its animation has run.</summary>
	public static void Click(MainForm form, PictureBox tile)
	{
		Call(form, "TilePictureBoxClickHandler", tile, EventArgs.Empty);
		Timer animate = Get<Timer>(form, "animateTimer");
		while (animate.Enabled)
		{
			Application.DoEvents();
			Thread.Sleep(5);
		}
	}

	/// <summary>Tiles of a set of equal pictures, and one tile with another picture.</summary>
	public static PictureBox[] Set(MainForm form, int size, out PictureBox other)
	{
		var groups = Tiles(form).Where(p => p.Enabled).GroupBy(p => p.Tag.ToString()).ToArray();
		other = groups[1].First();
		return groups[0].Take(size).ToArray();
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
