using System;
using System.Drawing;
using System.Windows.Forms;

/// <summary>
/// Picks or types one text: a text box over a list of the known items; choosing an item puts it
/// in the box. ResultText is the box's text after OK.
/// </summary>
public class ItemEditDialog : Form
{
    private TextBox textBox;
    private ListBox itemList;
    private Button okButton;
    private Button cancelButton;

    /// <summary>
    /// Creates the dialog with its title, the items to offer and the item chosen first (-1 none).
    /// </summary>
    public ItemEditDialog(string title, HierarchyPanel owner, string[] items, int index)
    {
        InitializeComponent();
        Text = title;
        if (owner != null)
        {
            Font = owner.Font;
        }
        if (items != null)
        {
            itemList.Items.AddRange(items);
        }
        if (index >= 0 && index < itemList.Items.Count)
        {
            itemList.SelectedIndex = index;
        }
    }

    /// <summary>
    /// The text after OK.
    /// </summary>
    public string ResultText
    {
        get { return textBox.Text; }
    }

    /// <summary>
    /// Puts text in the box.
    /// </summary>
    public void SetText(string text)
    {
        textBox.Text = text;
    }

    private void ItemList_SelectedIndexChanged(object sender, EventArgs e)
    {
        if (itemList.SelectedItem != null)
        {
            textBox.Text = itemList.SelectedItem.ToString();
        }
    }

    private void ItemList_DoubleClick(object sender, EventArgs e)
    {
        if (itemList.SelectedItem != null)
        {
            DialogResult = DialogResult.OK;
        }
    }

    private void InitializeComponent()
    {
        textBox = new TextBox();
        itemList = new ListBox();
        okButton = new Button();
        cancelButton = new Button();
        SuspendLayout();
        textBox.Location = new Point(12, 12);
        textBox.Size = new Size(246, 20);
        itemList.IntegralHeight = false;
        itemList.Location = new Point(12, 38);
        itemList.Size = new Size(246, 160);
        itemList.SelectedIndexChanged += new EventHandler(ItemList_SelectedIndexChanged);
        itemList.DoubleClick += new EventHandler(ItemList_DoubleClick);
        okButton.DialogResult = DialogResult.OK;
        okButton.Location = new Point(102, 206);
        okButton.Text = "OK";
        cancelButton.DialogResult = DialogResult.Cancel;
        cancelButton.Location = new Point(183, 206);
        cancelButton.Text = "Cancel";
        AcceptButton = okButton;
        CancelButton = cancelButton;
        ClientSize = new Size(270, 240);
        Controls.AddRange(new Control[] { textBox, itemList, okButton, cancelButton });
        FormBorderStyle = FormBorderStyle.FixedDialog;
        MaximizeBox = false;
        MinimizeBox = false;
        ShowInTaskbar = false;
        StartPosition = FormStartPosition.CenterParent;
        Name = "ItemEditDialog";
        ResumeLayout(false);
        PerformLayout();
    }
}
