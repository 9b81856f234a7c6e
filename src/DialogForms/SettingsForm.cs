/*
 * Small dialog with two checkboxes bound to Program.enableSound and Program.enableMusic. Each
 * change writes its flag at once, and the music box also starts or stops the looping track.
 */
using System.ComponentModel;
using System.Windows.Forms;

namespace Puzzle.DialogForms
{
    public class SettingsForm : Form
    {
		// настройки звука и музыки
		public SettingsForm()
		{
			var sound = new CheckBox { Text = "Звук", Checked = Program.enableSound, ForeColor = Color.White, Location = new Point(20, 20) };
			var music = new CheckBox { Text = "Музыка", Checked = Program.enableMusic, ForeColor = Color.White, Location = new Point(20, 50) };
			sound.CheckedChanged += (sender, e) => Program.enableSound = sound.Checked;
			music.CheckedChanged += (sender, e) =>
			{
				// The flag has to be set before playMusic, which plays only while
				// Program.enableMusic is true. The sound flag needs no call, because callers check
				// it before each Play.
				Program.enableMusic = music.Checked;
				if (music.Checked)
					SoundSystem.playMusic();
				else
					SoundSystem.stopMusic();
			};
			Controls.Add(sound);
			Controls.Add(music);
			BackColor = Color.FromArgb(40, 40, 60);
			ClientSize = new Size(200, 90);
			FormBorderStyle = FormBorderStyle.FixedDialog;
			StartPosition = FormStartPosition.CenterParent;
			Text = "Настройки";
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
