/*
 * Piece drawn as a diamond through the edge midpoints of a 2·slot square. The diamond is drawn
 * only when Type is exactly typeEdge.right; any other Type, combined flags included, yields an
 * empty path.
 */
namespace Puzzle.GameControl;

using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

// класс, который отвечает за форму кусочка # 1
public class TriangularPiece : Piece
{
    public TriangularPiece()
    {
    }

    public TriangularPiece(int type)
    {
        Type = type;
    }

    protected override GraphicsPath GetPath()
    {
        GraphicsPath gp = new GraphicsPath(FillMode.Winding);

        // With slot 40 the corners are (40, 1), (80, 40), (40, 80) and (1, 40).
        Point up = new Point(slot, 1);
        Point right = new Point(2 * slot, slot);
        Point down = new Point(slot, 2 * slot);
        Point left = new Point(1, slot);

        switch ((Form.typeEdge)Type)
        {
            case Form.typeEdge.right:
                gp.AddLine(left, up);
                gp.AddLine(up, right);
                gp.AddLine(right, down);
                gp.AddLine(down, left);
                break;
            default:
                break;
        }

        return gp;
    }

    protected override void Dispose(bool disposing)
    {
        base.Dispose(disposing);
    }
}
