/*
 * Exposes the node-style tooltip settings to the property grid by forwarding most of them instead
 * of storing them. Show reads and writes the owning chart's IsInteractive flag, and Size,
 * BorderColor and IsTransparent go through the OverlayToolTip created in the constructor. Only
 * ShowAlways has its own field. Nothing is cached, so a change made directly on the chart or on
 * the style object shows up through these properties at once.
 */
using ZenviZo;
using System.Drawing;
using System.ComponentModel;
using System.Drawing.Design;

namespace ZenviZo.Hierarchy
{
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public sealed class HierarchyToolTipNode
    {
        private HierarchyChart chart;
        /// <summary>
        /// ShowAlways is the only setting held locally; its field starts false, matching the
        /// declared DefaultValue.
        /// </summary>
        private bool showAlways;
        internal OverlayToolTip style;
        /// <summary>
        /// Builds the style object immediately, so Size, BorderColor and IsTransparent work from
        /// construction on. Only the owner's current reference is copied; the ref parameter itself
        /// is not kept.
        /// </summary>
        internal HierarchyToolTipNode(ref HierarchyChart owner)
        {
            chart = owner;
            style = new OverlayToolTip();
        }
        /// <summary>
        /// Show tooltip form, when mouse is over node.
        /// </summary>
        [DefaultValue(true)]
        [Category("Hierarchy_Photo")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        [Editor(typeof(BoolValueEditor), typeof(UITypeEditor))]
        [Description("Show tooltip form, when mouse is over node.")]
        public bool Show
        {
            get
            {
                // There is no local state, so toggling Show is the same as toggling the chart's
                // IsInteractive, and any other code that changes that flag changes this property
                // too.
                return chart.IsInteractive;
            }
            set
            {
                chart.IsInteractive = value;
            }
        }
        /// <summary>
        /// Show tooltip node, until mouse is over another node.
        /// </summary>
        [DefaultValue(false)]
        [Category("Hierarchy_Photo")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        [Editor(typeof(BoolValueEditor), typeof(UITypeEditor))]
        [Description("Show tooltip node, until mouse is over another node.")]
        public bool ShowAlways
        {
            get
            {
                return showAlways;
            }
            set
            {
                showAlways = value;
            }
        }
        /// <summary>
        /// Size of the tooltip box [50-500].
        /// </summary>
        [Category("Settings")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        [Description("Size of the tooltip box [50-500].")]
        public Size Size
        {
            get
            {
                // Passes the value through unchanged; the 50–500 range in the description is not
                // checked by this accessor.
                return style.GetPopupSize();
            }
            set
            {
                style.SetPopupSize(value);
            }
        }
        /// <summary>
        /// Border color for the ToolTip.
        /// </summary>
        [Category("Settings")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        [Description("Border color for the ToolTip.")]
        public Color BorderColor
        {
            get
            {
                return style.GetAccentColor();
            }
            set
            {
                style.SetAccentColor(value);
            }
        }
        /// <summary>
        /// Whether the tooltip should be shown transparent or not. Effective when Node_BorderShapeList has Circle or when node has a transparent background (Node_BackgroundTypeList is None or a transparent image/transparent brush).
        /// </summary>
        [DefaultValue(false)]
        [Category("Custom Settings")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        [Editor(typeof(BoolValueEditor), typeof(UITypeEditor))]
        [Description("Whether the tooltip should be shown transparent or not. Effective when Node_BorderShapeList has Circle or when node has a transparent background (Node_BackgroundTypeList is None or a transparent image/transparent brush).")]
        public bool IsTransparent
        {
            get
            {
                // Transparency is stored as the style's custom-draw flag, just as BorderColor maps
                // to its accent color.
                return style.GetCustomDraw();
            }
            set
            {
                style.SetCustomDraw(value);
            }
        }
    }
}
