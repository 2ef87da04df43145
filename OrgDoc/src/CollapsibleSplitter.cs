using System.Drawing;
using System.Windows.Forms;

/// <summary>
/// The look of a CollapsibleSplitter's grip.
/// </summary>
public enum PanelBorderStyle
{
    Default,
    Lines,
    aoc,
    aof,
    aog
}

/// <summary>
/// A splitter with a grip in its middle: a click on the grip hides or shows the control it is set
/// to hide (collapsed means that control is not visible), then raises Click. Dragging elsewhere
/// resizes as a plain Splitter does. Several names set the same option; the properties do the work.
/// </summary>
public class CollapsibleSplitter : Splitter
{
    private const int GripLength = 80;

    private Control controlToHide;
    private int animationDelay = 20;
    private int animationStep = 20;
    private Border3DStyle borderStyle3D = Border3DStyle.Flat;
    private bool expandParentForm;
    private bool useAnimations;
    private PanelBorderStyle visualStyle = PanelBorderStyle.Default;
    private bool gripPressed;
    private bool hot;

    /// <summary>
    /// Creates the splitter with double-buffered painting.
    /// </summary>
    public CollapsibleSplitter()
    {
        SetStyle(ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw, true);
    }

    /// <summary>
    /// Kept for the designer; the panel is shown and hidden at once.
    /// </summary>
    public int AnimationDelay
    {
        get { return animationDelay; }
        set { animationDelay = value; }
    }

    /// <summary>
    /// Kept for the designer; the panel is shown and hidden at once.
    /// </summary>
    public int AnimationStep
    {
        get { return animationStep; }
        set { animationStep = value; }
    }

    /// <summary>
    /// The 3D border drawn around the splitter.
    /// </summary>
    public Border3DStyle BorderStyle3D
    {
        get { return borderStyle3D; }
        set { borderStyle3D = value; Invalidate(); }
    }

    /// <summary>
    /// The control hidden and shown by the grip.
    /// </summary>
    public Control ControlToHide
    {
        get { return controlToHide; }
        set { controlToHide = value; }
    }

    /// <summary>
    /// When true, the parent form grows by the hidden control's size when it is shown, and
    /// shrinks when it is hidden.
    /// </summary>
    public bool ExpandParentForm
    {
        get { return expandParentForm; }
        set { expandParentForm = value; }
    }

    /// <summary>
    /// Kept for the designer; the panel is shown and hidden at once.
    /// </summary>
    public bool UseAnimations
    {
        get { return useAnimations; }
        set { useAnimations = value; }
    }

    /// <summary>
    /// The look of the grip.
    /// </summary>
    public PanelBorderStyle VisualStyle
    {
        get { return visualStyle; }
        set { visualStyle = value; Invalidate(); }
    }

    /// <summary>Sets AnimationDelay.</summary>
    public void SetAnimationDelay(int value) { AnimationDelay = value; }
    /// <summary>Sets AnimationStep.</summary>
    public void SetAnimationStep(int value) { AnimationStep = value; }
    /// <summary>Sets BorderStyle3D.</summary>
    public void SetBorderStyle3D(Border3DStyle value) { BorderStyle3D = value; }
    /// <summary>Sets ControlToHide.</summary>
    public void SetControlToHide(Control value) { ControlToHide = value; }
    /// <summary>Sets ExpandParentForm.</summary>
    public void SetExpandParentForm(bool value) { ExpandParentForm = value; }
    /// <summary>Sets UseAnimations.</summary>
    public void SetUseAnimations(bool value) { UseAnimations = value; }
    /// <summary>Sets VisualStyle.</summary>
    public void SetVisualStyle(PanelBorderStyle value) { VisualStyle = value; }

    /// <summary>
    /// True while the control to hide is hidden (or none is set).
    /// </summary>
    public bool IsCollapsed()
    {
        return controlToHide == null || !controlToHide.Visible;
    }

    /// <summary>
    /// Hides (true) or shows (false) the control to hide, without raising Click.
    /// </summary>
    public void SetCollapsed(bool collapsed)
    {
        if (controlToHide == null || IsCollapsed() == collapsed)
        {
            return;
        }
        Form form = FindForm();
        if (expandParentForm && form != null && form.WindowState == FormWindowState.Normal)
        {
            int size = IsHorizontal() ? controlToHide.Height : controlToHide.Width;
            if (IsHorizontal())
            {
                form.Height += collapsed ? -size : size;
            }
            else
            {
                form.Width += collapsed ? -size : size;
            }
        }
        controlToHide.Visible = !collapsed;
        Invalidate();
    }

    /// <summary>
    /// Shows the control to hide when it is hidden, hides it otherwise.
    /// </summary>
    public void ToggleCollapsed()
    {
        SetCollapsed(!IsCollapsed());
    }

    private bool IsHorizontal()
    {
        return Dock == DockStyle.Top || Dock == DockStyle.Bottom;
    }

    /// <summary>
    /// The grip rectangle in the middle of the splitter.
    /// </summary>
    private Rectangle GripBounds()
    {
        if (IsHorizontal())
        {
            return new Rectangle((Width - GripLength) / 2, 0, GripLength, Height);
        }
        return new Rectangle(0, (Height - GripLength) / 2, Width, GripLength);
    }

