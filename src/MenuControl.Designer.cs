namespace Puzzle;

partial class MenuControl
{
	public Panel images;
	public Panel choice;

	private void InitializeComponent()
	{
		this.images = new Panel();
		this.choice = new Panel();
		this.SuspendLayout();
		// 
		// images: галерея или рейтинг
		// 
		this.images.Dock = DockStyle.Fill;
		// 
		// choice: выбор и фильтры
		// 
		this.choice.Dock = DockStyle.Right;
		this.choice.Width = 220;
		// 
		// MenuControl
		// 
		this.BackColor = Color.FromArgb(60, 60, 80);
		this.Dock = DockStyle.Fill;
		this.Controls.Add(this.images);
		this.Controls.Add(this.choice);
		this.ResumeLayout(false);
	}
}
