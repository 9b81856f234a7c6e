namespace Puzzle.GameControl;

// фрагменты текущей игры
static class FragmentSh
{
	public static List<Fragment> Fragments = new();
	public static int Step;						// кол-во сделанных ходов
	public static int Finish;					// кол-во незакрепленных фрагментов
	public static Control Image;				// контрол с целой картинкой в конце игры

	// разрезать картинку (в размере width x height) на 10 x 10 фрагментов
	public static void Cut(Picture p)
	{
		DestroyFragments();
		var picture = new Bitmap(p.image, p.width, p.height);
		int w = p.width / 10, h = p.height / 10;
		for (int i = 0; i < 100; i++)
			Fragments.Add(new Fragment
			{
				num = i,
				finalIndex = i,
				connections = Connections.GetFragment2D(i),
				image = picture.Clone(new Rectangle(i % 10 * w, i / 10 * h, w, h), picture.PixelFormat)
			});
		picture.Dispose();
		Step = 0;
		Finish = Fragments.Count;
	}

	public static void DestroyFragments()
	{
		Fragments.ForEach(f => f.image.Dispose());
		Fragments.Clear();
	}
}
