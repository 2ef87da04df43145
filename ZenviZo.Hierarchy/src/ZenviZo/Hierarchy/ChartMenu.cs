using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace ZenviZo.Hierarchy
{
    /// <summary>
    /// The chart's own context menu (HierarchyWin.hpMenu4Context): expand all and collapse all.
    /// </summary>
    [ToolboxItem(false)]
    internal sealed class ChartMenu : HierarchyMenuStrip
    {
        private HierarchyWin owner;
        internal ToolStripMenuItem tsiExpandAll;
        internal ToolStripMenuItem tsiCollapseAll;

        /// <summary>
        /// Builds the two items; their images are the chart's collapsed and expanded button images.
        /// </summary>
        internal ChartMenu(HierarchyWin owner)
        {
            this.owner = owner;
            this.tsiExpandAll = new ToolStripMenuItem(string.Empty, owner.App.CollapsedToggleImage, new EventHandler(this.tsiExpandAll_Click));
            this.tsiExpandAll.Name = "tsiExpandAll";
            this.tsiCollapseAll = new ToolStripMenuItem(string.Empty, owner.App.ExpandedToggleImage, new EventHandler(this.tsiCollapseAll_Click));
            this.tsiCollapseAll.Name = "tsiCollapseAll";
            this.Items.Add(this.tsiExpandAll);
            this.Items.Add(this.tsiCollapseAll);
        }

        /// <summary>
        /// Expands every node (down to Chart_ExpandableLevels when it is set) and redraws the chart.
        /// </summary>
        internal void tsiExpandAll_Click(object sender, EventArgs e)
        {
            HierarchyChart app = this.owner.App;
            if (app.TreeViewControl == null)
                return;
            app.ExpandAllAndRefresh();
            app.RefreshLayout();
            this.SetExpandState(false, true);
        }

        /// <summary>
        /// Collapses every node and redraws the chart.
        /// </summary>
        internal void tsiCollapseAll_Click(object sender, EventArgs e)
        {
            HierarchyChart app = this.owner.App;
            if (app.TreeViewControl == null)
                return;
            app.CollapseAllNodes();
            app.RefreshLayout();
            this.SetExpandState(true, false);
        }

        /// <summary>
        /// Enables or disables expand all and collapse all here and on the chart's tool strip (the
        /// buttons every panel of the chart shares).
        /// </summary>
        internal void SetExpandState(bool expandAll, bool collapseAll)
        {
            this.tsiExpandAll.Enabled = expandAll;
            this.tsiCollapseAll.Enabled = collapseAll;
            this.owner.tsbExpandAll.Enabled = expandAll;
            this.owner.tsbCollapseAll.Enabled = collapseAll;
        }
    }
}
