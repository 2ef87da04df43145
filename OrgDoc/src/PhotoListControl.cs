using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

/// <summary>
/// Shows the chart's photos per level (the settings' Photo_ImageList4Levels), one row per level,
/// with buttons to add a photo from a file and to remove the selected one.
/// </summary>
public class PhotoListControl : UserControl
{
    private readonly ListView photoView;
    private readonly ImageList images;
    private readonly ToolStrip toolStrip;
    private MainForm mainForm;

    /// <summary>
    /// Creates the list and its buttons.
    /// </summary>
    public PhotoListControl()
    {
        images = new ImageList();
        images.ImageSize = new Size(48, 48);
        images.ColorDepth = ColorDepth.Depth32Bit;
        photoView = new ListView();
        photoView.Dock = DockStyle.Fill;
        photoView.View = View.LargeIcon;
        photoView.LargeImageList = images;
        photoView.MultiSelect = false;
        toolStrip = new ToolStrip();
        toolStrip.GripStyle = ToolStripGripStyle.Hidden;
        toolStrip.Items.Add(new ToolStripButton("+", null, new EventHandler(AddButton_Click)));
        toolStrip.Items.Add(new ToolStripButton("-", null, new EventHandler(RemoveButton_Click)));
        Controls.Add(photoView);
        Controls.Add(toolStrip);
        Load += new EventHandler(PhotoListControl_Load);
    }

    private void PhotoListControl_Load(object sender, EventArgs e)
    {
        // Only a MainForm host has chart settings; under any other host the list stays empty.
        mainForm = TopLevelControl as MainForm;
        RefreshItems();
    }

    /// <summary>
    /// The level photos of the chart, or null without a host.
    /// </summary>
    private List<Image> GetPhotos()
    {
        if (mainForm == null || mainForm.HierarchyView == null)
        {
            return null;
        }
        return mainForm.HierarchyView.hpcSettings.Photo_ImageList4Levels;
    }

    /// <summary>
    /// Fills the list from the settings.
    /// </summary>
    private void RefreshItems()
    {
        photoView.BeginUpdate();
        photoView.Items.Clear();
        images.Images.Clear();
        List<Image> photos = GetPhotos();
        if (photos != null)
        {
            for (int i = 0; i < photos.Count; i++)
            {
                images.Images.Add(photos[i] ?? new Bitmap(16, 16));
                photoView.Items.Add((i + 1).ToString(), i);
            }
        }
        photoView.EndUpdate();
    }

    private void AddButton_Click(object sender, EventArgs e)
    {
        if (mainForm == null)
        {
            return;
        }
        using (OpenFileDialog dialog = new OpenFileDialog())
        {
            dialog.Filter = "Images|*.png;*.jpg;*.jpeg;*.gif;*.bmp|*.*|*.*";
            if (dialog.ShowDialog() != DialogResult.OK || !File.Exists(dialog.FileName))
            {
                return;
            }
            Image photo = BitmapTools.LoadBitmapFile(dialog.FileName);
            if (mainForm.HierarchyView.hpcSettings.Photo_ImageList4Levels == null)
            {
                mainForm.HierarchyView.hpcSettings.Photo_ImageList4Levels = new List<Image>();
            }
            mainForm.HierarchyView.hpcSettings.Photo_ImageList4Levels.Add(photo);
        }
        RefreshItems();
        mainForm.HierarchyView.Refresh();
    }

    private void RemoveButton_Click(object sender, EventArgs e)
    {
        List<Image> photos = GetPhotos();
        if (photos == null || photoView.SelectedIndices.Count == 0)
        {
            return;
        }
        photos.RemoveAt(photoView.SelectedIndices[0]);
        RefreshItems();
        mainForm.HierarchyView.Refresh();
    }
}
