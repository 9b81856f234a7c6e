using System.ComponentModel;
using Puzzle.DialogForms;

namespace Puzzle
{
    public partial class MenuControl : System.Windows.Forms.UserControl
	{
		public MenuControl()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Обязательная переменная конструктора.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		// повтор
		public void Repeat()
		{
			// Going back to image mode hides the main menu panel.
			Program.choice.Mode = ChoiceControl.ModeType.Images;
			Program.form.menuPanel.Visible = false;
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
