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

	// соединения и номер фрагмента в каждой ячейке поля 10 x 10
	public static Connections[] cons = new Connections[100];
	public static int[] matrix = new int[100];

	// соседние ячейки (-1 - за краем поля)
	public static Connections GetFragment2D(int cell) => new Connections
	{
		left = cell % 10 == 0 ? -1 : cell - 1,
		right = cell % 10 == 9 ? -1 : cell + 1,
		up = cell < 10 ? -1 : cell - 10,
		down = cell >= 90 ? -1 : cell + 10
	};

	// переставить фрагмент в его ячейку, поменяв местами с тем, что там стоит
	internal static void Update(Fragment fragment, ControlPlus control) =>
		Swap(fragment, FragmentSh.Fragments[matrix[fragment.finalIndex]], control);

	// поменять местами два фрагмента на поле вместе с их контролами
	internal static void Swap(Fragment a, Fragment b, ControlPlus control)
	{
		control.Swap(b.piece);
		(matrix[a.matrix], matrix[b.matrix]) = (b.num, a.num);
		(a.matrix, b.matrix) = (b.matrix, a.matrix);
	}

	public static void Clear()
	{
		cons = new Connections[100];
		matrix = new int[100];
	}
}

// обертка контрола кусочка для перестановки на поле
public class ControlPlus
{
	private readonly Control control;

	public ControlPlus(Control control) => this.control = control;

	// поменять местами порядок двух контролов в родителе
	public void Swap(Control other)
	{
		var controls = control.Parent.Controls;
		int i = controls.GetChildIndex(control), j = controls.GetChildIndex(other);
		controls.SetChildIndex(control, j);
		controls.SetChildIndex(other, i);
	}
}
