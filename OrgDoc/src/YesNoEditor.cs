using System;
using System.ComponentModel;
using System.Drawing.Design;
using System.Windows.Forms;

/// <summary>
/// Property grid editor for a yes/no field: it draws a check box for the value and a click on the
/// drop-down button turns the value over.
/// </summary>
public class YesNoEditor : UITypeEditor
{
    /// <summary>
    /// The editor acts on a click of its button.
    /// </summary>
    public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context)
    {
        return UITypeEditorEditStyle.Modal;
    }

    /// <summary>
    /// Returns the opposite of the value (false when it is not a yes/no value).
    /// </summary>
    public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value)
    {
        return !IsYes(value);
    }

    /// <summary>
    /// A check box is drawn for the value.
    /// </summary>
    public override bool GetPaintValueSupported(ITypeDescriptorContext context)
    {
        return true;
    }

    /// <summary>
    /// Draws a check box, checked for yes.
    /// </summary>
    public override void PaintValue(PaintValueEventArgs e)
    {
        ControlPaint.DrawCheckBox(e.Graphics, e.Bounds, IsYes(e.Value) ? ButtonState.Checked | ButtonState.Flat : ButtonState.Normal | ButtonState.Flat);
    }

    private static bool IsYes(object value)
    {
        bool yes;
        return value != null && bool.TryParse(value.ToString(), out yes) && yes;
    }
}
