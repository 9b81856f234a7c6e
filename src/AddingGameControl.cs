/*
 * Editor for the selected picture's form and difficulty. Setting Picture fills the controls.
 * Accept copies the chosen values onto the picture Program.images has selected, stores it in
 * Program.gallery under its name, updates its row in the category table and puts Program.choice
 * back in the menu's choice panel.
 */
using System.ComponentModel;
using System.Windows.Forms;
using Puzzle.Buttons;
using MySql.Data.MySqlClient;

namespace Puzzle
{
    public partial class AddingGameControl : UserControl
    {
		public bool editMode;

		public AddingGameControl()
		{
			InitializeComponent();
		}

		public Picture Picture
		{
			set
			{
				nameLabel.Text = value.name;
				// An enum value past the end of the list is clamped to the last item; with three
				// items, Form.None (3) selects index 2.
				formBox.SelectedIndex = Math.Min((int)value.form, formBox.Items.Count - 1);
				difficultyValue.Value = value.difficulty;
			}
		}

		// выбранные сложность и форма
		public int Difficulty => (int)difficultyValue.Value;

		public int Form => formBox.SelectedIndex;

		public void Accept()
		{
			// обновляем информацию о текущей картинке
			var picture = Program.images.GetImage();
			picture.form = (Picture.Form)Form;
			picture.difficulty = Difficulty;
			Program.gallery.AddImage(Program.images.GetImage());
			using (var command = new MySqlCommand($"UPDATE {picture.table} SET form = @form, difficulty = @difficulty WHERE name = @name", Program.connection))
			{
				// The column keeps a two-letter code taken from the start of the enum name, the
				// same code Picture.StringToForm reads back; Puzzle gives "Pu".
				command.Parameters.AddWithValue("@form", picture.form.ToString()[..2]);
				command.Parameters.AddWithValue("@difficulty", picture.difficulty);
				command.Parameters.AddWithValue("@name", picture.name);
				command.ExecuteNonQuery();
			}
			Program.SetContent(Program.menu.choice, Program.choice);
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
