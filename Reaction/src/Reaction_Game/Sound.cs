/*
 * Plays a sound file through the WinMM PlaySound function, declared here with its flag values.
 */
using System;
using System.Runtime.InteropServices;

namespace Reaction_Game
{
	internal class Helpers
	{
		[Flags]
		public enum PlaySoundFlags : int
		{
			SND_SYNC = 0x0000,
			SND_ASYNC = 0x0001,
			SND_NODEFAULT = 0x0002,
			SND_MEMORY = 0x0004,
			SND_LOOP = 0x0008,
			SND_NOSTOP = 0x0010,
			SND_NOWAIT = 0x00002000,
			SND_ALIAS = 0x00010000,
			SND_ALIAS_ID = 0x00110000,
			SND_FILENAME = 0x00020000,
			SND_RESOURCE = 0x00040004,
		}

		[DllImport("WinMM", SetLastError = false)]
		public static extern bool PlaySound(string szSound, IntPtr hMod, PlaySoundFlags flags);
	}

	public class Sound
	{
		public static void Play(string strFileName)
		{
			// SND_FILENAME makes the string a file path, and SND_ASYNC returns before playback
			// ends. The returned success flag is ignored.
			Helpers.PlaySound(strFileName,
				IntPtr.Zero,
				Helpers.PlaySoundFlags.SND_FILENAME | Helpers.PlaySoundFlags.SND_ASYNC);
		}
	}
}
