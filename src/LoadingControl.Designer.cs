namespace Puzzle;

partial class LoadingControl
{
	private PictureBox pictureBox1;
	private Label label1;

	private void InitializeComponent()
	{
		this.pictureBox1 = new PictureBox();
		this.label1 = new Label();
		this.SuspendLayout();
		// 
		// label1
		// 
		this.label1.Font = new Font(FontFamily.GenericSansSerif, 16);
		this.label1.ForeColor = Color.White;
		this.label1.Location = new Point(150, 250);
		this.label1.Size = new Size(600, 40);
		// 
		// pictureBox1
		// 
		this.pictureBox1.BackColor = Color.DimGray;
		this.pictureBox1.Location = new Point(150, 300);
		this.pictureBox1.Size = new Size(600, 30);
		// 
		// LoadingControl
		// 
		this.BackColor = Color.FromArgb(40, 40, 60);
		this.Dock = DockStyle.Fill;
		this.Controls.Add(this.label1);
		this.Controls.Add(this.pictureBox1);
		this.ResumeLayout(false);
	}
}
