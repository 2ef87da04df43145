/*
 * Hosts a detached copy of part of a hierarchy chart in its own window. The chart-and-node
 * constructor copies the window settings of the template form from HierarchyChart.GetSubChartForm
 * and takes its caption from the node text. It then clones the chart around a tree holding only
 * that node and docks a HierarchyWin showing it. The Load and SizeChanged handlers wired in
 * InitializeComponent then act on that control.
 */
namespace ZenviZo.Hierarchy
{
	using System;
	using System.ComponentModel;
	using System.Threading;
	using System.Windows.Forms;

	public sealed class HierarchySubChartForm : Form
	{
		private bool disposeOnClose;
		/// <summary>
		/// Set only by the chart-and-node constructor; the other constructors leave it null, hence
		/// the null checks in the handlers.
		/// </summary>
		private HierarchyWin chartControl;
		private int textLength = 15;
		private IContainer components;

		internal HierarchySubChartForm()
		{
			this.InitializeComponent();
		}

		internal HierarchySubChartForm(bool DisposeOnClose)
		{
			this.disposeOnClose = DisposeOnClose;
			this.InitializeComponent();
		}

		internal HierarchySubChartForm(ref HierarchyChart ht, ref TreeNode node)
		{
			this.InitializeComponent();

			// Each setting is read from the template form, so sub-chart windows share its look;
			// Text is copied too but replaced below when TextLength is above zero.
			this.AllowTransparency = HierarchyChart.GetSubChartForm().AllowTransparency;
			this.BackColor = HierarchyChart.GetSubChartForm().BackColor;
			this.BackgroundImage = HierarchyChart.GetSubChartForm().BackgroundImage;
			this.BackgroundImageLayout = HierarchyChart.GetSubChartForm().BackgroundImageLayout;
			this.Bounds = HierarchyChart.GetSubChartForm().Bounds;
			this.ClientSize = HierarchyChart.GetSubChartForm().ClientSize;
			this.ContextMenu = HierarchyChart.GetSubChartForm().ContextMenu;
			this.ContextMenuStrip = HierarchyChart.GetSubChartForm().ContextMenuStrip;
			this.ControlBox = HierarchyChart.GetSubChartForm().ControlBox;
			this.Cursor = HierarchyChart.GetSubChartForm().Cursor;
			this.DesktopBounds = HierarchyChart.GetSubChartForm().DesktopBounds;
			this.DesktopLocation = HierarchyChart.GetSubChartForm().DesktopLocation;
			this.FormBorderStyle = HierarchyChart.GetSubChartForm().FormBorderStyle;
			this.Icon = HierarchyChart.GetSubChartForm().Icon;
			this.Left = HierarchyChart.GetSubChartForm().Left;
			this.Location = HierarchyChart.GetSubChartForm().Location;
			this.MainMenuStrip = HierarchyChart.GetSubChartForm().MainMenuStrip;
			this.MaximizeBox = HierarchyChart.GetSubChartForm().MaximizeBox;
			this.MaximumSize = HierarchyChart.GetSubChartForm().MaximumSize;
			this.Menu = HierarchyChart.GetSubChartForm().Menu;
			this.MinimizeBox = HierarchyChart.GetSubChartForm().MinimizeBox;
			this.MinimumSize = HierarchyChart.GetSubChartForm().MinimumSize;
			this.Opacity = HierarchyChart.GetSubChartForm().Opacity;
			this.ShowIcon = HierarchyChart.GetSubChartForm().ShowIcon;
			this.ShowInTaskbar = HierarchyChart.GetSubChartForm().ShowInTaskbar;
			this.Size = HierarchyChart.GetSubChartForm().Size;
			this.SizeGripStyle = HierarchyChart.GetSubChartForm().SizeGripStyle;
			this.StartPosition = HierarchyChart.GetSubChartForm().StartPosition;
			this.Text = HierarchyChart.GetSubChartForm().Text;
			// Goes through the setter, so a value that ValidateRange rejects keeps the current
			// length.
			this.TextLength = HierarchyChart.GetSubChartForm().TextLength;
			this.Top = HierarchyChart.GetSubChartForm().Top;
			this.TopLevel = HierarchyChart.GetSubChartForm().TopLevel;
			this.TopMost = HierarchyChart.GetSubChartForm().TopMost;
			this.TransparencyKey = HierarchyChart.GetSubChartForm().TransparencyKey;
			this.Width = HierarchyChart.GetSubChartForm().Width;
			this.WindowState = HierarchyChart.GetSubChartForm().WindowState;
			// Example: node text "<Sales (12)" loses "<" and is cut before "(" to "Sales " (six
			// characters, space kept), which fits within 15 and becomes the caption; a
			// 20-character title shows its first 15 characters plus "..". A length of 0 keeps the
			// template caption.
			if (this.TextLength > 0)
			{
				string txt = node.Text.Replace("<", string.Empty);
				int i = txt.IndexOf("(");
				if (i != -1)
					txt = txt.Substring(0, i);

				if (txt.Length <= this.TextLength)
					this.Text = txt;
				else
					this.Text = txt.Substring(0, this.TextLength) + "..";
			}

			// The node is cloned into a fresh TreeView, so the sub-chart works on a copy;
			// ht.ExpandRestoredNodes is applied to that copy.
			TreeView tvw = new TreeView();
			tvw.Nodes.Add((TreeNode)node.Clone());

			ht.ExpandRestoredNodes(tvw.Nodes);

			// The clone gets its own tree, empty panel lists and a render lock that starts
			// signalled, so the first wait passes; large-organisation settings stay shared with
			// ht, and BuildTree must come after these assignments.
			HierarchyChart subChart = ht.Clone();
			subChart.TreeViewControl = tvw;
			subChart.ChartPanelList = new global::System.Collections.Generic.List<ChartItem>();
			subChart.ChartPanels = new global::System.Collections.Generic.List<ChartItem>();
			subChart.LargeOrganizationSettings = ht.LargeOrganizationSettings;
			subChart.SetLargeOrgLayout(null);
			subChart.ShowHiddenNodes = false;
			subChart.RenderLock = new AutoResetEvent(true);
			subChart.BuildTree();
			ToolTipPlacer toolTipPlacer = new ToolTipPlacer(ref subChart);

			this.chartControl = new HierarchyWin(ref subChart, ref toolTipPlacer, true);
			this.chartControl.App = subChart;
			this.chartControl.Name = "AJAXCHART";
			// Reads the first panel's owner, so ht must have at least one entry in ChartPanelList
			// or this throws.
			this.chartControl.hpFullScreenVisible = ht.ChartPanelList[0].owner.hpFullScreenVisible;
			this.chartControl.hpcSettings.Chart_Movable = false;
			this.chartControl.hpcSettings.Chart_Resizable = false;
			this.chartControl.btnResize.Visible = false;
			this.chartControl.Dock = DockStyle.Fill;
			HierarchyWin ownerWin = ht.ChartPanelList[0].owner;
			// Click forwarding and tooltip settings come from the owning chart window, and
			// large-organisation data is rebuilt only after the control joins the form.
			ownerWin.ForwardSubChartClicks(ref this.chartControl);
			ownerWin.CopyToolTipSettings(ref this.chartControl);
			this.Controls.Add(this.chartControl);
			subChart.RebuildLargeOrgData();
		}

