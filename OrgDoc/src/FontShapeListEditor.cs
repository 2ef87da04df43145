using System;
using System.ComponentModel;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using ZenviZo.Hierarchy;

/// <summary>
/// Lists the fonts of one chart font list, one per level; the list is the chart settings' property
/// named by the control's Tag. A double-click on a font opens the font dialog and writes the chosen
/// font back, then redraws the chart.
/// </summary>
public class FontShapeListEditor : UserControl
{
    private readonly Label titleLabel;
    private readonly ListBox fontList;
    private MainForm mainForm;

    /// <summary>
    /// Creates the title and the list.
    /// </summary>
    public FontShapeListEditor()
    {
        titleLabel = new Label();
        titleLabel.Dock = DockStyle.Top;
        titleLabel.Height = 18;
        fontList = new ListBox();
        fontList.Dock = DockStyle.Fill;
        fontList.IntegralHeight = false;
        fontList.DoubleClick += new EventHandler(FontList_DoubleClick);
        Controls.Add(fontList);
        Controls.Add(titleLabel);
        Load += new EventHandler(FontShapeListEditor_Load);
    }

    /// <summary>
    /// The title shown above the list.
    /// </summary>
    public string Title
    {
        get { return titleLabel.Text; }
        set { titleLabel.Text = value; }
    }

    private void FontShapeListEditor_Load(object sender, EventArgs e)
    {
        // Only a MainForm host has chart settings; under any other host the list stays empty.
        mainForm = TopLevelControl as MainForm;
        RefreshItems();
    }

    /// <summary>
    /// The font list named by Tag, or null when the settings have no such list.
    /// </summary>
    private BindingList<HierarchyFont> GetFonts()
    {
        if (mainForm == null || mainForm.HierarchyView == null || Tag == null)
        {
            return null;
        }
        PropertyInfo property = typeof(HierarchySettings).GetProperty(Tag.ToString());
        if (property == null)
        {
            return null;
        }
        return property.GetValue(mainForm.HierarchyView.hpcSettings, null) as BindingList<HierarchyFont>;
    }

    /// <summary>
    /// Fills the list again from the settings.
    /// </summary>
    public void RefreshItems()
    {
        fontList.BeginUpdate();
        fontList.Items.Clear();
        BindingList<HierarchyFont> fonts = GetFonts();
        if (fonts != null)
        {
            for (int i = 0; i < fonts.Count; i++)
            {
                Font font = fonts[i].Font;
                fontList.Items.Add((i + 1) + ": " + (font == null ? string.Empty : font.Name + " " + font.SizeInPoints + "pt"));
            }
        }
        fontList.EndUpdate();
    }

    private void FontList_DoubleClick(object sender, EventArgs e)
    {
        BindingList<HierarchyFont> fonts = GetFonts();
        int index = fontList.SelectedIndex;
        if (fonts == null || index < 0 || index >= fonts.Count)
        {
            return;
        }
        using (FontDialog dialog = new FontDialog())
        {
            if (fonts[index].Font != null)
            {
                dialog.Font = fonts[index].Font;
            }
            if (dialog.ShowDialog() != DialogResult.OK)
            {
                return;
            }
            fonts[index].Font = dialog.Font;
        }
        RefreshItems();
        fontList.SelectedIndex = index;
        mainForm.HierarchyView.Refresh();
    }
}
