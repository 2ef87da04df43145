/*
 * Lists every opaque, non-system known colour and paints them as swatches on one panel instead of
 * one control per colour. A click maps the mouse position back to an index in that list and sets
 * Color, which also tints the preview panel. The "..." button opens the system colour dialog
 * seeded with the current colour. OK, Enter or a double-click on the grid closes with
 * DialogResult.OK, and the caller then reads Color.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace Unifo.Windows.Forms
{
    /// <summary>
    /// Picks a colour from a grid of named colours, or from the system colour dialog. Color is the
    /// colour shown first and, after OK, the one chosen.
    /// </summary>
    public class ColorPickerDialog : Form
    {
        /// <summary>
        /// Pitch of one grid cell in pixels; each swatch is drawn two pixels smaller, leaving a
        /// gap.
        /// </summary>
        private const int Swatch = 18;
        private const int Columns = 14;

        private readonly List<Color> colors = new List<Color>();
        private Panel swatchPanel;
        private Panel previewPanel;
        private Button moreButton;
        private Button okButton;
        private Button cancelButton;
        private Color color = Color.Black;

        /// <summary>
        /// Creates the dialog with the named colours.
        /// </summary>
        public ColorPickerDialog()
        {
            foreach (KnownColor known in Enum.GetValues(typeof(KnownColor)))
            {
                Color c = Color.FromKnownColor(known);
                // Transparent has alpha 0 and system colours follow the desktop theme, so neither
                // goes in the grid.
                if (!c.IsSystemColor && c.A == 255)
                {
                    colors.Add(c);
                }
            }
            // Runs after the list is filled because it sizes the swatch panel from colors.Count.
            InitializeComponent();
        }

        /// <summary>
        /// The colour chosen.
        /// </summary>
        public Color Color
        {
            get { return color; }
            set
            {
                color = value;
                // previewPanel exists only after InitializeComponent, so Color can be set only
                // once the constructor has finished.
                previewPanel.BackColor = value;
            }
        }

        private void SwatchPanel_Paint(object sender, PaintEventArgs e)
        {
            for (int i = 0; i < colors.Count; i++)
            {
                // Example: index 15 with 14 columns is column 1, row 1, so the swatch is 16×16 at
                // (18, 18).
                Rectangle r = new Rectangle((i % Columns) * Swatch, (i / Columns) * Swatch, Swatch - 2, Swatch - 2);
                using (Brush brush = new SolidBrush(colors[i]))
                {
                    e.Graphics.FillRectangle(brush, r);
                }
                // Compared by ARGB because Color equality also compares names, so a named colour
                // and the same value from the system dialog would not match.
                e.Graphics.DrawRectangle(colors[i].ToArgb() == color.ToArgb() ? Pens.Black : SystemPens.ControlDark, r);
            }
        }

        private void SwatchPanel_MouseClick(object sender, MouseEventArgs e)
        {
            int index = (e.Y / Swatch) * Columns + e.X / Swatch;
            // The column test stops a click past the last column from wrapping into the next row;
            // a click at (40, 20) gives row 1, column 2, index 16.
            if (e.X / Swatch < Columns && index >= 0 && index < colors.Count)
            {
                Color = colors[index];
                swatchPanel.Invalidate();
            }
        }

        private void SwatchPanel_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            // The first click of the double-click has already set Color, so the form closes with
            // that colour.
            DialogResult = DialogResult.OK;
        }

        private void MoreButton_Click(object sender, EventArgs e)
        {
            using (ColorDialog dialog = new ColorDialog())
            {
                dialog.Color = color;
                dialog.FullOpen = true;
                if (dialog.ShowDialog(this) == DialogResult.OK)
                {
                    Color = dialog.Color;
                    // Repaints so the black outline moves to the new colour, or off the grid when
                    // no swatch matches.
                    swatchPanel.Invalidate();
                }
            }
        }

        private void InitializeComponent()
        {
            swatchPanel = new Panel();
            previewPanel = new Panel();
            moreButton = new Button();
            okButton = new Button();
            cancelButton = new Button();
            SuspendLayout();
            int rows = (colors.Count + Columns - 1) / Columns;
            swatchPanel.Location = new Point(12, 12);
            swatchPanel.Size = new Size(Columns * Swatch, rows * Swatch);
            swatchPanel.Paint += new PaintEventHandler(SwatchPanel_Paint);
            swatchPanel.MouseClick += new MouseEventHandler(SwatchPanel_MouseClick);
            swatchPanel.MouseDoubleClick += new MouseEventHandler(SwatchPanel_MouseDoubleClick);
            int bottom = swatchPanel.Bottom + 10;
            previewPanel.BorderStyle = BorderStyle.FixedSingle;
            previewPanel.Location = new Point(12, bottom);
            previewPanel.Size = new Size(40, 23);
            previewPanel.BackColor = color;
            moreButton.Location = new Point(58, bottom);
            moreButton.Size = new Size(30, 23);
            moreButton.Text = "...";
            moreButton.Click += new EventHandler(MoreButton_Click);
            cancelButton.DialogResult = DialogResult.Cancel;
            cancelButton.Location = new Point(swatchPanel.Right - 75, bottom);
            cancelButton.Text = "Cancel";
            okButton.DialogResult = DialogResult.OK;
            okButton.Location = new Point(cancelButton.Left - 81, bottom);
            okButton.Text = "OK";
            AcceptButton = okButton;
            CancelButton = cancelButton;
            ClientSize = new Size(swatchPanel.Right + 12, bottom + 35);
            Controls.AddRange(new Control[] { swatchPanel, previewPanel, moreButton, okButton, cancelButton });
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Name = "ColorPickerDialog";
            ResumeLayout(false);
        }
    }
}
