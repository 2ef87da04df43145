using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Design;
using System.Globalization;
using System.Windows.Forms;
using System.Windows.Forms.Design;

/// <summary>
/// Property grid editor that offers a custom field's values in a drop-down list, each with its
/// colour. For a numeric field the items are stops between the minimum and the maximum, and the
/// chosen stop is returned as a number of the value's type.
/// </summary>
public class ValueListEditor : UITypeEditor
{
    private readonly string[] items;
    private readonly Color[] colors;
    private readonly bool numeric;
    private readonly double minimum;
    private readonly double maximum;

    /// <summary>
    /// Creates the editor for the given items and colours (colours may be null).
    /// </summary>
    public ValueListEditor(string[] items, Color[] colors, bool numeric, double min, double max)
    {
        this.items = items ?? new string[0];
        this.colors = colors;
        this.numeric = numeric;
        this.minimum = min;
        this.maximum = max;
    }

    /// <summary>
    /// The editor is a drop-down list.
    /// </summary>
    public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context)
    {
        return UITypeEditorEditStyle.DropDown;
    }

    /// <summary>
    /// Shows the items and returns the chosen one; the value stays when nothing is chosen.
    /// </summary>
    public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value)
    {
        IWindowsFormsEditorService service = provider == null ? null : provider.GetService(typeof(IWindowsFormsEditorService)) as IWindowsFormsEditorService;
        if (service == null)
        {
            return value;
        }
        ListBox list = new ListBox();
        list.BorderStyle = BorderStyle.None;
        list.Items.AddRange(items);
        list.SelectedIndex = IndexOf(value);
        list.Click += delegate { service.CloseDropDown(); };
        service.DropDownControl(list);
        if (list.SelectedIndex < 0)
        {
            return value;
        }
        string chosen = items[list.SelectedIndex];
        if (!numeric)
        {
            return chosen;
        }
        double number;
        if (!double.TryParse(chosen, NumberStyles.Any, CultureInfo.CurrentCulture, out number))
        {
            return value;
        }
        number = Math.Max(minimum, Math.Min(maximum, number));
        if (value != null && value.GetType() != typeof(string))
        {
            try
            {
                return Convert.ChangeType(number, value.GetType(), CultureInfo.CurrentCulture);
            }
            catch (Exception)
            {
                return number;
            }
        }
        return number;
    }

    /// <summary>
    /// The item index of value: its text among the items, or for a numeric field the first stop
    /// not below it; -1 when none matches.
    /// </summary>
    private int IndexOf(object value)
    {
        if (value == null)
        {
            return -1;
        }
        string text = Convert.ToString(value, CultureInfo.CurrentCulture);
        int index = Array.IndexOf(items, text);
        double number;
        if (index >= 0 || !numeric || !double.TryParse(text, NumberStyles.Any, CultureInfo.CurrentCulture, out number))
        {
            return index;
        }
        for (int i = 0; i < items.Length; i++)
        {
            double stop;
            if (double.TryParse(items[i], NumberStyles.Any, CultureInfo.CurrentCulture, out stop) && number <= stop)
            {
                return i;
            }
        }
        return -1;
    }

    /// <summary>
    /// A colour swatch is drawn when colours are given.
    /// </summary>
    public override bool GetPaintValueSupported(ITypeDescriptorContext context)
    {
        return colors != null && colors.Length > 0;
    }

    /// <summary>
    /// Fills the swatch with the colour of the value's item.
    /// </summary>
    public override void PaintValue(PaintValueEventArgs e)
    {
        int index = IndexOf(e.Value);
        if (colors == null || index < 0 || index >= colors.Length)
        {
            return;
        }
        using (Brush brush = new SolidBrush(colors[index]))
        {
            e.Graphics.FillRectangle(brush, e.Bounds);
        }
    }
}
