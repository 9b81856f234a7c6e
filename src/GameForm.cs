/*
 * Main window whose public panels are filled through Program.SetContent; Escape opens the exit
 * dialog.
 */
using System.Windows.Forms;

namespace Puzzle;
public partial class GameForm : Form
{
	public Panel titlePanel;
	public Panel menuPanel;
	public Panel contentPanel;
	public Panel panel1;

	public GameForm()
	{
		InitializeComponent();
	}

	protected override bool ProcessDialogKey(Keys keyData)
	{
		// отлавливаем нажатие кнопки ESC
		if (keyData == Keys.Escape)
		{
			// The key still goes on to the base handler after the dialog opens.
			Program.Help();
		}

		return base.ProcessDialogKey(keyData);
	}

	protected override void Dispose(bool disposing)
	{
		base.Dispose(disposing);
	}
}
