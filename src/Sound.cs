using System;
using System.Resources;
using System.Reflection;
using System.Runtime.InteropServices;

namespace MemoryTiles
{
	/// <summary>
	/// This class plays sound
	/// </summary>
	public class Sound
	{
		/// <summary>
		/// The byte array is passed as a pointer to an in-memory WAV image, which SND_MEMORY below
		/// requires.
		/// </summary>
		[DllImport("winmm", SetLastError=true)]
		public static extern bool PlaySound(byte[] data, IntPtr hMod, uint dwFlags);

		public enum SND : int
		{
			SND_SYNC = 0x0000,
			/*play synchronously (default)*/
			SND_ASYNC = 0x0001,
			/*play asynchronously*/
			SND_NODEFAULT = 0x0002,
			/*silence (!default) if sound not found*/
			SND_MEMORY = 0x0004,
			/*pszSound points to a memory file*/
			SND_LOOP = 0x0008,
			/*loop the sound until next sndPlaySound*/
			SND_NOSTOP = 0x0010,
			/*don't stop any currently playing sound*/
			SND_NOWAIT = 0x00002000, 
			/*don't wait if the driver is busy*/
			SND_ALIAS = 0x00010000,
			/*name is a registry alias*/
			SND_ALIAS_ID = 0x00110000,
			/*alias is a predefined ID*/
			SND_FILENAME = 0x00020000,
			/*name is file name*/
			SND_RESOURCE = 0x00040004,
			/*name is resource name or atom*/
			SND_PURGE = 0x40,
			/*purge non-static events for task*/
			SND_APPLICATION = 0x80,
			/*look for application specific association*/
		}

		// The image now playing, pinned so that the collector neither moves nor frees it while
		// asynchronous playback still reads it.
		private static GCHandle playingHandle ;

		public static void PlaySound( string resourceFile, string identifier, IntPtr myHandle )
		{
			Assembly assem = System.Reflection.Assembly.GetExecutingAssembly() ;

			ResourceManager rm = new ResourceManager( resourceFile, assem ) ;
			// A missing identifier yields null, which with SND_MEMORY is passed to PlaySound as no
			// sound data.
			byte[] soundData = (byte[])rm.GetObject( identifier ) ;
			// SND_ASYNC returns at once, and a new call stops any sound still playing because
			// SND_NOSTOP is not set; only then is the previous image unpinned.
			GCHandle soundHandle = GCHandle.Alloc( soundData, GCHandleType.Pinned ) ;
			PlaySound( soundData, myHandle, (uint)SND.SND_MEMORY | (uint)SND.SND_ASYNC) ;
			if (playingHandle.IsAllocated) playingHandle.Free() ;
			playingHandle = soundHandle ;
		}
	}
}
