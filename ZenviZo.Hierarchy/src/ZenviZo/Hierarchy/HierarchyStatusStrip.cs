/*
 * Wraps a status strip so that its AvailableOnChart setting also drives visibility; assigning the
 * property shows or hides the strip at once.
 */
namespace ZenviZo.Hierarchy
{
	using System.ComponentModel;
	using System.Windows.Forms;

	[ToolboxItem(false), TypeConverter(typeof(ExpandableObjectConverter))]
	public class HierarchyStatusStrip : StatusStrip
	{
		private bool availableOnChart;

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible), Category("Custom Settings"), global::System.ComponentModel.Editor(typeof(BoolValueEditor), typeof(global::System.Drawing.Design.UITypeEditor)), Description("Whether the status-strip should be visible on the chart."), ParenthesizePropertyName(true), DefaultValue(false), RefreshProperties(RefreshProperties.Repaint)]
		public bool AvailableOnChart {
			get { return this.availableOnChart ; }
			set {
				this.availableOnChart = value;
				// The field and Visible are set together, but later direct changes to Visible do
				// not update the field.
				this.Visible = value;
			}
		}
	}
}
