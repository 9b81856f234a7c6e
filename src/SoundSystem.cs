using System.Media;

namespace Puzzle;

internal class SoundSystem
{
	public static SoundPlayer fragment;
	public static SoundPlayer button;
	public static SoundPlayer win;
	public static SoundPlayer music;

	// звуки лежат в папке sounds рядом с программой
	static SoundSystem()
	{
		fragment = Load("fragment");
		button = Load("button");
		win = Load("win");
		music = Load("music");
	}

	static SoundPlayer Load(string name) => new SoundPlayer(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "sounds", name + ".wav"));

	// музыка играет по кругу, пока она включена
	public static void playMusic()
	{
		if (Program.enableMusic)
			music.PlayLooping();
	}

	public static void stopMusic()
	{
		music.Stop();
	}

}
