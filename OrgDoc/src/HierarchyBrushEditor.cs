/*
 * Shows one list of chart fills as 64-pixel thumbnails and lets the user add, move, remove and
 * edit entries. RefreshBrushList reads the settings lists chosen by Tag into the list view,
 * keeping each entry's object in the item's Tag and its BackgroundType in StateImageIndex. Every
 * edit changes the list view first; SettingsToBrushes then builds fresh settings lists from the
 * items in display order and redraws the chart. Thumbnails live in imageList1 and items refer to
 * them by index, so removals and replacements renumber later items by hand.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;


using System.Windows.Threading;
using System.Linq;
using System.Collections.Generic;


using Unifo;
using ZenviZo.Hierarchy;

/// <summary>
/// Edits one list of chart fills, chosen by the control's Tag parsed as EnBrushTag. NoDisplay owns
/// four parallel lists (type, brush, image, template); every other tag owns only a brush list. Each
/// change is written straight back to the settings and the chart is redrawn.
/// </summary>
public sealed class HierarchyBrushEditor : UserControl
{
    /// <summary>
    /// Set on Load; the handlers that reach SettingsToBrushes or BackgroundDialog read it without
    /// checking, so they need the control to be hosted in a MainForm.
    /// </summary>
    private MainForm mainForm;
    /// <summary>
    /// Worked out again on every RefreshBrushList, so it holds a value only after the first
    /// refresh.
    /// </summary>
    private bool bUnsupportedBrushes;
    private IContainer components;
    private Label label_Title;
    private ListView listView1;
    private ToolStrip toolStrip1;
    private ToolStripButton toolButton_Add;
    private ToolStripButton toolButton_Insert;
    private ToolStripButton toolButton_Append;
    private ToolStripButton toolButton_Reset;
    private ToolStripButton toolButton_Change;
    /// <summary>
    /// Holds every thumbnail; an item's ImageIndex is a position in this list, so removing an image
    /// moves every later image down one place.
    /// </summary>
    private ImageList imageList1;
    /// <summary>
    /// Hidden and never shown; it is passed to HierarchyBrushBitmap when a brush thumbnail is made.
    /// </summary>
    private Button button_Preview;
    /// <summary>
    /// All layout and event wiring happens in InitializeComponent; the list stays empty until Load.
    /// </summary>
    public HierarchyBrushEditor() { InitializeComponent(); }
    public String Title { get { return label_Title.Text; } set { label_Title.Text = value; } }

    /// <summary>
    /// Load runs once the control has a parent form, which is the earliest point TopLevelControl
    /// can find the MainForm.
    /// </summary>
    private void HierarchyBrushEditor_Load(object sender, EventArgs e)
    {
        // TopLevelControl is a MainForm only once the control is hosted in one; otherwise mainForm
        // stays null and every refresh returns early.
        mainForm = TopLevelControl as MainForm;
        if (mainForm == null) { return; }
        RefreshBrushList();
    }

    public void RefreshBrushList()
    {
        if (mainForm == null) { return; }
        // HierarchyView is used without a check, so the hosting MainForm must already have one.
        HierarchySettings settings = mainForm.HierarchyView.hpcSettings;
        BindingList<BackgroundType> bgTypeList = null;
        BindingList<HierarchyBrush> bgBrushList = null;
        List<Image> bgImageList = null;
        BindingList<BackgroundTemplate> bgTemplateList = null;

        // Tag must hold an EnBrushTag name before this runs; a null Tag throws here.
        EnBrushTag settingType = MessageHelper.Parse<EnBrushTag>(Tag.ToString());
        // These tags hold brushes only; the flag is passed to BackgroundDialog on add and on
        // change.
        bUnsupportedBrushes = settingType == EnBrushTag.Left3D || settingType == EnBrushTag.Top3D || settingType == EnBrushTag.Shadow || 
                                            settingType == EnBrushTag.TagBG || settingType == EnBrushTag.TagBR || 
                                            settingType == EnBrushTag.NoDisplayBorder || settingType == EnBrushTag.Tint1 || settingType == EnBrushTag.Tint2;

        // Each listed case fills bgBrushList; only NoDisplay also fills the type, image and
        // template lists.
        switch (settingType)
        {
            case EnBrushTag.NoDisplay:
                bgTypeList = settings.Node_BackgroundTypeList;
                bgBrushList = settings.Node_BackgroundBrushList;
                bgImageList = settings.Node_BackgroundImageList;
                bgTemplateList = settings.Node_BackgroundStockList;
                break;
            case EnBrushTag.Left3D:
                bgBrushList = settings.Chart3D_Brush4LeftList;
                break;
            case EnBrushTag.Top3D:
                bgBrushList = settings.Chart3D_Brush4TopList;
                break;
            case EnBrushTag.Shadow:
                bgBrushList = settings.Node_Brush4ShadeList;
                break;
            case EnBrushTag.TagBG:
                bgBrushList = settings.Tag_BackgroundBrushList;
                break;
            case EnBrushTag.TagBR:
                bgBrushList = settings.Tag_BrushList;
                break;
            case EnBrushTag.NoDisplayBorder:
                bgBrushList = settings.Node_BorderBrushList;
                break;
            case EnBrushTag.Tint1:
                bgBrushList = settings.Title_BrushList;
                break;
            case EnBrushTag.Tint2:
                bgBrushList = settings.Text_BrushList;
                break;
        }

        // Other tags keep no type list, so one Brush entry is made up per brush, letting the loop
        // below treat every tag alike.
        if (settingType != EnBrushTag.NoDisplay) { 
            // NDを除いてサポートが不十分
            bgTypeList = new BindingList<BackgroundType>();
            for (int i = 0; i < bgBrushList.Count; i++) { bgTypeList.Add(BackgroundType.Brush); } 
        }

        // bgIndex reads the brush, image and template lists at the same position as the type list,
        // so those lists must be at least as long as the type list.
        int bgIndex = 0;
        // Batches the rebuild so the list view is not repainted once per item.
        listView1.BeginUpdate();
        listView1.Clear(); 
        foreach (var bg in bgTypeList) {
            Image tempImage = null;
            object tempObject = null;

            switch (bg)
            {
                case BackgroundType.Brush:
                    tempObject = bgBrushList[bgIndex];
                    // Brush entries get a thumbnail drawn from the brush itself.
                    tempImage = BitmapTools.HierarchyBrushBitmap(button_Preview, bgBrushList[bgIndex]);
                    break;
                case BackgroundType.Image:
                    tempObject = bgImageList[bgIndex];
                    tempImage = bgImageList[bgIndex];
                    break;
                case BackgroundType.Stock:
                    tempObject = bgTemplateList[bgIndex];
                    // Template entries take their picture from the settings, not from the template
                    // value.
                    tempImage = settings.GetBackgroundTemplateImage(bgTemplateList[bgIndex]);
                    break;
                case BackgroundType.None:
                    tempObject = null;
                    // A None entry has no object, only the transparent picture as its thumbnail.
                    tempImage = ImageResources.SubTab4RightTypeTransparent();
                    break;
            }
            
            imageList1.Images.Add(tempImage);
            // The item points at the image just appended, not at bgIndex, because
            // listView1.Clear() leaves imageList1 as it is.
            ListViewItem lvi = listView1.Items.Add(new ListViewItem() {ImageIndex = imageList1.Images.Count - 1});
            lvi.Tag = tempObject;
            // StateImageIndex carries the BackgroundType value, not a state image;
            // SettingsToBrushes and button_Change_Click cast it back. Transparent items keep a
            // null Tag.
            lvi.StateImageIndex = (int)bg;

            // Moves on in step with the type list, so entry n of each list describes item n.
            bgIndex++;
        }
        listView1.EndUpdate();
    }

    /// <summary>
    /// Rebuilds the settings lists from the list view's current order, then redraws the chart.
    /// </summary>
    private void SettingsToBrushes()
    {
        // New lists are built on every call, so the settings receive fresh instances rather than
        // edited copies of the old ones.
        BindingList<BackgroundType> bgTypeList = new BindingList<BackgroundType>();
        BindingList<HierarchyBrush> bgBrushList = new BindingList<HierarchyBrush>();
        List<Image> bgImageList = new List<Image>();
        BindingList<BackgroundTemplate> bgTemplateList = new BindingList<BackgroundTemplate>();

        foreach (ListViewItem lvi in listView1.Items) {
            // Decodes the type that RefreshBrushList, Add and Change stored in StateImageIndex.
            BackgroundType bgType = (BackgroundType)lvi.StateImageIndex;
            bgTypeList.Add(bgType);
            object obj = lvi.Tag;
             switch (bgType)
            {
                case BackgroundType.Brush:
                    // Each item adds one entry to every list, filling unused slots with null, the
                    // transparent picture or a default template. This keeps all four lists as long
                    // as the type list, which RefreshBrushList's shared index needs.
                    bgBrushList.Add(obj as HierarchyBrush);
                    bgImageList.Add(ImageResources.SubTab4RightTypeTransparent());
                    bgTemplateList.Add(default(BackgroundTemplate));
                    break;
                case BackgroundType.Image:
                    bgImageList.Add(obj as Image);
                    bgBrushList.Add(null);
                    bgTemplateList.Add(default(BackgroundTemplate));
                    break;
                case BackgroundType.Stock:
                    bgTemplateList.Add((BackgroundTemplate)obj);
                    bgBrushList.Add(null);
                    bgImageList.Add(ImageResources.SubTab4RightTypeTransparent());
                    break;
                case BackgroundType.None:
                    bgBrushList.Add(null);
                    bgImageList.Add(ImageResources.SubTab4RightTypeTransparent());
                    bgTemplateList.Add(default(BackgroundTemplate));
                    break;
            }
        }

        // Tag is parsed again here rather than cached, so it must still name the same list as at
        // refresh time.
        HierarchySettings settings = mainForm.HierarchyView.hpcSettings;
        EnBrushTag settingType = MessageHelper.Parse<EnBrushTag>(Tag.ToString());
        // For tags other than NoDisplay only the brush list is stored; RefreshBrushList rebuilds
        // their types from its length.
        switch (settingType)
        {
            case EnBrushTag.NoDisplay:
                settings.Node_BackgroundTypeList = bgTypeList;
                settings.Node_BackgroundBrushList = bgBrushList;
                settings.Node_BackgroundImageList = bgImageList;
                settings.Node_BackgroundStockList = bgTemplateList;
                break;
            case EnBrushTag.Left3D:
                settings.Chart3D_Brush4LeftList = bgBrushList;
                break;
            case EnBrushTag.Top3D:
                settings.Chart3D_Brush4TopList = bgBrushList;
                break;
            case EnBrushTag.Shadow:
                settings.Node_Brush4ShadeList = bgBrushList;
                break;
            case EnBrushTag.TagBG:
                settings.Tag_BackgroundBrushList = bgBrushList;
                break;
            case EnBrushTag.TagBR:
                settings.Tag_BrushList = bgBrushList;
                break;
            case EnBrushTag.NoDisplayBorder:
                settings.Node_BorderBrushList = bgBrushList;
                break;
            case EnBrushTag.Tint1:
                settings.Title_BrushList = bgBrushList;
                break;
            case EnBrushTag.Tint2:
                settings.Text_BrushList = bgBrushList;
                break;
        }

        // Redraws so the chart shows the new fills at once.
        mainForm.HierarchyView.Refresh();
    }

    // メソッド群
    private void button_Add_Click(object sender, EventArgs e)
    {
        // Opens the dialog on a blank brush; the user may switch to another background type before
        // confirming.
        BackgroundDialog bgt = new BackgroundDialog(BackgroundType.Brush, null, null, default(BackgroundTemplate), mainForm.HierarchyView, BackgroundTarget.SelectType, bUnsupportedBrushes);
        if (bgt.ShowDialog() != DialogResult.OK) { return; }

        // With no result image the transparent picture stands in, so every item has an image.
        imageList1.Images.Add(bgt.ResultImage != null ? bgt.ResultImage : ImageResources.SubTab4RightTypeTransparent());
        // The new item goes to the end of the list, pointing at the thumbnail just added.
        ListViewItem lvi = listView1.Items.Add(new ListViewItem() {ImageIndex = imageList1.Images.Count - 1});
        object tag = null; 

        // A Transparent choice leaves the Tag null.
        if (bgt.ChosenBackground == BackgroundType.Brush) {
            tag = bgt.WorkingBrush;
        } else if (bgt.ChosenBackground == BackgroundType.Image) {
            tag = bgt.OriginalImage;
        } else if (bgt.ChosenBackground == BackgroundType.Stock) {
            tag = bgt.StockTemplate;
        }
        lvi.Tag = tag;
        lvi.StateImageIndex = (int)bgt.ChosenBackground;
        // Writes the whole list back, so the new entry reaches the settings in last place.
        this.SettingsToBrushes();
    }

    private void button_Insert_Click(object sender, EventArgs e)
    {
        // Settings are rewritten only when the helper reports that the item moved.
        if (BitmapTools.MoveSelectedItemUpWithImages(listView1, null)) { this.SettingsToBrushes(); }
    }

    private void button_Append_Click(object sender, EventArgs e)
    {
        // Moves the selected item one place down along with its image.
        if (BitmapTools.MoveSelectedItemDownWithImages(listView1, null)) { this.SettingsToBrushes(); }
    }

    private void button_Reset_Click(object sender, EventArgs e)
    {
        // The last remaining item can't be removed, so the list never becomes empty.
        if (listView1.Items.Count == 1) { MessageHelper.MessageBoxInformation("(SubTab4Right/button_Reset_Click)これ以上消去するアイテムがありません。"); return; }
        // Only the first selected item is used; MultiSelect is off, so there is at most one.
        if (listView1.SelectedItems.Count == 0) { MessageHelper.MessageBoxInformation("消去するアイテムを選択して下さい。"); return; }
        if (MessageHelper.AskYesNo("アイテムを消去しますか？") == DialogResult.No) { return; }

        // Read before the item is removed, because afterwards the selection is empty.
        int listItemImageIndex = listView1.SelectedItems[0].ImageIndex;
        listView1.Items.Remove(listView1.SelectedItems[0]);
        // Removing an image shifts every later image down by one; items that pointed past it are
        // adjusted to match.
        imageList1.Images.RemoveAt(listItemImageIndex);
        for (int i = 0; i < listView1.Items.Count; i++) {
            if (listView1.Items[i].ImageIndex > listItemImageIndex) { listView1.Items[i].ImageIndex -= 1; }
        }
        this.SettingsToBrushes();
    }

    private void button_Change_Click(object sender, EventArgs e)
    {
        if (listView1.SelectedItems.Count == 0) { MessageHelper.MessageBoxInformation("変更したいアイテムを選択して下さい。"); return; }

        ListViewItem lvi = listView1.SelectedItems[0];
        // The item's current type decides which dialog argument gets the Tag.
        BackgroundType bgType = (BackgroundType)lvi.StateImageIndex;

        HierarchyBrush bgBrush = null;
        if (bgType == BackgroundType.Brush) {
            // The copy is taken before the dialog gets the original. On cancel it becomes the Tag,
            // so the item holds the values it had when the dialog opened.
            bgBrush = BitmapTools.CloneHierarchyBrush((HierarchyBrush)lvi.Tag);
        }
        // Only the argument matching the stored type receives the Tag, so the casts never meet an
        // object of another type; the rest get null or a default template.
        BackgroundDialog bgt = new BackgroundDialog(bgType,
                                                                                                                            (bgType == BackgroundType.Brush) ? (HierarchyBrush)lvi.Tag : null,
                                                                                                                            (bgType == BackgroundType.Image) ? (Image)lvi.Tag : null,
                                                                                                                            (bgType == BackgroundType.Stock) ? (BackgroundTemplate)lvi.Tag : default(BackgroundTemplate),
                                                                                                                            mainForm.HierarchyView, BackgroundTarget.SelectType, bUnsupportedBrushes);

        if (bgt.ShowDialog() == DialogResult.OK) {
            // The new thumbnail is appended first, and the item's old image is removed afterwards.
            imageList1.Images.Add(bgt.ResultImage != null ? bgt.ResultImage : ImageResources.SubTab4RightTypeTransparent());
            object tag = null; 
            if (bgt.ChosenBackground == BackgroundType.Brush) {
                tag = bgt.WorkingBrush;
            } else if (bgt.ChosenBackground == BackgroundType.Image) {
                tag = bgt.OriginalImage;
            } else if (bgt.ChosenBackground == BackgroundType.Stock) {
                tag = bgt.StockTemplate;
            }
            lvi.Tag = tag;
            lvi.StateImageIndex = (int)bgt.ChosenBackground;

            // Read before ImageIndex is reassigned just below, since that would overwrite the old
            // position.
            int listItemImageIndex = listView1.SelectedItems[0].ImageIndex;
            // The new image is last (Count - 1) but moves down one when the old, lower-indexed
            // image is removed. Example: images 0-4, old at 1; the add makes 6, the item is set to
            // 4, removing 1 leaves the new image at 4.
            listView1.SelectedItems[0].ImageIndex = imageList1.Images.Count - 2;
            // Removes the replaced thumbnail; every image after it shifts down by one.
            imageList1.Images.RemoveAt(listItemImageIndex);
            // The selected item is skipped because it already points at the shifted position.
            for (int i = 0; i < listView1.Items.Count; i++) {
                if ((i != listView1.SelectedItems[0].Index) && (listView1.Items[i].ImageIndex > listItemImageIndex)) {
                    listView1.Items[i].ImageIndex -= 1;
                }
            }
        } else if (bgType == BackgroundType.Brush) { 
        // ブラシの場合DeepCopyしているからここでセットする
            lvi.Tag = bgBrush;
        }
        // Also runs after a cancel, so the restored brush copy reaches the settings.
        this.SettingsToBrushes();
    }

    private void listView1_DoubleClick(object sender, EventArgs e)
    {
        // Takes the item under the cursor, falling back to the selection when the double-click
        // lands on empty space.
        ListViewItem lvi = listView1.HitTest(listView1.PointToClient(MousePosition)).Item;
        if ((lvi == null) && (listView1.SelectedItems.Count > 0)) { lvi = listView1.SelectedItems[0]; }
        if (lvi != null) {
            // Selecting first raises SelectedIndexChanged, which enables toolButton_Change;
            // PerformClick does nothing on a disabled button.
            lvi.Selected = true;
            toolButton_Change.PerformClick();
        }
    }

    private void listView1_SelectedIndexChanged(object sender, EventArgs e)
    {
        // Everything but Add starts disabled, so with no selection only Add can be used.
        toolButton_Insert.Enabled = toolButton_Append.Enabled = toolButton_Reset.Enabled = toolButton_Change.Enabled = false;
        if (listView1.SelectedIndices.Count == 0) { return; }
        int index = listView1.SelectedIndices[0];
        // Up is disabled on the first item and down on the last, so neither move can be requested
        // past either end.
        toolButton_Insert.Enabled = (index != 0);
        toolButton_Append.Enabled = (index != listView1.Items.Count - 1);
        // Delete and edit need only a selection, whatever its position.
        toolButton_Reset.Enabled = toolButton_Change.Enabled = true;
    }

    protected override void Dispose(bool disposing)
    {
        // Disposes imageList1 and its thumbnails, which were created inside components.
        if (disposing && (components != null)) { components.Dispose(); }
        base.Dispose(disposing);
    }

    /// <summary>
    /// The list view shows imageList1 at 64×64 as large icons, and MultiSelect is off, so every
    /// handler works on at most one selected item. All toolbar buttons except Add start disabled
    /// until something is selected.
    /// </summary>
    private void InitializeComponent()
    {
        this.components = new System.ComponentModel.Container();
        this.label_Title = new System.Windows.Forms.Label();
        this.listView1 = new System.Windows.Forms.ListView();
        this.toolStrip1 = new System.Windows.Forms.ToolStrip();
        this.imageList1 = new System.Windows.Forms.ImageList(this.components);
        this.button_Preview = new System.Windows.Forms.Button();
        this.toolButton_Add = new System.Windows.Forms.ToolStripButton();
        this.toolButton_Insert = new System.Windows.Forms.ToolStripButton();
        this.toolButton_Append = new System.Windows.Forms.ToolStripButton();
        this.toolButton_Reset = new System.Windows.Forms.ToolStripButton();
        this.toolButton_Change = new System.Windows.Forms.ToolStripButton();
        this.toolStrip1.SuspendLayout();
        this.SuspendLayout();
        // 
        // label_Title
        // 
        this.label_Title.AutoSize = true;
        this.label_Title.Location = new System.Drawing.Point(-2, 0);
        this.label_Title.Name = "label_Title";
        this.label_Title.Size = new System.Drawing.Size(99, 13);
        this.label_Title.TabIndex = 77;
        // 
        // listView1
        // 
        this.listView1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
                    | System.Windows.Forms.AnchorStyles.Left) 
                    | System.Windows.Forms.AnchorStyles.Right)));
        this.listView1.FullRowSelect = true;
        this.listView1.LargeImageList = this.imageList1;
        this.listView1.Location = new System.Drawing.Point(0, 45);
        this.listView1.Margin = new System.Windows.Forms.Padding(0);
        this.listView1.MultiSelect = false;
        this.listView1.Name = "listView1";
        this.listView1.Size = new System.Drawing.Size(118, 314);
        this.listView1.TabIndex = 78;
        this.listView1.UseCompatibleStateImageBehavior = false;
        this.listView1.SelectedIndexChanged += new System.EventHandler(this.listView1_SelectedIndexChanged);
        this.listView1.DoubleClick += new System.EventHandler(this.listView1_DoubleClick);
        // 
        // toolStrip1
        // 
        this.toolStrip1.Dock = System.Windows.Forms.DockStyle.None;
        this.toolStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
        this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
        this.toolButton_Add,
        this.toolButton_Insert,
        this.toolButton_Append,
        this.toolButton_Reset,
        this.toolButton_Change});
        this.toolStrip1.Location = new System.Drawing.Point(0, 17);
        this.toolStrip1.Name = "toolStrip1";
        this.toolStrip1.Size = new System.Drawing.Size(149, 25);
        this.toolStrip1.TabIndex = 79;
        // 
        // imageList1
        // 
        this.imageList1.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
        this.imageList1.ImageSize = new System.Drawing.Size(64, 64);
        this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
        // 
        // button_Preview
        // 
        this.button_Preview.Location = new System.Drawing.Point(28, 148);
        this.button_Preview.Name = "button_Preview";
        this.button_Preview.Size = new System.Drawing.Size(64, 64);
        this.button_Preview.TabIndex = 80;
        this.button_Preview.UseVisualStyleBackColor = true;
        this.button_Preview.Visible = false;
        // 
        // toolButton_Add
        // 
        this.toolButton_Add.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
        this.toolButton_Add.Image = ImageResources.SubTab4RightTypeTransparent();
        this.toolButton_Add.ImageTransparentColor = System.Drawing.Color.Magenta;
        this.toolButton_Add.Name = "toolButton_Add";
        this.toolButton_Add.Size = new System.Drawing.Size(23, 22);
        this.toolButton_Add.Click += new System.EventHandler(this.button_Add_Click);
        // 
        // toolButton_Insert
        // 
        this.toolButton_Insert.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
        this.toolButton_Insert.Enabled = false;
        this.toolButton_Insert.Image = ImageResources.MoveUp();
        this.toolButton_Insert.ImageTransparentColor = System.Drawing.Color.Magenta;
        this.toolButton_Insert.Name = "toolButton_Insert";
        this.toolButton_Insert.Size = new System.Drawing.Size(23, 22);
        this.toolButton_Insert.Click += new System.EventHandler(this.button_Insert_Click);
        // 
        // toolButton_Append
        // 
        this.toolButton_Append.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
        this.toolButton_Append.Enabled = false;
        this.toolButton_Append.Image = ImageResources.MoveDown();
        this.toolButton_Append.ImageTransparentColor = System.Drawing.Color.Magenta;
        this.toolButton_Append.Name = "toolButton_Append";
        this.toolButton_Append.Size = new System.Drawing.Size(23, 22);
        this.toolButton_Append.Click += new System.EventHandler(this.button_Append_Click);
        // 
        // toolButton_Reset
        // 
        this.toolButton_Reset.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
        this.toolButton_Reset.Enabled = false;
        this.toolButton_Reset.Image = ImageResources.Delete();
        this.toolButton_Reset.ImageTransparentColor = System.Drawing.Color.Magenta;
        this.toolButton_Reset.Name = "toolButton_Reset";
        this.toolButton_Reset.Size = new System.Drawing.Size(23, 22);
        this.toolButton_Reset.Click += new System.EventHandler(this.button_Reset_Click);
        // 
        // toolButton_Change
        // 
        this.toolButton_Change.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
        this.toolButton_Change.Enabled = false;
        this.toolButton_Change.Image = ImageResources.Edit();
        this.toolButton_Change.ImageTransparentColor = System.Drawing.Color.Magenta;
        this.toolButton_Change.Name = "toolButton_Change";
        this.toolButton_Change.Size = new System.Drawing.Size(23, 22);
        this.toolButton_Change.Click += new System.EventHandler(this.button_Change_Click);
        // 
        // HierarchyBrushEditor
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.Controls.Add(this.button_Preview);
        this.Controls.Add(this.label_Title);
        this.Controls.Add(this.listView1);
        this.Controls.Add(this.toolStrip1);
        this.Name = "HierarchyBrushEditor";
        this.Size = new System.Drawing.Size(120, 360);
        this.Load += new System.EventHandler(this.HierarchyBrushEditor_Load);
        this.toolStrip1.ResumeLayout(false);
        this.toolStrip1.PerformLayout();
        this.ResumeLayout(false);
        this.PerformLayout();
    }
}
