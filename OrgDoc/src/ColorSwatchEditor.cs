/*
 * Keeps a column of color buttons beside a multiline text box, one button per text line. When the
 * box loses focus or Enter is pressed, the button count is brought to the line count by adding or
 * removing buttons at the end. Clicking a button opens a color picker that changes only that
 * button's back color. SetNotes and SetColors load text and colors; GetNotes and GetColors read
 * them back, with colors in panel order.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

public sealed partial class ColorSwatchEditor {

	public ColorSwatchEditor() {
		InitializeComponent();
	}

	/// <summary>
	/// テキストの行数に合わせて色ボタンを増減する
	/// </summary>
	private void textBox_text_Leave(object sender, EventArgs e) {
		lbl_Cmt.Visible = false;
		string text = notesBox.Text;
		// Splitting on '\n' counts lines: "a\r\nb" gives 2, and empty text gives 1, so at least
		// one button remains after this handler runs.
		int lineCount = text.Split('\n').Length;
		// Example: 3 lines and 5 buttons give -2, so the last two buttons go; the remaining
		// buttons keep their colors.
		int difference = lineCount - panel_BarLeft.Controls.Count;
		if (difference > 0) {
			for (int i = 0; i < difference; i++) {
				FlatButton button = new FlatButton { Height = 16, Width = 16, BackColor = Color.Black };
				// This replaces the height from the initializer, so each new button is 16 wide and
				// 7 tall and starts black.
				button.Height = 7;
				button.Click += new EventHandler(ColorButton_Click);
				panel_BarLeft.Controls.Add(button);
			}
			return;
		}
		if (difference < 0) {
			for (int i = 0; i < -difference; i++) {
				panel_BarLeft.Controls.Remove(panel_BarLeft.Controls[panel_BarLeft.Controls.Count - 1]);
			}
		}
	}

	/// <summary>
	/// 色選択ダイアログでボタンの背景色を変更する
	/// </summary>
	private void ColorButton_Click(object sender, EventArgs e) {
		using (Unifo.Windows.Forms.ColorPickerDialog dialog = new Unifo.Windows.Forms.ColorPickerDialog()) {
			// The clicked button is the sender; the dialog starts from its current color, and only
			// OK writes a new color back.
			FlatButton button = sender as FlatButton;
			dialog.Color = button.BackColor;
			if (dialog.ShowDialog(this) == DialogResult.OK) {
				button.BackColor = dialog.Color;
			}
		}
	}

	public string GetNotes() {
		// Only leading and trailing '\n' are trimmed, so "a\r\n" comes back as "a\r".
		return notesBox.Text.Trim('\n');
	}

	public void SetNotes(string notes) {
		notesBox.Text = notes;
	}

	public Color[] GetColors() {
		int count = panel_BarLeft.Controls.Count;
		Color[] colors = new Color[count];
		for (int i = 0; i < count; i++) {
			// Index i lines up with text line i because buttons are only added or removed at the
			// end.
			colors[i] = panel_BarLeft.Controls[i].BackColor;
		}
		return colors;
	}

	public void SetColors(Color[] colors) {
		// Clearing comes before the null check, so null leaves no buttons at all.
		panel_BarLeft.Controls.Clear();
		if (colors == null) {
			return;
		}
		for (int i = 0; i < colors.Length; i++) {
			FlatButton button = new FlatButton { Height = 16, Width = 16, BackColor = colors[i] };
			button.Height = 7;
			button.Click += new EventHandler(ColorButton_Click);
			panel_BarLeft.Controls.Add(button);
		}
	}

	private void textBox_text_KeyDown(object sender, KeyEventArgs e) {
		if (e.KeyCode == Keys.Return) {
			textBox_text_Leave(null, null);
			// The label is shown after the call because the Leave handler hides it.
			lbl_Cmt.Visible = true;
		}
	}
}
