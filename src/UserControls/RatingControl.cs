using System.ComponentModel;
using System.Windows.Forms;
using Puzzle.Buttons;
using Puzzle.GameControl;

namespace Puzzle.UserControls
{
    public class RatingControl : UserControl
    {
		/// <summary>
		/// Обязательная переменная конструктора.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		// контрол рейтинга, который показывает список лучших, с наибольшим счетом
		public void UpdateScore()
		{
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
