namespace Puzzle.GameControl;

// группа соединенных фрагментов
class FragmentGroup
{
	/// <summary>
	/// Both sets hold integer ids.
	/// </summary>
	public HashSet<int> fragments;
	public HashSet<int> connections;
}
