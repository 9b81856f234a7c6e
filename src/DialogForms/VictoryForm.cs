using System.ComponentModel;
using System.Windows.Forms;
using Puzzle.Buttons;
using Puzzle.GameControl;
using Puzzle.UserControls;

namespace Puzzle.DialogForms
{
    /// <summary>
    /// Has designer disposal only.
    /// </summary>
    public class VictoryForm : Form
    {
    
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
