namespace Puzzle;

partial class ImagesControl
{
	private FlowLayoutPanel flow;

	private void InitializeComponent()
	{
		this.flow = new FlowLayoutPanel();
		this.SuspendLayout();
		// 
		// flow: плитки картинок
		// 
		this.flow.AutoScroll = true;
		this.flow.Dock = DockStyle.Fill;
		// 
		// ImagesControl
		// 
		this.Dock = DockStyle.Fill;
		this.Controls.Add(this.flow);
		this.ResumeLayout(false);
	}
}
