using System;
using System.Data;
using Microsoft.Win32;

namespace MemoryTiles
{
	/// <summary>
	/// Module with routines to persist application settings
	/// and maintain high scores lists
	/// </summary>
	public sealed class Settings
	{
		// constructor is not used
		private Settings()
		{
		}

		/// <summary>
		/// Loads every option into MainForm.AppSettings, using a default for any value not yet
		/// stored, so a first run or an empty key yields Animal, level 2, one player, sounds on,
		/// Blue and 30 tiles.
		/// </summary>
		public static void GetAppSettings()
		{
			RegistryKey myKey = GetRegistryKey( @"Software\Memory Tiles\Settings" ) ;

			MainForm.AppSettings.imageCategory = myKey.GetValue( "Image Category", "Animal" ).ToString() ;
			// The direct int cast only works while the stored value is a DWORD; a string value
			// here throws InvalidCastException.
			MainForm.AppSettings.levelNum = (int) myKey.GetValue( "Level", 2 ) ;
			MainForm.AppSettings.playerCount = (int) myKey.GetValue( "Player Count", 1 ) ;
			// Convert.ToBoolean is used because SetValue stores a bool as the string "True" or
			// "False", not as a DWORD.
			MainForm.AppSettings.playSounds = Convert.ToBoolean( myKey.GetValue( "Sounds", true ) ) ;
			MainForm.AppSettings.tileColor = myKey.GetValue( "Tile Color", "Blue" ).ToString() ;
			MainForm.AppSettings.tileCount = (int) myKey.GetValue( "Tile Count", 30 ) ;

			// retrieve the player names
			for (int i = 0; i <= MainForm.PlayerArray.GetUpperBound( 0 ); i++)
			{
				// Value names are zero-based ("Player 0") while the default shown is one-based, so
				// slot 0 defaults to "Player 1".
				MainForm.PlayerArray[i].name = myKey.GetValue( "Player " + i.ToString(),
							"Player " + (i + 1).ToString() ).ToString() ;
			}

			// close the registry
			myKey.Close() ;
		}

		/// <summary>
		/// Opens the subkey under HKEY_LOCAL_MACHINE for writing, creating it when absent, so
		/// callers never receive null for a missing key.
		/// </summary>
		private static RegistryKey GetRegistryKey( string subkey )
		{
			// Opening for write under HKEY_LOCAL_MACHINE can throw SecurityException or
			// UnauthorizedAccessException when the process lacks rights.
			RegistryKey myKey = Registry.LocalMachine.OpenSubKey( subkey, true ) ;

			// if key doesn't exist...
			if (myKey == null)
			{
				// create the key 
				myKey = Registry.LocalMachine.CreateSubKey( subkey ) ;
			}
			return myKey ;
		}

		/// <summary>
		/// Get a set of high scores from the registry (if they exist)
		/// </summary>
		/// <param name="keyName">The name of the key where the high scores are stored</param>
		/// <returns>DataView of high scores</returns>
		public static DataView GetScores( string keyName )
		{
			// Each keyName holds its own independent top-five table under the Memory Tiles key.
			string fullKey = @"Software\Memory Tiles\" + keyName ;
			RegistryKey myKey = GetRegistryKey( fullKey ) ;

			// create a table with 5 rows (top 5 scores)
			DataTable myDataTable = new DataTable( "scores" ) ;
			myDataTable.Columns.Add( "date", Type.GetType( "System.String" ) ) ;
			myDataTable.Columns.Add( "name", Type.GetType( "System.String" ) ) ;
			myDataTable.Columns.Add( "score", Type.GetType( "System.Int32" ) ) ;
			myDataTable.Columns.Add( "score_new", Type.GetType( "System.String" ) ) ;

			// load the saved rankings into the table
			for (int i = 0 ; i < MainForm.NUM_SCORES ; i++)
			{
				DataRow myDataRow = myDataTable.NewRow() ;
				myDataRow["date"] = myKey.GetValue( "Date " + i.ToString(), "" ) ;
				myDataRow["name"] = myKey.GetValue( "Name " + i.ToString(), "" ) ;
				// An empty slot gets score 99999, so missing entries sort after real scores when
				// lower scores rank higher.
				myDataRow["score"] = myKey.GetValue( "Score " + i.ToString(), 99999 ) ;
				// Every loaded row is marked "F"; only rows added later can be marked otherwise.
				myDataRow["score_new"] = "F" ;
				myDataTable.Rows.Add( myDataRow ) ;
			}

			// close the registry
			myKey.Close() ;

			return myDataTable.DefaultView ;
		}

		/// <summary>
		/// Save application settings to registry
		/// </summary>
		public static void SaveAppSettings()
		{
			RegistryKey myKey = GetRegistryKey( @"Software\Memory Tiles\Settings" ) ;

			myKey.SetValue( "Image Category", MainForm.AppSettings.imageCategory ) ;
			myKey.SetValue( "Level", MainForm.AppSettings.levelNum ) ;
			myKey.SetValue( "Player Count", MainForm.AppSettings.playerCount ) ;
			myKey.SetValue( "Sounds", MainForm.AppSettings.playSounds ) ;
			myKey.SetValue( "Tile Color", MainForm.AppSettings.tileColor ) ;
			myKey.SetValue( "Tile Count", MainForm.AppSettings.tileCount ) ;

			// save the player names
			for (int i = 0; i <= MainForm.PlayerArray.GetUpperBound( 0 ); i++)
			{
				myKey.SetValue( "Player " + i.ToString(), MainForm.PlayerArray[i].name ) ;
			}

			// close the registry
			myKey.Close() ;
		}

		/// <summary>
		/// Save a set of high scores to registry
		/// </summary>
		/// <param name="myDataView">Data View of high scores</param>
		/// <param name="keyName">The name of the key where the high scores are to be stored</param>
		public static void SaveScores( DataView myDataView, string keyName )
		{
			// Unlike GetRegistryKey, this returns null if the parent key was never created, and
			// the next line would then throw.
			RegistryKey myKey = Registry.LocalMachine.OpenSubKey( @"Software\Memory Tiles", true ) ;

			// if key already exists, delete it so old records are overwritten
			myKey.DeleteSubKey( keyName, false ) ;
			myKey.Close() ;

			// create a new key with the same name
			myKey = Registry.LocalMachine.CreateSubKey( @"Software\Memory Tiles\" + keyName ) ;

			// save top 5 scores
			for (int i = 0; i < myDataView.Count; i++)
			{
				// don't save if the player name is missing
				if (myDataView[i]["name"].ToString() != "")
				{
					// Blank-name rows are skipped but indexes are not compacted, so gaps are
					// reloaded as default rows.
					myKey.SetValue( "Date " + i.ToString(), myDataView[i]["date"] ) ;
					myKey.SetValue( "Name " + i.ToString(), myDataView[i]["name"] ) ;
					myKey.SetValue( "Score " + i.ToString(), myDataView[i]["score"] ) ;
				}
			}

			// close the registry
			myKey.Close() ;
		}
	}
}
