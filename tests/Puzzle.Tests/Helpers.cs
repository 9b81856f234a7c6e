using System.Reflection;
using MySql.Data.MySqlClient;
using Puzzle;
using Puzzle.GameControl;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Puzzle.Tests;

// запуск программы так, как ее собирает Main, и действия пользователя
static class Ui
{
	// новая рабочая папка и запуск до меню
	public static void Start()
	{
		foreach (var form in Application.OpenForms.Cast<Form>().ToList())
			form.Dispose();
		Program.connection?.Close();
		Directory.SetCurrentDirectory(Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "puzzle-" + Guid.NewGuid())).FullName);
		Program.gallery = null;
		Program.game = null;
		Program.Start();
	}

	public static void Sql(string sql)
	{
		using var command = new MySqlCommand(sql, Program.connection);
		command.ExecuteNonQuery();
	}

	public static void Click(Control control) =>
		typeof(Control).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(control, new object[] { EventArgs.Empty });

	public static void Escape() =>
		typeof(GameForm).GetMethod("ProcessDialogKey", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(Program.form, new object[] { Keys.Escape });

	// все кнопки внутри контрола
	public static List<RoundButton> Buttons(Control control) =>
		control.Controls.Cast<Control>().SelectMany(c => c is RoundButton b ? new List<RoundButton> { b } : Buttons(c)).ToList();

	public static void Press(Control control, string text) => Buttons(control).Single(b => b.Text == text).PerformClick();

	public static T Open<T>() where T : Form => Application.OpenForms.OfType<T>().LastOrDefault();

	// плитки галереи: имя картинки - кнопка плитки
	public static List<RoundButton> Tiles() => Buttons(Program.images);

	public static void Play(string name, string button = "Играть")
	{
		Tiles().Single(t => t.Text.StartsWith(name + "\n")).PerformClick();
		Press(Program.choice, button);
	}

	public static Fragment At(int cell) => FragmentSh.Fragments[Connections.matrix[cell]];

	// ставим каждый фрагмент на место кликами по кусочкам
	public static void Solve()
	{
		while (FragmentSh.Fragments.Any(f => !f.Fixed))
		{
			int cell = Enumerable.Range(0, 100).First(c => !At(c).Fixed);
			var fragment = At(cell);
			Click(fragment.piece);
			Click(fragment.finalIndex != cell
				? FragmentSh.Fragments[cell].piece
				: FragmentSh.Fragments.First(f => !f.Fixed && f != fragment).piece);
			Assert.Equal(FragmentSh.Fragments.All(f => f.Fixed), Open<DialogForms.VictoryForm>() != null);
		}
	}
}
