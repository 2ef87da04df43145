/*
 * Defines the value types and collections a WinForms hierarchy chart exposes in the designer and
 * in its events: event arguments, a font wrapper, a context menu, per-node settings, a node
 * collection and the resize limits. HierarchyNodes and HierarchyNode both hold the owning
 * HierarchyChart and work on its NodeByKey store and tree lookups, so nodes are created, found and
 * removed there rather than in their own lists. The range-checked setters in HierarchyFont and
 * HierarchyRange ask HierarchyChart.ValidateRange first and store the value only when it returns
 * true. Several HierarchyNode getters build their result on each call, either by creating a
 * default brush on first read or by querying the chart's tree.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Design;
using System.Windows.Forms;

namespace ZenviZo.Hierarchy
{

    /// <summary>
    /// Carries the tree node behind a chart node event, the node's bounding rectangle, the mouse
    /// data and a numeric code for the part of the node that was hit; only internal code can
    /// construct it.
    /// </summary>
    public sealed class HierarchyEventArgs
    {
        internal TreeNode SourceNode;
        /// <summary>
        /// Raw item code that EventNodeItem turns into a NodeItemType by adding one. The
        /// initializer value 13 is what the single-argument constructor leaves in place.
        /// </summary>
        internal int ItemTypeCode = 13;
        private MouseEventArgs m_mouseArgs;
        private System.Drawing.Rectangle m_rectArea;

        /// <summary>
        /// Used when only the node is known: NodeArea stays Rectangle.Empty, MouseEventArgs stays
        /// null and ItemTypeCode keeps 13.
        /// </summary>
        internal HierarchyEventArgs(TreeNode NdEvent)
        {
            this.SourceNode = NdEvent;
        }

        /// <summary>
        /// The iAreaRight argument is stored as the item code, not as a coordinate, so it decides
        /// what EventNodeItem reports.
        /// </summary>
        internal HierarchyEventArgs(TreeNode NdEvent, System.Drawing.Rectangle ndArea, MouseEventArgs mouseArgs, int iAreaRight)
        {
            this.SourceNode = NdEvent;
            this.m_mouseArgs = mouseArgs;
            this.ItemTypeCode = iAreaRight;
            this.m_rectArea = ndArea;
        }

        [Description("The affected node of the raised event."), TypeConverter(typeof(ExpandableObjectConverter)), Category("Hierarchy_Arguments")]
        public TreeNode Node
        {
            get
            {
                return this.SourceNode;
            }
        }

        [Category("Hierarchy_Arguments"), TypeConverter(typeof(ExpandableObjectConverter)), Description("The surrounding rectangle of the event raising node.")]
        public System.Drawing.Rectangle NodeArea
        {
            get
            {
                return this.m_rectArea;
            }
        }

        [TypeConverter(typeof(ExpandableObjectConverter)), Description("Mouse event information of the raised event."), Category("Hierarchy_Arguments")]
        public MouseEventArgs MouseEventArgs
        {
            get
            {
                return this.m_mouseArgs;
            }
        }

        [Category("Hierarchy_Arguments"), Description("Node item (background, photo, tag, title, text lines) on which the node-event (click, right-click, mouse-enter or mouse-leave) has occured.")]
        public NodeItemType EventNodeItem
        {
            get
            {
                // The stored code is shifted by one before the cast. For example, a code of 0
                // yields (NodeItemType)1, and the default 13 yields (NodeItemType)14. A code with
                // no matching NodeItemType member still casts without error and gives an unnamed
                // enum value.
                return (NodeItemType)(ItemTypeCode + 1);
            }
        }
    }

    /// <summary>
    /// Passes chart export settings to handlers. It has no constructor logic, so ExportOptions is
    /// null until someone assigns it.
    /// </summary>
    public sealed class HierarchyExportEventArgs
    {
        private ChartExportOptions m_chartExport;

        [Category("Hierarchy_Arguments"), TypeConverter(typeof(ExpandableObjectConverter)), Description("Settings for chart exporting.")]
        public ChartExportOptions ExportOptions
        {
            get
            {
                return this.m_chartExport;
            }
            set
            {
                this.m_chartExport = value;
            }
        }
    }

    [Serializable]
    public class HierarchyFont
    {
        /// <summary>
        /// A new instance without an argument starts with an 8.25-point Microsoft Sans Serif font
        /// and a maximum size of 50.
        /// </summary>
        public HierarchyFont()
        {
            this.m_font = new Font("Microsoft Sans Serif", 8.25f);
        }

        public HierarchyFont(Font NewFont)
        {
            // The given Font reference is stored as is, and the maximum size keeps its default of
            // 50.
            this.m_font = NewFont;
        }

        [DefaultValue(typeof(Font), "this.font")]
        public Font Font
        {
            get
            {
                return this.m_font;
            }
            set
            {
                this.m_font = value;
            }
        }

        [Description("Maximum font size on a scale of [5-50]."), DefaultValue(50), DisplayName("MaximumSize[5-50]"), Category("Hierarchy_Font"), Bounds(5, 50), DesignerSerializationVisibility(DesignerSerializationVisibility.Visible), Editor(typeof(RangeValueEditor), typeof(UITypeEditor))]
        public int MaximumSize
        {
            get
            {
                return this.m_iSizeMax;
            }
            set
            {
                // A value outside [5, 50] is rejected and the previous maximum stays. For example,
                // setting 60 leaves 50, while setting 20 stores 20.
                if (!HierarchyChart.ValidateRange("MaximumSize", value, 5, 50))
                {
                    return;
                }
                this.m_iSizeMax = value;
            }
        }

        private Font m_font;
        private int m_iSizeMax = 50;
    }


    /// <summary>
    /// A context menu that the chart can show for a chosen mouse button. It is hidden from the
    /// toolbox and shown as an expandable property in the designer.
    /// </summary>
    [TypeConverter(typeof(ExpandableObjectConverter)), ToolboxItem(false)]
    public class HierarchyMenuStrip : ContextMenuStrip
    {
        /// <summary>
        /// This flag records whether the chart may show the menu at all. It is kept apart from
        /// Visible because the setter below hides the strip right away.
        /// </summary>
        private bool m_bAvailable4Chart = false;
        private MouseButtons m_mouseButton = MouseButtons.Right;

        public HierarchyMenuStrip()
        {
        }

        [DefaultValue(false), Description("Whether the menu should be made visible on a user action."), Category("Custom Settings"), ParenthesizePropertyName(true), DesignerSerializationVisibility(DesignerSerializationVisibility.Visible), Editor(typeof(BoolValueEditor), typeof(UITypeEditor))]
        public bool AvailableOnChart
        {
            get
            {
                return this.m_bAvailable4Chart;
            }
            set
            {
                // The flag is stored first. Visible is then set to the new value and Hide is
                // called, so the strip never stays open after this setter, whether it was given
                // true or false.
                this.m_bAvailable4Chart = value;
                this.Visible = value;
                this.Hide();
            }
        }

        /// <summary>
        /// Stores which mouse button should open the menu. The setter accepts any MouseButtons
        /// value, including combined flags, without checking it.
        /// </summary>
        [Description("User action that should invoke the menu."), DesignerSerializationVisibility(DesignerSerializationVisibility.Visible), ParenthesizePropertyName(true), DefaultValue(typeof(MouseButtons), "Right"), Category("Custom Settings")]
        public MouseButtons Button4MouseAction
        {
            get
            {
                return this.m_mouseButton;
            }
            set
            {
                this.m_mouseButton = value;
            }
        }
    }
}

namespace ZenviZo.Hierarchy
{
    /// <summary>
    /// Holds the settings for one chart node, looked up by name or tag: an optional hosted control,
    /// background type, image, brushes, template and arbitrary user data. It keeps a reference to
    /// its chart so that it can reach the chart's panels and tree lookups.
    /// </summary>
    [Serializable]
    public class HierarchyNode
    {
        /// <summary>
        /// The owning chart. The Control setter and the TreeNodes getter call through it, so an
        /// instance is only usable once the constructor has set this field.
        /// </summary>
        private HierarchyChart App;

        internal Control m_Control;

        internal int m_iTransparency4Ctrl = 0;
        internal bool m_bControlNode = false;
        internal System.Nullable<BackgroundType> m_enBGType = null;
        internal Image m_imgBGImage = null;
        internal HierarchyBrush m_hbBrush4BG = null;
        internal HierarchyBrush m_hbBrush4TagBG = null;
        private BackgroundTemplate tmpBG;

        private object m_objNodeData = null;
        private string m_sName;
        private string m_sTag;

        /// <summary>
        /// The chart is passed by ref but only its reference is kept. Either a name or a tag
        /// decides how TreeNodes later resolves this node, and the name wins when both are given.
        /// </summary>
        internal HierarchyNode(ref HierarchyChart App, string sName = null, string sTag = null)
        {
            this.App = App;
            this.m_sName = sName;
            this.m_sTag = sTag;
        }

        public string Name
        {
            get
            {
                return this.m_sName;
            }
        }

        [DefaultValue(null), Description("Control or container control associated with the hierarchy node."), DesignerSerializationVisibility(DesignerSerializationVisibility.Visible), Category("Hierarchy_Node")]
        public Control Control
        {
            get
            {
                return this.m_Control;
            }
            set
            {
                // Before the new control replaces the old one, the old control is detached from
                // the first chart panel, but only when the old control is there. Other panels are
                // not searched, and the new control is not added to any panel here.
                if (this.m_Control != null && this.App.ChartPanelList.Count > 0 && this.App.ChartPanelList[0].Controls.Contains(this.m_Control))
                {
                    this.App.ChartPanelList[0].Controls.Remove(this.m_Control);
                }
                this.m_Control = value;
            }
        }

        [DefaultValue(0), Description("Transparecy of Control [0-255], value 0 means full transparency and 255 means opaque."), Category("Hierarchy_Color"), DesignerSerializationVisibility(DesignerSerializationVisibility.Visible), Editor(typeof(RangeValueEditor), typeof(UITypeEditor)), Bounds(0, 255)]
        public int ControlTransparency
        {
            get
            {
                return this.m_iTransparency4Ctrl;
            }
            set
            {
                // Any integer is stored. The [0-255] range in the attributes is not checked by
                // this setter.
                this.m_iTransparency4Ctrl = value;
            }
        }


        [DefaultValue(false), Description("Whether or not node (photo and text) should be drawn with the control."), DesignerSerializationVisibility(DesignerSerializationVisibility.Visible), Category("Hierarchy_Node"), Editor(typeof(BoolValueEditor), typeof(UITypeEditor))]
        public bool ControlNode
        {
            get
            {
                return this.m_bControlNode;
            }
            set
            {
                this.m_bControlNode = value;
            }
        }

        [DefaultValue(null), Description("Node background type"), DesignerSerializationVisibility(DesignerSerializationVisibility.Visible), Category("Hierarchy_Appearance"), TypeConverter(typeof(ExpandableObjectConverter))]
        public BackgroundType? BackgroundType
        {
            get
            {
                return this.m_enBGType;
            }
            set
            {
                this.m_enBGType = value;
            }
        }

        [DefaultValue(null), Description("The node background image, in case BackgroundType is Image"), DesignerSerializationVisibility(DesignerSerializationVisibility.Visible), Category("Hierarchy_Photo")]
        public Image BackgroundImage
        {
            get
            {
                return this.m_imgBGImage;
            }
            set
            {
                this.m_imgBGImage = value;
            }
        }

        [DefaultValue(null), Description("Brush for node background. Also select Background property as Brush."), DesignerSerializationVisibility(DesignerSerializationVisibility.Content), Category("Hierarchy_Brush"), TypeConverter(typeof(ExpandableObjectConverter))]
        public HierarchyBrush BackgroundBrush
        {
            get
            {
                // The first read creates a brush from ChartDefaults.PositiveColor, so this getter
                // never returns null. Assigning null only resets the brush, and the default is
                // built again on the next read.
                if (this.m_hbBrush4BG == null)
                {
                    this.m_hbBrush4BG = new HierarchyBrush(ChartDefaults.PositiveColor, true);
                }
                return this.m_hbBrush4BG;
            }
            set
            {
                this.m_hbBrush4BG = value;
            }
        }

        [Description("Brush for node's tag  background."), DesignerSerializationVisibility(DesignerSerializationVisibility.Content), Category("Hierarchy_Brush"), TypeConverter(typeof(ExpandableObjectConverter)), DefaultValue(null)]
        public HierarchyBrush BackgroundBrush4Tag
        {
            get
            {
                // The tag brush is built lazily in the same way as the background brush, from
                // ChartDefaults.NeutralColor, so after it is reset to null a read recreates it.
                if (this.m_hbBrush4TagBG == null)
                {
                    this.m_hbBrush4TagBG = new HierarchyBrush(ChartDefaults.NeutralColor, true);
                }
                return this.m_hbBrush4TagBG;
            }
            set
            {
                this.m_hbBrush4TagBG = value;
            }
        }

        [DefaultValue(typeof(BackgroundTemplate), "None"), Description("Node backround template."), DesignerSerializationVisibility(DesignerSerializationVisibility.Visible), Category("Hierarchy_Background")]
        public BackgroundTemplate BackgroundStock
        {
            get
            {
                return this.tmpBG;
            }
            set
            {
                this.tmpBG = value;
            }
        }

        [DefaultValue(null), DesignerSerializationVisibility(DesignerSerializationVisibility.Visible), Description("Hierarchy node-specific data that can be retrieved later by name."), Category("Hierarchy_Data")]
        public object NodeData
        {
            get
            {
                return this.m_objNodeData;
            }
            set
            {
                this.m_objNodeData = value;
            }
        }

        /// <summary>
        /// Builds a fresh list on every read, so adding to or removing from the returned list does
        /// not change the chart.
        /// </summary>
        [DefaultValue(null), DesignerSerializationVisibility(DesignerSerializationVisibility.Content), Category("Hierarchy_Data"), Description("TreeNode(s) having a specific name or tag.")]
        public System.Collections.Generic.List<TreeNode> TreeNodes
        {
            get
            {
                System.Collections.Generic.List<TreeNode> lstTvNodes = new System.Collections.Generic.List<TreeNode>();
                // The name takes priority: when a name is set, the tag is never consulted, even if
                // the name matches no tree node and the result is empty.
                if (this.m_sName != null)
                {
                    TreeNode tvNode = this.App.FindTreeNode(this.m_sName);

                    if (tvNode != null)
                    {
                        lstTvNodes.Add(tvNode);
                    }
                }
                else if (this.m_sTag != null)
                {
                    // Reached only when there is no name. All tree nodes that carry this tag are
                    // copied into the result.
                    System.Collections.Generic.List<TreeNode> lstNodes = this.App.FindNodesByTag(this.m_sTag);

                    if (lstNodes.Count > 0)
                    {
                        lstTvNodes.AddRange(lstNodes);
                    }
                }

                // The list is empty when neither a name nor a tag is set or when the lookup finds
                // nothing.
                return lstTvNodes;
            }
        }

    }
}

namespace ZenviZo.Hierarchy
{


    /// <summary>
    /// Presents the chart's NodeByKey store as a collection of HierarchyNode objects keyed by name.
    /// It holds no entries of its own, so every change made through it shows up directly in the
    /// chart.
    /// </summary>
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public sealed class HierarchyNodes : System.Collections.Generic.IEnumerable<HierarchyNode>, System.Collections.IEnumerable
    {
        private HierarchyChart App;

        internal HierarchyNodes(ref HierarchyChart App)
        {
            this.App = App;
        }

        /// <summary>
        /// Enumerates the values of the chart's store, so the order is whatever order that store
        /// keeps.
        /// </summary>
        public System.Collections.Generic.IEnumerator<HierarchyNode> GetEnumerator()
        {
            return this.App.NodeByKey.Values.GetEnumerator();
        }

        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return ((System.Collections.Generic.IEnumerable<HierarchyNode>)this).GetEnumerator();
        }

        [Category("Hierarchy_Node"), DesignerSerializationVisibility(DesignerSerializationVisibility.Visible), Description("Gets the HierarchyNode with the specified node name."), DefaultValue(null)]
        public HierarchyNode this[string sNdName]
        {
            get
            {
                // Reading an unknown name creates and registers an empty node under that name.
                // Reading the indexer therefore has a side effect; use Contains to test for a name
                // without adding it.
                if (!this.App.NodeByKey.ContainsKey(sNdName))
                {
                    this.App.NodeByKey.Add(sNdName, new HierarchyNode(ref App, sNdName));
                }
                return App.NodeByKey[sNdName];
            }
        }

        public void Clear()
        {
            this.App.NodeByKey.Clear();
        }

        /// <summary>
        /// Add goes through the indexer, so adding a name that already exists returns the existing
        /// node and creates no duplicate.
        /// </summary>
        public HierarchyNode Add(string name)
        {
            return this[name];
        }

        /// <summary>
        /// Removes the entry by name and does not tell the caller whether the name existed. The
        /// HierarchyNode object is not disposed and stays usable by anyone who still holds it.
        /// </summary>
        public void Remove(string name)
        {
            bool bRemove = this.App.NodeByKey.Remove(name);
        }

        public bool Contains(string name)
        {
            return this.App.NodeByKey.ContainsKey(name);
        }

        /// <summary>
        /// Returns the store's key list as an IList&lt;string&gt;.
        /// </summary>
        public System.Collections.Generic.IList<string> Keys()
        {
            return this.App.NodeByKey.Keys;
        }

    }

}

namespace ZenviZo.Hierarchy
{


    /// <summary>
    /// Bounds that limit the chart's size and position during resize. Each setter checks only its
    /// own interval, and none of them compares a minimum with its maximum, so for example
    /// MinimumWidth 500 and MaximumWidth 200 are both accepted.
    /// </summary>
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public sealed class HierarchyRange
    {
        /// <summary>
        /// These internal fields hold the defaults and are assigned directly by the setters. Other
        /// code in the assembly can write them without going through ValidateRange.
        /// </summary>
        internal int MinimumWidthValue = 50;
        internal int MinimumHeightValue = 50;
        internal int MaximumWidthValue = 1200;
        internal int MaximumHeightValue = 900;
        internal int MinimumLeftValue = 0;
        internal int MinimumTopValue = 0;
        internal int MaximumLeftValue = 600;
        internal int MaximumTopValue = 600;

        public HierarchyRange()
        {
        }

        [Description("Minimum alllowed width of the chart on resize."), Category("Hierarchy_Resize"), DesignerSerializationVisibility(DesignerSerializationVisibility.Visible), Bounds(5, 500), DisplayName("MinimumWidth[5-500]"), Editor(typeof(RangeValueEditor), typeof(UITypeEditor)), DefaultValue(50)]
        public int MinimumWidth
        {
            get
            {
                return this.MinimumWidthValue;
            }
            set
            {
                // A rejected value leaves the old one in place. For example, setting 3 keeps 50,
                // and setting 120 stores 120.
                if (!HierarchyChart.ValidateRange("MinimumWidth", value, 5, 500))
                {
                    return;
                }
                this.MinimumWidthValue = value;
            }
        }

        [DefaultValue(50), Description("Minimum alllowed height of the chart on resize."), DesignerSerializationVisibility(DesignerSerializationVisibility.Visible), Category("Hierarchy_Resize"), Bounds(5, 500), DisplayName("MinimumHeight[5-500]"), Editor(typeof(RangeValueEditor), typeof(UITypeEditor))]
        public int MinimumHeight
        {
            get
            {
                return this.MinimumHeightValue;
            }
            set
            {
                if (!HierarchyChart.ValidateRange("MinimumHeight", value, 5, 500))
                {
                    return;
                }
                this.MinimumHeightValue = value;
            }
        }

        /// <summary>
        /// The maximums use [200, 1200], which is a different interval from the minimums' [5, 500].
        /// A default of 900 for MaximumHeight therefore lies inside its own range.
        /// </summary>
        [Category("Hierarchy_Resize"), DesignerSerializationVisibility(DesignerSerializationVisibility.Visible), Description("Maximum alllowed width of the chart on resize."), Bounds(200, 1200), DisplayName("MaximumWidth[200-1200]"), Editor(typeof(RangeValueEditor), typeof(UITypeEditor)), DefaultValue(1200)]
        public int MaximumWidth
        {
            get
            {
                return this.MaximumWidthValue;
            }
            set
            {
                if (!HierarchyChart.ValidateRange("MaximumWidth", value, 200, 1200))
                {
                    return;
                }
                this.MaximumWidthValue = value;
            }
        }

        [DisplayName("MaximumHeight[200-1200]"), Editor(typeof(RangeValueEditor), typeof(UITypeEditor)), Bounds(200, 1200), DefaultValue(900), DesignerSerializationVisibility(DesignerSerializationVisibility.Visible), Category("Hierarchy_Resize"), Description("Maximum alllowed height of the chart on resize.")]
        public int MaximumHeight
        {
            get
            {
                return this.MaximumHeightValue;
            }
            set
            {
                if (!HierarchyChart.ValidateRange("MaximumHeight", value, 200, 1200))
                {
                    return;
                }
                this.MaximumHeightValue = value;
            }
        }

        /// <summary>
        /// Position minimums may be negative, down to -500, so the chart's allowed left edge can
        /// lie outside its container.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible), Description("Minimum alllowed left of the chart on resize."), Category("Hierarchy_Resize"), DefaultValue(0), Editor(typeof(RangeValueEditor), typeof(UITypeEditor)), Bounds(-500, 500), DisplayName("MinimumLeft[-500-500]")]
        public int MinimumLeft
        {
            get
            {
                return this.MinimumLeftValue;
            }
            set
            {
                if (!HierarchyChart.ValidateRange("MinimumLeft", value, -500, 500))
                {
                    return;
                }
                this.MinimumLeftValue = value;
            }
        }

        [DefaultValue(0), Description("Minimum alllowed top of the chart on resize."), Category("Hierarchy_Resize"), Bounds(-500, 500), DisplayName("MinimumTop[-500-500]"), Editor(typeof(RangeValueEditor), typeof(UITypeEditor)), DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public int MinimumTop
        {
            get
            {
                return this.MinimumTopValue;
            }
            set
            {
                if (!HierarchyChart.ValidateRange("MinimumTop", value, -500, 500))
                {
                    return;
                }
                this.MinimumTopValue = value;
            }
        }

        /// <summary>
        /// MaximumLeft and MaximumTop start at 600 and accept values from 5 to 1200. These bounds
        /// match the ones shown in the DisplayName text.
        /// </summary>
        [Description("Maximum alllowed left of the chart on resize."), Category("Hierarchy_Resize"), DesignerSerializationVisibility(DesignerSerializationVisibility.Visible), DefaultValue(600), DisplayName("MaximumLeft[5-1200]"), Editor(typeof(RangeValueEditor), typeof(UITypeEditor)), Bounds(5, 1200)]
        public int MaximumLeft
        {
            get
            {
                return this.MaximumLeftValue;
            }
            set
            {
                if (!HierarchyChart.ValidateRange("MaximumLeft", value, 5, 1200))
                {
                    return;
                }
                this.MaximumLeftValue = value;
            }
        }

        [Category("Hierarchy_Resize"), DesignerSerializationVisibility(DesignerSerializationVisibility.Visible), DefaultValue(600), Editor(typeof(RangeValueEditor), typeof(UITypeEditor)), Bounds(5, 1200), DisplayName("MaximumTop[5-1200]"), Description("Maximum alllowed top of the chart on resize.")]
        public int MaximumTop
        {
            get
            {
                return this.MaximumTopValue;
            }
            set
            {
                if (!HierarchyChart.ValidateRange("MaximumTop", value, 5, 1200))
                {
                    return;
                }
                this.MaximumTopValue = value;
            }
        }

    }

}
