using Puzzle.Buttons;
using System.ComponentModel;
using System.Drawing.Drawing2D;

namespace Puzzle.GameControl;

public partial class Piece : Control
{
    [Description("Тип кусочка")]
    public int Type { get; set; }

	public GameColor GameColor
	{
		get => gameColor;
        set
        {
			gameColor = value;
			GenerateColors();
        }
	}

	public ViewType View
    {
        get => view;
        set
        {
            view = value;
            GenerateColors();
            
            Invalidate();
        }
    }

    protected override CreateParams CreateParams
    {
        get
        {
            CreateParams cp = base.CreateParams;
            // Compositing cuts flicker on the irregular piece shapes.
            cp.ExStyle |= 0x02000000;  // Turn on WS_EX_COMPOSITED
            return cp;
        }
    }

    public bool HitTest(Point p)
    {
        // Uses the shape path, so clicks on the cut-away corners miss.
        return GetPath().IsVisible(p);
    }

    protected override void OnPaint(PaintEventArgs e)
    {
		// Each paint builds a new bitmap from a clone of the old one; the previous images are not
		// disposed.
		BackgroundImage = new Bitmap((Image)BackgroundImage.Clone(), new Size(Width, Height));
        (BackgroundImage as Bitmap).SetPixel(0, 0, Color.Beige);

		var path = GetPath();
        // Region clips the control to the piece outline.
        Region = new Region(path);

        base.OnPaint(e);
    }

    protected virtual GraphicsPath GetPath()
    {
        return new GraphicsPath();
    }

    /// <summary>
    /// Empty so the background is never cleared before the clipped paint.
    /// </summary>
    protected override void OnPaintBackground(PaintEventArgs e)
    {
    }

    protected override void Dispose(bool disposing)
    {
        base.Dispose(disposing);
    }

    public enum ViewType { Fixed, Choosed, Default }
}
