using Puzzle.UserControls;

namespace Puzzle.GameControl;

// структура, хранящая информацию о соединении элементов
// если значение матрица != -1 - тогда иконка сможет прицепиться
// (значение, по факту, иконка левее нее)
public class Connections
{
	public int left;
	public int right;
	public int up;
	public int down;
}
