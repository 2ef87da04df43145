/*
 * A text box that clears its text whenever it stops looking numeric, and reads values clamped to a
 * settable range. OnTextChanged uses IsNumericText to decide what to clear. The Get methods parse
 * the text, clamp it with ClampToRange and write the clamped number back into the box.
 */
using System;
using System.Globalization;
using System.Windows.Forms;

internal sealed class NumericTextBox : SingleBorderTextBox
{
    /// <summary>
    /// The range defaults to the whole double range, so nothing is clamped until SetMinimum or
    /// SetMaximum is called.
    /// </summary>
    private double maximum = double.MaxValue;

    private double minimum = double.MinValue;

    public NumericTextBox()
    {
        base.CausesValidation = true;
    }

    protected override void OnPreviewKeyDown(PreviewKeyDownEventArgs e)
    {
        base.OnPreviewKeyDown(e);
    }

    protected override void OnKeyDown(KeyEventArgs e)
    {
    }

    protected override void OnTextChanged(EventArgs e)
    {
        // Clearing the text raises this handler again; the empty text then passes the check, and
        // the handler does not repeat.
        if (!this.IsNumericText(this.Text) && this.Text != string.Empty)
        {
            this.Text = string.Empty;
        }
        base.OnTextChanged(e);
    }

    private bool IsNumericText(string text)
    {
        bool result = true;
        // A lone sign, separator or symbol of the current culture is accepted, so a number can be
        // typed from its first character, for example "-" on the way to "-5".
        if (text == NumberFormatInfo.CurrentInfo.CurrencyDecimalSeparator || text == NumberFormatInfo.CurrentInfo.CurrencyGroupSeparator || text == NumberFormatInfo.CurrentInfo.CurrencySymbol || text == NumberFormatInfo.CurrentInfo.NegativeSign || text == NumberFormatInfo.CurrentInfo.NegativeInfinitySymbol || text == NumberFormatInfo.CurrentInfo.NumberDecimalSeparator || text == NumberFormatInfo.CurrentInfo.NumberGroupSeparator || text == NumberFormatInfo.CurrentInfo.PercentDecimalSeparator || text == NumberFormatInfo.CurrentInfo.PercentGroupSeparator || text == NumberFormatInfo.CurrentInfo.PercentSymbol || text == NumberFormatInfo.CurrentInfo.PerMilleSymbol || text == NumberFormatInfo.CurrentInfo.PositiveInfinitySymbol || text == NumberFormatInfo.CurrentInfo.PositiveSign)
        {
            return result;
        }
        double parsed;
        if (double.TryParse(text, out parsed))
        {
            return true;
        }
        // Text that double.TryParse rejects still passes when every character is a digit. Empty
        // text also passes, because the loop does not run.
        int length = text.Length;
        for (int i = 0; i < length; i++)
        {
            char c = text[i];
            result &= char.IsDigit(c);
        }
        return result;
    }

    public double GetDoubleValue()
    {
        double num;
        // Empty text leaves num at 0 before clamping; with a minimum of 1 the box then shows "1".
        double.TryParse(this.Text, out num);
        num = this.ClampToRange(num);
        this.Text = num.ToString();
        return num;
    }

    public void SetDoubleValue(double value)
    {
        // The value is written unclamped; clamping happens only when a Get method reads the text.
        this.Text = value.ToString();
    }

    public int GetIntValue()
    {
        int num;
        double parsed;
        // Decimal text such as "2.5" is truncated toward zero; unparsable text reads as 0 before clamping.
        if (!int.TryParse(this.Text, out num) && double.TryParse(this.Text, out parsed) && parsed >= int.MinValue && parsed <= int.MaxValue)
        {
            num = (int)parsed;
        }
        num = (int)this.ClampToRange(num);
        this.Text = num.ToString();
        return num;
    }

    public void SetIntValue(int value)
    {
        this.Text = value.ToString();
    }

    /// <summary>
    /// The minimum is checked first, so with a range of 0 to 100, -5 gives 0 and 150 gives 100. If
    /// the minimum exceeds the maximum, values below the minimum still get the minimum.
    /// </summary>
    public double ClampToRange(double value)
    {
        double result = value;
        if (value < this.GetMinimum())
        {
            result = this.GetMinimum();
        }
        else if (result > this.GetMaximum())
        {
            result = this.GetMaximum();
        }
        return result;
    }

    public double GetMaximum()
    {
        return this.maximum;
    }

    public void SetMaximum(double value)
    {
        this.maximum = value;
    }

    public double GetMinimum()
    {
        return this.minimum;
    }

    public void SetMinimum(double value)
    {
        this.minimum = value;
    }
}
