/*
 * Tab renderer that adds one tab outline to a GraphicsPath for each TabAlignment, with a slanted
 * edge on one side and a rounded corner of radius 3 on the other; the constructor sets layout
 * values on the base renderer.
 */
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using Unifo;
using System.Drawing.Imaging;
using System.Drawing.Drawing2D;

/// <summary>
/// 选项卡边框绘制类
/// </summary>
[ToolboxItem(false)]
public sealed class BorderedTabControl : PathRendererBase
{
    public BorderedTabControl(RenderContext owner)
        : base(owner)
    {
        this.PageHeader_Attribute = ContentAlignment.MiddleRight;
        this.ArrowJutMidPosition = 7;
        this.Padding = new Point(14, 1);
    }

    public override void DrawTabBorder(GraphicsPath bar, Rectangle rl)
    {
        switch (_Owner.Alignment)
        {
            case System.Windows.Forms.TabAlignment.Top:
                // For Top with rl = (0, 0, 80, 20): slant from (0, 20) to (16, 2), top edge from
                // (20, 0) to (77, 0), corner arc in the box (74, 0, 6, 6), right edge from (80, 3)
                // down to (80, 20); the path joins each segment to the previous one.
                bar.AddLine(rl.X, rl.Bottom, rl.X + rl.Height - 4, rl.Y + 2);
                bar.AddLine(rl.X + rl.Height, rl.Y, rl.Right - 3, rl.Y);

                bar.AddArc(rl.Right - 6, rl.Y, 6, 6, 270, 90);

                bar.AddLine(rl.Right, rl.Y + 3, rl.Right, rl.Bottom);
                break;
            case System.Windows.Forms.TabAlignment.Bottom:
                // Bottom traces Top flipped vertically, starting on the right edge.
                bar.AddLine(rl.Right, rl.Y, rl.Right, rl.Bottom - 3);

                bar.AddArc(rl.Right - 6, rl.Bottom - 6, 6, 6, 0, 90);

                bar.AddLine(rl.Right - 3, rl.Bottom, rl.X + rl.Height, rl.Bottom);
                bar.AddLine(rl.X + rl.Height - 4, rl.Bottom - 2, rl.X, rl.Y);
                break;
            case System.Windows.Forms.TabAlignment.Left:
                // Left and Right tabs lie rotated, so their slant spans rl.Width instead of
                // rl.Height.
                bar.AddLine(rl.Right, rl.Bottom, rl.X + 3, rl.Bottom);

                bar.AddArc(rl.X, rl.Bottom - 6, 6, 6, 90, 90);

                bar.AddLine(rl.X, rl.Bottom - 3, rl.X, rl.Y + rl.Width);
                bar.AddLine(rl.X + 2, rl.Y + rl.Width - 4, rl.Right, rl.Y);
                break;
            case System.Windows.Forms.TabAlignment.Right:
                bar.AddLine(rl.X, rl.Y, rl.Right - 2, rl.Y + rl.Width - 4);
                bar.AddLine(rl.Right, rl.Y + rl.Width, rl.Right, rl.Bottom - 3);

                bar.AddArc(rl.Right - 6, rl.Bottom - 6, 6, 6, 0, 90);

                bar.AddLine(rl.Right - 3, rl.Bottom, rl.X, rl.Bottom);
                break;
        }
    }
}
