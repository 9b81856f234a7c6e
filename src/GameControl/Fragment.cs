namespace Puzzle.GameControl;
class Fragment
{
	public Piece piece;
	public Connections connections;
	public FragmentGroup group;
	public int finalIndex;
	public int num;				// номер фрагмента
	public Image image;			// картинка фрагмента
	public int matrix;			// ячейка, в которой фрагмент стоит сейчас
	public int markStep;		// ход, на котором фрагмент последний раз двигался

	public bool Choosed
	{
		get;
		set;
	} = false;
	public bool Fixed
	{
		get;
		private set;
	} = false;
	public void Fix()
	{
		// повторное закрепление не считается
		if (Fixed)
			return;
		Fixed = true;
		piece.View = Piece.ViewType.Fixed;
		if (Program.enableSound)
			SoundSystem.fragment.Play();
		// Finish counts the unfixed fragments, so the last one finishes the game exactly once.
		if (--FragmentSh.Finish == 0)
		{
			FragmentSh.Image.Show();
			Program.game.ShowImage();
			new DialogForms.VictoryForm().Show(Program.form);
		}
	}

	public bool IsEdge()
	{
		// An edge fragment has at least one side with the value -1.
		return connections.down == -1 ||
				connections.up == -1 ||
				connections.left == -1 ||
				connections.right == -1;
	}
}
