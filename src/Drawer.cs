/*
 * Builds a rounded-rectangle outline, going clockwise from the top-left corner; the returned path
 * belongs to the caller.
 */
using System.Drawing.Drawing2D;

namespace Puzzle;

public static class Drawer
{
    public static GraphicsPath RoundedRectangle(Rectangle rect, float RoundSize)
    {
        GraphicsPath path = new GraphicsPath();
        path.StartFigure();
        // RoundSize is each corner arc's diameter, so a 100 × 40 rectangle with RoundSize 40
        // becomes a pill; the straight sides come from joining consecutive arcs.
        path.AddArc(new RectangleF(rect.X, rect.Y, RoundSize, RoundSize), 180, 90);
        path.AddArc(new RectangleF(rect.X + rect.Width - RoundSize, rect.Y, RoundSize, RoundSize), -90, 90);
        path.AddArc(new RectangleF(rect.X + rect.Width - RoundSize, rect.Y + rect.Height - RoundSize, RoundSize, RoundSize), 0, 90);
        path.AddArc(new RectangleF(rect.X, rect.Y + rect.Height - RoundSize, RoundSize, RoundSize), 90, 90);
        path.CloseFigure();

        return path;
    }
}
