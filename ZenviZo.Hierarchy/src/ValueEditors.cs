using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Design;
using System.Windows.Forms;
using System.Windows.Forms.Design;

/// <summary>
/// Property-grid editor of a bool setting: shows the value as a check box and toggles it on edit.
/// </summary>
internal sealed class BoolValueEditor : UITypeEditor
{
    /// <summary>
    /// The value is changed in place by one click, without a dialog or drop-down.
    /// </summary>
    public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context)
    {
        return UITypeEditorEditStyle.Modal;
    }

    /// <summary>
    /// Returns the opposite of a bool value; any other value comes back as it is.
    /// </summary>
    public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value)
    {
        if (value is bool)
        {
            return !(bool)value;
        }
        return value;
    }

    /// <summary>
    /// The value is painted as a check box.
    /// </summary>
    public override bool GetPaintValueSupported(ITypeDescriptorContext context)
    {
        return true;
    }

    /// <summary>
    /// Draws a check box, checked for true.
    /// </summary>
    public override void PaintValue(PaintValueEventArgs e)
    {
        ButtonState state = (e.Value is bool && (bool)e.Value) ? ButtonState.Checked | ButtonState.Flat : ButtonState.Flat;
        ControlPaint.DrawCheckBox(e.Graphics, e.Bounds, state);
    }
}

/// <summary>
/// Property-grid editor of a number bounded by the property's BoundsAttribute: a drop-down
/// slider from PrimaryValue to SecondaryValue.
/// </summary>
internal sealed class RangeValueEditor : UITypeEditor
{
    /// <summary>
    /// The slider opens as a drop-down.
    /// </summary>
    public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context)
    {
        return UITypeEditorEditStyle.DropDown;
    }

    /// <summary>
    /// Shows the slider within the property's bounds and returns the chosen value in the
    /// property's own number type. Without an editor service, bounds or a value, the value comes
    /// back unchanged.
    /// </summary>
    public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value)
    {
        IWindowsFormsEditorService service = provider == null ? null : provider.GetService(typeof(IWindowsFormsEditorService)) as IWindowsFormsEditorService;
        if (service == null || context == null || context.PropertyDescriptor == null || value == null)
        {
            return value;
        }
        BoundsAttribute bounds = context.PropertyDescriptor.Attributes[typeof(BoundsAttribute)] as BoundsAttribute;
        if (bounds == null)
        {
            return value;
        }
        using (TrackBar slider = new TrackBar())
        {
            slider.Minimum = bounds.PrimaryValue;
            slider.Maximum = bounds.SecondaryValue;
            slider.TickStyle = TickStyle.None;
            slider.Value = Math.Max(slider.Minimum, Math.Min(slider.Maximum, Convert.ToInt32(value)));
            service.DropDownControl(slider);
            return Convert.ChangeType(slider.Value, value.GetType());
        }
    }
}
