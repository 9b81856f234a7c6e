/*
 * Victory dialog opened when the last fragment is fixed. It freezes the clocks and shows the
 * picture with its score; OK stores the score in the rating table and leaves the game.
 */
using System.ComponentModel;
using System.Windows.Forms;
using Puzzle.Buttons;
using Puzzle.GameControl;
using Puzzle.UserControls;

namespace Puzzle.DialogForms
{
    public class VictoryForm : Form
    {
		public static bool isVictory;

		// победа: картинка и счет игры (время остановлено)
		public VictoryForm()
		{
			var game = Program.game;
			// Stopping first freezes Time and TipTime, so the score shown here and the one written
			// to the rating table are the same number.
			game.statistics.Stop();
			long score = game.statistics.Score;
			if (Program.enableSound)
				SoundSystem.win.Play();
			var panel = new FlowLayoutPanel { Dock = DockStyle.Fill, FlowDirection = FlowDirection.TopDown, Padding = new Padding(15) };
			panel.Controls.Add(new PictureBox { Image = game.currentlyImage.image, SizeMode = PictureBoxSizeMode.Zoom, Size = new Size(170, 170) });
			panel.Controls.Add(new Label { Text = $"Победа! Счет: {score}", ForeColor = Color.White, Size = new Size(170, 40) });
			panel.Controls.Add(RoundButton.Create("OK", (sender, e) =>
			{
				// сохраняем счет в рейтинг и выходим из игры
				using (var command = new MySql.Data.MySqlClient.MySqlCommand("INSERT INTO rating (picture, score) VALUES (@picture, @score)", Program.connection))
				{
					command.Parameters.AddWithValue("@picture", game.currentlyImage.name);
					command.Parameters.AddWithValue("@score", score);
					command.ExecuteNonQuery();
				}
				// Exit(false) marks any save of this picture for deletion, reloads the gallery,
				// rebuilds the menu and clears the board.
				game.Exit(false);
				Close();
			}));
			Controls.Add(panel);
			BackColor = Color.FromArgb(40, 40, 60);
			ClientSize = new Size(200, 320);
			FormBorderStyle = FormBorderStyle.FixedDialog;
			StartPosition = FormStartPosition.CenterParent;
			Text = "Победа";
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
