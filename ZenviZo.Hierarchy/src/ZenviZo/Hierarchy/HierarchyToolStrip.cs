/*
 * A ToolStrip subclass, hidden from the toolbox, that adds one designer-editable flag,
 * AvailableOnChart, whose setter stores the value and shows or hides the strip in the same step.
 */
using ZenviZo;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing.Design;

namespace ZenviZo.Hierarchy
{
    /// <summary>
    /// Defines custom properties of HierarchyToolStrip.
    /// </summary>
    [TypeConverter(typeof(ExpandableObjectConverter))]
    [ToolboxItem(false)]
    public class HierarchyToolStrip : ToolStrip
    {
        private bool availableOnChart;
        /// <summary>
        /// Whether the toolstrip should be visible on the chart.
        /// </summary>
        [DefaultValue(false)]
        [Category("Custom Settings")]
        [RefreshProperties(RefreshProperties.Repaint)]
        [ParenthesizePropertyName(true)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        [Editor(typeof(BoolValueEditor), typeof(UITypeEditor))]
        [Description("Whether the toolstrip should be visible on the chart.")]
        public bool AvailableOnChart
        {
            get
            {
                // Returns the stored field rather than Visible, so a later direct change to
                // Visible is not reflected here.
                return availableOnChart;
            }
            set
            {
                availableOnChart = value;
                // Pushes the flag straight into the control's visibility, keeping the two in step
                // only while Visible isn't changed by other code.
                this.Visible = value;
            }
        }
    }
}
