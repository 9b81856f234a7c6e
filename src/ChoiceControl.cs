/*
 * Menu panel that drives picture selection. Setting Mode changes what Program.menu.images shows,
 * and the difficulty checkbox turns a filter on Program.images on or off. Add, Delete and Play act
 * on whatever picture Program.images has selected; Add and Play do nothing when no picture is
 * selected.
 */
using System.ComponentModel;
using System.Windows.Forms;
using Puzzle.UserControls;

namespace Puzzle
{
    public partial class ChoiceControl : UserControl
	{
		public ChoiceControl()
		{
			InitializeComponent();
		}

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
				// Game and None only hide the panel; they place no content and load nothing.
				panel.Visible = mode == ModeType.Images;
				if (mode == ModeType.Images)
				{
					Program.SetContent(Program.menu.images, Program.images);
					Program.images.ShowImages(ImagesControl.ShowType.All, null);
				}
				else if (mode == ModeType.Rating)
				{
					// A fresh RatingControl is made each time, so the list is queried again on
					// every switch to Rating.
					var rating = new RatingControl();
					Program.SetContent(Program.menu.images, rating);
					rating.UpdateScore();
				}
			}
		}

		/// <summary>
		/// Обязательная переменная конструктора.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		// вкл/выкл доступность сложности
		public bool EnabledDifficulties
		{
			get => difficultyCheck.Checked;
			set => difficultyCheck.Checked = value;
		}

		// получить значение сложности
		public int Difficulty
		{
			// -1, пока выбор сложности выключен
			get => EnabledDifficulties ? (int)difficultyValue.Value : -1;
		}

		// удалить изображение
		public void Delete()
		{
			Program.images.RemoveImage();
		}

		// открыть форму добавления изображения
		public void Add()
		{
			if (Program.images.GetImage() == null)
				return;
			// The Picture setter fills the editor from the selected picture before it is shown.
			addingGame = new AddingGameControl { Picture = Program.images.GetImage() };
			Program.SetContent(Program.menu.choice, addingGame);
		}

		// фильтр по сложности или все картинки
		private void ShowDifficulty()
		{
			// The numeric box follows the checkbox, so it can be edited only while Difficulty
			// returns a real value rather than -1.
			difficultyValue.Enabled = EnabledDifficulties;
			if (EnabledDifficulties)
				Program.images.ShowImages(ImagesControl.ShowType.Difficulty, Difficulty);
			else
				Program.images.ShowImages(ImagesControl.ShowType.All, null);
		}

		// начать игру по текущей картинке: новую или из ее сохранения
		private void Play(bool continueSave)
		{
			var picture = Program.images.GetImage();
			if (picture == null)
				return;
			Program.game = new GameControl.GameControl();
			// Continuing passes the picture's save file; SaveFile is null when there is none, and
			// Start treats null as a new game.
			Program.game.Start(picture, continueSave ? picture.SaveFile : null);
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
