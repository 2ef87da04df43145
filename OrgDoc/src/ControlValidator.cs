/*
 * Checks WinForms input controls against rules stored in their Tag strings and shows failures
 * through an ErrorProvider; it also passes help requests straight on to HelpService.
 * ValidateControls first has CollectControls walk the whole control tree into a flat list, then
 * checks each entry in turn. The part of a Tag before the first ';' is an optional required-field
 * message, and the part after it is an optional type,min,max range. When a control fails several
 * checks, it keeps only the last message set on it.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using OrgDoc.Properties;
using  OrgDoc;

class ControlValidator
{
    public ControlValidator()
    {
    }

    /// <summary>
    /// Returns false if any collected control fails. It does not stop at the first failure, so
    /// every control's error icon is refreshed in one pass. Each empty required control is focused
    /// in turn, so focus ends on the last one in tree order.
    /// </summary>
    public static bool ValidateControls(Control x_control, ErrorProvider x_errorProvider)
    {
        bool lv_result = true;
        bool lv_RETURN_STATUS = true;

        List<Control> lv_controlList = new List<Control>();
        CollectControls(x_control, ref lv_controlList);

        int lv_amountInteger = 0;
        float lv_amountFloat = 0f;
        string lv_error = string.Empty;
        string[] lv_validate;
        string[] lv_amount;

        foreach (Control item in lv_controlList)
        {
            // Disabled controls are never checked, and any earlier error on them is cleared.
            if (item.Enabled == false)
            {
                x_errorProvider.SetError(item, string.Empty);
            }
            else if (item.GetType().Name.EndsWith("TextBox") ||
                    item is ComboBox ||
                    item is BorderedComboBox)
            {
                #region validate empty

                // Tag is non-null here because CollectControls skips untagged controls. For
                // example, a Tag like DEFAULT;type,1,10 splits into the message DEFAULT and the
                // range type,1,10. A Tag that starts with ';' skips the required check.
                lv_validate = item.Tag.ToString().TrimEnd(';').Split(';');

                if (lv_validate[0] != string.Empty)
                {
                    // The trimmed text is written back into the control, so surrounding spaces are
                    // removed from the input and whitespace-only text counts as empty.
                    item.Text = item.Text.Trim();

                    // Hidden controls are never reported as empty, but they still go on to the
                    // range check.
                    if (item.Text == string.Empty && item.Visible)
                    {
                        x_errorProvider.SetError(item,
                            lv_validate[0] == "DEFAULT" ? Resources.ValidationNotFound : lv_validate[0]);
                        item.Focus();

                        lv_result = false;
                    }
                    else
                    {
                        x_errorProvider.SetError(item, string.Empty);
                    }
                }

                #endregion validate  empty

                if (lv_validate.Length > 1)
                {
                    #region validate amount

                    lv_error = string.Empty;

                    // The range needs exactly three parts: a marker equal to Common.IntegerType or
                    // Common.FloatType, then the inclusive minimum and maximum. Anything else
                    // reports the tag itself as malformed.
                    lv_amount = lv_validate[1].TrimEnd(',').Split(',');
                    
                    if (lv_amount.Length != 3 ||
                        !(lv_amount[0] == Common.IntegerType || lv_amount[0] == Common.FloatType))
                    {
                        lv_error = string.Format(Resources.ValidationDoubleTag, lv_validate[1], item.Name);

                        x_errorProvider.SetError(item, lv_error);
                        lv_result = false;
                    }
                    else
                    {
                        #region get error parameter

                        if (lv_amount[0] == Common.IntegerType)
                        {
                            lv_RETURN_STATUS = int.TryParse(item.Text, out lv_amountInteger);

                            if (lv_RETURN_STATUS == false)
                            {
                                lv_error = Resources.ValidationNotInt;
                            }
                        }
                        else if (lv_amount[0] == Common.FloatType)
                        {
                            lv_RETURN_STATUS = float.TryParse(item.Text, out lv_amountFloat);

                            if (lv_RETURN_STATUS == false)
                            {
                                lv_error = Resources.ValidationNotDouble;
                            }
                        }

                        // A parse failure reports the type message plus the allowed range. Empty
                        // text also ends up here when a range is set, and this replaces the
                        // required-field message.
                        if (lv_error != string.Empty)
                        {
                            x_errorProvider.SetError(item,
                                lv_error + string.Format(Resources.ValidationBetweenTag, lv_amount[1], lv_amount[2]));

                            lv_result = false;
                        }
                        else
                        {
                            // Bounds are inclusive. With range 1,10, an integer text of 12 parses
                            // but fails 12 <= 10, so the ValidationBetween message is set.
                            if (lv_amount[0] == Common.IntegerType)
                            {
                                lv_RETURN_STATUS = (lv_amountInteger >= int.Parse(lv_amount[1])) &&
                                                   (lv_amountInteger <= int.Parse(lv_amount[2]));
                            }
                            else if (lv_amount[0] == Common.FloatType)
                            {
                                lv_RETURN_STATUS = !(lv_amountFloat < float.Parse(lv_amount[1])) &&
                                                   !(lv_amountFloat > float.Parse(lv_amount[2]));
                            }

                            if (lv_RETURN_STATUS == false)
                            {
                                x_errorProvider.SetError(item,
                                    string.Format(Resources.ValidationBetween, lv_amount[1], lv_amount[2]));

                                lv_result = false;
                            }
                        }

                        #endregion get error parameter
                    }

                    #endregion validate amount
                }
            }
        }

        return lv_result;
    }

    /// <summary>
    /// Adds tagged controls whose type name ends in TextBox, or that are ComboBox or
    /// BorderedComboBox. It then recurses into every control with children, whatever its own tag,
    /// so the list comes out in depth-first order.
    /// </summary>
    private static void CollectControls(Control x_control, ref List<Control> x_controlList)
    {
        foreach (Control item in x_control.Controls)
        {
            if (item.Tag != null)
            {
                if (item.GetType().Name.EndsWith("TextBox") ||
                    item is ComboBox ||
                    item is BorderedComboBox )
                {
                    x_controlList.Add(item);
                }
            }

            if (item.HasChildren)
            {
                CollectControls(item, ref x_controlList);
            }
        }
    }

    /// <summary>
    /// Forwards to HelpService; the first such call also runs HelpService's static constructor.
    /// </summary>
    public static void OpenHelpTopic(string x_hlpFile, string x_page, bool x_hlpFile2008)
    {
        HelpService.ShowHelpTopic(x_hlpFile, x_page, x_hlpFile2008);
    }

    public static void OpenHelpContents(string x_hlpFile, bool x_hlpFile2008)
    {
        HelpService.ShowHelpContents(x_hlpFile, x_hlpFile2008);
    }
}
