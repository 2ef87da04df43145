/*
 * Flat combo box that draws a single-line border over itself after each system paint, with color
 * and style set through the getter and setter pairs.
 */
using System.Windows.Forms;
using System.Drawing;

/// <summary>
/// 单边框组合框类
/// </summary>
internal sealed class BorderedComboBox : ComboBox
{
    private Color _oneBoderColor = Color.Black;
    private ButtonBorderStyle _oneBoderStyle = ButtonBorderStyle.Solid;

    public BorderedComboBox()
    {
        this.FlatStyle = FlatStyle.Flat;
    }

    //定义WM_PAINT常量
    private static int WM_PAINT = 0xF;
    /// <summary>
    /// The base handler paints first, then on WM_PAINT the border is drawn over the full control
    /// rectangle through a Graphics taken from the window handle, so it sits on top of the flat
    /// rendering.
    /// </summary>
    protected override void WndProc(ref Message m)
    {
        //调用基类重绘
        base.WndProc(ref m);
        //若处理的消息为WM_PAINT
        if (m.Msg == WM_PAINT)
        {
            //实现重绘控件的边框
            using (Graphics g = Graphics.FromHwnd(this.Handle))
            {
                Rectangle rect = new Rectangle(0, 0, this.Width, this.Height);
                ControlPaint.DrawBorder(g, rect, _oneBoderColor, _oneBoderStyle);
            }
        }
    }

    /// <summary>
    /// 获取控件边框颜色
    /// </summary>
    public Color GetBorderColor()
    {
        return _oneBoderColor;
    }

    /// <summary>
    /// 设置控件边框颜色
    /// </summary>
    public void SetBorderColor(Color value)
    {
        // Invalidate causes a new WM_PAINT, which redraws the border with the new value.
        _oneBoderColor = value;
        this.Invalidate();
    }

    public ButtonBorderStyle GetBorderStyle()
    {
        return _oneBoderStyle;
    }

    public void SetBorderStyle(ButtonBorderStyle value)
    {
        _oneBoderStyle = value;
        this.Invalidate();
    }
}
