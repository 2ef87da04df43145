/*
 * Text box drawn with a single-line border instead of the default 3D one.
 */
using System.Windows.Forms;

/// <summary>
/// 单边框文本框类
/// </summary>
class SingleBorderTextBox : TextBox
{
    public SingleBorderTextBox()
    {
        this.BorderStyle = BorderStyle.FixedSingle;
    }
}