    /// <summary>
    /// A press on the grip (or anywhere while collapsed) is kept for the click; elsewhere the
    /// splitter drags as usual.
    /// </summary>
    protected override void OnMouseDown(MouseEventArgs e)
    {
        gripPressed = controlToHide != null && e.Button == MouseButtons.Left && (IsCollapsed() || GripBounds().Contains(e.Location));
        if (!gripPressed)
        {
            base.OnMouseDown(e);
        }
    }

    /// <summary>
    /// Tracks the hot state of the grip and shows a hand over it.
    /// </summary>
    protected override void OnMouseMove(MouseEventArgs e)
    {
        bool over = controlToHide != null && (IsCollapsed() || GripBounds().Contains(e.Location));
        if (over != hot)
        {
            hot = over;
            Invalidate();
        }
        if (over)
        {
            Cursor.Current = Cursors.Hand;
            return;
        }
        base.OnMouseMove(e);
    }

    /// <summary>
    /// Clears the hot state.
    /// </summary>
    protected override void OnMouseLeave(System.EventArgs e)
    {
        hot = false;
        Invalidate();
        base.OnMouseLeave(e);
    }

    /// <summary>
    /// Ends a drag, or toggles the control to hide when the press was on the grip.
    /// </summary>
    protected override void OnMouseUp(MouseEventArgs e)
    {
        if (!gripPressed)
        {
            base.OnMouseUp(e);
        }
    }

    /// <summary>
    /// Toggles the hidden control when the grip was pressed, then raises Click.
    /// </summary>
    protected override void OnClick(System.EventArgs e)
    {
        if (gripPressed)
        {
            gripPressed = false;
            ToggleCollapsed();
        }
        base.OnClick(e);
    }

    /// <summary>
    /// Draws the border, the grip and its arrows.
    /// </summary>
    protected override void OnPaint(PaintEventArgs e)
    {
        base.OnPaint(e);
        Graphics g = e.Graphics;
        Rectangle r = ClientRectangle;
        ControlPaint.DrawBorder3D(g, r, borderStyle3D);
        Rectangle grip = GripBounds();
        using (Brush back = new SolidBrush(hot ? SystemColors.ControlLight : BackColor))
        {
            g.FillRectangle(back, grip);
        }
        bool horizontal = IsHorizontal();
        using (Pen dark = new Pen(SystemColors.ControlDark))
        {
            if (visualStyle == PanelBorderStyle.Lines || visualStyle == PanelBorderStyle.aof)
            {
                for (int i = 14; i < GripLength - 14; i += 3)
                {
                    if (horizontal)
                    {
                        g.DrawLine(dark, grip.X + i, grip.Y + 1, grip.X + i, grip.Bottom - 2);
                    }
                    else
                    {
                        g.DrawLine(dark, grip.X + 1, grip.Y + i, grip.Right - 2, grip.Y + i);
                    }
                }
            }
            else
            {
                for (int i = 14; i < GripLength - 14; i += 3)
                {
                    if (horizontal)
                    {
                        g.FillRectangle(SystemBrushes.ControlDark, grip.X + i, grip.Y + grip.Height / 2 - 1, 2, 2);
                    }
                    else
                    {
                        g.FillRectangle(SystemBrushes.ControlDark, grip.X + grip.Width / 2 - 1, grip.Y + i, 2, 2);
                    }
                }
            }
        }
        DrawArrow(g, horizontal ? new Point(grip.X + 5, grip.Y + grip.Height / 2) : new Point(grip.X + grip.Width / 2, grip.Y + 5));
        DrawArrow(g, horizontal ? new Point(grip.Right - 6, grip.Y + grip.Height / 2) : new Point(grip.X + grip.Width / 2, grip.Bottom - 6));
    }

    /// <summary>
    /// Draws a small triangle pointing toward where the hidden control goes or comes from.
    /// </summary>
    private void DrawArrow(Graphics g, Point c)
    {
        bool towardControl = !IsCollapsed();
        Point[] points;
        switch (Dock)
        {
            case DockStyle.Top:
                points = towardControl ? new[] { new Point(c.X - 3, c.Y + 1), new Point(c.X + 3, c.Y + 1), new Point(c.X, c.Y - 2) } : new[] { new Point(c.X - 3, c.Y - 1), new Point(c.X + 3, c.Y - 1), new Point(c.X, c.Y + 2) };
                break;
            case DockStyle.Bottom:
                points = towardControl ? new[] { new Point(c.X - 3, c.Y - 1), new Point(c.X + 3, c.Y - 1), new Point(c.X, c.Y + 2) } : new[] { new Point(c.X - 3, c.Y + 1), new Point(c.X + 3, c.Y + 1), new Point(c.X, c.Y - 2) };
                break;
            case DockStyle.Right:
                points = towardControl ? new[] { new Point(c.X - 1, c.Y - 3), new Point(c.X - 1, c.Y + 3), new Point(c.X + 2, c.Y) } : new[] { new Point(c.X + 1, c.Y - 3), new Point(c.X + 1, c.Y + 3), new Point(c.X - 2, c.Y) };
                break;
            default:
                points = towardControl ? new[] { new Point(c.X + 1, c.Y - 3), new Point(c.X + 1, c.Y + 3), new Point(c.X - 2, c.Y) } : new[] { new Point(c.X - 1, c.Y - 3), new Point(c.X - 1, c.Y + 3), new Point(c.X + 2, c.Y) };
                break;
        }
        g.FillPolygon(SystemBrushes.ControlDarkDark, points);
    }
}
