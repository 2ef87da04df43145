/*
 * Holds the chart's tooltip settings and provides a static clamp that keeps a control's position
 * and size inside a HierarchyRange. Range is only read, even though it is passed by ref.
 */
using System;
using System.Timers;
using System.Windows.Forms;
using ZenviZo.Hierarchy;

internal sealed class ToolTipPlacer
{
    public ToolTipSettings Tooltip;

    // Methods
    public ToolTipPlacer(ref HierarchyChart chart)
    {
        this.Tooltip = new ToolTipSettings(ref chart);
    }

    public static void ClampToRange(Control Control, ref HierarchyRange Range)
    {
        // A control with zero height or width is left untouched.
        if ((Control.Height != 0) && (Control.Width != 0))
        {
            // Each minimum is applied before its maximum, so when a minimum exceeds the maximum,
            // the maximum wins. For example, Left 5 with a range of 10 to 200 becomes 10, and Left
            // 300 becomes 200.
            if (Control.Left < Range.MinimumLeftValue)
            {
                Control.Left = Range.MinimumLeftValue;
            }
            if (Control.Left > Range.MaximumLeftValue)
            {
                Control.Left = Range.MaximumLeftValue;
            }
            if (Control.Top < Range.MinimumTopValue)
            {
                Control.Top = Range.MinimumTopValue;
            }
            if (Control.Top > Range.MaximumTopValue)
            {
                Control.Top = Range.MaximumTopValue;
            }
            if (Control.Height < Range.MinimumHeightValue)
            {
                Control.Height = Range.MinimumHeightValue;
            }
            if (Control.Height > Range.MaximumHeightValue)
            {
                Control.Height = Range.MaximumHeightValue;
            }
            if (Control.Width < Range.MinimumWidthValue)
            {
                Control.Width = Range.MinimumWidthValue;
            }
            if (Control.Width > Range.MaximumWidthValue)
            {
                Control.Width = Range.MaximumWidthValue;
            }
        }
    }
}
