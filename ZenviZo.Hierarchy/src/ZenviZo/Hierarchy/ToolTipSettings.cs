/*
 * Groups the tooltip variants of one HierarchyChart so a property grid can expand and edit them as
 * nested objects. The constructor creates the normal, node and form tooltips, and each receives
 * the same host chart. NodeToolTip is read-only, while the normal and form tooltips can be
 * replaced through their setters. Because serialization is set to Content, the designer writes out
 * the members of each tooltip rather than the object reference.
 */
using System.ComponentModel;

namespace ZenviZo.Hierarchy
{
    /// <summary>
    /// encapsulation of user selected tooltip, plus browsable property facilities
    /// </summary>
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public sealed class ToolTipSettings
    {
        /// <summary>
        /// The host chart is assigned before the tooltips are built, because each of them receives
        /// it.
        /// </summary>
        private HierarchyChart m_Host;
        internal HierarchyToolTipNormal normalToolTip;
        internal HierarchyToolTipNode nodeToolTip;
        internal LayeredOverlayForm customToolTip;
        internal HierarchyToolTipForm formToolTip;

        /// <summary>
        /// required to instantiate a new user-defined settings
        /// </summary>
        internal ToolTipSettings(ref HierarchyChart h)
        {
            m_Host = h;
            // m_Host is passed instead of h, so the ref argument refers to this object's own field
            // rather than to the caller's variable.
            normalToolTip = new HierarchyToolTipNormal(ref m_Host);
            nodeToolTip = new HierarchyToolTipNode(ref m_Host);
            formToolTip = new HierarchyToolTipForm(ref m_Host);
        }

        #region Properties

        /// <summary>
        /// user's selected tooltip
        /// </summary>
        [Browsable(true)]
        [DefaultValue((string)null)]
        [Category("Hierarchy_Tools")]
        [ParenthesizePropertyName(true)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        [Description("Settings for rich node-picture tooltip.")]
        public HierarchyToolTipNode NodeToolTip
        {
            // With no setter, code outside the assembly can't replace the node tooltip and can
            // only edit its contents.
            get { return nodeToolTip; }
        }

        /// <summary>
        /// user's selected tooltip
        /// </summary>
        [Browsable(true)]
        [DefaultValue((string)null)]
        [Category("Hierarchy_Tools")]
        [ParenthesizePropertyName(true)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        [Description("Settings for normal tooltip.")]
        public HierarchyToolTipNormal NormalToolTip
        {
            get { return normalToolTip; }
            set { normalToolTip = value; }
        }

        /// <summary>
        /// user's selected tooltip
        /// </summary>
        [Browsable(true)]
        [DefaultValue((string)null)]
        [Category("Hierarchy_Tools")]
        [ParenthesizePropertyName(true)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        [Description("Settings for custom form tooltip.")]
        public HierarchyToolTipForm FormToolTip
        {
            get { return formToolTip; }
            set { formToolTip = value; }
        }

        #endregion Properties
    }

}
