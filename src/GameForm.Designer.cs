namespace Puzzle;

partial class GameForm
{
	private Label titleLabel;

	private void InitializeComponent()
	{
		this.titlePanel = new Panel();
		this.titleLabel = new Label();
		this.menuPanel = new FlowLayoutPanel();
		this.contentPanel = new Panel();
		this.SuspendLayout();
		// 
		// titlePanel
		// 
		this.titleLabel.Dock = DockStyle.Fill;
		this.titleLabel.Font = new Font(FontFamily.GenericSansSerif, 24, FontStyle.Bold);
		this.titleLabel.ForeColor = Color.White;
		this.titleLabel.Text = "Пазлы";
		this.titleLabel.TextAlign = ContentAlignment.MiddleCenter;
		this.titlePanel.BackColor = Color.DarkSlateBlue;
		this.titlePanel.Controls.Add(this.titleLabel);
		this.titlePanel.Dock = DockStyle.Top;
		this.titlePanel.Height = 70;
		// 
		// menuPanel: главное меню
		// 
		((FlowLayoutPanel)this.menuPanel).FlowDirection = FlowDirection.TopDown;
		this.menuPanel.BackColor = Color.FromArgb(40, 40, 60);
		this.menuPanel.Dock = DockStyle.Left;
		this.menuPanel.Padding = new Padding(20, 40, 0, 0);
		this.menuPanel.Width = 220;
		this.menuPanel.Controls.Add(RoundButton.Create("Играть", (sender, e) => Program.menu.Repeat()));
		this.menuPanel.Controls.Add(RoundButton.Create("Рейтинг", (sender, e) => Program.choice.Mode = ChoiceControl.ModeType.Rating));
		this.menuPanel.Controls.Add(RoundButton.Create("Настройки", (sender, e) => new DialogForms.SettingsForm().ShowDialog(this)));
		this.menuPanel.Controls.Add(RoundButton.Create("Выход", (sender, e) => Program.Help()));
		// 
		// contentPanel
		// 
		this.contentPanel.Dock = DockStyle.Fill;
		// 
		// GameForm
		// 
		this.ClientSize = new Size(1000, 720);
		this.Controls.Add(this.contentPanel);
		this.Controls.Add(this.menuPanel);
		this.Controls.Add(this.titlePanel);
		this.KeyPreview = true;
		this.StartPosition = FormStartPosition.CenterScreen;
		this.Text = "Пазлы";
		this.ResumeLayout(false);
	}
}