		private void HierarchySubChartForm_Load(object sender, EventArgs e)
		{
			if (this.chartControl != null)
				this.chartControl.Show();
			// A form built with DisposeOnClose true closes itself during Load as soon as its
			// handle exists.
			if (this.disposeOnClose)
			{
				if (this.IsHandleCreated)
					this.Close();
			}
		}
	
		[DisplayName("TextLength[0-50]"), DefaultValue(15), Category("Hierarchy_Appearance"), Bounds(0, 50), DesignerSerializationVisibility(DesignerSerializationVisibility.Visible), Description("Length of the title text (caption). Only the node title will be considered. Set 0 to hide the title or to provide a common title in Text property."), global::System.ComponentModel.Editor(typeof(RangeValueEditor), typeof (global::System.Drawing.Design.UITypeEditor))]
		public int TextLength
		{
			get
			{
				return this.textLength;
			}
			set
			{
				if (!HierarchyChart.ValidateRange("TextLength", value, 0, 50))
					return;
				this.textLength = value;
			}
		}

		/// <summary>
		/// Keeps the full-screen button's maximised state in step with the window state.
		/// </summary>
		private void HierarchySubChartForm_SizeChanged(object sender, EventArgs e)
		{
			if (this.chartControl != null)
			{
				this.chartControl.tbtnFullScreen.SetMaximised(this.WindowState == FormWindowState.Maximized);
			}
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (this.components != null)
				{
					this.components.Dispose();
				}
			}

			base.Dispose(disposing);
		}

		/// <summary>
		/// Defaults set here (467x265 client area, double buffering, no icon, topmost) are mostly
		/// overwritten by the chart-and-node constructor, which runs this first.
		/// </summary>
		private void InitializeComponent()
		{
			this.SuspendLayout();

			this.AutoScaleDimensions = new global::System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = global::System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new global::System.Drawing.Size(467, 265);
			this.DoubleBuffered = true;
			this.Name = "HierarchySubChartForm";
			this.ShowIcon = false;
			this.TopMost = true;
			this.SizeChanged += new global::System.EventHandler(this.HierarchySubChartForm_SizeChanged);
			this.Load += new System.EventHandler(this.HierarchySubChartForm_Load);

			this.ResumeLayout(false);
		}
	}
}
