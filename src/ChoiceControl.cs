using System.ComponentModel;
using System.Windows.Forms;

namespace Puzzle
{
    public class ChoiceControl : UserControl
	{
		// режим действия контрола
		public enum ModeType { Images, Game, Rating, None }
		public AddingGameControl addingGame;
		private ChoiceControl.ModeType mode;
		private ChoiceControl.ButtonType states;

		// состояния контрола
		public enum ButtonType { AddGame, EditGame, ChooseImage, ChooseCategory, AddImage, ChooseGame, Play, Load }

		// тип выводимых кнопок
		public ButtonType Buttons
		{
			get
			{
				return states;
			}
			set
			{
				states = value;
			}
		}

		// режим работы
		public ChoiceControl.ModeType Mode
		{
			get
			{
				return mode;
			}
			set
			{
				mode = value;
			}
		}

		/// <summary>
		/// Обязательная переменная конструктора.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		// вкл/выкл доступность сложности
		public bool EnabledDifficulties
		{
			get;
			set;
		}

		// получить значение сложности
		public int Difficulty
		{
			// Always -1, whatever EnabledDifficulties says.
			get => -1;
		}

		// удалить изображение
		public void Delete()
		{
			Program.images.RemoveImage();
		}

		// открыть форму добавления изображения
		public void Add()
		{
			addingGame = new AddingGameControl();
			// The new adding form replaces everything in the menu's choice panel.
			Program.SetContent(Program.menu.choice, addingGame);
		}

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
