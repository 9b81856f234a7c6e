/*
 * Piece whose outline is a cell-sized square plus line segments chosen from the side bits in Type.
 * GetPath walks a 4 × 3 grid of positions, using fixed masks while the piece is one cell tall and
 * Piece.format.types once Truncate has enlarged it. Truncate grows the piece for its tabs, shifts
 * it by half the growth and sets its region from GetPath.
 */
namespace Puzzle.GameControl;

using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Windows.Forms;

// класс, который отвечает за форму кусочка # 2
public class PuzzlePiece : Piece
{
    [Description("Разрешить масштабирование")]
    public bool EnableResizing
    {
        get;
        set;
    }

    public PuzzlePiece()
    {
    }
    /// <summary>
    /// LoadGame sizes each piece to one cell: a 1000 × 800 picture gives 100 × 80 pieces.
    /// </summary>
    public PuzzlePiece(int w, int h)
    {
        Width = w;
        Height = h;
    }

    public void Truncate(bool left, bool right, bool up, bool down)
    {
        int w = 0; 
        int h = 0;
        // Each axis with a tab on either side grows by 20 pixels; with slot 50 and left set, the
        // piece becomes 70 × 50 and moves 10 pixels left.
        if (left || right)
            w = 20;
        if (up || down)
            h = 20;
        
        Parent.BackColor = Color.Gray;
        BackColor = Color.FromArgb(55, Color.Gray);
        
        Multihit = true;
        Width = slot + w;
        Height = slot + h;
        PerformLayout();
        if (left)
            Location = new Point(Location.X - 10, Location.Y);
        if (up)
            Location = new Point(Location.X, Location.Y - 10);
        // Sent behind its siblings so its overhanging tab area does not cover neighbouring pieces.
        SendToBack();
        
        // A region set here also passes Piece.OnPaint's check, which rebuilds the region only
        // while it is null or the image size differs.
        Region = new Region(GetPath());
    }

    protected override GraphicsPath GetPath()
    {
        // Winding fill makes the separate figures, the segment outline and the core square, fill
        // as a union instead of cancelling where they overlap.
        GraphicsPath gp = new GraphicsPath(FillMode.Winding);
        // Points step slot - 2 apart and are offset by slot along one axis; with slot 50, i = 1
        // and j = 0 give up (99, 1) and down (99, 99).
        int counterSize = slot - 2;

        byte[] types = (from type in format.types select (byte)type).ToArray();

        int last = 0;
        int x = 0;
        int y = 0;

        for (int i = 0; i < 4; i++)
        {
            for (int j = 0; j < 3; j++)
            {
                if (Height <= slot)
                {
                    // While the piece is one cell tall, the masks are fixed: x is 16 + 8 = 24 and
                    // y is 64 + 32 = 96.
                    x = ((int)Form.typeEdge.left << 4) + ((int)Form.typeEdge.right << 2);
                    y = ((int)Form.typeEdge.up << 4) + ((int)Form.typeEdge.down << 2);
                    last = (Type & y);
                }
                else
                {
                    x = types[i * 3 + j];
                    y = ((int)Form.typeEdge.up << 4) + ((int)Form.typeEdge.down << 2);
                    // last keeps Type's in_up (64) and in_right (32) bits. If only in_up is set,
                    // pass i = 0 is skipped; if only in_right is set, pass i = 3 is skipped.
                    last = (Type & y);
                    if (i == 0 && (last == (int)Form.typeEdge.up << 4))
                        continue;
                    else if (i == 3 && (last == (int)Form.typeEdge.down << 2))
                        continue;
                }

                Point up = new Point(i * counterSize + 1 + slot, j * counterSize + 1);
                Point down = new Point(i * counterSize + 1 + slot, j * counterSize + counterSize + 1 + slot);

                Point right = new Point(j * counterSize + counterSize + 1 + slot, i * counterSize + 1);
                Point left = new Point(j * counterSize + 1 + slot, i * counterSize + 1);

                Point overUp = new Point(i * counterSize + 1 + slot, j * counterSize + counterSize + 1);
                Point overDown = new Point(i * counterSize + 1 + slot, j * counterSize + 1 + slot);

                Point overRight = new Point(j * counterSize + 1 + slot, i * counterSize + 1);
                Point overLeft = new Point(j * counterSize + counterSize + 1 + slot, i * counterSize + 1);

                Size sz = new Size(counterSize, counterSize);

                // Each case pairs a protruding side with an indented one and adds one segment,
                // which GDI+ joins to the previous end point; any other masked value adds nothing.
                switch ((Form.typeEdge)(Type & x))
                {
                    case Form.typeEdge.right | Form.typeEdge.in_up:
                        gp.AddLine(up, right);
                        break;
                    case Form.typeEdge.right | Form.typeEdge.in_down:
                        gp.AddLine(down, right);
                        break;
                    case Form.typeEdge.left | Form.typeEdge.in_up:
                        gp.AddLine(up, left);
                        break;
                    case Form.typeEdge.left | Form.typeEdge.in_down:
                        gp.AddLine(down, left);
                        break;

                    case Form.typeEdge.up | Form.typeEdge.in_right:
                        gp.AddLine(up, overUp);
                        break;
                    case Form.typeEdge.up | Form.typeEdge.in_left:
                        gp.AddLine(right, overUp);
                        break;

                    case Form.typeEdge.down | Form.typeEdge.in_right:
                        gp.AddLine(down, overDown);
                        break;
                    case Form.typeEdge.down | Form.typeEdge.in_left:
                        gp.AddLine(right, overDown);
                        break;
                    default:
                        break;
                }

                // Reads the up/down mask and mirrors the first switch, using overRight and
                // overLeft for the tabs.
                switch ((Form.typeEdge)(Type & y))
                {
                    case Form.typeEdge.right | Form.typeEdge.in_up:
                        gp.AddLine(up, right);
                        break;
                    case Form.typeEdge.right | Form.typeEdge.in_down:
                        gp.AddLine(down, right);
                        break;
                    case Form.typeEdge.left | Form.typeEdge.in_up:
                        gp.AddLine(up, left);
                        break;
                    case Form.typeEdge.left | Form.typeEdge.in_down:
                        gp.AddLine(down, left);
                        break;

                    case Form.typeEdge.up | Form.typeEdge.in_right:
                        gp.AddLine(up, overRight);
                        break;
                    case Form.typeEdge.up | Form.typeEdge.in_left:
                        gp.AddLine(left, overRight);
                        break;

                    case Form.typeEdge.down | Form.typeEdge.in_right:
                        gp.AddLine(down, overLeft);
                        break;
                    case Form.typeEdge.down | Form.typeEdge.in_left:
                        gp.AddLine(left, overLeft);
                        break;
                    default:
                        break;
                }
            }
        }

        // The slot-sized core square is always added, so the shape covers at least the piece itself.
        gp.AddRectangle(new Rectangle(new Point(0, 0), new Size(slot, slot)));
 
        return gp;
    }

    protected override void Dispose(bool disposing)
    {
        base.Dispose(disposing);
    }
}
