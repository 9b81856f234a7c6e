namespace Puzzle;

partial class AddingGameControl
{
	private FlowLayoutPanel panel;
	private Label nameLabel;
	private ComboBox formBox;
	private NumericUpDown difficultyValue;

	private void InitializeComponent()
	{
		this.panel = new FlowLayoutPanel();
		this.nameLabel = new Label();
		this.formBox = new ComboBox();
		this.difficultyValue = new NumericUpDown();
		this.SuspendLayout();
		// 
		// nameLabel
		// 
		this.nameLabel.ForeColor = Color.White;
		this.nameLabel.Width = 170;
		// 
		// formBox: форма кусочков
		// 
		this.formBox.DropDownStyle = ComboBoxStyle.DropDownList;
		this.formBox.Items.AddRange(new object[] { "Треугольники", "Квадраты", "Пазлы" });
		this.formBox.Width = 170;
		// 
		// difficultyValue: сложность (одна цифра)
		// 
		this.difficultyValue.Maximum = 9;
		// 
		// panel
		// 
		this.panel.Dock = DockStyle.Fill;
		this.panel.FlowDirection = FlowDirection.TopDown;
		this.panel.Padding = new Padding(20, 20, 0, 0);
		this.panel.Controls.Add(this.nameLabel);
		this.panel.Controls.Add(this.formBox);
		this.panel.Controls.Add(this.difficultyValue);
		this.panel.Controls.Add(RoundButton.Create("Принять", (sender, e) => Accept()));
		this.panel.Controls.Add(RoundButton.Create("Отмена", (sender, e) => Program.SetContent(Program.menu.choice, Program.choice)));
		// 
		// AddingGameControl
		// 
		this.Dock = DockStyle.Fill;
		this.Controls.Add(this.panel);
		this.ResumeLayout(false);
	}
}
