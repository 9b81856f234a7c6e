using System.ComponentModel;
using System.Windows.Forms;

namespace Puzzle.DialogForms
{
    public class ExitForm : Form
    {
		// файл сохранения, который надо удалить при выходе
		public static string savePath;
		public static bool DeleteGame;
		public static bool isQuit;

		public ExitForm()
		{
			var panel = new FlowLayoutPanel { Dock = DockStyle.Fill, FlowDirection = FlowDirection.TopDown, Padding = new Padding(15) };
			// в игре: сохранить и выйти, выйти, отмена; вне игры: выход из программы, отмена
			if (Program.form.Controls.Contains(Program.game))
			{
				panel.Controls.Add(RoundButton.Create("Сохранить и выйти", (sender, e) => { Program.game.Exit(true); Close(); }));
				panel.Controls.Add(RoundButton.Create("Выйти", (sender, e) => { Program.game.Exit(false); Close(); }));
			}
			else
				panel.Controls.Add(RoundButton.Create("Выход", (sender, e) => Application.Exit()));
			panel.Controls.Add(RoundButton.Create("Отмена", (sender, e) => Close()));
			Controls.Add(panel);
			BackColor = Color.FromArgb(40, 40, 60);
			ClientSize = new Size(200, panel.Controls.Count * 46 + 30);
			FormBorderStyle = FormBorderStyle.FixedDialog;
			StartPosition = FormStartPosition.CenterParent;
			Text = "Выход";
		}

		// удаляем отмеченное сохранение
		protected override void OnFormClosed(FormClosedEventArgs e)
		{
			if (DeleteGame)
			{
				File.Delete(savePath);
				DeleteGame = false;
			}
			base.OnFormClosed(e);
		}

		/// <summary>
		/// Обязательная переменная конструктора.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary> 
		/// Освободить все используемые ресурсы.
		/// </summary>
		/// <param name="disposing">истинно, если управляемый ресурс должен быть удален; иначе ложно.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
	}
}
