using System.ComponentModel;
using System.Windows.Forms;
using Puzzle.Buttons;

namespace Puzzle
{
    public class AddingGameControl : UserControl
    {
		public bool editMode;

		public Picture Picture
		{
			set
			{

			}
		}

		/// <summary>
		/// Difficulty and Form always return -1.
		/// </summary>
		public int Difficulty => -1; 

		public int Form => -1;

		/// <summary>
		/// AddImage replaces any gallery entry with the same name, so accepting updates the current
		/// picture in place.
		/// </summary>
		public void Accept()
		{
			// обновляем информацию о текущей картинке
			Program.gallery.AddImage(Program.images.GetImage());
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
