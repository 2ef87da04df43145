using System.Drawing;
using System.Windows.Forms;

/// <summary>
/// The brushes, text format, popup size and popup control of the owner-drawn tooltip.
/// </summary>
internal sealed partial class OverlayToolTip
{
    private Brush backBrush;

    private Brush foreBrush;

    private Brush accentBrush;

    private bool wrapText;

    private StringFormat textFormat;

    private Size popupSize;

    private Control tipControl;

    /// <summary>
    /// Creates the brushes from the current colors, an ellipsis text format and a popup control
    /// of the default popup size.
    /// </summary>
    public OverlayToolTip()
    {
        this.backBrush = new SolidBrush(base.BackColor);
        this.foreBrush = new SolidBrush(base.ForeColor);
        this.accentBrush = new SolidBrush(accentColor);
        this.textFormat = new StringFormat();
        this.textFormat.Trimming = StringTrimming.EllipsisCharacter;
        this.popupSize = new Size(100, 100);
        this.tipControl = new Control();
        this.tipControl.Size = this.popupSize;
    }
}
