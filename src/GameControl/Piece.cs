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
        using var path = GetPath();
        return path.IsVisible(p);
    }

    protected override void OnPaint(PaintEventArgs e)
    {
		using var path = GetPath();
		// Setting the image or the region invalidates the piece, so both are set only when the size
		// or the region is new, or every paint would start another one.
		if (BackgroundImage.Size != Size || Region == null)
		{
			using (var clone = (Image)BackgroundImage.Clone())
				BackgroundImage = new Bitmap(clone, new Size(Width, Height));
			(BackgroundImage as Bitmap).SetPixel(0, 0, Color.Beige);
			// Region clips the control to the piece outline.
			Region = new Region(path);
		}

        // рисуем картинку и обводку внутри области кусочка
        e.Graphics.DrawImage(BackgroundImage, 0, 0);
        using (var pen = new Pen(outline, 4))
            e.Graphics.DrawPath(pen, path);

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

	// формат кусочков: размер ячейки и типы 12 ячеек формы
	public static (int slot, Form.typeEdge[] types) format = (0, new Form.typeEdge[12]);

	// описание формы кусочка
	public class Form
	{
		// стороны кусочка: выступ или впадина, по одному биту на каждую
		[Flags]
		public enum typeEdge { left = 1, right = 2, up = 4, down = 8, in_left = 16, in_right = 32, in_up = 64, in_down = 128 }
	}

	private GameColor gameColor = GameColor.GREEN;
	private ViewType view = ViewType.Default;
	private Color outline = GameColor.WHITE.toColor();

	// кусочки стоят на поле вплотную
	protected override Padding DefaultMargin => Padding.Empty;

	// размер кусочка
	protected int slot => format.slot;

	// кусочек можно выбрать в любой точке его области
	public bool Multihit { get; set; }

	// цвет обводки для текущего вида кусочка
	public void GenerateColors()
	{
		outline = view switch
		{
			ViewType.Fixed => gameColor.toColor(),
			ViewType.Choosed => GameColor.YELLOW.toColor(),
			_ => GameColor.WHITE.toColor()
		};
	}
}
