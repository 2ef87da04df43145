/*
 * Hosts a hierarchy chart below a toolbar and routes the chart's clicks, context-menu commands and
 * toolbar toggles to the owning MainForm. The constructor places the chart; the Load handler finds
 * MainForm, builds the node and chart context menus and subscribes to chart events (Dispose in the
 * designer half unsubscribes them). Menu items and branch-count combos carry a command name, in
 * Name or Tag, that ExecuteCommand compares against resource strings to add, rename, delete or
 * describe nodes. Node clicks push the selection to MainForm, while edit mode turns on drag-drop
 * and suppresses that selection sync.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using ZenviZo.Hierarchy;

public sealed partial class HierarchyChartHost : UserControl
{
    #region Declaration

    /// <summary>
    /// Resource ids whose strings serve as command names: they are assigned as menu item Names and
    /// combo Tags, and ExecuteCommand compares incoming names against the same strings, so both
    /// sides must use one id per command.
    /// </summary>
    private const int AddChildCommand = 152850193;
    private const int AddToChartCommand = 152850163;
    private const int EditCommand = 152850224;
    private const int DeleteCommand = 152850271;
    private const int AboutCommand = 152850059;
    /// <summary>
    /// Resource id of the text passed to MainForm.SetSaveState after every chart or node click.
    /// </summary>
    private const int ChartStateKey = 152850152;

    /// <summary>
    /// Hierarchy chart shown by this control
    /// </summary>
    internal HierarchyWin HierarchyChart;

    /// <summary>
    /// Set in the Load handler, not the constructor, so every handler that uses it assumes Load has
    /// already run.
    /// </summary>
    private MainForm mainForm;
    /// <summary>
    /// The combos hold "1" to "10"; their Text feeds the default node count in ExecuteCommand.
    /// </summary>
    private ToolStripComboBox chartBranchCountCombo;
    private ToolStripComboBox nodeBranchCountCombo;
    /// <summary>
    /// Guards HierarchyChart_NodeClick against re-entry while it is still pushing a selection to
    /// MainForm.
    /// </summary>
    private bool isSelectingNode;

    #endregion Declaration

    #region Constructor

    /// <summary>
    /// Initialize a new instance of <see cref="HierarchyChartHost"/>
    /// </summary>
    public HierarchyChartHost()
    {
        this.InitializeComponent();

        // The chart sits under the 25-pixel toolbar; at the designer size of 417x331 it gets
        // 412x298, and anchoring on all sides keeps those margins as the host resizes.
        HierarchyChart = new HierarchyWin();
        ((Control)HierarchyChart).Left = 3;
        ((Control)HierarchyChart).Top = 25;
        ((Control)HierarchyChart).Width = this.Width - 5;
        ((Control)HierarchyChart).Height = this.Height - 33;
        ((Control)HierarchyChart).Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
        ((Control)HierarchyChart).Padding = new Padding(0);
        ((Control)HierarchyChart).Margin = new Padding(0);

        Controls.Add(HierarchyChart);
    }

    #endregion Constructor

    #region Events subscribing

    private void HierarchyChartHost_Load(object sender, EventArgs e)
    {
        // The host must sit inside a MainForm; with any other top-level control mainForm is null
        // and the next line throws.
        mainForm = TopLevelControl as MainForm;
        mainForm.HierarchyView = HierarchyChart;
        mainForm.HierarchyOptions = HierarchyChart.hpcSettings;

        // Tooltips, focus and focus fill start off, matching the unchecked toolbar buttons that
        // later toggle them.
        HierarchyChart.hpcToolTip.NodeToolTip.Show = false;
        HierarchyChart.hpcSettings.ShowFocus = false;
        HierarchyChart.hpcSettings.ShowFocusFill = false;
        HierarchyChart.hpcData.PhotoSpecification = PhotoSpecificationType.ByKeyName;

        // The item's Name is the command string, which CommandMenuItem_Click passes to
        // ExecuteCommand.
        var ts_addChild = new ToolStripMenuItem(ResourceStrings.GetString(152850424), ImageResources.GetAddImage(), new EventHandler(this.CommandMenuItem_Click), ResourceStrings.GetString(AddChildCommand));
        HierarchyChart.hpMenu4Node.Items.Add(ts_addChild);

        nodeBranchCountCombo = new ToolStripComboBox();
        nodeBranchCountCombo.DropDownStyle = ComboBoxStyle.DropDownList;
        // The Tag, not the Name, carries the command for combos; CommandItem_Changed reads it, so
        // choosing a count runs the add-child command at once.
        nodeBranchCountCombo.Tag = ResourceStrings.GetString(AddChildCommand);

        for (int i = 1; i < 11; i++)
        {
            nodeBranchCountCombo.Items.Add(i.ToString());
        }

        // Index 0 is "1", so one node is the default count.
        nodeBranchCountCombo.SelectedIndex = 0;
        nodeBranchCountCombo.ComboBox.BackColor = System.Drawing.Color.SkyBlue;
        nodeBranchCountCombo.ComboBox.ForeColor = System.Drawing.Color.White;
        HierarchyChart.hpMenu4Node.Items.Add(nodeBranchCountCombo);
        nodeBranchCountCombo.SelectedIndexChanged += new System.EventHandler(this.CommandItem_Changed);

        var ts_edit = new ToolStripMenuItem(ResourceStrings.GetString(152850178), ImageResources.GetAddSiblingImage(), new EventHandler(this.CommandMenuItem_Click), ResourceStrings.GetString(EditCommand));
        ts_edit.ToolTipText = ResourceStrings.GetString(152850209);
        HierarchyChart.hpMenu4Node.Items.Add(ts_edit);

        var ts_delete = new ToolStripMenuItem(ResourceStrings.GetString(152867985), ImageResources.GetEditImage(), new EventHandler(this.CommandMenuItem_Click), ResourceStrings.GetString(DeleteCommand));
        ts_delete.ToolTipText = ResourceStrings.GetString(152850254);
        HierarchyChart.hpMenu4Node.Items.Add(ts_delete);

        var ts_about = new ToolStripMenuItem(ResourceStrings.GetString(152849631), ImageResources.GetDeleteImage(), new EventHandler(this.CommandMenuItem_Click), ResourceStrings.GetString(AboutCommand));
        ts_about.ToolTipText = ResourceStrings.GetString(152850104);
        HierarchyChart.hpMenu4Node.Items.Add(ts_about);

        // available on chart
        HierarchyChart.hpMenu4Node.AvailableOnChart = true;
        // Drag-drop stays off until editModeButton is checked.
        HierarchyChart.hpDragDropEnabled = false;
        HierarchyChart.hpDragDropToChild = true;
        HierarchyChart.hpMenu4Context.AvailableOnChart = true;

        var m_addAdditionalInfo = new ToolStripMenuItem(ResourceStrings.GetString(152850134), ImageResources.GetAddImage(), new EventHandler(this.CommandMenuItem_Click), ResourceStrings.GetString(AddToChartCommand));
        HierarchyChart.hpMenu4Chart.Items.Add(m_addAdditionalInfo);

        chartBranchCountCombo = new ToolStripComboBox();
        chartBranchCountCombo.DropDownStyle = ComboBoxStyle.DropDownList;
        // Tagged with the add-to-chart command, so a selection change opens the add dialog for a
        // top-level node.
        chartBranchCountCombo.Tag = ResourceStrings.GetString(AddToChartCommand);

        for (int i = 1; i < 11; i++)
        {
            chartBranchCountCombo.Items.Add(i.ToString());
        }

        chartBranchCountCombo.SelectedIndex = 0;
        chartBranchCountCombo.ComboBox.BackColor = System.Drawing.Color.SkyBlue;
        chartBranchCountCombo.ComboBox.ForeColor = System.Drawing.Color.White;
        HierarchyChart.hpMenu4Node.Items.Add(chartBranchCountCombo);
        chartBranchCountCombo.SelectedIndexChanged += new System.EventHandler(this.CommandItem_Changed);

        HierarchyChart.hpMenu4Chart.Items.Add(chartBranchCountCombo);
        HierarchyChart.hpMenu4Chart.AvailableOnChart = true;

        HierarchyChart.heNodeClick += this.HierarchyChart_NodeClick;
        HierarchyChart.heChartClick += this.HierarchyChart_ChartClick;
        HierarchyChart.heNodeDragDropStart += this.HierarchyChart_NodeDragDropStart;
        HierarchyChart.heNodeDragDropCompleted += this.HierarchyChart_NodeDragDropCompleted;
    }

    public void SyncLargeOrganizationCheck()
    {
        // Reads the chart's sizing mode back into the toggle, the reverse direction of
        // layoutButton_Click.
        layoutButton.Checked = HierarchyChart.hpcLargeOrganization.Chart_SizingMode == ChartSizingType.ZoomToScreen;
    }

    private void CommandItem_Changed(object sender, EventArgs e)
    {
        ExecuteCommand((sender as ToolStripItem).Tag.ToString());
    }

    private void exportButton_Click(object sender, EventArgs e)
    {
        // Passing nulls is fine because the chart-click handler ignores its arguments; it clears
        // the selection before exporting.
        HierarchyChart_ChartClick(null, null);
        mainForm.ExportChart(ResourceStrings.GetString(152863869));
    }

    private void pinPicture_Click(object sender, EventArgs e)
    {
        // Routes the overlay click through pinButton so both share one toggle path.
        pinButton.PerformClick();
    }

    private void pinButton_Click(object sender, EventArgs e)
    {
        // Moves the hosted control into or out of MainForm.viewContainer, then shows whichever
        // image the overlay reports for its new state.
        pinPicture.ToggleHostedControl(TopLevelControl, (Control)mainForm.viewContainer, false);
        pinButton.Image = pinPicture.GetCurrentImage();
    }

    private void HierarchyChart_NodeClick(object sender, HierarchyEventArgs e)
    {
        // In edit mode clicks are meant for dragging nodes, so the selection is not pushed to
        // MainForm.
        if (isSelectingNode || editModeButton.Checked)
        {
            return;
        }

        isSelectingNode = true;

        // Errors from MainForm or the selection listener are swallowed, so a failed sync never
        // escapes the chart event.
        try
        {
            mainForm.SelectNode(HierarchyChart.hpEventNode.Node, false);
            mainForm.RefreshNodeProperties(1, e.Node);

            if (MessageHelper.SelectionListener != null)
            {
                MessageHelper.SelectionListener.OnNodeSelected(HierarchyChart.hpEventNode.Node);
            }
        }
        catch
        {
        }
        finally
        {
            // Runs even after an exception, so the flag cannot stay set and block later clicks.
            isSelectingNode = false;
            mainForm.SetSaveState(
              true,
              ResourceStrings.GetString(ChartStateKey));
        }
    }

    private void HierarchyChart_ChartClick(object sender, HierarchyEventArgs e)
    {
        // A click on empty chart space clears the tree selection and the node property view.
        mainForm.SelectNode((System.Windows.Forms.TreeNode)null, false);
        mainForm.RefreshNodeProperties(0, (System.Windows.Forms.TreeNode)null);

        mainForm.SetSaveState(
          true,
          ResourceStrings.GetString(ChartStateKey));
    }

    private void HierarchyChart_NodeDragDropStart(object sender, HierarchyEventArgs e, HierarchyEventArgs e2, ref bool cancel)
    {
    }

    private void HierarchyChart_NodeDragDropCompleted(object sender, string tag, string name)
    {
    }

    private void CommandMenuItem_Click(object sender, EventArgs e)
    {
        var item = sender as ToolStripMenuItem;
        // The menu item's Name holds the command string.
        this.ExecuteCommand(item.Name);
    }

    private void ExecuteCommand(string name)
    {
        // Every command except add-to-chart and about needs a node under the click; without one a
        // warning is shown and the method returns before the refresh.
        if (name != ResourceStrings.GetString(AddToChartCommand) &&
            name != ResourceStrings.GetString(AboutCommand) &&
            HierarchyChart.hpEventNode.Node == null)
        {
            MessageHelper.ShowWarning(ResourceStrings.GetString(152849949));

            return;
        }

        if (name != null)
        {
            if (name == ResourceStrings.GetString(AddChildCommand) ||
                name == ResourceStrings.GetString(AddToChartCommand))
            {
                /* node/sibling */
                var mEdit = new NodeEditDialog(false);
                // The dialog is prefilled with the count from the matching combo, so e.g. choosing
                // "3" in the node combo suggests three children.
                int branchsCount = name == ResourceStrings.GetString(AddChildCommand)
                    ? int.Parse(nodeBranchCountCombo.Text)
                    : int.Parse(chartBranchCountCombo.Text);

                mEdit.nudGenerateNode.Value = (decimal)branchsCount;

                DialogResult resultEdit = mEdit.ShowDialog();
                if (resultEdit == DialogResult.OK)
                {
                    // The count is read again after OK because the user may change it in the
                    // dialog.
                    branchsCount = (int)mEdit.nudGenerateNode.Value;
                    System.Windows.Forms.TreeNode nodeJustCreated = null;

                    for (int core = 0; core < branchsCount; core++)
                    {
                        string text = mEdit.txtName.Text.Trim();
                        // A single node keeps its plain name; with e.g. a count of 3, the name is
                        // formatted with numbers 1, 2 and 3 from core + 1.
                        if (branchsCount > 1)
                        {
                            text = string.Format(ResourceStrings.GetString(152849977),
                                text,
                                core + 1);
                        }

                        nodeJustCreated = new System.Windows.Forms.TreeNode(text);
                        // Each new node gets a fresh key as Name, so numbered siblings still get
                        // distinct keys.
                        nodeJustCreated.Name = KeyFactory.NewKey();

                        if (name == ResourceStrings.GetString(AddChildCommand))
                        {
                            // add node to the chart object
                            HierarchyChart.hpEventNode.Node.Nodes.Add(nodeJustCreated);

                            // expand node
                            HierarchyChart.hpEventNode.Node.Expand();
                        }
                        else
                        {
                            // Add-to-chart puts the node in the chart's top-level data collection
                            // instead of under the clicked node.
                            HierarchyChart.hpDataNodeCollection.Add(nodeJustCreated);
                        }
                    }

                    // Only the last node created is selected; if the loop ran zero times this
                    // passes null.
                    mainForm.SelectNode(
                      nodeJustCreated,
                      false);
                }
            }
            else if (name == ResourceStrings.GetString(EditCommand))
            {
                // edit node's caption
                var mEditProperty = new NodeEditDialog(true);
                string nodeText = HierarchyChart.hpEventNode.Node.Text;
                mEditProperty.txtName.Text = nodeText;

                DialogResult resultEditProperty = mEditProperty.ShowDialog();
                if (resultEditProperty == DialogResult.OK)
                {
                    HierarchyChart.hpEventNode.Node.Text = mEditProperty.txtName.Text;

                    // Called after the rename so MainForm can refresh its title.
                    mainForm.UpdateChartTitle((System.Windows.Forms.TreeNode)null, false);
                }
            }
            else if (name == ResourceStrings.GetString(DeleteCommand))
            {
                // delete node
                string msgDelete = ResourceStrings.GetString(152849956) +
                    (HierarchyChart.hpEventNode.Node.Nodes.Count == 0
                        ? string.Empty
                        : ResourceStrings.GetString(152849988));

                // The prompt adds an extra warning only when the node has children, then ends with
                // the node's text.
                DialogResult resultDelete = MessageHelper.AskYesNo(msgDelete +
                                ResourceStrings.GetString(152850025) +
                                HierarchyChart.hpEventNode.Node.Text);

                if (resultDelete == DialogResult.Yes)
                {
                    // Selection moves to the parent before removal, so MainForm does not keep the
                    // deleted node selected.
                    mainForm.SelectNode(
                      HierarchyChart.hpEventNode.Node.Parent,
                      false);

                    if (HierarchyChart.hpEventNode.Node != null)
                    {
                        HierarchyChart.hpEventNode.Node.Remove();
                    }
                }
            }
            else if (name == ResourceStrings.GetString(AboutCommand))
            {
                MessageBox.Show(ResourceStrings.GetString(152846739));
            }
        }

        HierarchyChart.Refresh();
    }

    private void displayLevelUpDown_ValueChanged(object sender, EventArgs e)
    {
        // The spin box starts at 1, so its value minus one gives a zero-based level; e.g. 3
        // expands the chart down to level 2.
        HierarchyChart.hpcData.ExpandChartUptoLevel(System.Convert.ToInt32(displayLevelUpDown.Value - 1));
    }

    private void editModeButton_CheckedChanged(object sender, EventArgs e)
    {
        // Drag-drop follows the toggle, and HierarchyChart_NodeClick ignores clicks while it is
        // checked.
        HierarchyChart.hpDragDropEnabled = editModeButton.Checked;

        if (!editModeButton.Checked)
        {
            // Leaving edit mode clears any selection made while dragging.
            mainForm.SelectNode(
                (System.Windows.Forms.TreeNode)null,
                false);
        }

        string ssAssistant = editModeButton.Checked
            ? ResourceStrings.GetString(152846423)
            : string.Empty;

        mainForm.SetStatusText(ssAssistant);
        mainForm.SetLoadingMessage(
            editModeButton.Checked ? ResourceStrings.GetString(152847263) : string.Empty);

        if (editModeButton.Checked)
        {
            // The popup appears only when edit mode is entered, at the current mouse position.
            Help.ShowPopup(this, ResourceStrings.GetString(152847280) + ssAssistant, Control.MousePosition);
        }
    }

    private void toolTipButton_CheckedChanged(object sender, EventArgs e)
    {
        HierarchyChart.hpcToolTip.NodeToolTip.Show = toolTipButton.Checked;
    }

    private void focusButton_CheckedChanged(object sender, EventArgs e)
    {
        HierarchyChart.hpcSettings.ShowFocus = focusButton.Checked;
    }

    private void fillButton_CheckedChanged(object sender, EventArgs e)
    {
        HierarchyChart.hpcSettings.ShowFocusFill = fillButton.Checked;
    }

    private void availableOnChartButton_Click(object sender, EventArgs e)
    {
        // Shows or hides the chart's toolstrip menu according to the toggle state.
        HierarchyChart.hpMenu4ToolStrip.AvailableOnChart = availableOnChartButton.Checked;
    }

    private void printButton_Click(object sender, EventArgs e)
    {
        // The chart is measured first so the print call gets its full width and height.
        var canvasClientSize = HierarchyChart.hpcTools.GetChartSize();
        HierarchyChart.hpcTools.PrintChart(canvasClientSize.Width, canvasClientSize.Height);
    }

    private void HierarchyChartHost_Enter(object sender, EventArgs e)
    {
    }

    private void layoutButton_Click(object sender, EventArgs e)
    {
        // Each click forces the large-organization layout; the toggle then picks zoom-to-screen
        // when checked or actual size when not.
        HierarchyChart.hpcSettings.Chart_Layout = ChartLayoutType.LargeOrganization;
        HierarchyChart.hpcLargeOrganization.Chart_SizingMode = layoutButton.Checked ? ChartSizingType.ZoomToScreen : ChartSizingType.ActualSize;

        HierarchyChart.Refresh();

        // Property view combos are refreshed only when that view exists, to reflect the new
        // layout.
        if (mainForm.NodeProperties != null)
        {
            mainForm.NodeProperties.RefreshChartCombos();
        }
    }

    #endregion Events subscribing
}
