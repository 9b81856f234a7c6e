using System.Media;

namespace Puzzle;

internal class SoundSystem
{
	public static SoundPlayer fragment;
	public static SoundPlayer button;
	public static SoundPlayer win;

	/// <summary>
	/// Both music methods are empty, so enableMusic has no effect through them.
	/// </summary>
	public static void playMusic()
	{
	}

	public static void stopMusic()
	{
	}

}
