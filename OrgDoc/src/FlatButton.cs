using System.Windows.Forms;

/// <summary>
/// A button drawn flat, with a thin border, as the dialogs' small buttons are.
/// </summary>
public class FlatButton : Button
{
    /// <summary>
    /// Creates the button with the flat style.
    /// </summary>
    public FlatButton()
    {
        FlatStyle = FlatStyle.Flat;
        FlatAppearance.BorderSize = 1;
    }
}
