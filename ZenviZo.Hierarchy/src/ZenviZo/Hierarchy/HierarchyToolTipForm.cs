/*
 * Holds the designer-editable settings for a tooltip shown as a form: a Show flag that defaults to
 * false, a ShowAlways flag that defaults to true, and the ToolTipForm instance to use. Each
 * property only stores and returns its own field, and the class does no showing or drawing itself.
 * The chart reference taken at construction is kept but not read by any member here. The form
 * field is internal, so code in the same assembly can read or replace it without going through the
 * Form property.
 */
using ZenviZo;
using System.ComponentModel;
using System.Drawing.Design;

namespace ZenviZo.Hierarchy
{
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public sealed class HierarchyToolTipForm
    {
        private HierarchyChart chart;
        private bool show = false;
        internal ToolTipForm form;
        private bool showAlways = true;
        /// <summary>
        /// Only code in the same assembly can create instances. The owner is passed by ref, but
        /// only its current reference is copied, so later reassigning the caller's variable does
        /// not change the chart seen here.
        /// </summary>
        internal HierarchyToolTipForm(ref HierarchyChart owner)
        {
            chart = owner;
        }
        /// <summary>
        /// Show tooltip form, when mouse is over node.
        /// </summary>
        [DefaultValue(false)]
        [Category("Hierarchy_Photo")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        [Editor(typeof(BoolValueEditor), typeof(UITypeEditor))]
        [Description("Show tooltip form, when mouse is over node.")]
        public bool Show
        {
            get
            {
                return show;
            }
            set
            {
                show = value;
            }
        }
        /// <summary>
        /// Show tooltip node, until mouse is over another node.
        /// </summary>
        [DefaultValue(true)]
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
        /// Custom tooltip form derived from ToolTipForm. Assignable only from source code window.
        /// </summary>
        [DefaultValue(null)]
        [Category("Hierarchy_Tools")]
        [Browsable(true)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        [Description("Custom tooltip form derived from ToolTipForm. Assignable only from source code window.")]
        public ToolTipForm Form
        {
            get
            {
                return form;
            }
            set
            {
                form = value;
            }
        }
    }
}
