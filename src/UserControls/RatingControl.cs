using System.ComponentModel;
using System.Windows.Forms;
using Puzzle.Buttons;
using Puzzle.GameControl;

namespace Puzzle.UserControls
{
    public class RatingControl : UserControl
    {
		public RatingControl()
		{
			Dock = DockStyle.Fill;
		}

		/// <summary>
		/// Обязательная переменная конструктора.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		// контрол рейтинга, который показывает список лучших, с наибольшим счетом
		public void UpdateScore()
		{
			var list = new ListBox { Dock = DockStyle.Fill, Font = new Font(FontFamily.GenericSansSerif, 14), BackColor = Color.FromArgb(60, 60, 80), ForeColor = Color.White };
			using (var command = new MySql.Data.MySqlClient.MySqlCommand("SELECT picture, score FROM rating ORDER BY score DESC LIMIT 20", Program.connection))
			using (var reader = command.ExecuteReader())
				while (reader.Read())
					list.Items.Add($"{list.Items.Count + 1}. {reader.GetString(0)} - {reader.GetInt64(1)}");
			Controls.Clear();
			Controls.Add(list);
		}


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
