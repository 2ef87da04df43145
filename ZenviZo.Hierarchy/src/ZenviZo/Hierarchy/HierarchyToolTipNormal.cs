/*
 * Groups the settings of the plain Windows Forms tooltip used for nodes. Show forwards to the
 * owning chart's IsReady flag, ShowAlways is kept in a local field, and ToolTip exposes a
 * System.Windows.Forms.ToolTip created along with this object. Because the ToolTip property uses
 * Content serialization, the designer writes out the tooltip's own properties instead of replacing
 * the instance.
 */
using ZenviZo;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing.Design;

namespace ZenviZo.Hierarchy
{
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public sealed class HierarchyToolTipNormal
    {
        private HierarchyChart chart;
        private bool showAlways;
        /// <summary>
        /// Created by the field initializer, so ToolTip is non-null until a caller assigns null
        /// through the setter; code in the same assembly may also use this field directly.
        /// </summary>
        internal System.Windows.Forms.ToolTip toolTip = new System.Windows.Forms.ToolTip();
        internal HierarchyToolTipNormal(ref HierarchyChart owner)
        {
            chart = owner;
        }
        /// <summary>
        /// Show normal tooltip, when mouse is over node.
        /// </summary>
        [DefaultValue(false)]
        [Category("Hierarchy_Photo")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        [Editor(typeof(BoolValueEditor), typeof(UITypeEditor))]
        [Description("Show normal tooltip, when mouse is over node.")]
        public bool Show
        {
            get
            {
                // Reads the chart's IsReady flag, so Show and IsReady always hold the same value.
                return chart.IsReady;
            }
            set
            {
                chart.IsReady = value;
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
        /// Normal tooltip settings.
        /// </summary>
        [DefaultValue(null)]
        [Category("Hierarchy_Tools")]
        [Browsable(true)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        [Description("Normal tooltip settings.")]
        public ToolTip ToolTip
        {
            get
            {
                return toolTip;
            }
            set
            {
                toolTip = value;
            }
        }
    }
}
