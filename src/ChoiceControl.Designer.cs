using Puzzle.UserControls;

namespace Puzzle;

partial class ChoiceControl
{
	private FlowLayoutPanel panel;
	private CheckBox difficultyCheck;
	private NumericUpDown difficultyValue;
	private ComboBox categoryBox;
	internal RoundButton continueGame;

	private void InitializeComponent()
	{
		this.panel = new FlowLayoutPanel();
		this.difficultyCheck = new CheckBox();
		this.difficultyValue = new NumericUpDown();
		this.categoryBox = new ComboBox();
		this.continueGame = RoundButton.Create("Продолжить", (sender, e) => Play(true));
		this.SuspendLayout();
		// 
		// difficultyCheck, difficultyValue: фильтр по сложности
		// 
		this.difficultyCheck.ForeColor = Color.White;
		this.difficultyCheck.Text = "Сложность";
		this.difficultyCheck.CheckedChanged += (sender, e) => ShowDifficulty();
		this.difficultyValue.Enabled = false;
		this.difficultyValue.Maximum = 9;
		this.difficultyValue.ValueChanged += (sender, e) => ShowDifficulty();
		// 
		// categoryBox: фильтр по категории
		// 
		this.categoryBox.DropDownStyle = ComboBoxStyle.DropDownList;
		this.categoryBox.Width = 170;
		this.categoryBox.Items.AddRange(Enum.GetValues(typeof(Picture.Category)).Cast<Picture.Category>().Select(Categories.GetName).ToArray());
		this.categoryBox.SelectedIndexChanged += (sender, e) => Program.images.ShowImages(ImagesControl.ShowType.Category, (Picture.Category)categoryBox.SelectedIndex);
		// 
		// panel
		// 
		this.panel.Dock = DockStyle.Fill;
		this.panel.FlowDirection = FlowDirection.TopDown;
		this.panel.Padding = new Padding(20, 20, 0, 0);
		this.panel.Controls.Add(RoundButton.Create("Играть", (sender, e) => Play(false)));
		this.panel.Controls.Add(this.continueGame);
		this.panel.Controls.Add(this.difficultyCheck);
		this.panel.Controls.Add(this.difficultyValue);
		this.panel.Controls.Add(this.categoryBox);
		this.panel.Controls.Add(RoundButton.Create("Все", (sender, e) => Program.images.ShowImages(ImagesControl.ShowType.All, null)));
		this.panel.Controls.Add(RoundButton.Create("Новые", (sender, e) => Program.images.ShowImages(ImagesControl.ShowType.New, null)));
		this.panel.Controls.Add(RoundButton.Create("Сохраненные", (sender, e) => Program.images.ShowImages(ImagesControl.ShowType.Saves, null)));
		if (Program.isAdmin)
		{
			this.panel.Controls.Add(RoundButton.Create("Изменить", (sender, e) => Add()));
			this.panel.Controls.Add(RoundButton.Create("Удалить", (sender, e) => Delete()));
		}
		// 
		// ChoiceControl
		// 
		this.Dock = DockStyle.Fill;
		this.Controls.Add(this.panel);
		this.ResumeLayout(false);
	}
}
