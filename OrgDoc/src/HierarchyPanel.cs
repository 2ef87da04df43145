/*
 * A WinForms user control that edits the look of a hierarchy chart owned by the hosting MainForm,
 * at three scopes: chart-wide, per level and per node. Load takes the shared HierarchySettings and
 * LargeOrganizationSettings objects from mainForm.HierarchyView and copies their values into
 * combos, sliders and buttons. After that, each control's change handler writes its value back,
 * some directly and many through the reflection-based SetSetting, then calls RefreshChart. Node
 * editing starts when ShowNodeProperties receives a TreeNode. The style and photo radios then edit
 * hpcData entries and the shared nodeImages dictionary for that node. The loading and
 * updatingStyle flags keep updates made in code from writing settings back or re-entering the
 * style logic, while a second mode tab swaps the style tabs for a DataClassPanel.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Reflection;
using ZenviZo.Hierarchy;
/// <summary>
/// Side panel that binds its controls to the main form's HierarchySettings and
/// LargeOrganizationSettings. It edits the chart, per-level styles, single nodes, tags and photos,
/// and a second mode swaps in a data view.
/// </summary>
public sealed class HierarchyPanel : UserControl {
    /// <summary>
    /// Host form, found in Load through TopLevelControl. It is used for chart title updates, tag
    /// pruning, save state and the chart host sync.
    /// </summary>
    private MainForm mainForm;
    /// <summary>
    /// Chart view taken from mainForm.HierarchyView. Its hpcSettings, hpcLargeOrganization and
    /// hpcData are the objects this panel edits in place, and its Refresh redraws the chart.
    /// </summary>
    private HierarchyWin hierarchy;
    /// <summary>
    /// The same object as hierarchy.hpcSettings, so writes through this field or through SetSetting
    /// change the live chart settings directly.
    /// </summary>
    private HierarchySettings settings;
    /// <summary>
    /// The node whose values are loaded in the editors; selectedNode is the last node passed to
    /// ShowNodeProperties.
    /// </summary>
    private TreeNode currentNode;
    /// <summary>
    /// Node or tag style entry being edited for the current node; null while the default style is
    /// in use.
    /// </summary>
    private HierarchyNode customStyle;
    /// <summary>
    /// Kept so the mode-tab and main-tab handlers can re-show the node with force after the visible
    /// editor changes.
    /// </summary>
    private TreeNode selectedNode;
    /// <summary>
    /// True only while UpdateNodeStyleSource is running; it is reset in that method's finally
    /// block.
    /// </summary>
    private bool updatingStyle;
    /// <summary>
    /// The same dictionary object as settings.Photo_ImageList4Nodes, keyed by node ImageKey.
    /// </summary>
    private Dictionary<string, Image> nodeImages;
    /// <summary>
    /// Holds the tooltip, so the tooltip is disposed together with this container in Dispose.
    /// </summary>
    private IContainer components;
    private NumericUpDown paddingWidthUpDown;
    private NumericUpDown paddingHeightUpDown;
    private Label paddingSeparatorLabel;
    private Label sizingModeLabel;
    private ComboBox sizingModeComboBox;
    private Label sizeSeparatorLabel;
    private NumericUpDown nodeHeightUpDown;
    private NumericUpDown nodeWidthUpDown;
    private ComboBox layoutComboBox;
    private Label layoutLabel;
    private Label styleLabel;
    private ComboBox orientationComboBox;
    private ComboBox styleComboBox;
    private Label orientationLabel;
    /// <summary>
    /// Page order as added in InitializeComponent: the chart page is index 0 and the node page
    /// index 1. ShowNodeProperties and LevelLink_LinkClicked depend on these indexes.
    /// </summary>
    private RenderContext mainTabControl;
    private TabPage nodeTabPage;
    private TabPage chartTabPage;
    private BorderedPanel largeOrganizationPanel;
    private Button chartBackgroundButton;
    private CheckBox chartTileCheckBox;
    private Button nodeBackgroundButton;
    private BorderedPanel nodeStylePanel;
    /// <summary>
    /// Pages are general at 0, level at 1 and elements at 2; the preview and the "more" links test
    /// these indexes.
    /// </summary>
    private RenderContext chartTabControl;
    private TabPage generalTabPage;
    private TabPage levelTabPage;
    private RenderContext nodeTabControl;
    private TabPage nodePropertiesTabPage;
    private TabPage nodeLayoutTabPage;
    private HierarchyBrushEditor levelNodeBrushEditor;
    private PhotoListControl levelPhotoList;
    private RadioButton customStyleRadio;
    private RadioButton defaultStyleRadio;
    private GroupBox nodeGroupBox;
    private HierarchyBrushEditor levelBackgroundEditor2;
    private HierarchyBrushEditor levelBackgroundEditor1;
    private HierarchyBrushEditor levelBorderEditor;
    private HierarchyBrushEditor levelTagBrushEditor;
    private HierarchyBrushEditor levelTagBackgroundEditor;
    private BorderedPanel nodeTextPanel;
    internal SingleBorderTextBox nodeTextBox;
    private Label nodeTextHintLabel;
    internal SingleBorderTextBox nodeTagTextBox;
    private Label tagLabel;
    /// <summary>
    /// Pages are node at 0, tag at 1, background at 2 and border at 3, in the order they are added.
    /// </summary>
    private RenderContext levelTabControl;
    private TabPage levelNodeTabPage;
    private TabPage levelTagTabPage;
    private TabPage levelBackgroundTabPage;
    private TabPage levelBorderTabPage;
    private TabPage elementsTabPage;
    private GroupBox levelBorderGroupBox;
    private GroupBox levelBackgroundGroupBox;
    private RadioButton tagStyleRadio;
    private GroupBox tagBackgroundGroupBox;
    private Label tagBackgroundLabel;
    private Button tagBackgroundButton;
    private CheckBox nodeTileCheckBox;
    private BorderedPanel photoPanel;
    private Button photoButton;
    private RadioButton defaultPhotoRadio;
    private RadioButton customPhotoRadio;
    private BorderedPanel titleFontPanel;
    private BorderedPanel chartBackgroundPanel;
    private BorderedPanel textFontPanel;
    private LinkLabel textMoreLink;
    private LinkLabel textBrushLink;
    private LinkLabel textFontLink;
    private LinkLabel titleMoreLink;
    private LinkLabel titleBrushLink;
    private LinkLabel titleFontLink;
    private Button textPreviewButton;
    private Button titlePreviewButton;
    private Label connectorTypeLabel;
    private ComboBox connectorTypeComboBox;
    private LinkLabel photoLevelLink;
    private LinkLabel styleLevelLink;
    /// <summary>
    /// Each size and padding slider is paired with an up-down: slider Scroll only moves the
    /// up-down, and the up-down's ValueChanged writes the setting.
    /// </summary>
    private PenWidthSelector nodeHeightSlider;
    private PenWidthSelector nodeWidthSlider;
    private PenWidthSelector paddingWidthSlider;
    private PenWidthSelector paddingHeightSlider;
    private RadioButton noPhotoRadio;
    private Label nodeTextLabel;
    private Label levelBackgroundHintLabel;
    private Label levelBorderHintLabel;
    /// <summary>
    /// Pages are connector at 0, node font at 1, title font at 2, text font at 3 and tag font at 4.
    /// </summary>
    private RenderContext elementTabControl;
    private TabPage connectorTabPage;
    private TabPage nodeFontTabPage;
    private TabPage titleFontTabPage;
    private TabPage textFontTabPage;
    private BorderedPanel photoSettingsPanel;
    private PenWidthSelector photoMarginSlider;
    private Label photoTransparencyLabel;
    private Label photoHorizontalAlignLabel;
    private Label photoVerticalAlignLabel;
    private Label photoSizeLabel;
    private Label photoMarginLabel;
    private ComboBox photoHorizontalAlignComboBox;
    private ComboBox photoVerticalAlignComboBox;
    private PenWidthSelector photoTransparencySlider;
    private PenWidthSelector photoSizeSlider;
    private BorderedPanel nodeImagePanel;
    private BorderedPanel textAlignPanel;
    private ComboBox textHorizontalAlignComboBox;
    private ComboBox textVerticalAlignComboBox;
    private Label textHorizontalAlignLabel;
    private Label textVerticalAlignLabel;
    private BorderedPanel titleAlignPanel;
    private ComboBox titleHorizontalAlignComboBox;
    private ComboBox titleVerticalAlignComboBox;
    private Label titleHorizontalAlignLabel;
    private Label titleVerticalAlignLabel;
    private Label nodeImageTransparencyLabel;
    private Label nodeMarginLabel;
    private PenWidthSelector nodeImageTransparencySlider;
    private PenWidthSelector nodeMarginSlider;
    private BorderedPanel connectorPanel;
    private Label connectorBrushLabel;
    private Button connectorBrushButton;
    private CheckBox expandRightCheckBox;
    private ToolTip toolTip;
    private CheckBox tagVisibleCheckBox;
    private TabPage tagFontTabPage;
    private HierarchyBrushEditor nodeFontBrushEditor;
    private FontShapeListEditor nodeFontEditor;
    private HierarchyBrushEditor titleFontBrushEditor;
    private FontShapeListEditor titleFontEditor;
    private HierarchyBrushEditor textFontBrushEditor;
    private FontShapeListEditor textFontEditor;
    private FontShapeListEditor tagFontEditor;
    private BorderedPanel tagAlignPanel;
    private Label tagWidthLabel;
    private PenWidthSelector tagWidthSlider;
    private ComboBox tagHorizontalAlignComboBox;
    private ComboBox tagVerticalAlignComboBox;
    private Label tagHorizontalAlignLabel;
    private Label tagVerticalAlignLabel;
    private BorderedPanel paddingPanel;
    private Label resizeModeLabel;
    private BorderedPanel nodeSizePanel;
    private ComboBox resizeModeComboBox;
    private FlatButton selectTagButton;
    /// <summary>
    /// Tab 0 is the style mode and tab 1 the data mode; ModeTabControl_SelectedIndexChanged swaps
    /// which view is visible.
    /// </summary>
    private RenderContext modeTabControl;
    private TabPage styleModeTabPage;
    private TabPage dataModeTabPage;
    /// <summary>
    /// Docked to fill the same area as mainTabControl. The mode handler keeps exactly one of the
    /// two visible at a time.
    /// </summary>
    internal DataClassPanel hierarchyView;
    private Panel modeTabPanel;
    private Label captionLabel;
    /// <summary>
    /// Starts true so that change handlers raised while controls are filled in InitializeComponent
    /// and Load neither write settings nor refresh the chart. It is cleared only at the end of
    /// Load.
    /// </summary>
    private bool loading = true;
    /// <summary>
    /// Only builds the controls. Settings are bound later in Load, because TopLevelControl cannot
    /// reach the host form until the panel has been parented.
    /// </summary>
    public HierarchyPanel() {
        InitializeComponent();
    }
    private void HierarchyPanel_Load(object sender, EventArgs e) {
        // The panel works only when hosted in a MainForm. Otherwise it returns early, leaving
        // settings unset and loading still true.
        mainForm = this.TopLevelControl as MainForm;
        if (mainForm == null) {
            return;
        }
        // hierarchy and settings must be assigned before any handler runs with loading cleared,
        // since every write path dereferences them.
        hierarchy = mainForm.HierarchyView;
        settings = hierarchy.hpcSettings;
        // Setting Text on these drop-down lists selects the item with matching text and raises
        // SelectedIndexChanged. Those handlers parse the text and store the same value straight
        // back into settings; loading only holds back the chart refresh.
        styleComboBox.Text = settings.Chart_Style.ToString();
        orientationComboBox.Text = settings.Chart_Orientation.ToString();
        // Through its handler, this also sets largeOrganizationPanel.Enabled to match the stored
        // layout.
        layoutComboBox.Text = settings.Chart_Layout.ToString();
        connectorTypeComboBox.Text = settings.Connector_Type.ToString();
        LargeOrganizationSettings largeOrganization = hierarchy.hpcLargeOrganization;
        // Through its handler, this also sets nodeSizePanel.Enabled and calls the chart host sync,
        // even during Load.
        sizingModeComboBox.Text = largeOrganization.Chart_SizingMode.ToString();
        int nodeWidth = largeOrganization.Node_Size.Width;
        // The slider is set before the up-down, because the up-down's ValueChanged reads the
        // slider back and stores its value.
        nodeWidthSlider.SetValue(nodeWidth);
        // ValueChanged fires only when the value differs from the designer default of 90. Its
        // handler then rebuilds Node_Size from the slider, which already holds this width, so the
        // stored size does not change.
        nodeWidthUpDown.Value = nodeWidth;
        int nodeHeight = largeOrganization.Node_Size.Height;
        nodeHeightSlider.SetValue(nodeHeight);
        nodeHeightUpDown.Value = nodeHeight;
        int paddingWidth = largeOrganization.Node_Padding.Width;
        paddingWidthSlider.SetValue(paddingWidth);
        paddingWidthUpDown.Value = paddingWidth;
        int paddingHeight = largeOrganization.Node_Padding.Height;
        paddingHeightSlider.SetValue(paddingHeight);
        paddingHeightUpDown.Value = paddingHeight;
        resizeModeComboBox.Text = largeOrganization.Chart_ResizeMode.ToString();
        // Any other background type, such as None, leaves the button with its existing image.
        switch (settings.Chart_BackgroundType) {
        case BackgroundType.Brush:
            chartBackgroundButton.BackgroundImage = BitmapTools.HierarchyBrushBitmap(chartBackgroundButton, settings.Chart_BackgroundBrush);
            break;
        case BackgroundType.Image:
            chartBackgroundButton.BackgroundImage = BitmapTools.ControlImageBitmap(chartBackgroundButton, settings.Chart_BackgroundImage);
            break;
        case BackgroundType.Stock:
            chartBackgroundButton.BackgroundImage = settings.GetBackgroundTemplateImage(settings.Chart_BackgroundStock);
            break;
        }
        // These assignments raise CheckedChanged, but SetSetting returns at once while loading is
        // true.
        chartTileCheckBox.Checked = settings.Chart_BackgroundTile;
        nodeTileCheckBox.Checked = settings.Node_BackgroundTile;
        // Any value-changed event raised by SetValue is ignored here, because SetSliderSetting
        // returns early while loading.
        photoMarginSlider.SetValue(settings.Photo_Margin);
        // The photo margin is enabled unless the photo is centred both ways (Middle and Center).
        photoMarginSlider.Enabled = settings.Photo_VerticalAlign != AlignVerticalType.Middle || settings.Photo_HorizontalAlign != AlignHorizontalType.Middle;
        photoSizeSlider.SetValue(settings.Photo_Size);
        photoTransparencySlider.SetValue(settings.Photo_Transparency);
        // These combo assignments reach the alignment handlers. Their SetSetting calls are ignored
        // while loading, but the photo pair still re-evaluates the enabled state of the margin
        // label and slider from settings.
        photoVerticalAlignComboBox.Text = settings.Photo_VerticalAlign.ToString();
        photoHorizontalAlignComboBox.Text = settings.Photo_HorizontalAlign.ToString();
        nodeMarginSlider.SetValue(settings.Node_Margin);
        nodeImageTransparencySlider.SetValue(settings.Node_ImageTransparency);
        textVerticalAlignComboBox.Text = settings.Text_VerticalAlign.ToString();
        textHorizontalAlignComboBox.Text = settings.Text_HorizontalAlign.ToString();
        titleVerticalAlignComboBox.Text = settings.Title_VerticalAlign.ToString();
        titleHorizontalAlignComboBox.Text = settings.Title_HorizontalAlign.ToString();
        tagVerticalAlignComboBox.Text = settings.Tag_VerticalAlign.ToString();
        tagHorizontalAlignComboBox.Text = settings.Tag_HorizontalAlign.ToString();
        tagWidthSlider.SetValue(settings.Tag_Width);
        tagVisibleCheckBox.Checked = settings.Tag_Visible;
        expandRightCheckBox.Checked = settings.ShowExpandRightCollapseLeft;
        connectorBrushButton.BackgroundImage = BitmapTools.HierarchyBrushBitmap(connectorBrushButton, settings.Connector_Brush);
        nodeImages = settings.Photo_ImageList4Nodes;
        // Called with null arguments to paint the font previews when the general tab is showing.
        ChartTabControl_SelectedIndexChanged(null, null);
        // Cleared last, so that none of the assignments above write settings back.
        loading = false;
    }
    /// <summary>
    /// Resyncs two combos from settings. When a value differs from the item shown, the resulting
    /// SelectedIndexChanged writes it back and refreshes the chart; the sizing combo also re-syncs
    /// the chart host.
    /// </summary>
    public void RefreshChartCombos() {
        layoutComboBox.Text = settings.Chart_Layout.ToString();
        sizingModeComboBox.Text = hierarchy.hpcLargeOrganization.Chart_SizingMode.ToString();
    }
    /// <summary>
    /// Refreshes are suppressed while the editors are being filled.
    /// </summary>
    private void RefreshChart() {
        if (!loading) {
            hierarchy.Refresh();
        }
    }
    /// <summary>
    /// Paints the brush bitmap as the background and applies the HierarchyFont's Font, so the
    /// caption is drawn in that font over the brush.
    /// </summary>
    private void ShowFontPreview(Control target, HierarchyBrush brush, HierarchyFont font) {
        target.BackgroundImage = BitmapTools.HierarchyBrushBitmap(target, brush);
        target.Font = font.Font;
        // The preview shows the font name and point size formatted into a resource string.
        target.Text = string.Format(ResourceStrings.GetString(152853897), target.Font.Name, target.Font.SizeInPoints);
    }
    /// <summary>
    /// Mode tab 0 shows the style tabs and tab 1 the data view. The selected node is re-shown with
    /// force, so the newly visible editor picks it up.
    /// </summary>
    private void ModeTabControl_SelectedIndexChanged(object sender, EventArgs e) {
        // Layout is suspended around the visibility swap so that both views are laid out once,
        // after the change.
        this.SuspendLayout();
        if (modeTabControl.SelectedIndex == 0) {
            mainTabControl.Visible = true;
            hierarchyView.Visible = false;
        } else {
            hierarchyView.Visible = true;
            mainTabControl.Visible = false;
        }
        // Passing tab index 1 also moves mainTabControl to the node page.
        if (selectedNode != null) {
            ShowNodeProperties(1, selectedNode, true);
        }
        this.ResumeLayout();
    }
    private void MainTabControl_SelectedIndexChanged(object sender, EventArgs e) {
        // In data mode the selected node is re-shown on every main tab change.
        if (modeTabControl.SelectedIndex == 1 && selectedNode != null) {
            ShowNodeProperties(1, selectedNode, true);
        }
    }
    /// <summary>
    /// tabIndex 1 is the node tab; any other value disables node editing and data editing. The
    /// loading flag is raised for the whole method so that the radio and text changes made here do
    /// not each trigger a chart refresh. The finally block always clears it, even when it was
    /// already set on entry.
    /// </summary>
    public void ShowNodeProperties(int tabIndex, TreeNode node, bool force) {
        try {
            loading = true;
            // Changing the index raises MainTabControl_SelectedIndexChanged, which in data mode
            // calls this method again with force.
            mainTabControl.SelectedIndex = tabIndex;
            nodeGroupBox.Enabled = tabIndex == 1;
            hierarchyView.Enabled = tabIndex == 1;
            if (tabIndex == 1) {
                selectedNode = node;
                // Editors are reloaded only when the node differs by Name from the one already
                // shown, or when force is set.
                if (currentNode == null || currentNode.Name != selectedNode.Name || force) {
                    currentNode = selectedNode;
                    if (modeTabControl.SelectedIndex == 1) {
                        // In data mode only the data view is switched, and the style editors keep
                        // the values of the node loaded earlier. They are reloaded when the mode
                        // tab switches back, because that path passes force.
                        hierarchyView.SwitchConfig(currentNode.Name);
                    } else {
                        // Assigning Text raises no Leave, so nothing is written back to the node
                        // until the user leaves the box.
                        nodeTextBox.Text = currentNode.Text;
                        // A null Tag is shown as empty, matching the way NodeTagTextBox_Leave
                        // stores an empty tag as null.
                        nodeTagTextBox.Text = currentNode.Tag != null ? currentNode.Tag.ToString() : string.Empty;
                        // Style source precedence: the node's own entry, then an entry for its
                        // tag, then the level default.
                        if (hierarchy.hpcData.Nodes.Contains(currentNode.Name)) {
                            customStyleRadio.Checked = true;
                            // Setting Checked in code does not raise Click, so the style source is
                            // applied explicitly in each branch.
                            UpdateNodeStyleSource(null, null);
                        } else if (hierarchy.hpcData.Tags.Contains(nodeTagTextBox.Text)) {
                            tagStyleRadio.Checked = true;
                            UpdateNodeStyleSource(null, null);
                        } else {
                            defaultStyleRadio.Checked = true;
                            UpdateNodeStyleSource(null, null);
                        }
                        // ImageKey encodes the photo choice. Empty means the level photo, the
                        // reserved resource key means no photo, and any other value is a key into
                        // nodeImages.
                        bool noImageKey = currentNode.ImageKey == string.Empty;
                        if (noImageKey) {
                            defaultPhotoRadio.Checked = true;
                            UpdatePhoto(null, null);
                        } else if (currentNode.ImageKey == ResourceStrings.GetString(152894276)) {
                            noPhotoRadio.Checked = true;
                            UpdatePhoto(null, null);
                        } else {
                            customPhotoRadio.Checked = true;
                            UpdatePhoto(null, null);
                        }
                    }
                }
            }
        } catch (Exception ex) {
            // Errors from any step are shown to the user instead of propagating to the caller.
            MessageHelper.ShowError(ex, string.Empty);
        } finally {
            loading = false;
        }
    }
    /// <summary>
    /// Writes the trimmed text on every focus loss, changed or not, then lets the host update the
    /// chart title.
    /// </summary>
    private void NodeTextBox_Leave(object sender, EventArgs e) {
        currentNode.Text = nodeTextBox.Text.Trim();
        mainForm.UpdateChartTitle(null, false);
        RefreshChart();
    }
    private void NodeTagTextBox_Leave(object sender, EventArgs e) {
        string tag = nodeTagTextBox.Text.Trim();
        // An empty, trimmed tag is stored as null rather than as an empty string.
        currentNode.Tag = tag == string.Empty ? null : tag;
        // Drops tags that no node uses any more after this change.
        mainForm.RemoveUnusedTags();
        RefreshChart();
    }
    /// <summary>
    /// Every style radio routes its click to the same handler, which reads the radios' new Checked
    /// states.
    /// </summary>
    private void DefaultStyleRadio_Click(object sender, EventArgs e) {
        UpdateNodeStyleSource(sender, e);
    }
    private void TagStyleRadio_Click(object sender, EventArgs e) {
        UpdateNodeStyleSource(sender, e);
    }
    private void CustomStyleRadio_Click(object sender, EventArgs e) {
        UpdateNodeStyleSource(sender, e);
    }
    /// <summary>
    /// Shared by the three style radios and by ShowNodeProperties. The updatingStyle flag keeps
    /// this method from re-entering while it changes radio states itself.
    /// </summary>
    private void UpdateNodeStyleSource(object sender, EventArgs e) {
        if (updatingStyle) {
            return;
        }
        updatingStyle = true;
        try {
            // Tag style needs a non-empty tag, because the tag text is the key into Tags. Without
            // one, the panel warns and falls back to the default style.
            if (tagStyleRadio.Checked && nodeTagTextBox.Text.Trim() == string.Empty) {
                MessageHelper.ShowWarning(ResourceStrings.GetString(152848013));
                // Setting Checked in code raises no Click, so nothing re-enters; the rest of the
                // method then runs as the default case.
                defaultStyleRadio.Checked = true;
            }
            // Background buttons are editable only when the style comes from the tag or from the
            // node itself.
            nodeBackgroundButton.Enabled = tagBackgroundGroupBox.Enabled = !defaultStyleRadio.Checked;
            // The tag text is locked while the style comes from the tag, since changing it would
            // change the key.
            nodeTagTextBox.Enabled = !tagStyleRadio.Checked;
            // When customStyle belongs to the current node, the previous source is discarded
            // first. The node's own entry is removed, along with any tag no node uses. The style
            // is then fetched again below.
            if (customStyle != null && customStyle.Name == currentNode.Name) {
                if (hierarchy.hpcData.Nodes.Contains(currentNode.Name)) {
                    hierarchy.hpcData.Nodes.Remove(customStyle.Name);
                }
                mainForm.RemoveUnusedTags();
                customStyle = null;
            }
            if (defaultStyleRadio.Checked) {
                ShowDefaultBackground();
                customStyle = null;
            } else {
                if (tagStyleRadio.Checked) {
                    // For tag style, later background edits go to the entry keyed by this tag
                    // text, not to an entry for this node.
                    customStyle = hierarchy.hpcData.Tags[nodeTagTextBox.Text];
                } else {
                    // For custom style, the entry is the one keyed by the node's Name.
                    customStyle = hierarchy.hpcData.Nodes[currentNode.Name];
                }
                ShowCustomBackground();
            }
            // The chart refreshes after every source change. During ShowNodeProperties the refresh
            // is held back by loading.
            RefreshChart();
        } catch {
        } finally {
            // Reset in finally so that a failure in any step above does not lock out later calls.
            updatingStyle = false;
        }
    }
    /// <summary>
    /// A custom style with no background type yet is seeded from the node's level defaults. Levels
    /// beyond the list always get a Brush type, cloned from the last level's brush slot, whatever
    /// type that last level uses. With 3 levels defined, a level-5 node copies the brush at index
    /// 2.
    /// </summary>
    private void ShowCustomBackground() {
        if (!customStyle.BackgroundType.HasValue) {
            if (currentNode.Level < settings.Node_BackgroundTypeList.Count) {
                customStyle.BackgroundType = settings.Node_BackgroundTypeList[currentNode.Level];
                switch (customStyle.BackgroundType.Value) {
                case BackgroundType.Brush:
                    // The brush is cloned so that editing the custom style leaves the level
                    // default untouched.
                    customStyle.BackgroundBrush = BitmapTools.CloneHierarchyBrush(settings.Node_BackgroundBrushList[currentNode.Level]);
                    break;
                case BackgroundType.Image:
                    // Unlike the brush, the level image is assigned by reference, so the custom
                    // style and the level list hold the same Image object.
                    customStyle.BackgroundImage = settings.Node_BackgroundImageList[currentNode.Level];
                    break;
                case BackgroundType.Stock:
                    customStyle.BackgroundStock = settings.Node_BackgroundStockList[currentNode.Level];
                    break;
                }
            } else {
                customStyle.BackgroundType = BackgroundType.Brush;
                customStyle.BackgroundBrush = BitmapTools.CloneHierarchyBrush(settings.Node_BackgroundBrushList[settings.Node_BackgroundTypeList.Count - 1]);
            }
        }
        // The button is repainted from whichever type is now set, so a newly seeded style shows
        // its level-derived background at once.
        BackgroundType? backgroundType = customStyle.BackgroundType;
        if (backgroundType == BackgroundType.Brush) {
            nodeBackgroundButton.BackgroundImage = BitmapTools.HierarchyBrushBitmap(nodeBackgroundButton, customStyle.BackgroundBrush);
        } else if (backgroundType == BackgroundType.Image) {
            nodeBackgroundButton.BackgroundImage = BitmapTools.ControlImageBitmap(nodeBackgroundButton, customStyle.BackgroundImage);
        } else if (backgroundType == BackgroundType.Stock) {
            nodeBackgroundButton.BackgroundImage = settings.GetBackgroundTemplateImage(customStyle.BackgroundStock);
        } else {
            // Any other type, such as None, clears the button image.
            nodeBackgroundButton.BackgroundImage = null;
        }
        // The tag button is repainted only when the style has its own tag brush; otherwise it
        // keeps whatever image it already shows.
        if (customStyle.BackgroundBrush4Tag != null) {
            tagBackgroundButton.BackgroundImage = BitmapTools.HierarchyBrushBitmap(tagBackgroundButton, customStyle.BackgroundBrush4Tag);
        }
    }
    private void ShowDefaultBackground() {
        // The level is clamped to the last entry of each list. With 4 entries, level 6 uses index
        // 3. Tag brushes are clamped separately because that list's length can differ.
        int level = currentNode.Level < settings.Node_BackgroundTypeList.Count ? currentNode.Level : settings.Node_BackgroundTypeList.Count - 1;
        // Only the button previews change here; no style entry is created or modified.
        switch (settings.Node_BackgroundTypeList[level]) {
        case BackgroundType.Brush:
            nodeBackgroundButton.BackgroundImage = BitmapTools.HierarchyBrushBitmap(nodeBackgroundButton, settings.Node_BackgroundBrushList[level]);
            break;
        case BackgroundType.Image:
            nodeBackgroundButton.BackgroundImage = BitmapTools.ControlImageBitmap(nodeBackgroundButton, settings.Node_BackgroundImageList[level]);
            break;
        case BackgroundType.Stock:
            nodeBackgroundButton.BackgroundImage = settings.GetBackgroundTemplateImage(settings.Node_BackgroundStockList[level]);
            break;
        }
        level = currentNode.Level < settings.Tag_BackgroundBrushList.Count ? currentNode.Level : settings.Tag_BackgroundBrushList.Count - 1;
        tagBackgroundButton.BackgroundImage = BitmapTools.HierarchyBrushBitmap(tagBackgroundButton, settings.Tag_BackgroundBrushList[level]);
    }
    private void NodeBackgroundButton_Click(object sender, EventArgs e) {
        if (customStyleRadio.Checked) {
            EditNodeBackground(nodeBackgroundButton, false);
            return;
        }
        EditNodeBackground(nodeBackgroundButton, false);
    }
    private void TagBackgroundButton_Click(object sender, EventArgs e) {
        if (customStyleRadio.Checked) {
            EditNodeBackground(tagBackgroundButton, true);
            return;
        }
        EditNodeBackground(tagBackgroundButton, true);
    }
    /// <summary>
    /// For the tag background, the dialog always opens in Brush mode on BackgroundBrush4Tag. The
    /// stored image is passed as a clone, not as the stored instance. Only the button preview is
    /// updated here, and only on OK.
    /// </summary>
    private void EditNodeBackground(Control target, bool forTag) {
        // A style with no type yet opens the dialog as None.
        BackgroundType backgroundType = customStyle.BackgroundType.HasValue ? customStyle.BackgroundType.Value : BackgroundType.None;
        BackgroundDialog dialog = new BackgroundDialog(forTag ? BackgroundType.Brush : backgroundType, forTag ? customStyle.BackgroundBrush4Tag : customStyle.BackgroundBrush, customStyle.BackgroundImage == null ? null : customStyle.BackgroundImage.Clone() as Image, customStyle.BackgroundStock, hierarchy, forTag ? BackgroundTarget.TagBackground : BackgroundTarget.NodeBackground, forTag);
        // The dialog receives the entry being edited. This method writes nothing back to it apart
        // from repainting the button.
        dialog.Node = customStyle;
        if (dialog.ShowDialog() == DialogResult.OK) {
            target.BackgroundImage = dialog.ResultImage;
        }
    }
    private void StyleComboBox_SelectedIndexChanged(object sender, EventArgs e) {
        // ParseEnum turns the combo text back into the enum, so the item texts must be the enum
        // names, the same text Load assigns through ToString.
        settings.Chart_Style = MessageHelper.ParseEnum<ChartStyleType>(styleComboBox.Text);
        RefreshChart();
    }
    private void OrientationComboBox_SelectedIndexChanged(object sender, EventArgs e) {
        settings.Chart_Orientation = MessageHelper.ParseEnum<OrientationType>(orientationComboBox.Text);
        RefreshChart();
    }
    private void LayoutComboBox_SelectedIndexChanged(object sender, EventArgs e) {
        settings.Chart_Layout = MessageHelper.ParseEnum<ChartLayoutType>(layoutComboBox.Text);
        RefreshChart();
        // The large-organization settings apply only to that layout.
        largeOrganizationPanel.Enabled = settings.Chart_Layout == ChartLayoutType.LargeOrganization;
    }
    private void ConnectorTypeComboBox_SelectedIndexChanged(object sender, EventArgs e) {
        settings.Connector_Type = MessageHelper.ParseEnum<ConnectorLineType>(connectorTypeComboBox.Text);
        RefreshChart();
    }
    private void SizingModeComboBox_SelectedIndexChanged(object sender, EventArgs e) {
        hierarchy.hpcLargeOrganization.Chart_SizingMode = MessageHelper.ParseEnum<ChartSizingType>(sizingModeComboBox.Text);
        RefreshChart();
        // Explicit node size is editable only in fixed-size mode.
        nodeSizePanel.Enabled = hierarchy.hpcLargeOrganization.Chart_SizingMode == ChartSizingType.ActualSize;
        // Lets the chart host re-sync after the sizing mode changes; this also runs during Load.
        mainForm.ChartHost.SyncLargeOrganizationCheck();
    }
    private void NodeWidthUpDown_ValueChanged(object sender, EventArgs e) {
        // The value is pushed through the slider and read back from it before storing, so the
        // setting takes the slider's value rather than the up-down's.
        nodeWidthSlider.SetValue((int)nodeWidthUpDown.Value);
        // Only the width is replaced and the height is read back from the current Node_Size, so
        // the two up-downs never overwrite each other. For example, 90x90 with a width of 120
        // gives 120x90, and both controls are limited to 50..200.
        hierarchy.hpcLargeOrganization.Node_Size = new Size(nodeWidthSlider.GetValue(), hierarchy.hpcLargeOrganization.Node_Size.Height);
        RefreshChart();
    }
    private void NodeWidthSlider_Scroll(object sender, EventArgs e) {
        // The scroll handler only moves the up-down. The up-down's ValueChanged handler then
        // stores the size and refreshes, making it the single write path for this setting.
        nodeWidthUpDown.Value = nodeWidthSlider.GetValue();
    }
    /// <summary>
    /// Mirrors the width pair for height; a size of 120x90 with a height of 150 gives 120x150.
    /// </summary>
    private void NodeHeightUpDown_ValueChanged(object sender, EventArgs e) {
        nodeHeightSlider.SetValue((int)nodeHeightUpDown.Value);
        hierarchy.hpcLargeOrganization.Node_Size = new Size(hierarchy.hpcLargeOrganization.Node_Size.Width, nodeHeightSlider.GetValue());
        RefreshChart();
    }
    private void NodeHeightSlider_Scroll(object sender, EventArgs e) {
        nodeHeightUpDown.Value = nodeHeightSlider.GetValue();
    }
    /// <summary>
    /// Padding uses the same up-down-then-slider write path, limited to 2..20 by both controls.
    /// </summary>
    private void PaddingWidthUpDown_ValueChanged(object sender, EventArgs e) {
        paddingWidthSlider.SetValue((int)paddingWidthUpDown.Value);
        hierarchy.hpcLargeOrganization.Node_Padding = new Size(paddingWidthSlider.GetValue(), hierarchy.hpcLargeOrganization.Node_Padding.Height);
        RefreshChart();
    }
    private void PaddingWidthSlider_Scroll(object sender, EventArgs e) {
        paddingWidthUpDown.Value = paddingWidthSlider.GetValue();
    }
    private void PaddingHeightUpDown_ValueChanged(object sender, EventArgs e) {
        paddingHeightSlider.SetValue((int)paddingHeightUpDown.Value);
        hierarchy.hpcLargeOrganization.Node_Padding = new Size(hierarchy.hpcLargeOrganization.Node_Padding.Width, paddingHeightSlider.GetValue());
        RefreshChart();
    }
    private void PaddingHeightSlider_Scroll(object sender, EventArgs e) {
        paddingHeightUpDown.Value = paddingHeightSlider.GetValue();
    }
    private void ResizeModeComboBox_SelectedIndexChanged(object sender, EventArgs e) {
        // Parsed from the item text, like the other enum combos.
        hierarchy.hpcLargeOrganization.Chart_ResizeMode = MessageHelper.ParseEnum<ChartResizeType>(resizeModeComboBox.Text);
        RefreshChart();
    }
    private void ChartBackgroundButton_Click(object sender, EventArgs e) {
        // The chart image is passed as a clone, so the dialog works on its own copy rather than
        // the stored instance.
        BackgroundDialog dialog = new BackgroundDialog(settings.Chart_BackgroundType, settings.Chart_BackgroundBrush, settings.Chart_BackgroundImage == null ? null : settings.Chart_BackgroundImage.Clone() as Image, settings.Chart_BackgroundStock, hierarchy, BackgroundTarget.ChartBackground, false);
        if (dialog.ShowDialog() == DialogResult.OK) {
            chartBackgroundButton.BackgroundImage = dialog.ResultImage;
            // The chart background type is read after the dialog closes; any type other than Image
            // drops the stored chart image.
            if (settings.Chart_BackgroundType != BackgroundType.Image) {
                settings.Chart_BackgroundImage = null;
            }
        }
    }
    private void ChartTileCheckBox_CheckedChanged(object sender, EventArgs e) {
        // Routed through SetSetting, so the change is ignored while loading and otherwise stored
        // and followed by a refresh.
        SetSetting(ResourceStrings.GetString(152848042), chartTileCheckBox.Checked);
    }
    private void LevelTabControl_SelectedIndexChanged(object sender, EventArgs e) {
        // Level tab 2 is backgrounds and tab 3 is borders, following the order the pages are
        // added; their brush lists are rebuilt when shown.
        if (levelTabControl.SelectedIndex == 2) {
            levelBackgroundEditor1.RefreshBrushList();
            levelBackgroundEditor2.RefreshBrushList();
            return;
        }
        if (levelTabControl.SelectedIndex == 3) {
            levelBorderEditor.RefreshBrushList();
        }
    }
    private void HierarchyPanel_Enter(object sender, EventArgs e) {
        // The three combos are re-read from settings each time focus enters the panel.
        mainForm.SetSaveState(true, ResourceStrings.GetString(152848071));
        layoutComboBox.Text = settings.Chart_Layout.ToString();
        connectorTypeComboBox.Text = settings.Connector_Type.ToString();
        sizingModeComboBox.Text = hierarchy.hpcLargeOrganization.Chart_SizingMode.ToString();
    }
    private void NodeTileCheckBox_CheckedChanged(object sender, EventArgs e) {
        SetSetting(ResourceStrings.GetString(152848125), nodeTileCheckBox.Checked);
    }
    private void DefaultPhotoRadio_Click(object sender, EventArgs e) {
        UpdatePhoto(sender, e);
    }
    private void CustomPhotoRadio_Click(object sender, EventArgs e) {
        UpdatePhoto(sender, e);
    }
    /// <summary>
    /// Choosing the level photo drops the node's own image and clears its key. The preview then
    /// shows the level photo, clamped to the last level, or nothing when the level list is null or
    /// empty.
    /// </summary>
    private void UpdatePhoto(object sender, EventArgs e) {
        // Here the picker button is enabled exactly when the custom radio is checked.
        photoButton.Enabled = customPhotoRadio.Checked;
        if (defaultPhotoRadio.Checked) {
            // The node's own image must be removed before its key is cleared, because clearing the
            // key first would lose the only handle to that dictionary entry.
            if (nodeImages.ContainsKey(currentNode.ImageKey)) {
                nodeImages.Remove(currentNode.ImageKey);
            }
            currentNode.ImageKey = string.Empty;
            if (settings.Photo_ImageList4Levels == null) {
                photoButton.BackgroundImage = null;
            } else {
                int levelCount = settings.Photo_ImageList4Levels.Count;
                if (levelCount == 0) {
                    photoButton.BackgroundImage = null;
                } else {
                    // With two level photos, a node at level 4 previews index 1.
                    photoButton.BackgroundImage = currentNode.Level < levelCount ? settings.Photo_ImageList4Levels[currentNode.Level] : settings.Photo_ImageList4Levels[levelCount - 1];
                }
            }
        } else if (nodeImages.ContainsKey(currentNode.ImageKey)) {
            photoButton.BackgroundImage = nodeImages[currentNode.ImageKey];
        } else {
            photoButton.BackgroundImage = null;
        }
        RefreshChart();
    }
    private void NoPhotoRadio_Click(object sender, EventArgs e) {
        photoButton.BackgroundImage = null;
        // The old image is removed before the key changes, for the same reason as in UpdatePhoto.
        if (nodeImages.ContainsKey(currentNode.ImageKey)) {
            nodeImages.Remove(currentNode.ImageKey);
        }
        // The reserved resource key marks "no photo", as distinct from the empty key that selects
        // the level photo.
        currentNode.ImageKey = ResourceStrings.GetString(152894276);
        RefreshChart();
    }
    /// <summary>
    /// Gives a newly picked photo the first numeric key not yet used in nodeImages. Trying Count +
    /// 1 candidates always finds a free one, because n keys cannot cover n + 1 values. Keys
    /// {"0","2"} give "1"; keys {"0","1"} give "2". A node that already has a key keeps it, and its
    /// old image is replaced under that key.
    /// </summary>
    private void PhotoButton_Click(object sender, EventArgs e) {
        // A null result leaves both the node and the dictionary untouched.
        Image image = BitmapTools.ShowBackgroundImage(photoButton, true, 100L);
        if (image != null) {
            if (currentNode.ImageKey == ResourceStrings.GetString(152894276) || currentNode.ImageKey == string.Empty) {
                for (int i = 0; i < nodeImages.Count + 1; i++) {
                    if (!nodeImages.Keys.Contains(i.ToString())) {
                        currentNode.ImageKey = i.ToString();
                        break;
                    }
                }
            } else if (nodeImages.ContainsKey(currentNode.ImageKey)) {
                nodeImages.Remove(currentNode.ImageKey);
            }
            nodeImages.Add(currentNode.ImageKey, image);
            RefreshChart();
        }
    }
    /// <summary>
    /// Edits entry 0 of the title lists, the same entry the general-tab preview shows.
    /// </summary>
    private void TitleFontLink_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e) {
        EditFont(titlePreviewButton, settings.Title_BrushList[0], settings.Title_FontList[0]);
    }
    /// <summary>
    /// The chosen font is written into the HierarchyFont object in place, so every list holding
    /// that object sees the change. Both the title and text font editors are refreshed.
    /// </summary>
    private void EditFont(Control target, HierarchyBrush brush, HierarchyFont font) {
        FontDialog dialog = new FontDialog();
        // Starts from the preview's current font, which ShowFontPreview set from the same
        // HierarchyFont.
        dialog.Font = target.Font;
        if (dialog.ShowDialog() == DialogResult.OK) {
            font.Font = dialog.Font;
            ShowFontPreview(target, brush, font);
            RefreshChart();
            titleFontEditor.RefreshItems();
            textFontEditor.RefreshItems();
        }
    }
    /// <summary>
    /// The returned brush is stored back into slot 0. EditBrush decides whether that is the brush
    /// passed in or the dialog's SourceBrush.
    /// </summary>
    private void TitleBrushLink_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e) {
        settings.Title_BrushList[0] = EditBrush(titlePreviewButton, settings.Title_BrushList[0], settings.Title_FontList[0]);
        RefreshChart();
    }
    /// <summary>
    /// On OK the passed brush object is returned as is; on any other result, the dialog's
    /// SourceBrush is returned in its place.
    /// </summary>
    private HierarchyBrush EditBrush(Control target, HierarchyBrush brush, HierarchyFont font) {
        // Opens in Brush mode with no image and a default template, since only a brush is being
        // edited.
        BackgroundDialog dialog = new BackgroundDialog(BackgroundType.Brush, brush, null, default(BackgroundTemplate), mainForm.HierarchyView, BackgroundTarget.BrushSetting, true);
        if (dialog.ShowDialog() == DialogResult.OK) {
            // The preview is repainted from the brush object passed in, which is the object the
            // dialog was given.
            ShowFontPreview(target, brush, font);
            titleFontBrushEditor.RefreshBrushList();
            textFontBrushEditor.RefreshBrushList();
        } else {
            brush = dialog.SourceBrush;
        }
        return brush;
    }
    private void TextFontLink_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e) {
        EditFont(textPreviewButton, settings.Text_BrushList[0], settings.Text_FontList[0]);
    }
    private void TextBrushLink_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e) {
        settings.Text_BrushList[0] = EditBrush(textPreviewButton, settings.Text_BrushList[0], settings.Text_FontList[0]);
        RefreshChart();
    }
    private void TitleMoreLink_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e) {
        // Chart tab 2 is the elements page; element tab 2 is the title font and tab 3 the text
        // font, following the order the pages are added.
        chartTabControl.SelectedIndex = 2;
        elementTabControl.SelectedIndex = 2;
    }
    private void TextMoreLink_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e) {
        chartTabControl.SelectedIndex = 2;
        elementTabControl.SelectedIndex = 3;
    }
    private void LevelLink_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e) {
        // Main tab 0 is the chart page, chart tab 1 the level page, and level tab 0 the node level
        // page.
        mainTabControl.SelectedIndex = 0;
        chartTabControl.SelectedIndex = 1;
        levelTabControl.SelectedIndex = 0;
    }
    private void ChartTabControl_SelectedIndexChanged(object sender, EventArgs e) {
        // Previews are rebuilt only while the general page (index 0) is showing.
        if (chartTabControl.SelectedIndex == 0) {
            ShowFontPreview(titlePreviewButton, settings.Title_BrushList[0], settings.Title_FontList[0]);
            ShowFontPreview(textPreviewButton, settings.Text_BrushList[0], settings.Text_FontList[0]);
        }
    }
    /// <summary>
    /// Writes a HierarchySettings property by name through reflection. The name must match a public
    /// property exactly, or GetProperty returns null and the SetValue call throws. The value's
    /// runtime type must be the property's type: bool from check boxes, int from sliders, enum from
    /// combos.
    /// </summary>
    private void SetSetting(string propertyName, object value) {
        if (loading) {
            return;
        }
        PropertyInfo property = typeof(HierarchySettings).GetProperty(propertyName);
        // Null index arguments mean a plain, non-indexed property is written.
        property.SetValue(settings, value, null);
        RefreshChart();
    }
    /// <summary>
    /// Reads the value from the slider itself rather than from the decimal the event supplies. The
    /// loading test here repeats the one in SetSetting.
    /// </summary>
    private void SetSliderSetting(string propertyName, object slider) {
        if (loading) {
            return;
        }
        SetSetting(propertyName, (slider as PenWidthSelector).GetValue());
    }
    /// <summary>
    /// Each slider handler passes its sender, so the stored value is that slider's own GetValue.
    /// </summary>
    private void PhotoMarginSlider_ValueChanged(object sender, decimal value) {
        SetSliderSetting(ResourceStrings.GetString(152847895), sender);
    }
    private void PhotoSizeSlider_ValueChanged(object sender, decimal value) {
        SetSliderSetting(ResourceStrings.GetString(152847880), sender);
    }
    private void PhotoTransparencySlider_ValueChanged(object sender, decimal value) {
        SetSliderSetting(ResourceStrings.GetString(152847931), sender);
    }
    private void PhotoVerticalAlignComboBox_SelectedIndexChanged(object sender, EventArgs e) {
        // SelectedIndex is cast straight to the enum, so the combo's item order must follow the
        // enum's declared order. The same holds for every alignment combo below.
        SetSetting(ResourceStrings.GetString(152847954), (AlignVerticalType)photoVerticalAlignComboBox.SelectedIndex);
        // Re-evaluated after the alignment is stored, using the same Middle-and-Center rule as
        // Load.
        photoMarginLabel.Enabled = photoMarginSlider.Enabled = settings.Photo_VerticalAlign != AlignVerticalType.Middle || settings.Photo_HorizontalAlign != AlignHorizontalType.Middle;
    }
    private void PhotoHorizontalAlignComboBox_SelectedIndexChanged(object sender, EventArgs e) {
        SetSetting(ResourceStrings.GetString(152847948), (AlignHorizontalType)photoHorizontalAlignComboBox.SelectedIndex);
        photoMarginLabel.Enabled = photoMarginSlider.Enabled = settings.Photo_VerticalAlign != AlignVerticalType.Middle || settings.Photo_HorizontalAlign != AlignHorizontalType.Middle;
    }
    private void NodeMarginSlider_ValueChanged(object sender, decimal value) {
        SetSliderSetting(ResourceStrings.GetString(152847976), sender);
    }
    private void NodeImageTransparencySlider_ValueChanged(object sender, decimal value) {
        SetSliderSetting(ResourceStrings.GetString(152844698), sender);
    }
    /// <summary>
    /// Title, text and tag alignment have no dependent controls; they only store the value and
    /// refresh.
    /// </summary>
    private void TitleVerticalAlignComboBox_SelectedIndexChanged(object sender, EventArgs e) {
        SetSetting(ResourceStrings.GetString(152844729), (AlignVerticalType)titleVerticalAlignComboBox.SelectedIndex);
    }
    private void TitleHorizontalAlignComboBox_SelectedIndexChanged(object sender, EventArgs e) {
        SetSetting(ResourceStrings.GetString(152844755), (AlignHorizontalType)titleHorizontalAlignComboBox.SelectedIndex);
    }
    private void TextVerticalAlignComboBox_SelectedIndexChanged(object sender, EventArgs e) {
        SetSetting(ResourceStrings.GetString(152844751), (AlignVerticalType)textVerticalAlignComboBox.SelectedIndex);
    }
    private void TextHorizontalAlignComboBox_SelectedIndexChanged(object sender, EventArgs e) {
        SetSetting(ResourceStrings.GetString(152844774), (AlignHorizontalType)textHorizontalAlignComboBox.SelectedIndex);
    }
    private void TagVerticalAlignComboBox_SelectedIndexChanged(object sender, EventArgs e) {
        SetSetting(ResourceStrings.GetString(152844547), (AlignVerticalType)tagVerticalAlignComboBox.SelectedIndex);
    }
    private void TagHorizontalAlignComboBox_SelectedIndexChanged(object sender, EventArgs e) {
        SetSetting(ResourceStrings.GetString(152844603), (AlignHorizontalType)tagHorizontalAlignComboBox.SelectedIndex);
    }
    /// <summary>
    /// Tag width ranges over 0..50, the limits the slider is given in InitializeComponent.
    /// </summary>
    private void TagWidthSlider_ValueChanged(object sender, decimal value) {
        SetSliderSetting(ResourceStrings.GetString(152844629), sender);
    }
    private void TagVisibleCheckBox_CheckedChanged(object sender, EventArgs e) {
        SetSetting(ResourceStrings.GetString(152844613), tagVisibleCheckBox.Checked);
    }
    private void ExpandRightCheckBox_CheckedChanged(object sender, EventArgs e) {
        SetSetting(ResourceStrings.GetString(152844663), expandRightCheckBox.Checked);
    }
    private void ConnectorBrushButton_Click(object sender, EventArgs e) {
        // The same brush-only dialog as EditBrush, given the live Connector_Brush.
        BackgroundDialog dialog = new BackgroundDialog(BackgroundType.Brush, settings.Connector_Brush, null, default(BackgroundTemplate), mainForm.HierarchyView, BackgroundTarget.BrushSetting, true);
        if (dialog.ShowDialog() == DialogResult.OK) {
            // On OK nothing more is stored here; on any other result, the dialog's SourceBrush is
            // written back to Connector_Brush.
            return;
        }
        settings.Connector_Brush = dialog.SourceBrush;
    }
    private void SelectTagButton_Click(object sender, EventArgs e) {
        // Unused tags are pruned first, so the picker lists only tags some node carries.
        mainForm.RemoveUnusedTags();
        // The picker offers the current tag keys, with the tag box's text preselected.
        ItemEditDialog dialog = new ItemEditDialog(ResourceStrings.GetString(152844441), this, hierarchy.hpcData.Tags.Keys().ToArray<string>(), 0);
        dialog.SetText(nodeTagTextBox.Text);
        // Cancelling leaves both the tag box and the node unchanged.
        if (dialog.ShowDialog() != DialogResult.OK) {
            return;
        }
        nodeTagTextBox.Text = dialog.ResultText;
        // Reuses the Leave handler so a picked tag is stored and pruned the same way as a typed
        // one.
        NodeTagTextBox_Leave(null, null);
    }
    /// <summary>
    /// The caption is shown in both the style view and the data view.
    /// </summary>
    public void SetChartCaption(string caption) {
        captionLabel.Text = caption;
        hierarchyView.ShowMessage(caption);
    }
    /// <summary>
    /// Disposes the component container, and with it the tooltip, before the base class disposes
    /// the child controls.
    /// </summary>
    protected override void Dispose(bool disposing) {
        if (disposing && components != null) {
            components.Dispose();
        }
        base.Dispose(disposing);
    }
    /// <summary>
    /// Builds the control tree. The order in which tab pages are added here fixes the tab indexes
    /// the handlers test.
    /// </summary>
    private void InitializeComponent() {
        components = new Container();
        toolTip = new ToolTip(components);
        expandRightCheckBox = new CheckBox();
        modeTabPanel = new Panel();
        modeTabControl = new RenderContext();
        styleModeTabPage = new TabPage();
        dataModeTabPage = new TabPage();
        mainTabControl = new RenderContext();
        chartTabPage = new TabPage();
        chartTabControl = new RenderContext();
        generalTabPage = new TabPage();
        textFontPanel = new BorderedPanel();
        textMoreLink = new LinkLabel();
        textPreviewButton = new Button();
        textBrushLink = new LinkLabel();
        textFontLink = new LinkLabel();
        titleFontPanel = new BorderedPanel();
        titleMoreLink = new LinkLabel();
        titlePreviewButton = new Button();
        titleBrushLink = new LinkLabel();
        titleFontLink = new LinkLabel();
        chartBackgroundPanel = new BorderedPanel();
        chartBackgroundButton = new Button();
        chartTileCheckBox = new CheckBox();
        styleLabel = new Label();
        orientationComboBox = new ComboBox();
        layoutLabel = new Label();
        styleComboBox = new ComboBox();
        layoutComboBox = new ComboBox();
        orientationLabel = new Label();
        largeOrganizationPanel = new BorderedPanel();
        paddingPanel = new BorderedPanel();
        paddingWidthSlider = new PenWidthSelector();
        paddingSeparatorLabel = new Label();
        paddingHeightSlider = new PenWidthSelector();
        paddingHeightUpDown = new NumericUpDown();
        paddingWidthUpDown = new NumericUpDown();
        resizeModeLabel = new Label();
        nodeSizePanel = new BorderedPanel();
        nodeWidthSlider = new PenWidthSelector();
        nodeHeightSlider = new PenWidthSelector();
        sizeSeparatorLabel = new Label();
        nodeWidthUpDown = new NumericUpDown();
        nodeHeightUpDown = new NumericUpDown();
        sizingModeLabel = new Label();
        resizeModeComboBox = new ComboBox();
        sizingModeComboBox = new ComboBox();
        levelTabPage = new TabPage();
        levelTabControl = new RenderContext();
        levelNodeTabPage = new TabPage();
        levelPhotoList = new PhotoListControl();
        levelNodeBrushEditor = new HierarchyBrushEditor();
        levelTagTabPage = new TabPage();
        levelTagBrushEditor = new HierarchyBrushEditor();
        levelTagBackgroundEditor = new HierarchyBrushEditor();
        levelBackgroundTabPage = new TabPage();
        levelBackgroundGroupBox = new GroupBox();
        levelBackgroundHintLabel = new Label();
        levelBackgroundEditor1 = new HierarchyBrushEditor();
        levelBackgroundEditor2 = new HierarchyBrushEditor();
        levelBorderTabPage = new TabPage();
        levelBorderGroupBox = new GroupBox();
        levelBorderHintLabel = new Label();
        levelBorderEditor = new HierarchyBrushEditor();
        elementsTabPage = new TabPage();
        elementTabControl = new RenderContext();
        connectorTabPage = new TabPage();
        connectorPanel = new BorderedPanel();
        connectorTypeLabel = new Label();
        connectorTypeComboBox = new ComboBox();
        connectorBrushLabel = new Label();
        connectorBrushButton = new Button();
        nodeFontTabPage = new TabPage();
        nodeFontBrushEditor = new HierarchyBrushEditor();
        nodeFontEditor = new FontShapeListEditor();
        titleFontTabPage = new TabPage();
        titleFontBrushEditor = new HierarchyBrushEditor();
        titleFontEditor = new FontShapeListEditor();
        textFontTabPage = new TabPage();
        textFontBrushEditor = new HierarchyBrushEditor();
        textFontEditor = new FontShapeListEditor();
        tagFontTabPage = new TabPage();
        tagAlignPanel = new BorderedPanel();
        tagWidthLabel = new Label();
        tagWidthSlider = new PenWidthSelector();
        tagHorizontalAlignComboBox = new ComboBox();
        tagVerticalAlignComboBox = new ComboBox();
        tagHorizontalAlignLabel = new Label();
        tagVerticalAlignLabel = new Label();
        tagFontEditor = new FontShapeListEditor();
        nodeTabPage = new TabPage();
        nodeTabControl = new RenderContext();
        nodePropertiesTabPage = new TabPage();
        nodeGroupBox = new GroupBox();
        nodeTextPanel = new BorderedPanel();
        selectTagButton = new FlatButton();
        nodeTagTextBox = new SingleBorderTextBox();
        nodeTextBox = new SingleBorderTextBox();
        nodeTextLabel = new Label();
        tagLabel = new Label();
        nodeTextHintLabel = new Label();
        tagVisibleCheckBox = new CheckBox();
        photoPanel = new BorderedPanel();
        photoLevelLink = new LinkLabel();
        defaultPhotoRadio = new RadioButton();
        noPhotoRadio = new RadioButton();
        customPhotoRadio = new RadioButton();
        photoButton = new Button();
        nodeStylePanel = new BorderedPanel();
        styleLevelLink = new LinkLabel();
        nodeBackgroundButton = new Button();
        tagBackgroundGroupBox = new GroupBox();
        tagBackgroundLabel = new Label();
        tagBackgroundButton = new Button();
        tagStyleRadio = new RadioButton();
        customStyleRadio = new RadioButton();
        defaultStyleRadio = new RadioButton();
        nodeTileCheckBox = new CheckBox();
        nodeLayoutTabPage = new TabPage();
        nodeImagePanel = new BorderedPanel();
        nodeImageTransparencyLabel = new Label();
        nodeMarginLabel = new Label();
        nodeImageTransparencySlider = new PenWidthSelector();
        nodeMarginSlider = new PenWidthSelector();
        textAlignPanel = new BorderedPanel();
        textHorizontalAlignComboBox = new ComboBox();
        textVerticalAlignComboBox = new ComboBox();
        textHorizontalAlignLabel = new Label();
        textVerticalAlignLabel = new Label();
        titleAlignPanel = new BorderedPanel();
        titleHorizontalAlignComboBox = new ComboBox();
        titleVerticalAlignComboBox = new ComboBox();
        titleHorizontalAlignLabel = new Label();
        titleVerticalAlignLabel = new Label();
        photoSettingsPanel = new BorderedPanel();
        photoTransparencyLabel = new Label();
        photoSizeLabel = new Label();
        photoMarginLabel = new Label();
        photoHorizontalAlignComboBox = new ComboBox();
        photoVerticalAlignComboBox = new ComboBox();
        photoTransparencySlider = new PenWidthSelector();
        photoSizeSlider = new PenWidthSelector();
        photoMarginSlider = new PenWidthSelector();
        photoHorizontalAlignLabel = new Label();
        photoVerticalAlignLabel = new Label();
        hierarchyView = new DataClassPanel();
        captionLabel = new Label();
        modeTabPanel.SuspendLayout();
        modeTabControl.SuspendLayout();
        mainTabControl.SuspendLayout();
        chartTabPage.SuspendLayout();
        chartTabControl.SuspendLayout();
        generalTabPage.SuspendLayout();
        textFontPanel.SuspendLayout();
        titleFontPanel.SuspendLayout();
        chartBackgroundPanel.SuspendLayout();
        largeOrganizationPanel.SuspendLayout();
        paddingPanel.SuspendLayout();
        ((ISupportInitialize)paddingHeightUpDown).BeginInit();
        ((ISupportInitialize)paddingWidthUpDown).BeginInit();
        nodeSizePanel.SuspendLayout();
        ((ISupportInitialize)nodeWidthUpDown).BeginInit();
        ((ISupportInitialize)nodeHeightUpDown).BeginInit();
        levelTabPage.SuspendLayout();
        levelTabControl.SuspendLayout();
        levelNodeTabPage.SuspendLayout();
        levelTagTabPage.SuspendLayout();
        levelBackgroundTabPage.SuspendLayout();
        levelBackgroundGroupBox.SuspendLayout();
        levelBorderTabPage.SuspendLayout();
        levelBorderGroupBox.SuspendLayout();
        elementsTabPage.SuspendLayout();
        elementTabControl.SuspendLayout();
        connectorTabPage.SuspendLayout();
        connectorPanel.SuspendLayout();
        nodeFontTabPage.SuspendLayout();
        titleFontTabPage.SuspendLayout();
        textFontTabPage.SuspendLayout();
        tagFontTabPage.SuspendLayout();
        tagAlignPanel.SuspendLayout();
        nodeTabPage.SuspendLayout();
        nodeTabControl.SuspendLayout();
        nodePropertiesTabPage.SuspendLayout();
        nodeGroupBox.SuspendLayout();
        nodeTextPanel.SuspendLayout();
        photoPanel.SuspendLayout();
        nodeStylePanel.SuspendLayout();
        tagBackgroundGroupBox.SuspendLayout();
        nodeLayoutTabPage.SuspendLayout();
        nodeImagePanel.SuspendLayout();
        textAlignPanel.SuspendLayout();
        titleAlignPanel.SuspendLayout();
        photoSettingsPanel.SuspendLayout();
        this.SuspendLayout();
        expandRightCheckBox.AutoSize = true;
        expandRightCheckBox.Location = new Point(17, 175);
        expandRightCheckBox.Name = ResourceStrings.GetString(152844426);
        expandRightCheckBox.Size = new Size(123, 17);
        expandRightCheckBox.TabIndex = 85;
        expandRightCheckBox.Text = ResourceStrings.GetString(152844476);
        toolTip.SetToolTip(expandRightCheckBox, ResourceStrings.GetString(152844500));
        expandRightCheckBox.UseVisualStyleBackColor = true;
        expandRightCheckBox.CheckedChanged += new EventHandler(ExpandRightCheckBox_CheckedChanged);
        modeTabPanel.Controls.Add(modeTabControl);
        modeTabPanel.Location = new Point(164, -1);
        modeTabPanel.Name = ResourceStrings.GetString(152876975);
        modeTabPanel.Size = new Size(116, 20);
        modeTabPanel.TabIndex = 82;
        modeTabControl.Controls.Add(styleModeTabPage);
        modeTabControl.Controls.Add(dataModeTabPage);
        modeTabControl.SetDisplayStyle(TabStyle.Chrome);
        modeTabControl.GetStyleProvider().SetBorderColor(Color.DimGray);
        modeTabControl.GetStyleProvider().SetBorderColorHot(SystemColors.ControlDark);
        modeTabControl.GetStyleProvider().SetBorderColorSelected(Color.FromArgb(127, 157, 185));
        modeTabControl.GetStyleProvider().SetCloserColor(Color.DarkGray);
        modeTabControl.GetStyleProvider().SetFocusColor(Color.White);
        modeTabControl.GetStyleProvider().SetFocusTrack(false);
        modeTabControl.GetStyleProvider().SetHotTrack(true);
        modeTabControl.GetStyleProvider().SetImageAlign(ContentAlignment.MiddleLeft);
        modeTabControl.GetStyleProvider().SetOpacity(1f);
        modeTabControl.GetStyleProvider().SetOverlap(16);
        modeTabControl.GetStyleProvider().Padding = new Point(0, 0);
        modeTabControl.GetStyleProvider().SetRadius(30);
        modeTabControl.GetStyleProvider().SetShowTabCloser(false);
        modeTabControl.GetStyleProvider().SetTextColor(SystemColors.ControlText);
        modeTabControl.GetStyleProvider().SetTextColorDisabled(SystemColors.ControlDark);
        modeTabControl.GetStyleProvider().SetTextColorSelected(SystemColors.ControlText);
        modeTabControl.SetHotTrack(true);
        modeTabControl.Location = new Point(-6, 0);
        modeTabControl.Name = ResourceStrings.GetString(152844535);
        modeTabControl.SelectedIndex = 0;
        modeTabControl.Size = new Size(126, 36);
        modeTabControl.TabIndex = 65;
        modeTabControl.SelectedIndexChanged += new EventHandler(ModeTabControl_SelectedIndexChanged);
        styleModeTabPage.BackColor = Color.White;
        styleModeTabPage.Location = new Point(4, 21);
        styleModeTabPage.Name = ResourceStrings.GetString(152844517);
        styleModeTabPage.Padding = new Padding(3);
        styleModeTabPage.Size = new Size(118, 11);
        styleModeTabPage.TabIndex = 0;
        styleModeTabPage.Text = ResourceStrings.GetString(152844312);
        dataModeTabPage.BackColor = SystemColors.Control;
        dataModeTabPage.Location = new Point(4, 21);
        dataModeTabPage.Name = ResourceStrings.GetString(152844295);
        dataModeTabPage.Padding = new Padding(3);
        dataModeTabPage.Size = new Size(118, 11);
        dataModeTabPage.TabIndex = 1;
        dataModeTabPage.Text = ResourceStrings.GetString(152844344);
        mainTabControl.Controls.Add(chartTabPage);
        mainTabControl.Controls.Add(nodeTabPage);
        mainTabControl.SetDisplayStyle(TabStyle.VisualStudio);
        mainTabControl.GetStyleProvider().SetBorderColor(SystemColors.ControlDark);
        mainTabControl.GetStyleProvider().SetBorderColorHot(SystemColors.ControlDark);
        mainTabControl.GetStyleProvider().SetBorderColorSelected(Color.FromArgb(127, 157, 185));
        mainTabControl.GetStyleProvider().SetCloserColor(Color.DarkGray);
        mainTabControl.GetStyleProvider().SetFocusTrack(false);
        mainTabControl.GetStyleProvider().SetHotTrack(true);
        mainTabControl.GetStyleProvider().SetImageAlign(ContentAlignment.MiddleRight);
        mainTabControl.GetStyleProvider().SetOpacity(1f);
        mainTabControl.GetStyleProvider().SetOverlap(7);
        mainTabControl.GetStyleProvider().Padding = new Point(14, 1);
        mainTabControl.GetStyleProvider().SetShowTabCloser(false);
        mainTabControl.GetStyleProvider().SetTextColor(SystemColors.ControlText);
        mainTabControl.GetStyleProvider().SetTextColorDisabled(SystemColors.ControlDark);
        mainTabControl.GetStyleProvider().SetTextColorSelected(SystemColors.ControlText);
        mainTabControl.Dock = DockStyle.Fill;
        mainTabControl.SetHotTrack(true);
        mainTabControl.Location = new Point(0, 0);
        mainTabControl.Name = ResourceStrings.GetString(152844325);
        mainTabControl.SelectedIndex = 0;
        mainTabControl.Size = new Size(282, 643);
        mainTabControl.TabIndex = 64;
        mainTabControl.SelectedIndexChanged += new EventHandler(MainTabControl_SelectedIndexChanged);
        chartTabPage.BackColor = SystemColors.Control;
        chartTabPage.Controls.Add(chartTabControl);
        chartTabPage.Location = new Point(4, 21);
        chartTabPage.Name = ResourceStrings.GetString(152844373);
        chartTabPage.Padding = new Padding(3);
        chartTabPage.Size = new Size(274, 618);
        chartTabPage.TabIndex = 1;
        chartTabPage.Text = ResourceStrings.GetString(152860550);
        chartTabControl.Controls.Add(generalTabPage);
        chartTabControl.Controls.Add(levelTabPage);
        chartTabControl.Controls.Add(elementsTabPage);
        chartTabControl.SetDisplayStyle(TabStyle.Angled);
        chartTabControl.GetStyleProvider().SetBorderColor(SystemColors.ControlDark);
        chartTabControl.GetStyleProvider().SetBorderColorHot(SystemColors.ControlDark);
        chartTabControl.GetStyleProvider().SetBorderColorSelected(Color.FromArgb(127, 157, 185));
        chartTabControl.GetStyleProvider().SetCloserColor(Color.DarkGray);
        chartTabControl.GetStyleProvider().SetFocusTrack(false);
        chartTabControl.GetStyleProvider().SetHotTrack(true);
        chartTabControl.GetStyleProvider().SetImageAlign(ContentAlignment.MiddleRight);
        chartTabControl.GetStyleProvider().SetOpacity(1f);
        chartTabControl.GetStyleProvider().SetOverlap(7);
        chartTabControl.GetStyleProvider().Padding = new Point(10, 3);
        chartTabControl.GetStyleProvider().SetRadius(10);
        chartTabControl.GetStyleProvider().SetShowTabCloser(false);
        chartTabControl.GetStyleProvider().SetTextColor(SystemColors.ControlText);
        chartTabControl.GetStyleProvider().SetTextColorDisabled(SystemColors.ControlDark);
        chartTabControl.GetStyleProvider().SetTextColorSelected(SystemColors.ControlText);
        chartTabControl.Dock = DockStyle.Fill;
        chartTabControl.SetHotTrack(true);
        chartTabControl.Location = new Point(3, 3);
        chartTabControl.Margin = new Padding(0);
        chartTabControl.Name = ResourceStrings.GetString(152844355);
        chartTabControl.SelectedIndex = 0;
        chartTabControl.Size = new Size(268, 612);
        chartTabControl.TabIndex = 80;
        chartTabControl.SelectedIndexChanged += new EventHandler(ChartTabControl_SelectedIndexChanged);
        generalTabPage.BackColor = SystemColors.Control;
        generalTabPage.Controls.Add(textFontPanel);
        generalTabPage.Controls.Add(titleFontPanel);
        generalTabPage.Controls.Add(chartBackgroundPanel);
        generalTabPage.Controls.Add(styleLabel);
        generalTabPage.Controls.Add(orientationComboBox);
        generalTabPage.Controls.Add(layoutLabel);
        generalTabPage.Controls.Add(styleComboBox);
        generalTabPage.Controls.Add(layoutComboBox);
        generalTabPage.Controls.Add(orientationLabel);
        generalTabPage.Controls.Add(largeOrganizationPanel);
        generalTabPage.Location = new Point(4, 23);
        generalTabPage.Name = ResourceStrings.GetString(152844402);
        generalTabPage.Padding = new Padding(3);
        generalTabPage.Size = new Size(260, 585);
        generalTabPage.TabIndex = 0;
        generalTabPage.Text = ResourceStrings.GetString(152857303);
        textFontPanel.SetGradientStartColor(SystemColors.Control);
        textFontPanel.SetGradientEndColor(Color.White);
        textFontPanel.SetBorderStyle(BorderedPanel.PanelBorderStyle.Rounded);
        textFontPanel.SetBorderColor(Color.Black);
        textFontPanel.SetBorderWidth(1f);
        textFontPanel.Controls.Add(textMoreLink);
        textFontPanel.Controls.Add(textPreviewButton);
        textFontPanel.Controls.Add(textBrushLink);
        textFontPanel.Controls.Add(textFontLink);
        textFontPanel.SetCaptionColor(Color.White);
        textFontPanel.SetCaptionImage(null);
        textFontPanel.SetCaption(ResourceStrings.GetString(152875881));
        textFontPanel.Location = new Point(12, 505);
        textFontPanel.Name = ResourceStrings.GetString(152844387);
        textFontPanel.Padding = new Padding(20);
        textFontPanel.SetShowCaptionImage(false);
        textFontPanel.SetCornerRadius(10);
        textFontPanel.SetShadowColor(Color.DarkGray);
        textFontPanel.SetShowShadow(false);
        textFontPanel.SetShadowOffset(3);
        textFontPanel.Size = new Size(234, 64);
        textFontPanel.TabIndex = 81;
        textMoreLink.AutoSize = true;
        textMoreLink.LinkBehavior = LinkBehavior.HoverUnderline;
        textMoreLink.Location = new Point(152, 43);
        textMoreLink.Name = ResourceStrings.GetString(152845208);
        textMoreLink.Size = new Size(65, 13);
        textMoreLink.TabIndex = 66;
        textMoreLink.TabStop = true;
        textMoreLink.Text = ResourceStrings.GetString(152845198);
        textMoreLink.LinkClicked += new LinkLabelLinkClickedEventHandler(TextMoreLink_LinkClicked);
        textPreviewButton.BackColor = SystemColors.Control;
        textPreviewButton.Enabled = false;
        textPreviewButton.FlatStyle = FlatStyle.Flat;
        textPreviewButton.ForeColor = Color.White;
        textPreviewButton.Location = new Point(63, 14);
        textPreviewButton.Name = ResourceStrings.GetString(152845217);
        textPreviewButton.Size = new Size(158, 46);
        textPreviewButton.TabIndex = 72;
        textPreviewButton.UseVisualStyleBackColor = false;
        textPreviewButton.Click += new EventHandler(ChartBackgroundButton_Click);
        textBrushLink.AutoSize = true;
        textBrushLink.Location = new Point(20, 46);
        textBrushLink.Name = ResourceStrings.GetString(152845271);
        textBrushLink.Size = new Size(43, 13);
        textBrushLink.TabIndex = 66;
        textBrushLink.TabStop = true;
        textBrushLink.Text = ResourceStrings.GetString(152845257);
        textBrushLink.LinkClicked += new LinkLabelLinkClickedEventHandler(TextBrushLink_LinkClicked);
        textFontLink.AutoSize = true;
        textFontLink.Location = new Point(20, 27);
        textFontLink.Name = ResourceStrings.GetString(152845302);
        textFontLink.Size = new Size(37, 13);
        textFontLink.TabIndex = 66;
        textFontLink.TabStop = true;
        textFontLink.Text = ResourceStrings.GetString(152845289);
        textFontLink.LinkClicked += new LinkLabelLinkClickedEventHandler(TextFontLink_LinkClicked);
        titleFontPanel.SetGradientStartColor(SystemColors.Control);
        titleFontPanel.SetGradientEndColor(Color.White);
        titleFontPanel.SetBorderStyle(BorderedPanel.PanelBorderStyle.Rounded);
        titleFontPanel.SetBorderColor(Color.Black);
        titleFontPanel.SetBorderWidth(1f);
        titleFontPanel.Controls.Add(titleMoreLink);
        titleFontPanel.Controls.Add(titlePreviewButton);
        titleFontPanel.Controls.Add(titleBrushLink);
        titleFontPanel.Controls.Add(titleFontLink);
        titleFontPanel.SetCaptionColor(Color.White);
        titleFontPanel.SetCaptionImage(null);
        titleFontPanel.SetCaption(ResourceStrings.GetString(152876470));
        titleFontPanel.Location = new Point(12, 437);
        titleFontPanel.Name = ResourceStrings.GetString(152845079);
        titleFontPanel.Padding = new Padding(20);
        titleFontPanel.SetShowCaptionImage(false);
        titleFontPanel.SetCornerRadius(10);
        titleFontPanel.SetShadowColor(Color.DarkGray);
        titleFontPanel.SetShowShadow(false);
        titleFontPanel.SetShadowOffset(3);
        titleFontPanel.Size = new Size(234, 64);
        titleFontPanel.TabIndex = 81;
        titleMoreLink.AutoSize = true;
        titleMoreLink.LinkBehavior = LinkBehavior.HoverUnderline;
        titleMoreLink.Location = new Point(152, 43);
        titleMoreLink.Name = ResourceStrings.GetString(152845071);
        titleMoreLink.Size = new Size(65, 13);
        titleMoreLink.TabIndex = 66;
        titleMoreLink.TabStop = true;
        titleMoreLink.Text = ResourceStrings.GetString(152845198);
        titleMoreLink.LinkClicked += new LinkLabelLinkClickedEventHandler(TitleMoreLink_LinkClicked);
        titlePreviewButton.BackColor = SystemColors.Control;
        titlePreviewButton.Enabled = false;
        titlePreviewButton.FlatStyle = FlatStyle.Flat;
        titlePreviewButton.ForeColor = Color.White;
        titlePreviewButton.Location = new Point(63, 14);
        titlePreviewButton.Name = ResourceStrings.GetString(152845092);
        titlePreviewButton.Size = new Size(158, 46);
        titlePreviewButton.TabIndex = 72;
        titlePreviewButton.UseVisualStyleBackColor = false;
        titlePreviewButton.Click += new EventHandler(ChartBackgroundButton_Click);
        titleBrushLink.AutoSize = true;
        titleBrushLink.Location = new Point(20, 46);
        titleBrushLink.Name = ResourceStrings.GetString(152845149);
        titleBrushLink.Size = new Size(43, 13);
        titleBrushLink.TabIndex = 66;
        titleBrushLink.TabStop = true;
        titleBrushLink.Text = ResourceStrings.GetString(152845257);
        titleBrushLink.LinkClicked += new LinkLabelLinkClickedEventHandler(TitleBrushLink_LinkClicked);
        titleFontLink.AutoSize = true;
        titleFontLink.Location = new Point(20, 27);
        titleFontLink.Name = ResourceStrings.GetString(152845134);
        titleFontLink.Size = new Size(37, 13);
        titleFontLink.TabIndex = 66;
        titleFontLink.TabStop = true;
        titleFontLink.Text = ResourceStrings.GetString(152845289);
        titleFontLink.LinkClicked += new LinkLabelLinkClickedEventHandler(TitleFontLink_LinkClicked);
        chartBackgroundPanel.SetGradientStartColor(SystemColors.Control);
        chartBackgroundPanel.SetGradientEndColor(Color.White);
        chartBackgroundPanel.SetBorderStyle(BorderedPanel.PanelBorderStyle.Rounded);
        chartBackgroundPanel.SetBorderColor(Color.Black);
        chartBackgroundPanel.SetBorderWidth(1f);
        chartBackgroundPanel.Controls.Add(chartBackgroundButton);
        chartBackgroundPanel.Controls.Add(chartTileCheckBox);
        chartBackgroundPanel.SetCaptionColor(Color.White);
        chartBackgroundPanel.SetCaptionImage(null);
        chartBackgroundPanel.SetCaption(ResourceStrings.GetString(152845152));
        chartBackgroundPanel.Location = new Point(12, 344);
        chartBackgroundPanel.Name = ResourceStrings.GetString(152844953);
        chartBackgroundPanel.Padding = new Padding(20);
        chartBackgroundPanel.SetShowCaptionImage(false);
        chartBackgroundPanel.SetCornerRadius(10);
        chartBackgroundPanel.SetShadowColor(Color.DarkGray);
        chartBackgroundPanel.SetShowShadow(false);
        chartBackgroundPanel.SetShadowOffset(3);
        chartBackgroundPanel.Size = new Size(234, 89);
        chartBackgroundPanel.TabIndex = 81;
        chartBackgroundButton.BackgroundImageLayout = ImageLayout.Stretch;
        chartBackgroundButton.Location = new Point(145, 18);
        chartBackgroundButton.Name = ResourceStrings.GetString(152844940);
        chartBackgroundButton.Size = new Size(64, 64);
        chartBackgroundButton.TabIndex = 72;
        chartBackgroundButton.Text = ResourceStrings.GetString(152847452);
        chartBackgroundButton.UseVisualStyleBackColor = true;
        chartBackgroundButton.Click += new EventHandler(ChartBackgroundButton_Click);
        chartTileCheckBox.AutoSize = true;
        chartTileCheckBox.Location = new Point(84, 65);
        chartTileCheckBox.Name = ResourceStrings.GetString(152844991);
        chartTileCheckBox.Size = new Size(43, 17);
        chartTileCheckBox.TabIndex = 77;
        chartTileCheckBox.Text = ResourceStrings.GetString(152845010);
        chartTileCheckBox.UseVisualStyleBackColor = true;
        chartTileCheckBox.CheckedChanged += new EventHandler(ChartTileCheckBox_CheckedChanged);
        styleLabel.AutoSize = true;
        styleLabel.Location = new Point(12, 12);
        styleLabel.Name = ResourceStrings.GetString(152876898);
        styleLabel.Size = new Size(58, 13);
        styleLabel.TabIndex = 56;
        styleLabel.Text = ResourceStrings.GetString(152845023);
        orientationComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
        orientationComboBox.FormattingEnabled = true;
        orientationComboBox.Items.AddRange(new object[] {
            ResourceStrings.GetString(152845041),
            ResourceStrings.GetString(152845027),
            ResourceStrings.GetString(152844821),
            ResourceStrings.GetString(152849851)});
        orientationComboBox.Location = new Point(115, 33);
        orientationComboBox.Name = ResourceStrings.GetString(152844807);
        orientationComboBox.Size = new Size(115, 21);
        orientationComboBox.TabIndex = 59;
        orientationComboBox.SelectedIndexChanged += new EventHandler(OrientationComboBox_SelectedIndexChanged);
        layoutLabel.AutoSize = true;
        layoutLabel.Location = new Point(12, 61);
        layoutLabel.Name = ResourceStrings.GetString(152873502);
        layoutLabel.Size = new Size(67, 13);
        layoutLabel.TabIndex = 60;
        layoutLabel.Text = ResourceStrings.GetString(152844833);
        styleComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
        styleComboBox.FormattingEnabled = true;
        styleComboBox.Items.AddRange(new object[] {
            ResourceStrings.GetString(152844882),
            ResourceStrings.GetString(152844865),
            ResourceStrings.GetString(152844876)});
        styleComboBox.Location = new Point(115, 9);
        styleComboBox.Name = ResourceStrings.GetString(152844923);
        styleComboBox.Size = new Size(115, 21);
        styleComboBox.TabIndex = 57;
        styleComboBox.SelectedIndexChanged += new EventHandler(StyleComboBox_SelectedIndexChanged);
        layoutComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
        layoutComboBox.FormattingEnabled = true;
        layoutComboBox.Items.AddRange(new object[] {
            ResourceStrings.GetString(152844911),
            ResourceStrings.GetString(152845727),
            ResourceStrings.GetString(152845710),
            ResourceStrings.GetString(152845730)});
        layoutComboBox.Location = new Point(115, 57);
        layoutComboBox.Name = ResourceStrings.GetString(152845786);
        layoutComboBox.Size = new Size(115, 21);
        layoutComboBox.TabIndex = 61;
        layoutComboBox.SelectedIndexChanged += new EventHandler(LayoutComboBox_SelectedIndexChanged);
        orientationLabel.AutoSize = true;
        orientationLabel.Location = new Point(12, 36);
        orientationLabel.Name = ResourceStrings.GetString(152873609);
        orientationLabel.Size = new Size(86, 13);
        orientationLabel.TabIndex = 58;
        orientationLabel.Text = ResourceStrings.GetString(152845809);
        largeOrganizationPanel.SetGradientStartColor(SystemColors.Control);
        largeOrganizationPanel.SetGradientEndColor(Color.WhiteSmoke);
        largeOrganizationPanel.SetBorderStyle(BorderedPanel.PanelBorderStyle.None);
        largeOrganizationPanel.SetBorderColor(Color.Black);
        largeOrganizationPanel.SetBorderWidth(1f);
        largeOrganizationPanel.Controls.Add(paddingPanel);
        largeOrganizationPanel.Controls.Add(resizeModeLabel);
        largeOrganizationPanel.Controls.Add(nodeSizePanel);
        largeOrganizationPanel.Controls.Add(sizingModeLabel);
        largeOrganizationPanel.Controls.Add(resizeModeComboBox);
        largeOrganizationPanel.Controls.Add(sizingModeComboBox);
        largeOrganizationPanel.SetCaptionColor(Color.White);
        largeOrganizationPanel.SetCaptionImage(null);
        largeOrganizationPanel.SetCaption(ResourceStrings.GetString(152845801));
        largeOrganizationPanel.Location = new Point(15, 82);
        largeOrganizationPanel.Margin = new Padding(0);
        largeOrganizationPanel.Name = ResourceStrings.GetString(152845568);
        largeOrganizationPanel.Padding = new Padding(20);
        largeOrganizationPanel.SetShowCaptionImage(false);
        largeOrganizationPanel.SetCornerRadius(10);
        largeOrganizationPanel.SetShadowColor(Color.DarkGray);
        largeOrganizationPanel.SetShowShadow(false);
        largeOrganizationPanel.SetShadowOffset(3);
        largeOrganizationPanel.Size = new Size(231, 257);
        largeOrganizationPanel.TabIndex = 68;
        paddingPanel.SetGradientStartColor(SystemColors.Control);
        paddingPanel.SetGradientEndColor(Color.White);
        paddingPanel.SetBorderStyle(BorderedPanel.PanelBorderStyle.Rounded);
        paddingPanel.SetBorderColor(Color.Black);
        paddingPanel.SetBorderWidth(1f);
        paddingPanel.Controls.Add(paddingWidthSlider);
        paddingPanel.Controls.Add(paddingSeparatorLabel);
        paddingPanel.Controls.Add(paddingHeightSlider);
        paddingPanel.Controls.Add(paddingHeightUpDown);
        paddingPanel.Controls.Add(paddingWidthUpDown);
        paddingPanel.SetCaptionColor(Color.White);
        paddingPanel.SetCaptionImage(null);
        paddingPanel.SetCaption(ResourceStrings.GetString(152845622));
        paddingPanel.Location = new Point(18, 140);
        paddingPanel.Name = ResourceStrings.GetString(152845611);
        paddingPanel.Padding = new Padding(20);
        paddingPanel.SetShowCaptionImage(false);
        paddingPanel.SetCornerRadius(10);
        paddingPanel.SetShadowColor(Color.DarkGray);
        paddingPanel.SetShowShadow(false);
        paddingPanel.SetShadowOffset(3);
        paddingPanel.Size = new Size(194, 83);
        paddingPanel.TabIndex = 89;
        paddingWidthSlider.BackColor = Color.Transparent;
        paddingWidthSlider.SetBorderColor(SystemColors.ActiveBorder);
        paddingWidthSlider.Font = new Font(ResourceStrings.GetString(152870980), 8.25f, FontStyle.Bold, GraphicsUnit.Point, (byte)0);
        paddingWidthSlider.ForeColor = Color.FromArgb(123, 125, 123);
        paddingWidthSlider.SetIndentHeight(6);
        paddingWidthSlider.SetLargeChange(3);
        paddingWidthSlider.Location = new Point(14, 47);
        paddingWidthSlider.Margin = new Padding(0);
        paddingWidthSlider.SetMaximum(20);
        paddingWidthSlider.SetMinimum(2);
        paddingWidthSlider.Name = ResourceStrings.GetString(152845634);
        paddingWidthSlider.SetTrackSize(new Size(130, 33));
        paddingWidthSlider.TabIndex = 78;
        paddingWidthSlider.SetTextTickStyle(TickStyle.None);
        paddingWidthSlider.SetTickColor(Color.Olive);
        paddingWidthSlider.SetTickFrequency(3);
        paddingWidthSlider.SetTickHeight(4);
        paddingWidthSlider.SetTrackerColor(Color.Olive);
        paddingWidthSlider.SetTrackerSize(new Size(16, 16));
        paddingWidthSlider.SetTrackLineColor(Color.FromArgb(90, 93, 90));
        paddingWidthSlider.SetTrackLineHeight(3);
        paddingWidthSlider.SetValue(2);
        paddingWidthSlider.AddScrollHandler(new EventHandler(PaddingWidthSlider_Scroll));
        paddingSeparatorLabel.AutoSize = true;
        paddingSeparatorLabel.Location = new Point(97, 29);
        paddingSeparatorLabel.Name = ResourceStrings.GetString(152873715);
        paddingSeparatorLabel.Size = new Size(14, 13);
        paddingSeparatorLabel.TabIndex = 53;
        paddingSeparatorLabel.Text = ResourceStrings.GetString(152860942);
        paddingHeightSlider.BackColor = Color.Transparent;
        paddingHeightSlider.SetBorderColor(SystemColors.ActiveBorder);
        paddingHeightSlider.Font = new Font(ResourceStrings.GetString(152870980), 8.25f, FontStyle.Bold, GraphicsUnit.Point, (byte)0);
        paddingHeightSlider.ForeColor = Color.FromArgb(123, 125, 123);
        paddingHeightSlider.SetIndentHeight(6);
        paddingHeightSlider.SetLargeChange(3);
        paddingHeightSlider.Location = new Point(160, 6);
        paddingHeightSlider.Margin = new Padding(0);
        paddingHeightSlider.SetMaximum(20);
        paddingHeightSlider.SetMinimum(2);
        paddingHeightSlider.Name = ResourceStrings.GetString(152845688);
        paddingHeightSlider.SetOrientation(Orientation.Vertical);
        paddingHeightSlider.SetTrackSize(new Size(33, 80));
        paddingHeightSlider.TabIndex = 82;
        paddingHeightSlider.SetTextTickStyle(TickStyle.None);
        paddingHeightSlider.SetTickColor(Color.Teal);
        paddingHeightSlider.SetTickFrequency(3);
        paddingHeightSlider.SetTickHeight(4);
        paddingHeightSlider.SetTrackerColor(Color.Teal);
        paddingHeightSlider.SetTrackerSize(new Size(16, 16));
        paddingHeightSlider.SetTrackLineColor(Color.FromArgb(90, 93, 90));
        paddingHeightSlider.SetTrackLineHeight(3);
        paddingHeightSlider.SetValue(2);
        paddingHeightSlider.AddScrollHandler(new EventHandler(PaddingHeightSlider_Scroll));
        paddingHeightUpDown.Location = new Point(115, 25);
        paddingHeightUpDown.Maximum = 20;
        paddingHeightUpDown.Minimum = 2;
        paddingHeightUpDown.Name = ResourceStrings.GetString(152845457);
        paddingHeightUpDown.Size = new Size(42, 20);
        paddingHeightUpDown.TabIndex = 54;
        paddingHeightUpDown.Value = 10;
        paddingHeightUpDown.ValueChanged += new EventHandler(PaddingHeightUpDown_ValueChanged);
        paddingWidthUpDown.Location = new Point(52, 25);
        paddingWidthUpDown.Maximum = 20;
        paddingWidthUpDown.Minimum = 2;
        paddingWidthUpDown.Name = ResourceStrings.GetString(152845451);
        paddingWidthUpDown.Size = new Size(42, 20);
        paddingWidthUpDown.TabIndex = 54;
        paddingWidthUpDown.Value = 10;
        paddingWidthUpDown.ValueChanged += new EventHandler(PaddingWidthUpDown_ValueChanged);
        resizeModeLabel.AutoSize = true;
        resizeModeLabel.Location = new Point(20, 232);
        resizeModeLabel.Name = ResourceStrings.GetString(152845474);
        resizeModeLabel.Size = new Size(69, 13);
        resizeModeLabel.TabIndex = 62;
        resizeModeLabel.Text = ResourceStrings.GetString(152845520);
        nodeSizePanel.SetGradientStartColor(SystemColors.Control);
        nodeSizePanel.SetGradientEndColor(Color.White);
        nodeSizePanel.SetBorderStyle(BorderedPanel.PanelBorderStyle.Rounded);
        nodeSizePanel.SetBorderColor(Color.Black);
        nodeSizePanel.SetBorderWidth(1f);
        nodeSizePanel.Controls.Add(nodeWidthSlider);
        nodeSizePanel.Controls.Add(nodeHeightSlider);
        nodeSizePanel.Controls.Add(sizeSeparatorLabel);
        nodeSizePanel.Controls.Add(nodeWidthUpDown);
        nodeSizePanel.Controls.Add(nodeHeightUpDown);
        nodeSizePanel.SetCaptionColor(Color.White);
        nodeSizePanel.SetCaptionImage(null);
        nodeSizePanel.SetCaption(ResourceStrings.GetString(152845506));
        nodeSizePanel.Location = new Point(20, 52);
        nodeSizePanel.Name = ResourceStrings.GetString(152845554);
        nodeSizePanel.Padding = new Padding(20);
        nodeSizePanel.SetShowCaptionImage(false);
        nodeSizePanel.SetCornerRadius(10);
        nodeSizePanel.SetShadowColor(Color.DarkGray);
        nodeSizePanel.SetShowShadow(false);
        nodeSizePanel.SetShadowOffset(3);
        nodeSizePanel.Size = new Size(194, 83);
        nodeSizePanel.TabIndex = 88;
        nodeWidthSlider.BackColor = Color.Transparent;
        nodeWidthSlider.SetBorderColor(SystemColors.ActiveBorder);
        nodeWidthSlider.Font = new Font(ResourceStrings.GetString(152870980), 8.25f, FontStyle.Bold, GraphicsUnit.Point, (byte)0);
        nodeWidthSlider.ForeColor = Color.FromArgb(123, 125, 123);
        nodeWidthSlider.SetIndentHeight(6);
        nodeWidthSlider.SetLargeChange(28);
        nodeWidthSlider.Location = new Point(12, 46);
        nodeWidthSlider.Margin = new Padding(0);
        nodeWidthSlider.SetMaximum(200);
        nodeWidthSlider.SetMinimum(50);
        nodeWidthSlider.Name = ResourceStrings.GetString(152845544);
        nodeWidthSlider.SetTrackSize(new Size(130, 33));
        nodeWidthSlider.SetSmallChange(20);
        nodeWidthSlider.TabIndex = 78;
        nodeWidthSlider.SetTextTickStyle(TickStyle.None);
        nodeWidthSlider.SetTickColor(Color.Olive);
        nodeWidthSlider.SetTickFrequency(28);
        nodeWidthSlider.SetTickHeight(4);
        nodeWidthSlider.SetTrackerColor(Color.Olive);
        nodeWidthSlider.SetTrackerSize(new Size(16, 16));
        nodeWidthSlider.SetTrackLineColor(Color.FromArgb(90, 93, 90));
        nodeWidthSlider.SetTrackLineHeight(3);
        nodeWidthSlider.SetValue(90);
        nodeWidthSlider.AddScrollHandler(new EventHandler(NodeWidthSlider_Scroll));
        nodeHeightSlider.BackColor = Color.Transparent;
        nodeHeightSlider.SetBorderColor(SystemColors.ActiveBorder);
        nodeHeightSlider.Font = new Font(ResourceStrings.GetString(152870980), 8.25f, FontStyle.Bold, GraphicsUnit.Point, (byte)0);
        nodeHeightSlider.ForeColor = Color.FromArgb(123, 125, 123);
        nodeHeightSlider.SetIndentHeight(6);
        nodeHeightSlider.SetLargeChange(28);
        nodeHeightSlider.Location = new Point(158, 6);
        nodeHeightSlider.Margin = new Padding(0);
        nodeHeightSlider.SetMaximum(200);
        nodeHeightSlider.SetMinimum(50);
        nodeHeightSlider.Name = ResourceStrings.GetString(152845341);
        nodeHeightSlider.SetOrientation(Orientation.Vertical);
        nodeHeightSlider.SetTrackSize(new Size(33, 80));
        nodeHeightSlider.SetSmallChange(20);
        nodeHeightSlider.TabIndex = 82;
        nodeHeightSlider.SetTextTickStyle(TickStyle.None);
        nodeHeightSlider.SetTickColor(Color.Teal);
        nodeHeightSlider.SetTickFrequency(28);
        nodeHeightSlider.SetTickHeight(4);
        nodeHeightSlider.SetTrackerColor(Color.Teal);
        nodeHeightSlider.SetTrackerSize(new Size(16, 16));
        nodeHeightSlider.SetTrackLineColor(Color.FromArgb(90, 93, 90));
        nodeHeightSlider.SetTrackLineHeight(3);
        nodeHeightSlider.SetValue(90);
        nodeHeightSlider.AddScrollHandler(new EventHandler(NodeHeightSlider_Scroll));
        sizeSeparatorLabel.AutoSize = true;
        sizeSeparatorLabel.Location = new Point(96, 29);
        sizeSeparatorLabel.Name = ResourceStrings.GetString(152873491);
        sizeSeparatorLabel.Size = new Size(14, 13);
        sizeSeparatorLabel.TabIndex = 53;
        sizeSeparatorLabel.Text = ResourceStrings.GetString(152860942);
        nodeWidthUpDown.Location = new Point(50, 25);
        nodeWidthUpDown.Maximum = 200;
        nodeWidthUpDown.Minimum = 50;
        nodeWidthUpDown.Name = ResourceStrings.GetString(152845361);
        nodeWidthUpDown.Size = new Size(42, 20);
        nodeWidthUpDown.TabIndex = 54;
        nodeWidthUpDown.Value = 90;
        nodeWidthUpDown.ValueChanged += new EventHandler(NodeWidthUpDown_ValueChanged);
        nodeHeightUpDown.Location = new Point(113, 25);
        nodeHeightUpDown.Maximum = 200;
        nodeHeightUpDown.Minimum = 50;
        nodeHeightUpDown.Name = ResourceStrings.GetString(152845347);
        nodeHeightUpDown.Size = new Size(42, 20);
        nodeHeightUpDown.TabIndex = 54;
        nodeHeightUpDown.Value = 90;
        nodeHeightUpDown.ValueChanged += new EventHandler(NodeHeightUpDown_ValueChanged);
        sizingModeLabel.AutoSize = true;
        sizingModeLabel.Location = new Point(20, 31);
        sizingModeLabel.Name = ResourceStrings.GetString(152845396);
        sizingModeLabel.Size = new Size(63, 13);
        sizingModeLabel.TabIndex = 45;
        sizingModeLabel.Text = ResourceStrings.GetString(152845379);
        resizeModeComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
        resizeModeComboBox.FormattingEnabled = true;
        resizeModeComboBox.Items.AddRange(new object[] {
            ResourceStrings.GetString(152845428),
            ResourceStrings.GetString(152845412),
            ResourceStrings.GetString(152855358)});
        resizeModeComboBox.Location = new Point(100, 229);
        resizeModeComboBox.Name = ResourceStrings.GetString(152846227);
        resizeModeComboBox.Size = new Size(114, 21);
        resizeModeComboBox.TabIndex = 63;
        resizeModeComboBox.SelectedIndexChanged += new EventHandler(ResizeModeComboBox_SelectedIndexChanged);
        sizingModeComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
        sizingModeComboBox.FormattingEnabled = true;
        sizingModeComboBox.Items.AddRange(new object[] {
            ResourceStrings.GetString(152846217),
            ResourceStrings.GetString(152846264),
            ResourceStrings.GetString(152846250)});
        sizingModeComboBox.Location = new Point(100, 28);
        sizingModeComboBox.Name = ResourceStrings.GetString(152846303);
        sizingModeComboBox.Size = new Size(114, 21);
        sizingModeComboBox.TabIndex = 46;
        sizingModeComboBox.SelectedIndexChanged += new EventHandler(SizingModeComboBox_SelectedIndexChanged);
        levelTabPage.BackColor = SystemColors.Control;
        levelTabPage.Controls.Add(levelTabControl);
        levelTabPage.Location = new Point(4, 23);
        levelTabPage.Name = ResourceStrings.GetString(152846326);
        levelTabPage.Padding = new Padding(3);
        levelTabPage.Size = new Size(260, 585);
        levelTabPage.TabIndex = 1;
        levelTabPage.Text = ResourceStrings.GetString(152846311);
        levelTabControl.Controls.Add(levelNodeTabPage);
        levelTabControl.Controls.Add(levelTagTabPage);
        levelTabControl.Controls.Add(levelBackgroundTabPage);
        levelTabControl.Controls.Add(levelBorderTabPage);
        levelTabControl.SetDisplayStyle(TabStyle.Rounded);
        levelTabControl.GetStyleProvider().SetBorderColor(SystemColors.ControlDark);
        levelTabControl.GetStyleProvider().SetBorderColorHot(SystemColors.ControlDark);
        levelTabControl.GetStyleProvider().SetBorderColorSelected(Color.FromArgb(127, 157, 185));
        levelTabControl.GetStyleProvider().SetCloserColor(Color.DarkGray);
        levelTabControl.GetStyleProvider().SetFocusTrack(false);
        levelTabControl.GetStyleProvider().SetHotTrack(true);
        levelTabControl.GetStyleProvider().SetImageAlign(ContentAlignment.MiddleLeft);
        levelTabControl.GetStyleProvider().SetOpacity(1f);
        levelTabControl.GetStyleProvider().SetOverlap(0);
        levelTabControl.GetStyleProvider().Padding = new Point(6, 3);
        levelTabControl.GetStyleProvider().SetRadius(10);
        levelTabControl.GetStyleProvider().SetShowTabCloser(false);
        levelTabControl.GetStyleProvider().SetTextColor(SystemColors.ControlText);
        levelTabControl.GetStyleProvider().SetTextColorDisabled(SystemColors.ControlDark);
        levelTabControl.GetStyleProvider().SetTextColorSelected(SystemColors.ControlText);
        levelTabControl.Dock = DockStyle.Fill;
        levelTabControl.SetHotTrack(true);
        levelTabControl.Location = new Point(3, 3);
        levelTabControl.Name = ResourceStrings.GetString(152846099);
        levelTabControl.SelectedIndex = 0;
        levelTabControl.Size = new Size(254, 579);
        levelTabControl.TabIndex = 83;
        levelTabControl.SelectedIndexChanged += new EventHandler(LevelTabControl_SelectedIndexChanged);
        levelNodeTabPage.BackColor = SystemColors.Control;
        levelNodeTabPage.Controls.Add(levelPhotoList);
        levelNodeTabPage.Controls.Add(levelNodeBrushEditor);
        levelNodeTabPage.Location = new Point(4, 23);
        levelNodeTabPage.Name = ResourceStrings.GetString(152846089);
        levelNodeTabPage.Padding = new Padding(3);
        levelNodeTabPage.Size = new Size(246, 552);
        levelNodeTabPage.TabIndex = 3;
        levelNodeTabPage.Text = ResourceStrings.GetString(152846134);
        levelPhotoList.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left;
        levelPhotoList.Location = new Point(4, 5);
        levelPhotoList.Name = ResourceStrings.GetString(152846115);
        levelPhotoList.Size = new Size(120, 547);
        levelPhotoList.TabIndex = 81;
        levelNodeBrushEditor.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left;
        levelNodeBrushEditor.Location = new Point(124, 5);
        levelNodeBrushEditor.Name = ResourceStrings.GetString(152846160);
        levelNodeBrushEditor.Size = new Size(120, 547);
        levelNodeBrushEditor.TabIndex = 80;
        levelNodeBrushEditor.Tag = ResourceStrings.GetString(152846172);
        levelNodeBrushEditor.Title = ResourceStrings.GetString(152847650);
        levelTagTabPage.BackColor = SystemColors.Control;
        levelTagTabPage.Controls.Add(levelTagBrushEditor);
        levelTagTabPage.Controls.Add(levelTagBackgroundEditor);
        levelTagTabPage.Location = new Point(4, 23);
        levelTagTabPage.Name = ResourceStrings.GetString(152846151);
        levelTagTabPage.Padding = new Padding(3);
        levelTagTabPage.Size = new Size(246, 549);
        levelTagTabPage.TabIndex = 0;
        levelTagTabPage.Text = ResourceStrings.GetString(152846197);
        levelTagBrushEditor.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left;
        levelTagBrushEditor.Location = new Point(4, 5);
        levelTagBrushEditor.Name = ResourceStrings.GetString(152846207);
        levelTagBrushEditor.Size = new Size(120, 540);
        levelTagBrushEditor.TabIndex = 82;
        levelTagBrushEditor.Tag = ResourceStrings.GetString(152846191);
        levelTagBrushEditor.Title = ResourceStrings.GetString(152845979);
        levelTagBackgroundEditor.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left;
        levelTagBackgroundEditor.Location = new Point(124, 5);
        levelTagBackgroundEditor.Name = ResourceStrings.GetString(152846001);
        levelTagBackgroundEditor.Size = new Size(120, 540);
        levelTagBackgroundEditor.TabIndex = 83;
        levelTagBackgroundEditor.Tag = ResourceStrings.GetString(152845985);
        levelTagBackgroundEditor.Title = ResourceStrings.GetString(152845997);
        levelBackgroundTabPage.BackColor = SystemColors.Control;
        levelBackgroundTabPage.Controls.Add(levelBackgroundGroupBox);
        levelBackgroundTabPage.Location = new Point(4, 23);
        levelBackgroundTabPage.Name = ResourceStrings.GetString(152846047);
        levelBackgroundTabPage.Padding = new Padding(3);
        levelBackgroundTabPage.Size = new Size(246, 549);
        levelBackgroundTabPage.TabIndex = 1;
        levelBackgroundTabPage.Text = ResourceStrings.GetString(152846026);
        levelBackgroundGroupBox.Controls.Add(levelBackgroundHintLabel);
        levelBackgroundGroupBox.Controls.Add(levelBackgroundEditor1);
        levelBackgroundGroupBox.Controls.Add(levelBackgroundEditor2);
        levelBackgroundGroupBox.Dock = DockStyle.Fill;
        levelBackgroundGroupBox.Location = new Point(3, 3);
        levelBackgroundGroupBox.Margin = new Padding(0);
        levelBackgroundGroupBox.Name = ResourceStrings.GetString(152846069);
        levelBackgroundGroupBox.Padding = new Padding(0);
        levelBackgroundGroupBox.Size = new Size(240, 543);
        levelBackgroundGroupBox.TabIndex = 83;
        levelBackgroundGroupBox.TabStop = false;
        levelBackgroundHintLabel.AutoSize = true;
        levelBackgroundHintLabel.Location = new Point(2, 531);
        levelBackgroundHintLabel.Name = ResourceStrings.GetString(152846078);
        levelBackgroundHintLabel.Size = new Size(188, 13);
        levelBackgroundHintLabel.TabIndex = 82;
        levelBackgroundHintLabel.Text = ResourceStrings.GetString(152846060);
        levelBackgroundEditor1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left;
        levelBackgroundEditor1.Location = new Point(1, 2);
        levelBackgroundEditor1.Name = ResourceStrings.GetString(152845882);
        levelBackgroundEditor1.Size = new Size(120, 523);
        levelBackgroundEditor1.TabIndex = 81;
        levelBackgroundEditor1.Tag = ResourceStrings.GetString(152845869);
        levelBackgroundEditor1.Title = ResourceStrings.GetString(152845912);
        levelBackgroundEditor2.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left;
        levelBackgroundEditor2.Location = new Point(121, 2);
        levelBackgroundEditor2.Name = ResourceStrings.GetString(152845937);
        levelBackgroundEditor2.Size = new Size(120, 523);
        levelBackgroundEditor2.TabIndex = 81;
        levelBackgroundEditor2.Tag = ResourceStrings.GetString(152845921);
        levelBackgroundEditor2.Title = ResourceStrings.GetString(152845933);
        levelBorderTabPage.BackColor = SystemColors.Control;
        levelBorderTabPage.Controls.Add(levelBorderGroupBox);
        levelBorderTabPage.Location = new Point(4, 23);
        levelBorderTabPage.Margin = new Padding(0);
        levelBorderTabPage.Name = ResourceStrings.GetString(152842627);
        levelBorderTabPage.Size = new Size(246, 549);
        levelBorderTabPage.TabIndex = 2;
        levelBorderTabPage.Text = ResourceStrings.GetString(152842675);
        levelBorderGroupBox.Controls.Add(levelBorderHintLabel);
        levelBorderGroupBox.Controls.Add(levelBorderEditor);
        levelBorderGroupBox.Dock = DockStyle.Fill;
        levelBorderGroupBox.Location = new Point(0, 0);
        levelBorderGroupBox.Margin = new Padding(0);
        levelBorderGroupBox.Name = ResourceStrings.GetString(152842687);
        levelBorderGroupBox.Padding = new Padding(0);
        levelBorderGroupBox.Size = new Size(246, 549);
        levelBorderGroupBox.TabIndex = 82;
        levelBorderGroupBox.TabStop = false;
        levelBorderHintLabel.AutoSize = true;
        levelBorderHintLabel.Location = new Point(3, 533);
        levelBorderHintLabel.Name = ResourceStrings.GetString(152842669);
        levelBorderHintLabel.Size = new Size(211, 13);
        levelBorderHintLabel.TabIndex = 83;
        levelBorderHintLabel.Text = ResourceStrings.GetString(152842715);
        levelBorderEditor.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left;
        levelBorderEditor.Location = new Point(3, 5);
        levelBorderEditor.Name = ResourceStrings.GetString(152842733);
        levelBorderEditor.Size = new Size(120, 522);
        levelBorderEditor.TabIndex = 81;
        levelBorderEditor.Tag = ResourceStrings.GetString(152842520);
        levelBorderEditor.Title = ResourceStrings.GetString(152842499);
        elementsTabPage.BackColor = SystemColors.Control;
        elementsTabPage.Controls.Add(elementTabControl);
        elementsTabPage.Location = new Point(4, 23);
        elementsTabPage.Name = ResourceStrings.GetString(152842555);
        elementsTabPage.Size = new Size(260, 585);
        elementsTabPage.TabIndex = 2;
        elementsTabPage.Text = ResourceStrings.GetString(152842540);
        elementTabControl.Controls.Add(connectorTabPage);
        elementTabControl.Controls.Add(nodeFontTabPage);
        elementTabControl.Controls.Add(titleFontTabPage);
        elementTabControl.Controls.Add(textFontTabPage);
        elementTabControl.Controls.Add(tagFontTabPage);
        elementTabControl.SetDisplayStyle(TabStyle.Rounded);
        elementTabControl.GetStyleProvider().SetBorderColor(SystemColors.ControlDark);
        elementTabControl.GetStyleProvider().SetBorderColorHot(SystemColors.ControlDark);
        elementTabControl.GetStyleProvider().SetBorderColorSelected(Color.FromArgb(127, 157, 185));
        elementTabControl.GetStyleProvider().SetCloserColor(Color.DarkGray);
        elementTabControl.GetStyleProvider().SetFocusTrack(false);
        elementTabControl.GetStyleProvider().SetHotTrack(true);
        elementTabControl.GetStyleProvider().SetImageAlign(ContentAlignment.MiddleLeft);
        elementTabControl.GetStyleProvider().SetOpacity(1f);
        elementTabControl.GetStyleProvider().SetOverlap(0);
        elementTabControl.GetStyleProvider().Padding = new Point(6, 3);
        elementTabControl.GetStyleProvider().SetRadius(10);
        elementTabControl.GetStyleProvider().SetShowTabCloser(false);
        elementTabControl.GetStyleProvider().SetTextColor(SystemColors.ControlText);
        elementTabControl.GetStyleProvider().SetTextColorDisabled(SystemColors.ControlDark);
        elementTabControl.GetStyleProvider().SetTextColorSelected(SystemColors.ControlText);
        elementTabControl.Dock = DockStyle.Fill;
        elementTabControl.SetHotTrack(true);
        elementTabControl.Location = new Point(0, 0);
        elementTabControl.Name = ResourceStrings.GetString(152842588);
        elementTabControl.SelectedIndex = 0;
        elementTabControl.Size = new Size(260, 585);
        elementTabControl.TabIndex = 84;
        elementTabControl.Tag = string.Empty;
        connectorTabPage.BackColor = SystemColors.Control;
        connectorTabPage.Controls.Add(connectorPanel);
        connectorTabPage.Controls.Add(expandRightCheckBox);
        connectorTabPage.Location = new Point(4, 23);
        connectorTabPage.Name = ResourceStrings.GetString(152842608);
        connectorTabPage.Padding = new Padding(3);
        connectorTabPage.Size = new Size(252, 558);
        connectorTabPage.TabIndex = 0;
        connectorTabPage.Text = ResourceStrings.GetString(152842594);
        connectorPanel.SetGradientStartColor(SystemColors.Control);
        connectorPanel.SetGradientEndColor(Color.White);
        connectorPanel.SetBorderStyle(BorderedPanel.PanelBorderStyle.Rounded);
        connectorPanel.SetBorderColor(Color.Black);
        connectorPanel.SetBorderWidth(1f);
        connectorPanel.Controls.Add(connectorTypeLabel);
        connectorPanel.Controls.Add(connectorTypeComboBox);
        connectorPanel.Controls.Add(connectorBrushLabel);
        connectorPanel.Controls.Add(connectorBrushButton);
        connectorPanel.SetCaptionColor(Color.White);
        connectorPanel.SetCaptionImage(null);
        connectorPanel.SetCaption(ResourceStrings.GetString(152842602));
        connectorPanel.Location = new Point(17, 18);
        connectorPanel.Name = ResourceStrings.GetString(152856666);
        connectorPanel.Padding = new Padding(20);
        connectorPanel.SetShowCaptionImage(false);
        connectorPanel.SetCornerRadius(10);
        connectorPanel.SetShadowColor(Color.DarkGray);
        connectorPanel.SetShowShadow(false);
        connectorPanel.SetShadowOffset(3);
        connectorPanel.Size = new Size(219, 151);
        connectorPanel.TabIndex = 86;
        connectorTypeLabel.AutoSize = true;
        connectorTypeLabel.Location = new Point(23, 49);
        connectorTypeLabel.Name = ResourceStrings.GetString(152842394);
        connectorTypeLabel.Size = new Size(82, 13);
        connectorTypeLabel.TabIndex = 62;
        connectorTypeLabel.Text = ResourceStrings.GetString(152842376);
        connectorTypeComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
        connectorTypeComboBox.FormattingEnabled = true;
        connectorTypeComboBox.Items.AddRange(new object[] {
            ResourceStrings.GetString(152842430),
            ResourceStrings.GetString(152842413),
            ResourceStrings.GetString(152842456)});
        connectorTypeComboBox.Location = new Point(115, 45);
        connectorTypeComboBox.Name = ResourceStrings.GetString(152842437);
        connectorTypeComboBox.Size = new Size(93, 21);
        connectorTypeComboBox.TabIndex = 63;
        connectorTypeComboBox.SelectedIndexChanged += new EventHandler(ConnectorTypeComboBox_SelectedIndexChanged);
        connectorBrushLabel.AutoSize = true;
        connectorBrushLabel.Location = new Point(23, 98);
        connectorBrushLabel.Name = ResourceStrings.GetString(152842493);
        connectorBrushLabel.Size = new Size(86, 13);
        connectorBrushLabel.TabIndex = 80;
        connectorBrushLabel.Text = ResourceStrings.GetString(152842475);
        connectorBrushButton.BackgroundImageLayout = ImageLayout.Stretch;
        connectorBrushButton.Location = new Point(144, 72);
        connectorBrushButton.Name = ResourceStrings.GetString(152842241);
        connectorBrushButton.Size = new Size(64, 64);
        connectorBrushButton.TabIndex = 81;
        connectorBrushButton.Text = ResourceStrings.GetString(152847452);
        connectorBrushButton.UseVisualStyleBackColor = true;
        connectorBrushButton.Click += new EventHandler(ConnectorBrushButton_Click);
        nodeFontTabPage.BackColor = SystemColors.Control;
        nodeFontTabPage.Controls.Add(nodeFontBrushEditor);
        nodeFontTabPage.Controls.Add(nodeFontEditor);
        nodeFontTabPage.Location = new Point(4, 23);
        nodeFontTabPage.Name = ResourceStrings.GetString(152842297);
        nodeFontTabPage.Padding = new Padding(3);
        nodeFontTabPage.Size = new Size(252, 555);
        nodeFontTabPage.TabIndex = 3;
        nodeFontTabPage.Text = ResourceStrings.GetString(152846134);
        nodeFontBrushEditor.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left;
        nodeFontBrushEditor.Location = new Point(0, 198);
        nodeFontBrushEditor.Name = ResourceStrings.GetString(152842278);
        nodeFontBrushEditor.Size = new Size(120, 326);
        nodeFontBrushEditor.TabIndex = 84;
        nodeFontBrushEditor.Tag = ResourceStrings.GetString(152842334);
        nodeFontBrushEditor.Title = ResourceStrings.GetString(152842312);
        nodeFontEditor.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
        nodeFontEditor.Location = new Point(-1, 3);
        nodeFontEditor.Name = ResourceStrings.GetString(152842343);
        nodeFontEditor.Size = new Size(253, 196);
        nodeFontEditor.TabIndex = 83;
        nodeFontEditor.Tag = ResourceStrings.GetString(152843166);
        nodeFontEditor.Title = ResourceStrings.GetString(152843149);
        titleFontTabPage.BackColor = SystemColors.Control;
        titleFontTabPage.Controls.Add(titleFontBrushEditor);
        titleFontTabPage.Controls.Add(titleFontEditor);
        titleFontTabPage.Location = new Point(4, 23);
        titleFontTabPage.Name = ResourceStrings.GetString(152843177);
        titleFontTabPage.Padding = new Padding(3);
        titleFontTabPage.Size = new Size(252, 555);
        titleFontTabPage.TabIndex = 1;
        titleFontTabPage.Text = ResourceStrings.GetString(152876470);
        titleFontBrushEditor.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left;
        titleFontBrushEditor.Location = new Point(0, 198);
        titleFontBrushEditor.Name = ResourceStrings.GetString(152843225);
        titleFontBrushEditor.Size = new Size(120, 326);
        titleFontBrushEditor.TabIndex = 86;
        titleFontBrushEditor.Tag = ResourceStrings.GetString(152843214);
        titleFontBrushEditor.Title = ResourceStrings.GetString(152843257);
        titleFontEditor.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
        titleFontEditor.Location = new Point(-1, 3);
        titleFontEditor.Name = ResourceStrings.GetString(152843029);
        titleFontEditor.Size = new Size(253, 196);
        titleFontEditor.TabIndex = 85;
        titleFontEditor.Tag = ResourceStrings.GetString(152843018);
        titleFontEditor.Title = ResourceStrings.GetString(152843065);
        textFontTabPage.BackColor = SystemColors.Control;
        textFontTabPage.Controls.Add(textFontBrushEditor);
        textFontTabPage.Controls.Add(textFontEditor);
        textFontTabPage.Location = new Point(4, 23);
        textFontTabPage.Margin = new Padding(0);
        textFontTabPage.Name = ResourceStrings.GetString(152843091);
        textFontTabPage.Size = new Size(252, 555);
        textFontTabPage.TabIndex = 2;
        textFontTabPage.Text = ResourceStrings.GetString(152875881);
        textFontBrushEditor.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left;
        textFontBrushEditor.Location = new Point(0, 198);
        textFontBrushEditor.Name = ResourceStrings.GetString(152843072);
        textFontBrushEditor.Size = new Size(120, 326);
        textFontBrushEditor.TabIndex = 86;
        textFontBrushEditor.Tag = ResourceStrings.GetString(152843126);
        textFontBrushEditor.Title = ResourceStrings.GetString(152843105);
        textFontEditor.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
        textFontEditor.Location = new Point(-1, 3);
        textFontEditor.Name = ResourceStrings.GetString(152842906);
        textFontEditor.Size = new Size(253, 196);
        textFontEditor.TabIndex = 85;
        textFontEditor.Tag = ResourceStrings.GetString(152842928);
        textFontEditor.Title = ResourceStrings.GetString(152842943);
        tagFontTabPage.BackColor = SystemColors.Control;
        tagFontTabPage.Controls.Add(tagAlignPanel);
        tagFontTabPage.Controls.Add(tagFontEditor);
        tagFontTabPage.Location = new Point(4, 23);
        tagFontTabPage.Name = ResourceStrings.GetString(152842966);
        tagFontTabPage.Padding = new Padding(3);
        tagFontTabPage.Size = new Size(252, 555);
        tagFontTabPage.TabIndex = 4;
        tagFontTabPage.Text = ResourceStrings.GetString(152846197);
        tagAlignPanel.SetGradientStartColor(SystemColors.Control);
        tagAlignPanel.SetGradientEndColor(Color.White);
        tagAlignPanel.SetBorderStyle(BorderedPanel.PanelBorderStyle.Rounded);
        tagAlignPanel.SetBorderColor(Color.Black);
        tagAlignPanel.SetBorderWidth(1f);
        tagAlignPanel.Controls.Add(tagWidthLabel);
        tagAlignPanel.Controls.Add(tagWidthSlider);
        tagAlignPanel.Controls.Add(tagHorizontalAlignComboBox);
        tagAlignPanel.Controls.Add(tagVerticalAlignComboBox);
        tagAlignPanel.Controls.Add(tagHorizontalAlignLabel);
        tagAlignPanel.Controls.Add(tagVerticalAlignLabel);
        tagAlignPanel.SetCaptionColor(Color.White);
        tagAlignPanel.SetCaptionImage(null);
        tagAlignPanel.SetCaption(ResourceStrings.GetString(152846197));
        tagAlignPanel.Location = new Point(9, 205);
        tagAlignPanel.Name = ResourceStrings.GetString(152842948);
        tagAlignPanel.Padding = new Padding(20);
        tagAlignPanel.SetShowCaptionImage(false);
        tagAlignPanel.SetCornerRadius(10);
        tagAlignPanel.SetShadowColor(Color.DarkGray);
        tagAlignPanel.SetShowShadow(false);
        tagAlignPanel.SetShadowOffset(3);
        tagAlignPanel.Size = new Size(234, 154);
        tagAlignPanel.TabIndex = 86;
        tagWidthLabel.AutoSize = true;
        tagWidthLabel.Location = new Point(10, 91);
        tagWidthLabel.Name = ResourceStrings.GetString(152842999);
        tagWidthLabel.Size = new Size(35, 13);
        tagWidthLabel.TabIndex = 87;
        tagWidthLabel.Text = ResourceStrings.GetString(152875531);
        tagWidthSlider.BackColor = Color.Transparent;
        tagWidthSlider.SetBorderColor(SystemColors.ActiveBorder);
        tagWidthSlider.Font = new Font(ResourceStrings.GetString(152870980), 8.25f, FontStyle.Bold, GraphicsUnit.Point, (byte)0);
        tagWidthSlider.ForeColor = Color.FromArgb(123, 125, 123);
        tagWidthSlider.SetIndentHeight(6);
        tagWidthSlider.SetLargeChange(10);
        tagWidthSlider.Location = new Point(8, 98);
        tagWidthSlider.Margin = new Padding(0);
        tagWidthSlider.SetMaximum(50);
        tagWidthSlider.SetMinimum(0);
        tagWidthSlider.Name = ResourceStrings.GetString(152842981);
        tagWidthSlider.SetTrackSize(new Size(222, 47));
        tagWidthSlider.TabIndex = 88;
        tagWidthSlider.SetTickColor(Color.OliveDrab);
        tagWidthSlider.SetTickFrequency(10);
        tagWidthSlider.SetTickHeight(4);
        tagWidthSlider.SetTrackerColor(Color.OliveDrab);
        tagWidthSlider.SetTrackerSize(new Size(16, 16));
        tagWidthSlider.SetTrackLineColor(Color.FromArgb(90, 93, 90));
        tagWidthSlider.SetTrackLineHeight(3);
        tagWidthSlider.SetValue(25);
        tagWidthSlider.AddValueChangedHandler(new DecimalChangedHandler(TagWidthSlider_ValueChanged));
        tagHorizontalAlignComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
        tagHorizontalAlignComboBox.FormattingEnabled = true;
        tagHorizontalAlignComboBox.Items.AddRange(new object[] {
            ResourceStrings.GetString(152876005),
            ResourceStrings.GetString(152842775),
            ResourceStrings.GetString(152875803)});
        tagHorizontalAlignComboBox.Location = new Point(128, 57);
        tagHorizontalAlignComboBox.Name = ResourceStrings.GetString(152842754);
        tagHorizontalAlignComboBox.Size = new Size(95, 21);
        tagHorizontalAlignComboBox.TabIndex = 80;
        tagHorizontalAlignComboBox.SelectedIndexChanged += new EventHandler(TagHorizontalAlignComboBox_SelectedIndexChanged);
        tagVerticalAlignComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
        tagVerticalAlignComboBox.FormattingEnabled = true;
        tagVerticalAlignComboBox.Items.AddRange(new object[] {
            ResourceStrings.GetString(152875827),
            ResourceStrings.GetString(152842775),
            ResourceStrings.GetString(152875841)});
        tagVerticalAlignComboBox.Location = new Point(128, 31);
        tagVerticalAlignComboBox.Name = ResourceStrings.GetString(152842803);
        tagVerticalAlignComboBox.Size = new Size(95, 21);
        tagVerticalAlignComboBox.TabIndex = 80;
        tagVerticalAlignComboBox.SelectedIndexChanged += new EventHandler(TagVerticalAlignComboBox_SelectedIndexChanged);
        tagHorizontalAlignLabel.AutoSize = true;
        tagHorizontalAlignLabel.Location = new Point(10, 60);
        tagHorizontalAlignLabel.Name = ResourceStrings.GetString(152842784);
        tagHorizontalAlignLabel.Size = new Size(103, 13);
        tagHorizontalAlignLabel.TabIndex = 2;
        tagHorizontalAlignLabel.Text = ResourceStrings.GetString(152842798);
        tagVerticalAlignLabel.AutoSize = true;
        tagVerticalAlignLabel.Location = new Point(10, 34);
        tagVerticalAlignLabel.Name = ResourceStrings.GetString(152842827);
        tagVerticalAlignLabel.Size = new Size(91, 13);
        tagVerticalAlignLabel.TabIndex = 2;
        tagVerticalAlignLabel.Text = ResourceStrings.GetString(152842873);
        tagFontEditor.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
        tagFontEditor.Location = new Point(-1, 3);
        tagFontEditor.Name = ResourceStrings.GetString(152843664);
        tagFontEditor.Size = new Size(253, 196);
        tagFontEditor.TabIndex = 85;
        tagFontEditor.Tag = ResourceStrings.GetString(152843655);
        tagFontEditor.Title = ResourceStrings.GetString(152843698);
        nodeTabPage.BackColor = SystemColors.Control;
        nodeTabPage.Controls.Add(nodeTabControl);
        nodeTabPage.Location = new Point(4, 21);
        nodeTabPage.Name = ResourceStrings.GetString(152843690);
        nodeTabPage.Padding = new Padding(3);
        nodeTabPage.Size = new Size(274, 618);
        nodeTabPage.TabIndex = 0;
        nodeTabPage.Text = ResourceStrings.GetString(152846134);
        nodeTabControl.Controls.Add(nodePropertiesTabPage);
        nodeTabControl.Controls.Add(nodeLayoutTabPage);
        nodeTabControl.SetDisplayStyle(TabStyle.Angled);
        nodeTabControl.GetStyleProvider().SetBorderColor(SystemColors.ControlDark);
        nodeTabControl.GetStyleProvider().SetBorderColorHot(SystemColors.ControlDark);
        nodeTabControl.GetStyleProvider().SetBorderColorSelected(Color.FromArgb(127, 157, 185));
        nodeTabControl.GetStyleProvider().SetCloserColor(Color.DarkGray);
        nodeTabControl.GetStyleProvider().SetFocusTrack(false);
        nodeTabControl.GetStyleProvider().SetHotTrack(true);
        nodeTabControl.GetStyleProvider().SetImageAlign(ContentAlignment.MiddleRight);
        nodeTabControl.GetStyleProvider().SetOpacity(1f);
        nodeTabControl.GetStyleProvider().SetOverlap(7);
        nodeTabControl.GetStyleProvider().Padding = new Point(10, 3);
        nodeTabControl.GetStyleProvider().SetRadius(10);
        nodeTabControl.GetStyleProvider().SetShowTabCloser(false);
        nodeTabControl.GetStyleProvider().SetTextColor(SystemColors.ControlText);
        nodeTabControl.GetStyleProvider().SetTextColorDisabled(SystemColors.ControlDark);
        nodeTabControl.GetStyleProvider().SetTextColorSelected(SystemColors.ControlText);
        nodeTabControl.Dock = DockStyle.Fill;
        nodeTabControl.SetHotTrack(true);
        nodeTabControl.Location = new Point(3, 3);
        nodeTabControl.Margin = new Padding(0);
        nodeTabControl.Name = ResourceStrings.GetString(152843737);
        nodeTabControl.SelectedIndex = 0;
        nodeTabControl.Size = new Size(268, 612);
        nodeTabControl.TabIndex = 81;
        nodePropertiesTabPage.BackColor = SystemColors.Control;
        nodePropertiesTabPage.Controls.Add(nodeGroupBox);
        nodePropertiesTabPage.Location = new Point(4, 23);
        nodePropertiesTabPage.Name = ResourceStrings.GetString(152843720);
        nodePropertiesTabPage.Padding = new Padding(3);
        nodePropertiesTabPage.Size = new Size(260, 585);
        nodePropertiesTabPage.TabIndex = 0;
        nodePropertiesTabPage.Text = ResourceStrings.GetString(152857303);
        nodeGroupBox.Controls.Add(captionLabel);
        nodeGroupBox.Controls.Add(nodeTextPanel);
        nodeGroupBox.Controls.Add(photoPanel);
        nodeGroupBox.Controls.Add(nodeStylePanel);
        nodeGroupBox.Dock = DockStyle.Fill;
        nodeGroupBox.Location = new Point(3, 3);
        nodeGroupBox.Margin = new Padding(0);
        nodeGroupBox.Name = ResourceStrings.GetString(152843769);
        nodeGroupBox.Padding = new Padding(0);
        nodeGroupBox.Size = new Size(254, 579);
        nodeGroupBox.TabIndex = 81;
        nodeGroupBox.TabStop = false;
        nodeTextPanel.SetGradientStartColor(SystemColors.Control);
        nodeTextPanel.SetGradientEndColor(Color.White);
        nodeTextPanel.SetBorderStyle(BorderedPanel.PanelBorderStyle.Rounded);
        nodeTextPanel.SetBorderColor(Color.Black);
        nodeTextPanel.SetBorderWidth(1f);
        nodeTextPanel.Controls.Add(selectTagButton);
        nodeTextPanel.Controls.Add(nodeTagTextBox);
        nodeTextPanel.Controls.Add(nodeTextBox);
        nodeTextPanel.Controls.Add(nodeTextLabel);
        nodeTextPanel.Controls.Add(tagLabel);
        nodeTextPanel.Controls.Add(nodeTextHintLabel);
        nodeTextPanel.Controls.Add(tagVisibleCheckBox);
        nodeTextPanel.SetCaptionColor(Color.White);
        nodeTextPanel.SetCaptionImage(null);
        nodeTextPanel.SetCaption(ResourceStrings.GetString(152843748));
        nodeTextPanel.Location = new Point(17, 9);
        nodeTextPanel.Name = ResourceStrings.GetString(152843538);
        nodeTextPanel.Padding = new Padding(20);
        nodeTextPanel.SetShowCaptionImage(false);
        nodeTextPanel.SetCornerRadius(10);
        nodeTextPanel.SetShadowColor(Color.DarkGray);
        nodeTextPanel.SetShowShadow(false);
        nodeTextPanel.SetShadowOffset(3);
        nodeTextPanel.Size = new Size(219, 167);
        nodeTextPanel.TabIndex = 80;
        selectTagButton.FlatStyle = FlatStyle.Flat;
        selectTagButton.Image = ImageResources.GetEditImage();
        selectTagButton.Location = new Point(187, 137);
        selectTagButton.Name = ResourceStrings.GetString(152843533);
        selectTagButton.Size = new Size(22, 20);
        selectTagButton.TabIndex = 85;
        selectTagButton.Click += new EventHandler(SelectTagButton_Click);
        nodeTagTextBox.BorderStyle = BorderStyle.FixedSingle;
        nodeTagTextBox.Location = new Point(10, 137);
        nodeTagTextBox.Name = ResourceStrings.GetString(152843579);
        nodeTagTextBox.Size = new Size(177, 20);
        nodeTagTextBox.TabIndex = 4;
        nodeTagTextBox.Leave += new EventHandler(NodeTagTextBox_Leave);
        nodeTextBox.BorderStyle = BorderStyle.FixedSingle;
        nodeTextBox.Location = new Point(9, 46);
        nodeTextBox.Multiline = true;
        nodeTextBox.Name = ResourceStrings.GetString(152843562);
        nodeTextBox.Size = new Size(200, 67);
        nodeTextBox.TabIndex = 4;
        nodeTextBox.Leave += new EventHandler(NodeTextBox_Leave);
        nodeTextLabel.AutoSize = true;
        nodeTextLabel.Location = new Point(7, 30);
        nodeTextLabel.Name = ResourceStrings.GetString(152843613);
        nodeTextLabel.Size = new Size(28, 13);
        nodeTextLabel.TabIndex = 2;
        nodeTextLabel.Text = ResourceStrings.GetString(152875881);
        tagLabel.AutoSize = true;
        tagLabel.Location = new Point(7, 121);
        tagLabel.Name = ResourceStrings.GetString(152843595);
        tagLabel.Size = new Size(26, 13);
        tagLabel.TabIndex = 2;
        tagLabel.Text = ResourceStrings.GetString(152846197);
        nodeTextHintLabel.AutoSize = true;
        nodeTextHintLabel.Location = new Point(103, 30);
        nodeTextHintLabel.Name = ResourceStrings.GetString(152876689);
        nodeTextHintLabel.Size = new Size(106, 13);
        nodeTextHintLabel.TabIndex = 2;
        nodeTextHintLabel.Text = ResourceStrings.GetString(152843638);
        tagVisibleCheckBox.AutoSize = true;
        tagVisibleCheckBox.Location = new Point(129, 119);
        tagVisibleCheckBox.Name = ResourceStrings.GetString(152843417);
        tagVisibleCheckBox.Size = new Size(87, 17);
        tagVisibleCheckBox.TabIndex = 84;
        tagVisibleCheckBox.Text = ResourceStrings.GetString(152843404);
        tagVisibleCheckBox.UseVisualStyleBackColor = true;
        tagVisibleCheckBox.CheckedChanged += new EventHandler(TagVisibleCheckBox_CheckedChanged);
        photoPanel.SetGradientStartColor(SystemColors.Control);
        photoPanel.SetGradientEndColor(Color.White);
        photoPanel.SetBorderStyle(BorderedPanel.PanelBorderStyle.Rounded);
        photoPanel.SetBorderColor(Color.Black);
        photoPanel.SetBorderWidth(1f);
        photoPanel.Controls.Add(photoLevelLink);
        photoPanel.Controls.Add(defaultPhotoRadio);
        photoPanel.Controls.Add(noPhotoRadio);
        photoPanel.Controls.Add(customPhotoRadio);
        photoPanel.Controls.Add(photoButton);
        photoPanel.SetCaptionColor(Color.White);
        photoPanel.SetCaptionImage(null);
        photoPanel.SetCaption(ResourceStrings.GetString(152843425));
        photoPanel.Location = new Point(17, 410);
        photoPanel.Name = ResourceStrings.GetString(152843472);
        photoPanel.Padding = new Padding(20);
        photoPanel.SetShowCaptionImage(false);
        photoPanel.SetCornerRadius(10);
        photoPanel.SetShadowColor(Color.DarkGray);
        photoPanel.SetShowShadow(false);
        photoPanel.SetShadowOffset(3);
        photoPanel.Size = new Size(219, 119);
        photoPanel.TabIndex = 80;
        photoLevelLink.AutoSize = true;
        photoLevelLink.LinkBehavior = LinkBehavior.HoverUnderline;
        photoLevelLink.Location = new Point(84, 34);
        photoLevelLink.Name = ResourceStrings.GetString(152843465);
        photoLevelLink.Size = new Size(42, 13);
        photoLevelLink.TabIndex = 85;
        photoLevelLink.TabStop = true;
        photoLevelLink.Text = ResourceStrings.GetString(152843514);
        photoLevelLink.LinkClicked += new LinkLabelLinkClickedEventHandler(LevelLink_LinkClicked);
        defaultPhotoRadio.AutoSize = true;
        defaultPhotoRadio.Checked = true;
        defaultPhotoRadio.Location = new Point(23, 32);
        defaultPhotoRadio.Name = ResourceStrings.GetString(152843496);
        defaultPhotoRadio.Size = new Size(51, 17);
        defaultPhotoRadio.TabIndex = 81;
        defaultPhotoRadio.TabStop = true;
        defaultPhotoRadio.Text = ResourceStrings.GetString(152846311);
        defaultPhotoRadio.UseVisualStyleBackColor = true;
        defaultPhotoRadio.Click += new EventHandler(DefaultPhotoRadio_Click);
        noPhotoRadio.AutoSize = true;
        noPhotoRadio.Location = new Point(23, 79);
        noPhotoRadio.Name = ResourceStrings.GetString(152843288);
        noPhotoRadio.Size = new Size(51, 17);
        noPhotoRadio.TabIndex = 80;
        noPhotoRadio.Text = ResourceStrings.GetString(152855358);
        noPhotoRadio.UseVisualStyleBackColor = true;
        noPhotoRadio.Click += new EventHandler(NoPhotoRadio_Click);
        customPhotoRadio.AutoSize = true;
        customPhotoRadio.Location = new Point(23, 56);
        customPhotoRadio.Name = ResourceStrings.GetString(152843273);
        customPhotoRadio.Size = new Size(60, 17);
        customPhotoRadio.TabIndex = 80;
        customPhotoRadio.Text = ResourceStrings.GetString(152843320);
        customPhotoRadio.UseVisualStyleBackColor = true;
        customPhotoRadio.Click += new EventHandler(CustomPhotoRadio_Click);
        photoButton.BackgroundImageLayout = ImageLayout.Stretch;
        photoButton.Enabled = false;
        photoButton.Location = new Point(146, 34);
        photoButton.Name = ResourceStrings.GetString(152843303);
        photoButton.Size = new Size(64, 64);
        photoButton.TabIndex = 79;
        photoButton.Text = ResourceStrings.GetString(152847452);
        photoButton.UseVisualStyleBackColor = true;
        photoButton.Click += new EventHandler(PhotoButton_Click);
        nodeStylePanel.SetGradientStartColor(SystemColors.Control);
        nodeStylePanel.SetGradientEndColor(Color.White);
        nodeStylePanel.SetBorderStyle(BorderedPanel.PanelBorderStyle.Rounded);
        nodeStylePanel.SetBorderColor(Color.Black);
        nodeStylePanel.SetBorderWidth(1f);
        nodeStylePanel.Controls.Add(styleLevelLink);
        nodeStylePanel.Controls.Add(nodeBackgroundButton);
        nodeStylePanel.Controls.Add(tagBackgroundGroupBox);
        nodeStylePanel.Controls.Add(tagStyleRadio);
        nodeStylePanel.Controls.Add(customStyleRadio);
        nodeStylePanel.Controls.Add(defaultStyleRadio);
        nodeStylePanel.Controls.Add(nodeTileCheckBox);
        nodeStylePanel.SetCaptionColor(Color.White);
        nodeStylePanel.SetCaptionImage(null);
        nodeStylePanel.SetCaption(ResourceStrings.GetString(152843352));
        nodeStylePanel.Location = new Point(17, 199);
        nodeStylePanel.Name = ResourceStrings.GetString(152843342);
        nodeStylePanel.Padding = new Padding(20);
        nodeStylePanel.SetShowCaptionImage(false);
        nodeStylePanel.SetCornerRadius(10);
        nodeStylePanel.SetShadowColor(Color.DarkGray);
        nodeStylePanel.SetShowShadow(false);
        nodeStylePanel.SetShadowOffset(3);
        nodeStylePanel.Size = new Size(219, 194);
        nodeStylePanel.TabIndex = 80;
        styleLevelLink.AutoSize = true;
        styleLevelLink.LinkBehavior = LinkBehavior.HoverUnderline;
        styleLevelLink.Location = new Point(84, 37);
        styleLevelLink.Name = ResourceStrings.GetString(152843362);
        styleLevelLink.Size = new Size(42, 13);
        styleLevelLink.TabIndex = 85;
        styleLevelLink.TabStop = true;
        styleLevelLink.Text = ResourceStrings.GetString(152843514);
        styleLevelLink.LinkClicked += new LinkLabelLinkClickedEventHandler(LevelLink_LinkClicked);
        nodeBackgroundButton.BackgroundImageLayout = ImageLayout.Stretch;
        nodeBackgroundButton.Enabled = false;
        nodeBackgroundButton.Location = new Point(145, 38);
        nodeBackgroundButton.Name = ResourceStrings.GetString(152844183);
        nodeBackgroundButton.Size = new Size(64, 64);
        nodeBackgroundButton.TabIndex = 79;
        nodeBackgroundButton.Text = ResourceStrings.GetString(152847452);
        nodeBackgroundButton.UseVisualStyleBackColor = true;
        nodeBackgroundButton.Click += new EventHandler(NodeBackgroundButton_Click);
        tagBackgroundGroupBox.Controls.Add(tagBackgroundLabel);
        tagBackgroundGroupBox.Controls.Add(tagBackgroundButton);
        tagBackgroundGroupBox.Enabled = false;
        tagBackgroundGroupBox.Location = new Point(18, 102);
        tagBackgroundGroupBox.Name = ResourceStrings.GetString(152844167);
        tagBackgroundGroupBox.Size = new Size(192, 83);
        tagBackgroundGroupBox.TabIndex = 83;
        tagBackgroundGroupBox.TabStop = false;
        tagBackgroundLabel.AutoSize = true;
        tagBackgroundLabel.Location = new Point(6, 38);
        tagBackgroundLabel.Name = ResourceStrings.GetString(152844213);
        tagBackgroundLabel.Size = new Size(87, 13);
        tagBackgroundLabel.TabIndex = 2;
        tagBackgroundLabel.Text = ResourceStrings.GetString(152844194);
        tagBackgroundButton.BackgroundImageLayout = ImageLayout.Stretch;
        tagBackgroundButton.Location = new Point(127, 13);
        tagBackgroundButton.Name = ResourceStrings.GetString(152844249);
        tagBackgroundButton.Size = new Size(64, 64);
        tagBackgroundButton.TabIndex = 79;
        tagBackgroundButton.Text = ResourceStrings.GetString(152847452);
        tagBackgroundButton.UseVisualStyleBackColor = true;
        tagBackgroundButton.Click += new EventHandler(TagBackgroundButton_Click);
        tagStyleRadio.AutoSize = true;
        tagStyleRadio.Location = new Point(23, 58);
        tagStyleRadio.Name = ResourceStrings.GetString(152844230);
        tagStyleRadio.Size = new Size(44, 17);
        tagStyleRadio.TabIndex = 81;
        tagStyleRadio.Text = ResourceStrings.GetString(152846197);
        tagStyleRadio.UseVisualStyleBackColor = true;
        tagStyleRadio.Click += new EventHandler(TagStyleRadio_Click);
        customStyleRadio.AutoSize = true;
        customStyleRadio.Location = new Point(23, 82);
        customStyleRadio.Name = ResourceStrings.GetString(152844277);
        customStyleRadio.Size = new Size(60, 17);
        customStyleRadio.TabIndex = 81;
        customStyleRadio.Text = ResourceStrings.GetString(152843320);
        customStyleRadio.UseVisualStyleBackColor = true;
        customStyleRadio.Click += new EventHandler(CustomStyleRadio_Click);
        defaultStyleRadio.AutoSize = true;
        defaultStyleRadio.Checked = true;
        defaultStyleRadio.Location = new Point(23, 35);
        defaultStyleRadio.Name = ResourceStrings.GetString(152844261);
        defaultStyleRadio.Size = new Size(51, 17);
        defaultStyleRadio.TabIndex = 81;
        defaultStyleRadio.TabStop = true;
        defaultStyleRadio.Text = ResourceStrings.GetString(152846311);
        defaultStyleRadio.UseVisualStyleBackColor = true;
        defaultStyleRadio.Click += new EventHandler(DefaultStyleRadio_Click);
        nodeTileCheckBox.AutoSize = true;
        nodeTileCheckBox.Location = new Point(145, 17);
        nodeTileCheckBox.Name = ResourceStrings.GetString(152844050);
        nodeTileCheckBox.Size = new Size(43, 17);
        nodeTileCheckBox.TabIndex = 84;
        nodeTileCheckBox.Text = ResourceStrings.GetString(152845010);
        nodeTileCheckBox.UseVisualStyleBackColor = true;
        nodeTileCheckBox.CheckedChanged += new EventHandler(NodeTileCheckBox_CheckedChanged);
        nodeLayoutTabPage.BackColor = SystemColors.Control;
        nodeLayoutTabPage.Controls.Add(nodeImagePanel);
        nodeLayoutTabPage.Controls.Add(textAlignPanel);
        nodeLayoutTabPage.Controls.Add(titleAlignPanel);
        nodeLayoutTabPage.Controls.Add(photoSettingsPanel);
        nodeLayoutTabPage.Location = new Point(4, 23);
        nodeLayoutTabPage.Name = ResourceStrings.GetString(152844038);
        nodeLayoutTabPage.Padding = new Padding(3);
        nodeLayoutTabPage.Size = new Size(260, 585);
        nodeLayoutTabPage.TabIndex = 1;
        nodeLayoutTabPage.Text = ResourceStrings.GetString(152844088);
        nodeImagePanel.SetGradientStartColor(SystemColors.Control);
        nodeImagePanel.SetGradientEndColor(Color.White);
        nodeImagePanel.SetBorderStyle(BorderedPanel.PanelBorderStyle.Rounded);
        nodeImagePanel.SetBorderColor(Color.Black);
        nodeImagePanel.SetBorderWidth(1f);
        nodeImagePanel.Controls.Add(nodeImageTransparencyLabel);
        nodeImagePanel.Controls.Add(nodeMarginLabel);
        nodeImagePanel.Controls.Add(nodeImageTransparencySlider);
        nodeImagePanel.Controls.Add(nodeMarginSlider);
        nodeImagePanel.SetCaptionColor(Color.White);
        nodeImagePanel.SetCaptionImage(null);
        nodeImagePanel.SetCaption(ResourceStrings.GetString(152846134));
        nodeImagePanel.Location = new Point(13, 258);
        nodeImagePanel.Name = ResourceStrings.GetString(152844073);
        nodeImagePanel.Padding = new Padding(20);
        nodeImagePanel.SetShowCaptionImage(false);
        nodeImagePanel.SetCornerRadius(10);
        nodeImagePanel.SetShadowColor(Color.DarkGray);
        nodeImagePanel.SetShowShadow(false);
        nodeImagePanel.SetShadowOffset(3);
        nodeImagePanel.Size = new Size(234, 136);
        nodeImagePanel.TabIndex = 83;
        nodeImageTransparencyLabel.AutoSize = true;
        nodeImageTransparencyLabel.Location = new Point(8, 82);
        nodeImageTransparencyLabel.Name = ResourceStrings.GetString(152844123);
        nodeImageTransparencyLabel.Size = new Size(72, 13);
        nodeImageTransparencyLabel.TabIndex = 80;
        nodeImageTransparencyLabel.Text = ResourceStrings.GetString(152844105);
        nodeMarginLabel.AutoSize = true;
        nodeMarginLabel.Location = new Point(8, 26);
        nodeMarginLabel.Name = ResourceStrings.GetString(152844154);
        nodeMarginLabel.Size = new Size(39, 13);
        nodeMarginLabel.TabIndex = 81;
        nodeMarginLabel.Text = ResourceStrings.GetString(152844136);
        nodeImageTransparencySlider.BackColor = Color.Transparent;
        nodeImageTransparencySlider.SetBorderColor(SystemColors.ActiveBorder);
        nodeImageTransparencySlider.Font = new Font(ResourceStrings.GetString(152870980), 8.25f, FontStyle.Bold, GraphicsUnit.Point, (byte)0);
        nodeImageTransparencySlider.ForeColor = Color.FromArgb(123, 125, 123);
        nodeImageTransparencySlider.SetIndentHeight(6);
        nodeImageTransparencySlider.Location = new Point(6, 90);
        nodeImageTransparencySlider.Margin = new Padding(0);
        nodeImageTransparencySlider.SetMaximum(10);
        nodeImageTransparencySlider.SetMinimum(0);
        nodeImageTransparencySlider.Name = ResourceStrings.GetString(152843927);
        nodeImageTransparencySlider.SetTrackSize(new Size(222, 47));
        nodeImageTransparencySlider.TabIndex = 82;
        nodeImageTransparencySlider.SetTickColor(Color.OliveDrab);
        nodeImageTransparencySlider.SetTickFrequency(2);
        nodeImageTransparencySlider.SetTickHeight(4);
        nodeImageTransparencySlider.SetTrackerColor(Color.OliveDrab);
        nodeImageTransparencySlider.SetTrackerSize(new Size(16, 16));
        nodeImageTransparencySlider.SetTrackLineColor(Color.FromArgb(90, 93, 90));
        nodeImageTransparencySlider.SetTrackLineHeight(3);
        nodeImageTransparencySlider.SetValue(10);
        nodeImageTransparencySlider.AddValueChangedHandler(new DecimalChangedHandler(NodeImageTransparencySlider_ValueChanged));
        nodeMarginSlider.BackColor = Color.Transparent;
        nodeMarginSlider.SetBorderColor(SystemColors.ActiveBorder);
        nodeMarginSlider.Font = new Font(ResourceStrings.GetString(152870980), 8.25f, FontStyle.Bold, GraphicsUnit.Point, (byte)0);
        nodeMarginSlider.ForeColor = Color.FromArgb(123, 125, 123);
        nodeMarginSlider.SetIndentHeight(6);
        nodeMarginSlider.SetLargeChange(5);
        nodeMarginSlider.Location = new Point(6, 33);
        nodeMarginSlider.Margin = new Padding(0);
        nodeMarginSlider.SetMaximum(15);
        nodeMarginSlider.SetMinimum(0);
        nodeMarginSlider.Name = ResourceStrings.GetString(152843912);
        nodeMarginSlider.SetTrackSize(new Size(222, 47));
        nodeMarginSlider.TabIndex = 83;
        nodeMarginSlider.SetTickColor(Color.OliveDrab);
        nodeMarginSlider.SetTickFrequency(5);
        nodeMarginSlider.SetTickHeight(4);
        nodeMarginSlider.SetTrackerColor(Color.OliveDrab);
        nodeMarginSlider.SetTrackerSize(new Size(16, 16));
        nodeMarginSlider.SetTrackLineColor(Color.FromArgb(90, 93, 90));
        nodeMarginSlider.SetTrackLineHeight(3);
        nodeMarginSlider.SetValue(15);
        nodeMarginSlider.AddValueChangedHandler(new DecimalChangedHandler(NodeMarginSlider_ValueChanged));
        textAlignPanel.SetGradientStartColor(SystemColors.Control);
        textAlignPanel.SetGradientEndColor(Color.White);
        textAlignPanel.SetBorderStyle(BorderedPanel.PanelBorderStyle.Rounded);
        textAlignPanel.SetBorderColor(Color.Black);
        textAlignPanel.SetBorderWidth(1f);
        textAlignPanel.Controls.Add(textHorizontalAlignComboBox);
        textAlignPanel.Controls.Add(textVerticalAlignComboBox);
        textAlignPanel.Controls.Add(textHorizontalAlignLabel);
        textAlignPanel.Controls.Add(textVerticalAlignLabel);
        textAlignPanel.SetCaptionColor(Color.White);
        textAlignPanel.SetCaptionImage(null);
        textAlignPanel.SetCaption(ResourceStrings.GetString(152875881));
        textAlignPanel.Location = new Point(13, 490);
        textAlignPanel.Name = ResourceStrings.GetString(152843964);
        textAlignPanel.Padding = new Padding(20);
        textAlignPanel.SetShowCaptionImage(false);
        textAlignPanel.SetCornerRadius(10);
        textAlignPanel.SetShadowColor(Color.DarkGray);
        textAlignPanel.SetShowShadow(false);
        textAlignPanel.SetShadowOffset(3);
        textAlignPanel.Size = new Size(234, 90);
        textAlignPanel.TabIndex = 82;
        textHorizontalAlignComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
        textHorizontalAlignComboBox.FormattingEnabled = true;
        textHorizontalAlignComboBox.Items.AddRange(new object[] {
            ResourceStrings.GetString(152876005),
            ResourceStrings.GetString(152842775),
            ResourceStrings.GetString(152875803)});
        textHorizontalAlignComboBox.Location = new Point(128, 57);
        textHorizontalAlignComboBox.Name = ResourceStrings.GetString(152843950);
        textHorizontalAlignComboBox.Size = new Size(95, 21);
        textHorizontalAlignComboBox.TabIndex = 80;
        textHorizontalAlignComboBox.SelectedIndexChanged += new EventHandler(TextHorizontalAlignComboBox_SelectedIndexChanged);
        textVerticalAlignComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
        textVerticalAlignComboBox.FormattingEnabled = true;
        textVerticalAlignComboBox.Items.AddRange(new object[] {
            ResourceStrings.GetString(152875827),
            ResourceStrings.GetString(152842775),
            ResourceStrings.GetString(152875841)});
        textVerticalAlignComboBox.Location = new Point(128, 31);
        textVerticalAlignComboBox.Name = ResourceStrings.GetString(152843998);
        textVerticalAlignComboBox.Size = new Size(95, 21);
        textVerticalAlignComboBox.TabIndex = 80;
        textVerticalAlignComboBox.SelectedIndexChanged += new EventHandler(TextVerticalAlignComboBox_SelectedIndexChanged);
        textHorizontalAlignLabel.AutoSize = true;
        textHorizontalAlignLabel.Location = new Point(10, 60);
        textHorizontalAlignLabel.Name = ResourceStrings.GetString(152843982);
        textHorizontalAlignLabel.Size = new Size(103, 13);
        textHorizontalAlignLabel.TabIndex = 2;
        textHorizontalAlignLabel.Text = ResourceStrings.GetString(152842798);
        textVerticalAlignLabel.AutoSize = true;
        textVerticalAlignLabel.Location = new Point(10, 34);
        textVerticalAlignLabel.Name = ResourceStrings.GetString(152844028);
        textVerticalAlignLabel.Size = new Size(91, 13);
        textVerticalAlignLabel.TabIndex = 2;
        textVerticalAlignLabel.Text = ResourceStrings.GetString(152842873);
        titleAlignPanel.SetGradientStartColor(SystemColors.Control);
        titleAlignPanel.SetGradientEndColor(Color.White);
        titleAlignPanel.SetBorderStyle(BorderedPanel.PanelBorderStyle.Rounded);
        titleAlignPanel.SetBorderColor(Color.Black);
        titleAlignPanel.SetBorderWidth(1f);
        titleAlignPanel.Controls.Add(titleHorizontalAlignComboBox);
        titleAlignPanel.Controls.Add(titleVerticalAlignComboBox);
        titleAlignPanel.Controls.Add(titleHorizontalAlignLabel);
        titleAlignPanel.Controls.Add(titleVerticalAlignLabel);
        titleAlignPanel.SetCaptionColor(Color.White);
        titleAlignPanel.SetCaptionImage(null);
        titleAlignPanel.SetCaption(ResourceStrings.GetString(152876470));
        titleAlignPanel.Location = new Point(13, 397);
        titleAlignPanel.Name = ResourceStrings.GetString(152844010);
        titleAlignPanel.Padding = new Padding(20);
        titleAlignPanel.SetShowCaptionImage(false);
        titleAlignPanel.SetCornerRadius(10);
        titleAlignPanel.SetShadowColor(Color.DarkGray);
        titleAlignPanel.SetShowShadow(false);
        titleAlignPanel.SetShadowOffset(3);
        titleAlignPanel.Size = new Size(234, 90);
        titleAlignPanel.TabIndex = 82;
        titleHorizontalAlignComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
        titleHorizontalAlignComboBox.FormattingEnabled = true;
        titleHorizontalAlignComboBox.Items.AddRange(new object[] {
            ResourceStrings.GetString(152876005),
            ResourceStrings.GetString(152842775),
            ResourceStrings.GetString(152875803)});
        titleHorizontalAlignComboBox.Location = new Point(128, 57);
        titleHorizontalAlignComboBox.Name = ResourceStrings.GetString(152843807);
        titleHorizontalAlignComboBox.Size = new Size(95, 21);
        titleHorizontalAlignComboBox.TabIndex = 80;
        titleHorizontalAlignComboBox.SelectedIndexChanged += new EventHandler(TitleHorizontalAlignComboBox_SelectedIndexChanged);
        titleVerticalAlignComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
        titleVerticalAlignComboBox.FormattingEnabled = true;
        titleVerticalAlignComboBox.Items.AddRange(new object[] {
            ResourceStrings.GetString(152875827),
            ResourceStrings.GetString(152842775),
            ResourceStrings.GetString(152875841)});
        titleVerticalAlignComboBox.Location = new Point(128, 31);
        titleVerticalAlignComboBox.Name = ResourceStrings.GetString(152843790);
        titleVerticalAlignComboBox.Size = new Size(95, 21);
        titleVerticalAlignComboBox.TabIndex = 80;
        titleVerticalAlignComboBox.SelectedIndexChanged += new EventHandler(TitleVerticalAlignComboBox_SelectedIndexChanged);
        titleHorizontalAlignLabel.AutoSize = true;
        titleHorizontalAlignLabel.Location = new Point(10, 60);
        titleHorizontalAlignLabel.Name = ResourceStrings.GetString(152843809);
        titleHorizontalAlignLabel.Size = new Size(103, 13);
        titleHorizontalAlignLabel.TabIndex = 2;
        titleHorizontalAlignLabel.Text = ResourceStrings.GetString(152842798);
        titleVerticalAlignLabel.AutoSize = true;
        titleVerticalAlignLabel.Location = new Point(10, 34);
        titleVerticalAlignLabel.Name = ResourceStrings.GetString(152843823);
        titleVerticalAlignLabel.Size = new Size(91, 13);
        titleVerticalAlignLabel.TabIndex = 2;
        titleVerticalAlignLabel.Text = ResourceStrings.GetString(152842873);
        photoSettingsPanel.SetGradientStartColor(SystemColors.Control);
        photoSettingsPanel.SetGradientEndColor(Color.White);
        photoSettingsPanel.SetBorderStyle(BorderedPanel.PanelBorderStyle.Rounded);
        photoSettingsPanel.SetBorderColor(Color.Black);
        photoSettingsPanel.SetBorderWidth(1f);
        photoSettingsPanel.Controls.Add(photoTransparencyLabel);
        photoSettingsPanel.Controls.Add(photoSizeLabel);
        photoSettingsPanel.Controls.Add(photoMarginLabel);
        photoSettingsPanel.Controls.Add(photoHorizontalAlignComboBox);
        photoSettingsPanel.Controls.Add(photoVerticalAlignComboBox);
        photoSettingsPanel.Controls.Add(photoTransparencySlider);
        photoSettingsPanel.Controls.Add(photoSizeSlider);
        photoSettingsPanel.Controls.Add(photoMarginSlider);
        photoSettingsPanel.Controls.Add(photoHorizontalAlignLabel);
        photoSettingsPanel.Controls.Add(photoVerticalAlignLabel);
        photoSettingsPanel.SetCaptionColor(Color.White);
        photoSettingsPanel.SetCaptionImage(null);
        photoSettingsPanel.SetCaption(ResourceStrings.GetString(152843869));
        photoSettingsPanel.Location = new Point(13, 7);
        photoSettingsPanel.Name = ResourceStrings.GetString(152843849);
        photoSettingsPanel.Padding = new Padding(20);
        photoSettingsPanel.SetShowCaptionImage(false);
        photoSettingsPanel.SetCornerRadius(10);
        photoSettingsPanel.SetShadowColor(Color.DarkGray);
        photoSettingsPanel.SetShowShadow(false);
        photoSettingsPanel.SetShadowOffset(3);
        photoSettingsPanel.Size = new Size(234, 248);
        photoSettingsPanel.TabIndex = 81;
        photoTransparencyLabel.AutoSize = true;
        photoTransparencyLabel.Location = new Point(10, 135);
        photoTransparencyLabel.Name = ResourceStrings.GetString(152843898);
        photoTransparencyLabel.Size = new Size(72, 13);
        photoTransparencyLabel.TabIndex = 2;
        photoTransparencyLabel.Text = ResourceStrings.GetString(152844105);
        photoSizeLabel.AutoSize = true;
        photoSizeLabel.Location = new Point(10, 80);
        photoSizeLabel.Name = ResourceStrings.GetString(152843880);
        photoSizeLabel.Size = new Size(27, 13);
        photoSizeLabel.TabIndex = 2;
        photoSizeLabel.Text = ResourceStrings.GetString(152867842);
        photoMarginLabel.AutoSize = true;
        photoMarginLabel.Location = new Point(10, 26);
        photoMarginLabel.Name = ResourceStrings.GetString(152840598);
        photoMarginLabel.Size = new Size(39, 13);
        photoMarginLabel.TabIndex = 2;
        photoMarginLabel.Text = ResourceStrings.GetString(152844136);
        photoHorizontalAlignComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
        photoHorizontalAlignComboBox.FormattingEnabled = true;
        photoHorizontalAlignComboBox.Items.AddRange(new object[] {
            ResourceStrings.GetString(152876005),
            ResourceStrings.GetString(152842775),
            ResourceStrings.GetString(152875803)});
        photoHorizontalAlignComboBox.Location = new Point(128, 221);
        photoHorizontalAlignComboBox.Name = ResourceStrings.GetString(152840589);
        photoHorizontalAlignComboBox.Size = new Size(95, 21);
        photoHorizontalAlignComboBox.TabIndex = 80;
        photoHorizontalAlignComboBox.SelectedIndexChanged += new EventHandler(PhotoHorizontalAlignComboBox_SelectedIndexChanged);
        photoVerticalAlignComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
        photoVerticalAlignComboBox.FormattingEnabled = true;
        photoVerticalAlignComboBox.Items.AddRange(new object[] {
            ResourceStrings.GetString(152875827),
            ResourceStrings.GetString(152842775),
            ResourceStrings.GetString(152875841)});
        photoVerticalAlignComboBox.Location = new Point(128, 195);
        photoVerticalAlignComboBox.Name = ResourceStrings.GetString(152840636);
        photoVerticalAlignComboBox.Size = new Size(95, 21);
        photoVerticalAlignComboBox.TabIndex = 80;
        photoVerticalAlignComboBox.SelectedIndexChanged += new EventHandler(PhotoVerticalAlignComboBox_SelectedIndexChanged);
        photoTransparencySlider.BackColor = Color.Transparent;
        photoTransparencySlider.SetBorderColor(SystemColors.ActiveBorder);
        photoTransparencySlider.Font = new Font(ResourceStrings.GetString(152870980), 8.25f, FontStyle.Bold, GraphicsUnit.Point, (byte)0);
        photoTransparencySlider.ForeColor = Color.FromArgb(123, 125, 123);
        photoTransparencySlider.SetIndentHeight(6);
        photoTransparencySlider.Location = new Point(8, 143);
        photoTransparencySlider.Margin = new Padding(0);
        photoTransparencySlider.SetMaximum(10);
        photoTransparencySlider.SetMinimum(0);
        photoTransparencySlider.Name = ResourceStrings.GetString(152840623);
        photoTransparencySlider.SetTrackSize(new Size(222, 47));
        photoTransparencySlider.TabIndex = 79;
        photoTransparencySlider.SetTickColor(Color.OliveDrab);
        photoTransparencySlider.SetTickFrequency(2);
        photoTransparencySlider.SetTickHeight(4);
        photoTransparencySlider.SetTrackerColor(Color.OliveDrab);
        photoTransparencySlider.SetTrackerSize(new Size(16, 16));
        photoTransparencySlider.SetTrackLineColor(Color.FromArgb(90, 93, 90));
        photoTransparencySlider.SetTrackLineHeight(3);
        photoTransparencySlider.SetValue(10);
        photoTransparencySlider.AddValueChangedHandler(new DecimalChangedHandler(PhotoTransparencySlider_ValueChanged));
        photoSizeSlider.BackColor = Color.Transparent;
        photoSizeSlider.SetBorderColor(SystemColors.ActiveBorder);
        photoSizeSlider.Font = new Font(ResourceStrings.GetString(152870980), 8.25f, FontStyle.Bold, GraphicsUnit.Point, (byte)0);
        photoSizeSlider.ForeColor = Color.FromArgb(123, 125, 123);
        photoSizeSlider.SetIndentHeight(6);
        photoSizeSlider.SetLargeChange(10);
        photoSizeSlider.Location = new Point(8, 87);
        photoSizeSlider.Margin = new Padding(0);
        photoSizeSlider.SetMaximum(100);
        photoSizeSlider.SetMinimum(0);
        photoSizeSlider.Name = ResourceStrings.GetString(152840643);
        photoSizeSlider.SetTrackSize(new Size(222, 47));
        photoSizeSlider.SetSmallChange(5);
        photoSizeSlider.TabIndex = 79;
        photoSizeSlider.SetTickColor(Color.OliveDrab);
        photoSizeSlider.SetTickFrequency(20);
        photoSizeSlider.SetTickHeight(4);
        photoSizeSlider.SetTrackerColor(Color.OliveDrab);
        photoSizeSlider.SetTrackerSize(new Size(16, 16));
        photoSizeSlider.SetTrackLineColor(Color.FromArgb(90, 93, 90));
        photoSizeSlider.SetTrackLineHeight(3);
        photoSizeSlider.SetValue(25);
        photoSizeSlider.AddValueChangedHandler(new DecimalChangedHandler(PhotoSizeSlider_ValueChanged));
        photoMarginSlider.BackColor = Color.Transparent;
        photoMarginSlider.SetBorderColor(SystemColors.ActiveBorder);
        photoMarginSlider.Font = new Font(ResourceStrings.GetString(152870980), 8.25f, FontStyle.Bold, GraphicsUnit.Point, (byte)0);
        photoMarginSlider.ForeColor = Color.FromArgb(123, 125, 123);
        photoMarginSlider.SetIndentHeight(6);
        photoMarginSlider.SetLargeChange(5);
        photoMarginSlider.Location = new Point(8, 33);
        photoMarginSlider.Margin = new Padding(0);
        photoMarginSlider.SetMaximum(25);
        photoMarginSlider.SetMinimum(0);
        photoMarginSlider.Name = ResourceStrings.GetString(152840692);
        photoMarginSlider.SetTrackSize(new Size(222, 47));
        photoMarginSlider.TabIndex = 79;
        photoMarginSlider.SetTickColor(Color.OliveDrab);
        photoMarginSlider.SetTickFrequency(5);
        photoMarginSlider.SetTickHeight(4);
        photoMarginSlider.SetTrackerColor(Color.OliveDrab);
        photoMarginSlider.SetTrackerSize(new Size(16, 16));
        photoMarginSlider.SetTrackLineColor(Color.FromArgb(90, 93, 90));
        photoMarginSlider.SetTrackLineHeight(3);
        photoMarginSlider.SetValue(25);
        photoMarginSlider.AddValueChangedHandler(new DecimalChangedHandler(PhotoMarginSlider_ValueChanged));
        photoHorizontalAlignLabel.AutoSize = true;
        photoHorizontalAlignLabel.Location = new Point(10, 224);
        photoHorizontalAlignLabel.Name = ResourceStrings.GetString(152840683);
        photoHorizontalAlignLabel.Size = new Size(103, 13);
        photoHorizontalAlignLabel.TabIndex = 2;
        photoHorizontalAlignLabel.Text = ResourceStrings.GetString(152842798);
        photoVerticalAlignLabel.AutoSize = true;
        photoVerticalAlignLabel.Location = new Point(10, 198);
        photoVerticalAlignLabel.Name = ResourceStrings.GetString(152840473);
        photoVerticalAlignLabel.Size = new Size(91, 13);
        photoVerticalAlignLabel.TabIndex = 2;
        photoVerticalAlignLabel.Text = ResourceStrings.GetString(152842873);
        hierarchyView.Dock = DockStyle.Fill;
        hierarchyView.Location = new Point(0, 0);
        hierarchyView.Name = ResourceStrings.GetString(152840455);
        hierarchyView.Size = new Size(282, 643);
        hierarchyView.TabIndex = 82;
        hierarchyView.Visible = false;
        captionLabel.BackColor = SystemColors.Control;
        captionLabel.Font = new Font(ResourceStrings.GetString(152857523), 8.25f, FontStyle.Bold, GraphicsUnit.Point, (byte)0);
        captionLabel.ForeColor = Color.FromArgb(192, 64, 0);
        captionLabel.Location = new Point(99, -2);
        captionLabel.Name = ResourceStrings.GetString(152848254);
        captionLabel.Size = new Size(142, 17);
        captionLabel.TabIndex = 86;
        captionLabel.Text = ResourceStrings.GetString(152866426);
        captionLabel.TextAlign = ContentAlignment.MiddleRight;
        this.AutoScaleDimensions = new SizeF(6f, 13f);
        this.AutoScaleMode = AutoScaleMode.Font;
        this.BackColor = SystemColors.Control;
        this.Controls.Add(modeTabPanel);
        this.Controls.Add(mainTabControl);
        this.Controls.Add(hierarchyView);
        this.Margin = new Padding(0);
        this.Name = ResourceStrings.GetString(152840501);
        this.Size = new Size(282, 643);
        this.Load += new EventHandler(HierarchyPanel_Load);
        this.Enter += new EventHandler(HierarchyPanel_Enter);
        modeTabPanel.ResumeLayout(false);
        modeTabControl.ResumeLayout(false);
        mainTabControl.ResumeLayout(false);
        chartTabPage.ResumeLayout(false);
        chartTabControl.ResumeLayout(false);
        generalTabPage.ResumeLayout(false);
        generalTabPage.PerformLayout();
        textFontPanel.ResumeLayout(false);
        textFontPanel.PerformLayout();
        titleFontPanel.ResumeLayout(false);
        titleFontPanel.PerformLayout();
        chartBackgroundPanel.ResumeLayout(false);
        chartBackgroundPanel.PerformLayout();
        largeOrganizationPanel.ResumeLayout(false);
        largeOrganizationPanel.PerformLayout();
        paddingPanel.ResumeLayout(false);
        paddingPanel.PerformLayout();
        ((ISupportInitialize)paddingHeightUpDown).EndInit();
        ((ISupportInitialize)paddingWidthUpDown).EndInit();
        nodeSizePanel.ResumeLayout(false);
        nodeSizePanel.PerformLayout();
        ((ISupportInitialize)nodeWidthUpDown).EndInit();
        ((ISupportInitialize)nodeHeightUpDown).EndInit();
        levelTabPage.ResumeLayout(false);
        levelTabControl.ResumeLayout(false);
        levelNodeTabPage.ResumeLayout(false);
        levelTagTabPage.ResumeLayout(false);
        levelBackgroundTabPage.ResumeLayout(false);
        levelBackgroundGroupBox.ResumeLayout(false);
        levelBackgroundGroupBox.PerformLayout();
        levelBorderTabPage.ResumeLayout(false);
        levelBorderGroupBox.ResumeLayout(false);
        levelBorderGroupBox.PerformLayout();
        elementsTabPage.ResumeLayout(false);
        elementTabControl.ResumeLayout(false);
        connectorTabPage.ResumeLayout(false);
        connectorTabPage.PerformLayout();
        connectorPanel.ResumeLayout(false);
        connectorPanel.PerformLayout();
        nodeFontTabPage.ResumeLayout(false);
        titleFontTabPage.ResumeLayout(false);
        textFontTabPage.ResumeLayout(false);
        tagFontTabPage.ResumeLayout(false);
        tagAlignPanel.ResumeLayout(false);
        tagAlignPanel.PerformLayout();
        nodeTabPage.ResumeLayout(false);
        nodeTabControl.ResumeLayout(false);
        nodePropertiesTabPage.ResumeLayout(false);
        nodeGroupBox.ResumeLayout(false);
        nodeTextPanel.ResumeLayout(false);
        nodeTextPanel.PerformLayout();
        photoPanel.ResumeLayout(false);
        photoPanel.PerformLayout();
        nodeStylePanel.ResumeLayout(false);
        nodeStylePanel.PerformLayout();
        tagBackgroundGroupBox.ResumeLayout(false);
        tagBackgroundGroupBox.PerformLayout();
        nodeLayoutTabPage.ResumeLayout(false);
        nodeImagePanel.ResumeLayout(false);
        nodeImagePanel.PerformLayout();
        textAlignPanel.ResumeLayout(false);
        textAlignPanel.PerformLayout();
        titleAlignPanel.ResumeLayout(false);
        titleAlignPanel.PerformLayout();
        photoSettingsPanel.ResumeLayout(false);
        photoSettingsPanel.PerformLayout();
        this.ResumeLayout(false);
    }
}
