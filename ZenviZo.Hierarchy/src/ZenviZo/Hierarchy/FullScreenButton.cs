using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ZenviZo.Hierarchy
{
    /// <summary>
    /// The small button over the chart's corner that switches full screen on and off.
    /// </summary>
    [ToolboxItem(false)]
    internal sealed class FullScreenButton : Button
    {
        private bool maximised;

        internal FullScreenButton()
        {
            this.Size = new Size(20, 20);
            this.FlatStyle = FlatStyle.Flat;
            this.FlatAppearance.BorderSize = 0;
            this.BackColor = Color.Transparent;
            this.TabStop = false;
            this.Cursor = Cursors.Hand;
            this.Image = ImageResources.GetBitmap02();
        }

        /// <summary>
        /// Tells the button whether its chart is now full screen; it shows the matching image.
        /// </summary>
        internal void SetMaximised(bool maximised)
        {
            this.maximised = maximised;
            this.Image = maximised ? ImageResources.GetBitmap03() : ImageResources.GetBitmap02();
            this.Invalidate();
        }

        /// <summary>
        /// Draws the button's frame glyph over its image: one square, or a smaller one while full screen.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Rectangle r = new Rectangle(4, 4, this.Width - 9, this.Height - 9);
            if (this.maximised)
                r.Inflate(-3, -3);
            e.Graphics.DrawRectangle(SystemPens.ControlDarkDark, r);
        }
    }
}
