namespace Puzzle.GameControl;

partial class GameControl
{
	// панели игры: кнопки управления и поле с кусочками
	public class Flow
	{
		public FlowLayoutPanel control;
		public Panel main;
	}

	public Flow flow;
	public Flow flowImage;
	public Panel mainImage;

	private void InitializeComponent()
	{
		this.flow = new Flow { control = new FlowLayoutPanel(), main = new FlowLayoutPanel() };
		this.flowImage = new Flow { main = new Panel() };
		this.mainImage = new Panel();
		this.SuspendLayout();
		// 
		// flow.control
		// 
		this.flow.control.Dock = DockStyle.Left;
		this.flow.control.FlowDirection = FlowDirection.TopDown;
		this.flow.control.Padding = new Padding(10);
		this.flow.control.Width = 200;
		this.flow.control.Controls.Add(RoundButton.Create("Картинка", (sender, e) => ShowImage()));
		this.flow.control.Controls.Add(RoundButton.Create("Подсказка", (sender, e) => ShowTip()));
		this.flow.control.Controls.Add(RoundButton.Create("Скрыть подсказку", (sender, e) => HideTip()));
		// 
		// flow.main, flowImage.main, mainImage: поле, картинка-подсказка и целая картинка в конце
		// 
		this.flow.main.Location = new Point(220, 20);
		this.flowImage.main.Location = new Point(220, 20);
		this.flowImage.main.Click += (sender, e) => HideImage();
		this.mainImage.Location = new Point(220, 20);
		this.mainImage.Visible = false;
		// 
		// GameControl
		// 
		this.BackColor = Color.Gray;
		this.Dock = DockStyle.Fill;
		this.Controls.Add(this.mainImage);
		this.Controls.Add(this.flow.main);
		this.Controls.Add(this.flowImage.main);
		this.Controls.Add(this.flow.control);
		this.ResumeLayout(false);
	}
}
