using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

/// <summary>
/// A drop-down list of hatch style names, each item drawn with a sample of its hatch.
/// </summary>
public class HatchStyleBox : ComboBox
{
    /// <summary>
    /// Creates the list with owner-drawn items.
    /// </summary>
    public HatchStyleBox()
    {
        DrawMode = DrawMode.OwnerDrawFixed;
    }

    /// <summary>
    /// Draws a hatch sample of the item's style, then its name.
    /// </summary>
    protected override void OnDrawItem(DrawItemEventArgs e)
    {
        e.DrawBackground();
        if (e.Index < 0 || e.Index >= Items.Count)
        {
            return;
        }
        string name = Items[e.Index].ToString();
        Rectangle sample = new Rectangle(e.Bounds.X + 2, e.Bounds.Y + 2, 30, e.Bounds.Height - 4);
        HatchStyle style;
        if (Enum.TryParse(name, out style))
        {
            using (Brush brush = new HatchBrush(style, ForeColor, BackColor))
            {
                e.Graphics.FillRectangle(brush, sample);
            }
        }
        e.Graphics.DrawRectangle(SystemPens.ControlDark, sample);
        using (Brush text = new SolidBrush(e.ForeColor))
        {
            e.Graphics.DrawString(name, e.Font, text, sample.Right + 4, e.Bounds.Y + 1);
        }
        e.DrawFocusRectangle();
    }
}
