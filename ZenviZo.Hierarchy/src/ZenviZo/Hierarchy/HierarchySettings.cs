/*
 * Presents the chart's display options as one object that a property grid can edit. Nearly every
 * property reads and writes a member of the HierarchyChart given to the constructor, so this
 * object holds no state beyond that reference. Each integer setter first passes the value to
 * HierarchyChart.ValidateRange and returns unchanged when it fails. On success it stores the raw
 * value and often a fraction derived from it beside it. Some setters also act on the chart: they
 * rebuild the tree or layout data, update the first panel's caption or toolbar, or regenerate
 * colour attributes. ShowMessages and OnBrushDesign forward to static members, so they affect
 * every chart rather than this one.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Drawing.Drawing2D;
using System.Drawing;
using System.ComponentModel;
using System.Drawing.Design;
using System.Windows.Forms;

namespace ZenviZo.Hierarchy
{
    /// <summary>
    /// ExpandableObjectConverter lets a property grid show this object as an expandable entry
    /// beneath its owner, with these properties listed under it.
    /// </summary>
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public sealed class HierarchySettings
    {
        /// <summary>
        /// The chart that every instance property forwards to. Only the constructor assigns it, so
        /// one settings object stays bound to one chart for its whole lifetime.
        /// </summary>
        HierarchyChart objProperty;
        /// <summary>
        /// Internal, so only this assembly can create the object. The ref argument is read once and
        /// its reference copied into the field, so reassigning the caller's variable later does not
        /// redirect this object.
        /// </summary>
        internal HierarchySettings(ref HierarchyChart IN_ObjProperty) { objProperty = IN_ObjProperty; }





        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        [Category("Hierarchy_Photo")]
        [Description("Common photo for all nodes, in case Photo_ImageList4Nodes and Photo_ImageList4Levels are not specified")]
        [DefaultValue(typeof(Image), "Properties.Resources.P4All")]
        public Image Photo_Image4Nodes
        {
            // Forwards straight to DefaultNodeImage with no null check, so assigning null stores
            // null.
            get { return objProperty.DefaultNodeImage; }
            set { objProperty.DefaultNodeImage = value; }
        }




        [DefaultValue(null)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        [Category("Hierarchy_Photo")]
        [Description("ImageList containing photos corresponding to each levels of nodes, in case Photo_ImageList4Nodes is not specified")]
        public List<Image> Photo_ImageList4Levels
        {
            // The list reference is shared with the chart rather than copied. Adding or removing
            // images through the returned list changes the chart's list directly.
            get { return objProperty.NodeImageList; }
            set { objProperty.NodeImageList = value; }
        }




        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        [Category("Hierarchy_Photo")]
        [DefaultValue(null)]
        [Description("ImageList of photos corresponding to each node, mapped by node's ImageIndex property")]
        public Dictionary<string, Image> Photo_ImageList4Nodes
        {
            get
            {
                // Created on first read so callers and the designer can add entries without
                // checking for null. The setter still accepts null, and the next read then
                // replaces it with a fresh empty dictionary.
                if (objProperty.NodeImageByKey == null) objProperty.NodeImageByKey = new Dictionary<string, Image>();
                return objProperty.NodeImageByKey;
            }
            set { objProperty.NodeImageByKey = value; }
        }




        [Category("Hierarchy_Photo")]
        [DefaultValue(40)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        [Description("Photo size percentage within the drawn node [0-100].")]
        [Bounds(0, 100)]
        [DisplayName("Photo_Size[0-100]")]
        [Editor(typeof(RangeValueEditor), typeof(UITypeEditor))]
        public int Photo_Size
        {
            // Returns NodeWidth, which holds the raw 0 to 100 percentage. The matching fraction is
            // kept separately in ImageScaleRatio.
            get { return objProperty.NodeWidth; }
            set
            {
                // A false result from ValidateRange returns early, before either field is written.
                // NodeWidth and ImageScaleRatio therefore never disagree after a rejected value.
                if (!HierarchyChart.ValidateRange(StringResolver.GetString(584162172), value, 0, 100)) return;
                objProperty.NodeWidth = value;
                // The float divisor keeps the fraction: 40 gives 0.4, whereas integer division 40
                // / 100 would give 0.
                objProperty.ImageScaleRatio = value / (float)100;
            }
        }




        [Category("Hierarchy_Photo")]
        [DefaultValue(null)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        [Description("ImageList of background images for each level of nodes, in case Node_BackgroundTypeList is Image. See Remarks.")]
        public List<Image> Node_BackgroundImageList
        {
            // Hands the list reference through without copying, and null is stored as given.
            get { return objProperty.BackgroundImageList; }
            set { objProperty.BackgroundImageList = value; }
        }




        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        [Category("Hierarchy_Appearance")]
        [DefaultValue(BackgroundType.Brush)]
        [Description("Chart background type")]
        public BackgroundType Chart_BackgroundType
        {
            // Plain forward to the chart's BackgroundType. Nothing is redrawn or reloaded from
            // this setter.
            get { return objProperty.BackgroundType; }
            set { objProperty.BackgroundType = value; }
        }




        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        [Category("Hierarchy_Photo")]
        [DefaultValue(null)]
        [Description("Chart background image. Also select Chart_BackgroundType as Image.")]
        public Image Chart_BackgroundImage
        {
            // Stores the image reference on StockBackgroundImage. This is a different member from
            // StockBackgroundSource, which Chart_BackgroundStock fills.
            get { return objProperty.StockBackgroundImage; }
            set { objProperty.StockBackgroundImage = value; }
        }




        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        [Category("Hierarchy_Image")]
        [DefaultValue(true)]
        [Description("Whether or not chart background image to be tiled.")]
        public bool Chart_BackgroundTile
        {
            // Forwards to the chart's TileBackground flag with no side effects.
            get { return objProperty.TileBackground; }
            set { objProperty.TileBackground = value; }
        }




        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        [Category("Hierarchy_Image")]
        [DefaultValue(false)]
        [Description("Whether or not node background image to be tiled.")]
        public bool Node_BackgroundTile
        {
            // Backed by the chart's UseHighQualityImages flag, so reading or writing this property
            // reads or writes that flag.
            get { return objProperty.UseHighQualityImages; }
            set { objProperty.UseHighQualityImages = value; }
        }




        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        [Category("Hierarchy_Appearance")]
        [DefaultValue(40)]
        [Description("Node size on a scale of 1-40")]
        [Bounds(1, 40)]
        [DisplayName("Node_Size[1-40]")]
        [Editor(typeof(RangeValueEditor), typeof(UITypeEditor))]
        public int Node_Size
        {
            // NodeHeight holds the raw 1 to 40 value. MinimumScaleRatio is derived from it only
            // inside the setter.
            get { return objProperty.NodeHeight; }
            set
            {
                // An out-of-range value returns here and leaves NodeHeight and MinimumScaleRatio
                // untouched.
                if (!HierarchyChart.ValidateRange(StringResolver.GetString(584162125), value, 1, 40)) return;
                objProperty.NodeHeight = value;
                // Larger sizes give a smaller ratio. 40 gives (100 - 90) / 100 = 0.1 and 1 gives
                // (100 - 51) / 100 = 0.49, so across the allowed range the ratio stays between 0.1
                // and 0.49.
                objProperty.MinimumScaleRatio = ((float)(100f - (50 + value)) / (float)100.0);
            }
        }




        [Category("Hierarchy_Appearance")]
        [DefaultValue(8)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        [Description("Font size on a scale of 1-20")]
        [Bounds(1, 20)]
        [DisplayName("Node_Size4MinimumFont[1-20]")]
        [Editor(typeof(RangeValueEditor), typeof(UITypeEditor))]
        public int Node_Size4MinimumFont
        {
            // Returns the raw 1 to 20 value. The fraction derived from it is stored in
            // MinimumFontRatio.
            get { return objProperty.MinFontSize; }
            set
            {
                // The range is checked first and the order against the current maximum second.
                // Either failure returns without changing MinFontSize or MinimumFontRatio.
                if (!HierarchyChart.ValidateRange(StringResolver.GetString(584162141), value, 1, 20)) return;
                // Equal minimum and maximum values are accepted. Each font setter compares against
                // the other's current value, so the order of assignment matters. Moving from 8/15
                // to 18/30 fails if the minimum is set first (18 > 15), but works if the maximum
                // is raised to 30 first.
                if (value > objProperty.MaxFontSize)
                {
                    // The refusal is reported through ShowMessage, and the value is then
                    // discarded.
                    HierarchyChart.ShowMessage("Node_Size4MinimumFont cannot be greater than Node_Size4MaximumFont");
                    return;
                }
                objProperty.MinFontSize = value;
                // Scaled by 10 rather than 100: the default 8 gives 0.8 and the top of the range,
                // 20, gives 2.0.
                objProperty.MinimumFontRatio = (float)value / (float)10;
            }
        }




        [Category("Hierarchy_Appearance")]
        [DefaultValue(15)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        [Description("Font size on a scale of 1-40")]
        [Bounds(1, 40)]
        [DisplayName("Node_Size4MaximumFont[1-40]")]
        [Editor(typeof(RangeValueEditor), typeof(UITypeEditor))]
        public int Node_Size4MaximumFont
        {
            // Returns the raw 1 to 40 value, paired with MaximumFontRatio.
            get { return objProperty.MaxFontSize; }
            set
            {
                if (!HierarchyChart.ValidateRange(StringResolver.GetString(584162559), value, 1, 40)) return;
                // This mirrors the minimum check. Equal is allowed, but a value below the current
                // MinFontSize is refused, so lowering both limits means setting the minimum first.
                if (value < objProperty.MinFontSize)
                {
                    HierarchyChart.ShowMessage("Node_Size4MaximumFont cannot be lesser than Node_Size4MinimumFont");
                    return;
                }
                objProperty.MaxFontSize = value;
                // Also scaled by 10: the default 15 gives 1.5 and 40 gives 4.0.
                objProperty.MaximumFontRatio = (float)value / (float)10;
            }
        }




        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        [Category("Hierarchy_Node")]
        [DefaultValue(5)]
        [Description("Node content margin on a scale of [0-15].")]
        [Bounds(0, 15)]
        [DisplayName("Node_Margin[0-15]")]
        [Editor(typeof(RangeValueEditor), typeof(UITypeEditor))]
        public int Node_Margin
        {
            // The stored percentage is NodeMarginPercent, and NodeMarginRatio holds its fraction.
            get { return objProperty.NodeMarginPercent; }
            set
            {
                if (!HierarchyChart.ValidateRange(StringResolver.GetString(584162331), value, 0, 15)) return;
                objProperty.NodeMarginPercent = value;
                // 5 gives 0.05, and the top of the range, 15, gives 0.15.
                objProperty.NodeMarginRatio = ((float)value / (float)100.0);
            }
        }




        [Category("Hierarchy_Chart")]
        [DefaultValue(10)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        [Description("Chart margin on a scale of [0-10].")]
        [Bounds(0, 10)]
        [DisplayName("Chart_Margin[0-10]")]
        [Editor(typeof(RangeValueEditor), typeof(UITypeEditor))]
        public int Chart_Margin
        {
            // Backed by TextPaddingPercent. TextPaddingRatio is derived below in the setter.
            get { return objProperty.TextPaddingPercent; }
            set
            {
                if (!HierarchyChart.ValidateRange(StringResolver.GetString(584162405), value, 0, 10)) return;
                objProperty.TextPaddingPercent = value;
                // 10 gives 0.1, and 0 gives 0, which the range allows.
                objProperty.TextPaddingRatio = value / (float)100;
            }
        }




        [Category("Hierarchy_Chart")]
        [DefaultValue(4)]
        [Description("Fixed levels to show always on the chart, in the range [1-10].")]
        [Bounds(1, 10)]
        [DisplayName("Chart_FixedLevels[1-10]")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        [Editor(typeof(RangeValueEditor), typeof(UITypeEditor))]
        public int Chart_FixedLevels
        {
            // Stored as LevelGap with no derived fraction, so the range check is the only guard.
            get { return objProperty.LevelGap; }
            set
            {
                if (!HierarchyChart.ValidateRange(StringResolver.GetString(584162416), value, 1, 10)) return;
                objProperty.LevelGap = value;
            }
        }




        [Category("Hierarchy_Chart")]
        [DefaultValue(-1)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        [Description("Maximum levels to be shown on the chart, in the range -1-100. Default is -1 (all expandable); value 0 means all collapsed. Rest of the chart will be shown on clicking expand (+) button, as a subchart (according to ShowSubCharts property).")]
        [Bounds(-1, 100)]
        [DisplayName("Chart_ExpandableLevels[-1-100]")]
        [Editor(typeof(RangeValueEditor), typeof(UITypeEditor))]
        public int Chart_ExpandableLevels
        {
            // CollapseLevel holds -1, 0 or a positive level count, exactly as assigned.
            get { return objProperty.CollapseLevel; }
            set
            {
                // -1 and 0 both pass this check and are stored unchanged. Anything below -1 or
                // above 100 returns before the tree is touched.
                if (!HierarchyChart.ValidateRange(StringResolver.GetString(584162392), value, -1, 100)) return;
                objProperty.CollapseLevel = value;
                // BuildTree runs synchronously on every successful assignment, even when the value
                // has not changed. The new collapse level is therefore applied immediately, at the
                // cost of a full rebuild per set.
                objProperty.BuildTree();
            }
        }




        [Category("Hierarchy_Photo")]
        [DefaultValue(0)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        [Description("Photo margin on a scale of [0-25].")]
        [Bounds(0, 25)]
        [DisplayName("Photo_Margin[0-25]")]
        [Editor(typeof(RangeValueEditor), typeof(UITypeEditor))]
        public int Photo_Margin
        {
            // PhotoMargin holds the raw 0 to 25 value, and PhotoMarginRatio holds the fraction.
            get { return objProperty.PhotoMargin; }
            set
            {
                if (!HierarchyChart.ValidateRange(StringResolver.GetString(584162749), value, 0, 25)) return;
                objProperty.PhotoMargin = value;
                // 25 gives 0.25, and the default 0 gives 0.
                objProperty.PhotoMarginRatio = (float)value / (float)100;
            }
        }




        [Category("Hierarchy_Photo")]
        [DefaultValue(ConnectorLineType.Branch)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        [Description("Style for node connecting lines")]
        public ConnectorLineType Connector_Type
        {
            get
            {
                // Plain forward to ConnectorLineStyle. Neither accessor does any other work.
                return objProperty.ConnectorLineStyle;
            }
            set
            {
                objProperty.ConnectorLineStyle = value;
            }
        }




        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        [Category("Hierarchy_Photo")]
        [DefaultValue(ChartLayoutType.FlexiExtended)]
        [Description("How the nodes to be displayed")]
        public ChartLayoutType Chart_Layout
        {
            get { return objProperty.LayoutType; }
            // RebuildLargeOrgData is called after LayoutType is stored, so anything it reads from
            // LayoutType already sees the new layout. Swapping the two statements would rebuild
            // with the previous value.
            set { objProperty.LayoutType = value; objProperty.RebuildLargeOrgData(); }
        }




        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        [Category("Hierarchy_Photo")]
        [Description("Chart display style")]
        [DefaultValue(ChartStyleType.None)]
        public ChartStyleType Chart_Style
        {
            // Forwards to ChartStyle with no rebuild or redraw from this setter.
            get { return objProperty.ChartStyle; }
            set { objProperty.ChartStyle = value; }
        }




        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        [Category("Hierarchy_Photo")]
        [Description("How the nodes to be displayed")]
        [DefaultValue(false)]
        public bool Chart_WideView
        {
            // Backed by UseFlatLayout. Unlike Chart_Layout, this setter does not call
            // RebuildLargeOrgData.
            get { return objProperty.UseFlatLayout; }
            set { objProperty.UseFlatLayout = value; }
        }




        [Category("Hierarchy_Appearance")]
        [DefaultValue(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        [Description("Whether the chart (Winform/Webform) is movable at runtime (clicking and dragging on title bar) or not.")]
        public bool Chart_Movable
        {
            // Backed by the chart's DrawRoots flag.
            get { return objProperty.DrawRoots; }
            set
            {
                objProperty.DrawRoots = value;
                // Only a top-level chart touches its panel. This path assumes ChartPanelList has
                // at least one entry. EnableCaption runs after the flag is stored, so it sees the
                // new value. A subchart just keeps the flag.
                if (!objProperty.IsSubChart)
                    objProperty.ChartPanelList[0].pChart.EnableCaption();
            }
        }




        [Category("Hierarchy_Appearance")]
        [DefaultValue(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        [Description("Whether the chart (Winform/Webform) is resizable at runtime (clicking on title bar and dragging borders) or not.")]
        public bool Chart_Resizable
        {
            // Backed by the chart's DrawLeaves flag.
            get { return objProperty.DrawLeaves; }
            set
            {
                objProperty.DrawLeaves = value;
                // Same pattern as Chart_Movable: store the flag, then call EnableCaption on the
                // first panel's chart, but only when this is not a subchart.
                if (!objProperty.IsSubChart)
                    objProperty.ChartPanelList[0].pChart.EnableCaption();
            }
        }




        [Category("Hierarchy_Appearance")]
        [DefaultValue(null)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        [Description("Resizable and movable limits. Applicable only if Chart_Resizable or Chart_Movable is true.")]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        public HierarchyRange Chart_ResizeRange
        {
            // Has no setter. The range object is created on first read and kept after that.
            // Content serialization makes the designer save its members instead of assigning a new
            // object.
            get { if (objProperty.RangeSettings == null) objProperty.RangeSettings = new HierarchyRange(); return objProperty.RangeSettings; }
        }





        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        [Category("Hierarchy_Align")]
        [DefaultValue(AlignHorizontalType.Middle)]
        [Description("Horizontal alignment for text")]
        public AlignHorizontalType Text_HorizontalAlign
        {
            // The cast maps by numeric value. AlignHorizontalType members must therefore keep the
            // same underlying numbers as the matching StringAlignment members for a read to return
            // what was written.
            get { return (AlignHorizontalType)objProperty.NameHorizontalAlign; }
            set
            {
                objProperty.NameHorizontalAlign = (StringAlignment)value;
                // The stored value is copied into NameFormat.Alignment so the field and the format
                // object stay in step. Setting only NameHorizontalAlign would leave NameFormat on
                // the old alignment.
                objProperty.NameFormat.Alignment = objProperty.NameHorizontalAlign;
            }
        }




        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        [Category("Hierarchy_Text")]
        [Description("Regular expression pattern of text to exclude from the node-text (eg: [[\\w*]\\w*] to exclude all characters within []).")]
        public string Text_Pattern2Exclude
        {
            // Stored exactly as given. Nothing here checks that the string is a valid regular
            // expression, and null is accepted.
            get { return objProperty.ExcludeFilterPattern; }
            set { objProperty.ExcludeFilterPattern = value; }
        }




        [Category("Hierarchy_Align")]
        [DefaultValue(AlignVerticalType.Bottom)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        [Description("Vertical alignment for text")]
        public AlignVerticalType Text_VerticalAlign
        {
            // This is the vertical counterpart of Text_HorizontalAlign, backed by
            // NameVerticalAlign.
            get { return (AlignVerticalType)objProperty.NameVerticalAlign; }
            set
            {
                objProperty.NameVerticalAlign = (StringAlignment)value;
                // Vertical alignment goes into LineAlignment, whereas horizontal alignment goes
                // into Alignment.
                objProperty.NameFormat.LineAlignment = objProperty.NameVerticalAlign;
            }
        }




        [Category("Hierarchy_Align")]
        [DefaultValue(AlignHorizontalType.Middle)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        [Description("Horizontal alignment for title")]
        public AlignHorizontalType Title_HorizontalAlign
        {
            // The title alignments are backed by the Detail members rather than the Name ones.
            get { return (AlignHorizontalType)objProperty.DetailHorizontalAlign; }
            set
            {
                objProperty.DetailHorizontalAlign = (StringAlignment)value;
                // The same two-step store as for text: the field first, then
                // DetailFormat.Alignment, keeping both in step.
                objProperty.DetailFormat.Alignment = objProperty.DetailHorizontalAlign;
            }
        }




        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        [Category("Hierarchy_Align")]
        [DefaultValue(AlignVerticalType.Top)]
        [Description("Vertical alignment for title")]
        public AlignVerticalType Title_VerticalAlign
        {
            get { return (AlignVerticalType)objProperty.DetailVerticalAlign; }
            set
            {
                objProperty.DetailVerticalAlign = (StringAlignment)value;
                // DetailFormat.LineAlignment is updated together with DetailVerticalAlign.
                objProperty.DetailFormat.LineAlignment = objProperty.DetailVerticalAlign;
            }
        }




        [Category("Hierarchy_Appearance")]
        [DefaultValue(75)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        [Description("Text rectangle size percentage [1-100] with respect to node-size. Remaining will be allocated for title.")]
        [DisplayName("Text_Size[1-100]")]
        [Bounds(1, 100)]
        [Editor(typeof(RangeValueEditor), typeof(UITypeEditor))]
        public int Text_Size
        {
            // SecondLinePercent holds the raw 1 to 100 value, and SecondLineRatio holds the
            // fraction.
            get { return objProperty.SecondLinePercent; }
            set
            {
                if (!HierarchyChart.ValidateRange(StringResolver.GetString(584162696), value, 1, 100)) return;
                objProperty.SecondLinePercent = value;
                // The default 75 gives 0.75. The minimum of 1 gives 0.01, so the ratio never
                // reaches 0.
                objProperty.SecondLineRatio = value / (float)100;
            }
        }




        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        [Category("Hierarchy_Align")]
        [DefaultValue(AlignHorizontalType.Middle)]
        [Description("Horizontal alignment for photo")]
        public AlignHorizontalType Photo_HorizontalAlign
        {
            get { return (AlignHorizontalType)objProperty.PhotoHorizontalAlign; }
            // Stored as a plain int rather than a StringAlignment, and no format object is
            // updated, unlike the text, title and tag alignments.
            set { objProperty.PhotoHorizontalAlign = (int)value; }
        }




        [DefaultValue(AlignVerticalType.Middle)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        [Category("Hierarchy_Align")]
        [Description("Vertical alignment for photo")]
        public AlignVerticalType Photo_VerticalAlign
        {
            get { return (AlignVerticalType)objProperty.PhotoVerticalAlign; }
            // Also stored as an int cast, so AlignVerticalType's numeric values are what the chart
            // receives.
            set { objProperty.PhotoVerticalAlign = (int)value; }
        }




        [Category("Hierarchy_Brush")]
        [DefaultValue(null)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        [Description("List of brushes (for ech level of nodes) for node border. See Remarks.")]
        [Browsable(true)]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        public BindingList<HierarchyBrush> Node_BorderBrushList
        {
            // The list reference is shared with the chart. A null assignment is stored as is,
            // unlike the guarded brush-list setters further down.
            get { return objProperty.LineBrushes; }
            set { objProperty.LineBrushes = value; }
        }




        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        [Category("Hierarchy_Hyperlink")]
        [DefaultValue(false)]
        [Description("Whether or not hyperlinking is enabled for the node items.")]
        public bool Node_HyperlinkEnabled
        {
            // Backed by the chart's ShowTitleRow flag.
            get { return objProperty.ShowTitleRow; }
            set { objProperty.ShowTitleRow = value; }
        }




        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        [Category("Hierarchy_Hyperlink")]
        [DefaultValue(true)]
        [Description("Whether or not hyperlinks should be underlined on mouse hover.")]
        public bool Node_HyperlinkUnderline
        {
            // Forwards to UnderlineLinks with no side effects.
            get { return objProperty.UnderlineLinks; }
            set { objProperty.UnderlineLinks = value; }
        }




        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        [Category("Hierarchy_Hyperlink")]
        [DefaultValue(null)]
        [Description("List of boolean values that specifies whether hyperlink is enabled for each line(including title) of text in the hierarchy node.")]
        public System.Collections.ObjectModel.Collection<bool> Node_HyperlinkEnabledList
        {
            // The collection is shared by reference. Changes made through the returned collection
            // reach the chart without going through the setter.
            get { return objProperty.LineBreakFlags; }
            set { objProperty.LineBreakFlags = value; }
        }




        [Category("Hierarchy_Brush")]
        [DefaultValue(null)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        [Description("Brush for text")]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        public HierarchyBrush Chart_BorderBrush
        {
            // Getter only. Content serialization means the brush object's own properties are
            // edited and saved, never the reference.
            get { return objProperty.BorderBrush; }
        }




        [DefaultValue(null)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        [Category("Hierarchy_Brush")]
        [Description("Brush for focus rectangle.")]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        public BindingList<HierarchyBrush> Node_Brush4FocusList
        {
            // Getter only, like Chart_BorderBrush. The list's contents are edited in place.
            get { return objProperty.OutlineBrushes; }
        }




        [Category("Hierarchy_Brush")]
        [DefaultValue(null)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        [Description("Brush for shading")]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        public BindingList<HierarchyBrush> Node_Brush4ShadeList
        {
            get { return objProperty.ShadowBrushes; }
            // A null assignment is ignored and the current list stays, so this list cannot be
            // cleared by assigning null.
            set { if (value != null) objProperty.ShadowBrushes = value; }
        }




        [Category("Hierarchy_Brush")]
        [DefaultValue(null)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        [Description("Brush for text")]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        [Browsable(true)]
        public HierarchyBrush Connector_Brush
        {
            get { return objProperty.ConnectorBrush; }
            // Unlike the list setters that guard against null, this one passes null through to
            // ConnectorBrush.
            set { objProperty.ConnectorBrush = value; }
        }




        [Category("Hierarchy_Brush")]
        [DefaultValue(null)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        [Description("Brush list for node text.")]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        [Browsable(true)]
        public BindingList<HierarchyBrush> Text_BrushList
        {
            // Stored as given, null included.
            get { return objProperty.NameTextBrushes; }
            set { objProperty.NameTextBrushes = value; }
        }




        [Category("Hierarchy_Brush")]
        [DefaultValue(null)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        [Description("Brush list for node text lines. Also set Text_UseBrush4Lines to true.")]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        [Browsable(true)]
        public BindingList<HierarchyBrush> Text_Brush4LinesList
        {
            // Getter only. Per the description on Text_UseBrush4Lines, these brushes apply only
            // when that flag is set.
            get { return objProperty.AltTextBrushes; }
        }




        [Category("Hierarchy_Brush")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        [DefaultValue(null)]
        [Description("Brush list for title.")]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        [Browsable(true)]
        public BindingList<HierarchyBrush> Title_BrushList
        {
            get { return objProperty.DetailTextBrushes; }
            // Title brushes are backed by DetailTextBrushes, and null is passed through.
            set { objProperty.DetailTextBrushes = value; }
        }




        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        [DefaultValue(null)]
        [Category("Hierarchy_Font")]
        [Description("Font list for node text.")]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        public BindingList<HierarchyFont> Text_FontList
        {
            // The text fonts are backed by DetailFonts, and null is passed through.
            get { return objProperty.DetailFonts; }
            set { objProperty.DetailFonts = value; }
        }




        [DefaultValue(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        [Category("Hierarchy_Data")]
        [Description(" Whether or not brushes added in Text_Brush4LinesList should be used for each of the text lines.")]
        public bool Text_UseBrush4Lines
        {
            // Forwards to UseAltLevelBrushes, the flag that decides whether Text_Brush4LinesList
            // is used.
            get { return objProperty.UseAltLevelBrushes; }
            set { objProperty.UseAltLevelBrushes = value; }
        }




        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        [DefaultValue(null)]
        [Category("Hierarchy_Font")]
        [Description("Font list for node title.")]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        public BindingList<HierarchyFont> Title_FontList
        {
            // The title fonts are backed by NameFonts, and null is passed through.
            get { return objProperty.NameFonts; }
            set { objProperty.NameFonts = value; }
        }




        [Category("Hierarchy_Brush")]
        [DefaultValue(null)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        [Description("Brush for node background for each level of nodes. Also select corresponding item in Node_BackgroundTypeList property as Brush. See Remarks.")]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        [Browsable(true)]
        public BindingList<HierarchyBrush> Node_BackgroundBrushList
        {
            get { return objProperty.NodeBrushes; }
            // Null is ignored, so the chart always keeps a node brush list once one has been
            // assigned.
            set { if (value != null) objProperty.NodeBrushes = value; }
        }




        [DefaultValue(null)]
        [Category("Hierarchy_Brush")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        [Description("Brush for chart background. Also select Chart_BackgroundType property as Brush.")]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        [Browsable(true)]
        public HierarchyBrush Chart_BackgroundBrush
        {
            get { return objProperty.BackgroundBrush; }
            // Null is ignored here too, so the previous background brush stays in place.
            set { if (value != null) objProperty.BackgroundBrush = value; }
        }




        [Category("Hierarchy_Data")]
        [DefaultValue(true)]
        [Description("Whether or not the node has title text too. If set to true, text before first newline character (\\n) or till end will be treated as title of that node text.")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public bool Node_IsDataHasText
        {
            // Forwards to SplitSecondLine with no reparsing of existing nodes from this setter.
            get { return objProperty.SplitSecondLine; }
            set { objProperty.SplitSecondLine = value; }
        }




        [Category("Hierarchy_Data")]
        [DefaultValue(false)]
        [Description("Whether or not space (' ') in the node text should be treated as newline (\n).")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public bool Node_IsSpaceNewLine
        {
            get { return objProperty.WrapTextOnSpace; }
            // Forwards to WrapTextOnSpace, with no side effects here.
            set { objProperty.WrapTextOnSpace = value; }
        }




        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        [Category("Hierarchy_Appearance")]
        [DefaultValue(null)]
        [Description("Node background type")]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        public BindingList<BackgroundType> Node_BackgroundTypeList
        {
            get { return objProperty.BackgroundTypes; }
            // Null is ignored, keeping the current background type list.
            set { if (value != null) objProperty.BackgroundTypes = value; }
        }




        [DefaultValue(BorderShapeType.SolidRectangle)]
        [Category("Hierarchy_Appearance")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        [Description("Node border type")]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        public BindingList<BorderShapeType> Node_BorderShapeList
        {
            get { return objProperty.BorderShapes; }
            // Passed through without a null guard.
            set { objProperty.BorderShapes = value; }
        }




        [Category("Hierarchy_Appearance")]
        [DefaultValue(Border3DStyleType.Raised)]
        [Description("Node rectangle border style")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        public BindingList<Border3DStyleType> Node_Border3DStyleList
        {
            // Getter only, so the list is edited in place through Content serialization.
            get { return objProperty.BorderStyles3D; }
        }




        [Category("Hierarchy_Appearance")]
        [DefaultValue(BorderShapeType.None)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        [Description("Chart border type")]
        public BorderShapeType Chart_BorderShape
        {
            get { return objProperty.BorderShape; }
            // Plain forward to the chart's BorderShape.
            set { objProperty.BorderShape = value; }
        }




        [Category("Hierarchy_Appearance")]
        [DefaultValue(Border3DStyleType.Flat)]
        [Description("Chart border style")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public Border3DStyleType Chart_Border3DStyle
        {
            // Converted to and from the WinForms Border3DStyle by numeric value. Border3DStyleType
            // must therefore share that enum's underlying numbers.
            get { return (Border3DStyleType)objProperty.BorderStyle3D; }
            set { objProperty.BorderStyle3D = (Border3DStyle)value; }
        }




        [Category("Hierarchy_Appearance")]
        [Description("The expand/collapse (+/-) buttons should be shown or not.")]
        [DefaultValue(true)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        [Editor(typeof(BoolValueEditor), typeof(UITypeEditor))]
        public bool ShowExpandCollapse
        {
            // Forwards to ShowExpandButtons. BoolValueEditor supplies the grid editor.
            get { return objProperty.ShowExpandButtons; }
            set { objProperty.ShowExpandButtons = value; }
        }




        [Category("Hierarchy_Appearance")]
        [DefaultValue(false)]
        [Description("The right-expand/left-collapse (>>/<<) buttons should be shown or not.")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        [Editor(typeof(BoolValueEditor), typeof(UITypeEditor))]
        public bool ShowExpandRightCollapseLeft
        {
            // Backed by ShowLeftToggle.
            get { return objProperty.ShowLeftToggle; }
            set { objProperty.ShowLeftToggle = value; }
        }




        [Category("Hierarchy_Appearance")]
        [DefaultValue(SubChartType.NewWindow)]
        [Description("Type of subchart(s) to be shown on a right-click on expand/collapse (+/-) button.")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public SubChartType ShowSubCharts
        {
            get { return objProperty.SubChartDisplayMode; }
            // Stored only. Per the attribute text, the mode takes effect when a subchart is
            // opened.
            set { objProperty.SubChartDisplayMode = value; }
        }




        [Category("Hierarchy_Photo")]
        [DefaultValue(false)]
        [Description("Show tooltip node")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        [Editor(typeof(BoolValueEditor), typeof(UITypeEditor))]
        public bool ShowToolBar
        {
            // Backed by the chart's KeepSelection flag.
            get { return objProperty.KeepSelection; }
            set
            {
                objProperty.KeepSelection = value;
                // The flag is stored first. Then, on a top-level chart only, the first panel's
                // toolbar is shown or hidden to match; a subchart only keeps the flag. This also
                // assumes ChartPanelList has at least one entry.
                if (!objProperty.IsSubChart)
                    objProperty.ChartPanelList[0].pChart.hpMenu4ToolStrip.Visible = value;
            }
        }




        [DefaultValue(true)]
        [Category("Hierarchy_Focus")]
        [Description("Show focus rectangle")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        [Editor(typeof(BoolValueEditor), typeof(UITypeEditor))]
        public bool ShowFocus
        {
            // Backed by the chart's DrawConnectors flag.
            get { return objProperty.DrawConnectors; }
            set { objProperty.DrawConnectors = value; }
        }




        [Category("Hierarchy_Focus")]
        [DefaultValue(true)]
        [Description("Show color-filled focus")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        [Editor(typeof(BoolValueEditor), typeof(UITypeEditor))]
        public bool ShowFocusFill
        {
            // Backed by ShowNodeBackground.
            get { return objProperty.ShowNodeBackground; }
            set { objProperty.ShowNodeBackground = value; }
        }




        [Category("Hierarchy_Focus")]
        [DefaultValue(true)]
        [Description("Show focus rectangle for the full path of nodes")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        [Editor(typeof(BoolValueEditor), typeof(UITypeEditor))]
        public bool ShowFocusFullPath
        {
            // Backed by DrawNodeBorders.
            get { return objProperty.DrawNodeBorders; }
            set { objProperty.DrawNodeBorders = value; }
        }




        [Category("Hierarchy_Connector")]
        [DefaultValue(true)]
        [Description("Show connector lines from top of the chart to the top-most node(s)")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        [Editor(typeof(BoolValueEditor), typeof(UITypeEditor))]
        public bool ShowRootLines
        {
            // Backed by KeepNodeWidth.
            get { return objProperty.KeepNodeWidth; }
            set { objProperty.KeepNodeWidth = value; }
        }




        [Category("Hierarchy_Node")]
        [DefaultValue(true)]
        [Description("Show text in chart nodes (for photo only nodes)")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        [Editor(typeof(BoolValueEditor), typeof(UITypeEditor))]
        public bool ShowText
        {
            // Forwards to ShowDetailText.
            get { return objProperty.ShowDetailText; }
            set { objProperty.ShowDetailText = value; }
        }




        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        [Category("Hierarchy_Chart3D")]
        [DefaultValue(10)]
        [Description("Depth of nodes for 3D chart on a scale of 1-20.")]
        [Bounds(10, 20)]
        [Editor(typeof(RangeValueEditor), typeof(UITypeEditor))]
        public int Chart3D_Depth
        {
            // DefaultLineWidth holds the raw value, and ShadowDepthRatio holds the fraction.
            get { return objProperty.DefaultLineWidth; }
            set
            {
                // The accepted range is 10 to 20, so lower values are refused here and nothing is
                // stored.
                if (!HierarchyChart.ValidateRange(StringResolver.GetString(584162712), value, 10, 20)) return;
                objProperty.DefaultLineWidth = value;
                // 10 gives 0.1 and 20 gives 0.2.
                objProperty.ShadowDepthRatio = value / (float)100;
            }
        }




        [DefaultValue(false)]
        [Category("Hierarchy_Node")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        [Description("Show 3D text in chart nodes (applicable only if Chart_Style set as ThreeD or Shaded).")]
        [Editor(typeof(BoolValueEditor), typeof(UITypeEditor))]
        public bool Chart3D_Show3DText
        {
            // Forwards to ShadowText.
            get { return objProperty.ShadowText; }
            set { objProperty.ShadowText = value; }
        }




        [Category("Hierarchy_Chart3D")]
        [DefaultValue(10)]
        [Description("Angle of nodes for 3D chart on a scale of 10-20.")]
        [Bounds(10, 20)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        [Editor(typeof(RangeValueEditor), typeof(UITypeEditor))]
        public int Chart3D_Angle
        {
            // ShearPercent holds the raw 10 to 20 value.
            get { return objProperty.ShearPercent; }
            set
            {
                if (!HierarchyChart.ValidateRange(StringResolver.GetString(584162788), value, 10, 20)) return;
                objProperty.ShearPercent = value;
                // The offset is negated: 15 gives -0.15, so the accepted range maps to -0.1
                // through -0.2.
                objProperty.ShearOffset = -(value / (float)100); ;
            }
        }




        [Category("Hierarchy_Brush")]
        [DefaultValue(null)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        [Description("Brush for left side of 3D node.")]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        [Browsable(true)]
        public BindingList<HierarchyBrush> Chart3D_Brush4LeftList
        {
            get { return objProperty.ThreeDBrushes; }
            // Null is ignored, keeping the existing left-side brushes.
            set { if (value != null) objProperty.ThreeDBrushes = value; }
        }




        [DefaultValue(null)]
        [Category("Hierarchy_Brush")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        [Description("Brush for top side of 3D node.")]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        [Browsable(true)]
        public BindingList<HierarchyBrush> Chart3D_Brush4TopList
        {
            get { return objProperty.ThreeDLightBrushes; }
            // Null is ignored, keeping the existing top-side brushes.
            set { if (value != null) objProperty.ThreeDLightBrushes = value; }
        }




        [Category("Hierarchy_Appearance")]
        [DefaultValue(OrientationType.TopToBottom)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        [Description("Orientation of the chart.")]
        public OrientationType Chart_Orientation
        {
            get { return objProperty.Orientation; }
            // Plain forward to Orientation.
            set { objProperty.Orientation = value; }
        }




        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        [Category("Hierarchy_Debug")]
        [DefaultValue(true)]
        [Description("Whether or not to show debug messages on the chart. Set to false on application release.")]
        [Editor(typeof(BoolValueEditor), typeof(UITypeEditor))]
        public bool ShowMessages
        {
            // ShowErrors is static on HierarchyChart. Changing it through any chart's settings
            // changes it for every chart in the process, and every settings object reads the same
            // value.
            get { return HierarchyChart.ShowErrors; }
            set { HierarchyChart.ShowErrors = value; }
        }




        [DefaultValue(ConnectorCapStyleType.NoAnchor)]
        [Description("Cap style for node-connector start.")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        [Category("Hierarchy_Connector")]
        public ConnectorCapStyleType Connector_StartCap
        {
            // Cast to and from System.Drawing.Drawing2D.LineCap by numeric value.
            // ConnectorCapStyleType members must match LineCap's underlying numbers.
            get { return (ConnectorCapStyleType)objProperty.StartCapStyle; }
            set { objProperty.StartCapStyle = (LineCap)value; }
        }




        [Category("Hierarchy_Connector")]
        [DefaultValue(ConnectorCapStyleType.NoAnchor)]
        [Description("Cap style for node-connector end.")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public ConnectorCapStyleType Connector_EndCap
        {
            // Same numeric mapping as Connector_StartCap, backed by EndCapStyle.
            get { return (ConnectorCapStyleType)objProperty.EndCapStyle; }
            set { objProperty.EndCapStyle = (LineCap)value; }
        }




        [DisplayName("Node_ImageTransparency[0-10]")]
        [Description("Transparency for node's background image [0-10]. 0 means opaque.")]
        [DefaultValue(0)]
        [Category("Hierarchy_Node")]
        [Bounds(0, 10)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        [Editor(typeof(RangeValueEditor), typeof(UITypeEditor))]
        public int Node_ImageTransparency
        {

            // BackgroundTransparency holds the raw 0 to 10 value.
            get { return objProperty.BackgroundTransparency; }
            set
            {
                // Only a value that passes the range check reaches CreateColorAttributes.
                if (!HierarchyChart.ValidateRange(StringResolver.GetString(584162800), value, 0, 10)) return;
                objProperty.BackgroundTransparency = value;
                // Colour attributes are regenerated from the raw 0 to 10 value, not from a ratio.
                // This setter passes 1 as the first argument, while Photo_Transparency passes 2.
                objProperty.CreateColorAttributes(1, value);
            }
        }




        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        [Category("Hierarchy_Photo")]
        [DefaultValue(0)]
        [Description("Transparency for node's photo [0-10]. 0 means opaque.")]
        [DisplayName("Photo_Transparency[0-10]")]
        [Bounds(0, 10)]
        [Editor(typeof(RangeValueEditor), typeof(UITypeEditor))]
        public int Photo_Transparency
        {
            // NodeImageTransparency holds the raw 0 to 10 value.
            get { return objProperty.NodeImageTransparency; }
            set
            {
                if (!HierarchyChart.ValidateRange(StringResolver.GetString(584162773), value, 0, 10)) return;
                objProperty.NodeImageTransparency = value;
                // Same regeneration as Node_ImageTransparency, with 2 as the first argument and
                // the raw value as the second.
                objProperty.CreateColorAttributes(2, value);
            }
        }




        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        [DefaultValue(null)]
        [Description("Brush list for node tag.")]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        [Category("Hierarchy_Brush")]
        public BindingList<HierarchyBrush> Tag_BrushList
        {
            get { return objProperty.TitleTextBrushes; }
            // Tag text brushes are backed by TitleTextBrushes, and null is ignored.
            set { if (value != null) objProperty.TitleTextBrushes = value; }
        }




        [Category("Hierarchy_Brush")]
        [DefaultValue(null)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        [Description("Brush for node tag background for each level of nodes. See Remarks.")]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        [Browsable(true)]
        public BindingList<HierarchyBrush> Tag_BackgroundBrushList
        {
            get { return objProperty.NodeBorderBrushes; }
            // Tag background brushes are backed by NodeBorderBrushes, and null is ignored.
            set { if (value != null) objProperty.NodeBorderBrushes = value; }
        }




        [Category("Hierarchy_Font")]
        [DefaultValue(null)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        [Description("Font list for node tag.")]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        public BindingList<HierarchyFont> Tag_FontList
        {
            get { return objProperty.TitleFonts; }
            // Tag fonts are backed by TitleFonts, and null is passed through.
            set { objProperty.TitleFonts = value; }
        }




        [Category("Hierarchy_Tag")]
        [DefaultValue(20)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        [Description("Node tag width on a scale of [0-50].")]
        [DisplayName("Tag_Width[0-50]")]
        [Bounds(0, 50)]
        [Editor(typeof(RangeValueEditor), typeof(UITypeEditor))]
        public int Tag_Width
        {
            // PhotoWidthPercent holds the raw 0 to 50 value, and PhotoWidthRatio holds its
            // fraction.
            get { return objProperty.PhotoWidthPercent; }
            set
            {
                if (!HierarchyChart.ValidateRange(StringResolver.GetString(584162622), value, 0, 50)) return;
                objProperty.PhotoWidthPercent = value;
                // The default 20 gives 0.2, 50 gives 0.5 and 0 gives 0.
                objProperty.PhotoWidthRatio = value / (float)100;
            }
        }




        [Category("Hierarchy_Appearance")]
        [DefaultValue(true)]
        [Description("Whether the node tag should be visible or not. Also, you have to set a string in node's tag property.")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public bool Tag_Visible
        {
            // Backed by the chart's ShowPhotos flag.
            get { return objProperty.ShowPhotos; }
            set { objProperty.ShowPhotos = value; }
        }




        [Category("Hierarchy_Align")]
        [DefaultValue(AlignHorizontalType.Middle)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        [Description("Horizontal alignment for node tag")]
        public AlignHorizontalType Tag_HorizontalAlign
        {
            // The tag alignments are backed by the Title members and TitleFormat.
            get { return (AlignHorizontalType)objProperty.TitleHorizontalAlign; }
            set
            {
                objProperty.TitleHorizontalAlign = (StringAlignment)value;
                // The field is stored first and then copied into TitleFormat.Alignment, as for the
                // text and title alignments.
                objProperty.TitleFormat.Alignment = objProperty.TitleHorizontalAlign;
            }
        }




        [Category("Hierarchy_Align")]
        [DefaultValue(AlignVerticalType.Middle)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        [Description("Vertical alignment for tag.")]
        public AlignVerticalType Tag_VerticalAlign
        {
            get { return (AlignVerticalType)objProperty.TitleVerticalAlign; }
            set
            {
                objProperty.TitleVerticalAlign = (StringAlignment)value;
                // Vertical alignment goes into TitleFormat.LineAlignment.
                objProperty.TitleFormat.LineAlignment = objProperty.TitleVerticalAlign;
            }
        }




        [Category("Hierarchy_Image")]
        [DefaultValue(null)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        [Description("Image for expand button.")]
        public Image Button_Expand
        {
            get { return objProperty.CollapsedToggleImage; }
            // Null is replaced by the built-in bitmap from ImageResources, so assigning null
            // restores that image rather than storing null.
            set { objProperty.CollapsedToggleImage = value != null ? value : ImageResources.GetBitmap01(); }
        }




        [Category("Hierarchy_Image")]
        [DefaultValue(null)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        [Description("Image for collapse button.")]
        public Image Button_Collapse
        {
            get { return objProperty.ExpandedToggleImage; }
            // Same null fallback, using ImageResources.GetBitmap11 for the collapse image.
            set { objProperty.ExpandedToggleImage = value != null ? value : ImageResources.GetBitmap11(); }
        }




        [DefaultValue(null)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        [Category("Hierarchy_Image")]
        [Description("Image for right-expand button.")]
        public Image Button_ExpandRight
        {
            get { return objProperty.ChildIndicatorImage; }
            // The null fallback here is ImageResources.GetBitmap05.
            set { objProperty.ChildIndicatorImage = value != null ? value : ImageResources.GetBitmap05(); }
        }




        [DefaultValue(null)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        [Category("Hierarchy_Image")]
        [Description("Image for left-collapse button.")]
        public Image Button_CollapseLeft
        {
            get { return objProperty.ParentIndicatorImage; }
            // The null fallback here is ImageResources.GetBitmap04.
            set { objProperty.ParentIndicatorImage = value != null ? value : ImageResources.GetBitmap04(); }
        }




        [DefaultValue(0)]
        [Category("Hierarchy_Focus")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        [Description("Node highlight magnitude. See Remarks.")]
        [DisplayName("Node_Highlight[0-50]")]
        [Bounds(0, 50)]
        [Editor(typeof(RangeValueEditor), typeof(UITypeEditor))]
        public int Node_Highlight
        {
            // HighlightLevel holds the raw 0 to 50 value, with no derived fraction.
            get { return objProperty.HighlightLevel; }
            set
            {
                // Out-of-range values return here and the previous level stays.
                if (!HierarchyChart.ValidateRange(StringResolver.GetString(584162574), value, 0, 50)) return;
                objProperty.HighlightLevel = value;
            }
        }




        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        [Category("Hierarchy_Background")]
        [DefaultValue(BackgroundTemplate.None)]
        [Description("Chart backround template.")]
        public BackgroundTemplate Chart_BackgroundStock
        {
            // Returns the stored template. After a set it is None whenever the requested
            // template's image could not be loaded.
            get { return objProperty.DefaultBackgroundTemplate; }
            set
            {
                // The image is loaded before the enum is stored, so the load result can decide
                // what gets stored.
                objProperty.StockBackgroundSource = this.GetBackgroundTemplateImage(value);
                // If no image comes back, the template is downgraded to None.
                // DefaultBackgroundTemplate then never names a template whose image failed to
                // load, and StockBackgroundSource is left null.
                if (objProperty.StockBackgroundSource == null) value = BackgroundTemplate.None;
                objProperty.DefaultBackgroundTemplate = value;
            }
        }

        /// <summary>
        /// Uses the enum member's name as the resource key, so renaming a BackgroundTemplate member
        /// changes which embedded image is requested.
        /// </summary>
        public Image GetBackgroundTemplateImage(BackgroundTemplate value) { return objProperty.LoadEmbeddedImage(value.ToString()); }



        [Category("Hierarchy_Background")]
        [DefaultValue(BackgroundTemplate.None)]
        [Description("Node backround template. See Remarks.")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public BindingList<BackgroundTemplate> Node_BackgroundStockList
        {
            get { return objProperty.BackgroundTemplates; }
            // Null is ignored, keeping the current template list.
            set { if (value != null) objProperty.BackgroundTemplates = value; }
        }






        //Runtiems


        public string SelectedHandle
        {
            // Runtime-only property with no designer attributes. It forwards to HighlightedHandle
            // without any validation.
            get { return objProperty.HighlightedHandle; }
            set { objProperty.HighlightedHandle = value; }
        }





        public bool OnBrushDesign
        {
            // HierarchyBrush.OnBrushDesign is static. The flag is shared by every brush and chart
            // in the process, not scoped to this settings object.
            get { return HierarchyBrush.OnBrushDesign; }
            set { HierarchyBrush.OnBrushDesign = value; }
        }
    }
}
