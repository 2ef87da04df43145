using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

/// <summary>
/// The look of a RenderContext's tabs.
/// </summary>
public enum TabStyle
{
    VisualStudio,
    Rounded,
    Angled,
    Chrome
}

/// <summary>
/// A TabControl that draws its own tabs through a style (GetStyleProvider): the style gives the
/// outline of each tab and its colours. VisualStudio tabs use BorderedTabControl; the other
/// styles use the base outline with their own corner radius.
/// </summary>
public class RenderContext : TabControl
{
    private PathRendererBase styleProvider;
    private int hotIndex = -1;

    /// <summary>
    /// The style used for the styles that have no renderer class of their own.
    /// </summary>
    private sealed class PlainStyle : PathRendererBase
    {
        public PlainStyle(RenderContext owner)
            : base(owner)
        {
        }
    }

    /// <summary>
    /// Creates the control with the Rounded style.
    /// </summary>
    public RenderContext()
    {
        SetDisplayStyle(TabStyle.Rounded);
    }

    /// <summary>
    /// The style that draws the tabs.
    /// </summary>
    public PathRendererBase GetStyleProvider()
    {
        return styleProvider;
    }

    /// <summary>
    /// Chooses the tab style and turns on owner drawing.
    /// </summary>
    public void SetDisplayStyle(TabStyle style)
    {
        switch (style)
        {
            case TabStyle.VisualStudio:
                styleProvider = new BorderedTabControl(this);
                break;
            default:
                styleProvider = new PlainStyle(this);
                styleProvider.SetRadius(style == TabStyle.Angled ? 1 : 4);
                break;
        }
        SetOwnerDraw(true);
        Invalidate();
    }

    /// <summary>
    /// Chooses the tab style (SetDisplayStyle).
    /// </summary>
    public void SetTabStyle(TabStyle style)
    {
        SetDisplayStyle(style);
    }

    /// <summary>
    /// Sets whether the tab under the mouse is highlighted.
    /// </summary>
    public void SetHotTrack(bool value)
    {
        HotTrack = value;
    }

    /// <summary>
    /// Turns drawing by the style on or off.
    /// </summary>
    public void SetOwnerDraw(bool value)
    {
        DrawMode = value ? TabDrawMode.OwnerDrawFixed : TabDrawMode.Normal;
    }

    /// <summary>
    /// Tracks the tab under the mouse for hot drawing.
    /// </summary>
    protected override void OnMouseMove(MouseEventArgs e)
    {
        base.OnMouseMove(e);
        int index = -1;
        for (int i = 0; i < TabCount; i++)
        {
            if (GetTabRect(i).Contains(e.Location))
            {
                index = i;
                break;
            }
        }
        if (index != hotIndex)
        {
            hotIndex = index;
            Invalidate();
        }
    }

    /// <summary>
    /// Clears the hot tab.
    /// </summary>
    protected override void OnMouseLeave(System.EventArgs e)
    {
        base.OnMouseLeave(e);
        if (hotIndex != -1)
        {
            hotIndex = -1;
            Invalidate();
        }
    }

    /// <summary>
    /// Draws one tab: its outline from the style, filled and stroked in the style's colours, and
    /// its text.
    /// </summary>
    protected override void OnDrawItem(DrawItemEventArgs e)
    {
        if (styleProvider == null || e.Index < 0 || e.Index >= TabCount)
        {
            base.OnDrawItem(e);
            return;
        }
        Graphics g = e.Graphics;
        g.SmoothingMode = SmoothingMode.AntiAlias;
        TabPage page = TabPages[e.Index];
        Rectangle rect = GetTabRect(e.Index);
        bool selected = e.Index == SelectedIndex;
        bool hot = styleProvider.HotTrack && e.Index == hotIndex;
        using (Brush back = new SolidBrush(Parent != null ? Parent.BackColor : SystemColors.Control))
        {
            g.FillRectangle(back, rect);
        }
        using (GraphicsPath path = new GraphicsPath())
        {
            styleProvider.RenderPath(path, rect);
            int alpha = (int)(255 * styleProvider.Opacity);
            Color fill = selected ? page.BackColor : SystemColors.Control;
            using (Brush brush = new SolidBrush(Color.FromArgb(alpha, fill)))
            {
                g.FillPath(brush, path);
            }
            Color border = selected ? styleProvider.BorderColorSelected : hot ? styleProvider.BorderColorHot : styleProvider.BorderColor;
            using (Pen pen = new Pen(border))
            {
                g.DrawPath(pen, path);
            }
        }
        Color textColor = !page.Enabled ? styleProvider.TextColorDisabled : selected ? styleProvider.TextColorSelected : styleProvider.TextColor;
        TextRenderer.DrawText(g, page.Text, Font, rect, textColor, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter | TextFormatFlags.SingleLine);
        if (styleProvider.FocusTrack && selected && Focused)
        {
            using (Pen focus = new Pen(styleProvider.FocusColor, 2))
            {
                g.DrawLine(focus, rect.X + 2, rect.Y + 1, rect.Right - 2, rect.Y + 1);
            }
        }
    }
}
