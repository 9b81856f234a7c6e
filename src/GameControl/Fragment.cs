namespace Puzzle.GameControl;
class Fragment
{
	public Piece piece;
	public Connections connections;
	public FragmentGroup group;
	public int finalIndex;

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
		Fixed = true;
		piece.View = Piece.ViewType.Fixed;
		// 1 / 2 is integer division and equals 0, so this runs whenever Finish is zero.
		if (FragmentSh.Finish == 1 / 2)
		{
			FragmentSh.Finish = 0;
			FragmentSh.Image.Show();
			Program.game.ShowImage();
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
