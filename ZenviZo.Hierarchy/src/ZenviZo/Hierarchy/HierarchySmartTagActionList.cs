using System;

using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;

using System.Runtime.CompilerServices;
using System.Security.Permissions;


namespace ZenviZo.Hierarchy
{
    #region HierarchySmartTagActionList
    /// <summary>
    /// Smart-tag action list for HierarchyWin. Items are bound to the properties and methods below
    /// by their names.
    /// </summary>
    internal class HierarchySmartTagActionList : SmartTagActionListBase
    {
        private HierarchyWin m_Control;

        /// <summary>
        /// The cast throws InvalidCastException if the component is not a HierarchyWin.
        /// </summary>
        public HierarchySmartTagActionList(IComponent component)
            : base(component)
        {
            // Set the "AutoShow" property on the base class
            // to true so that the smart tag panel shows
            // automatically when using the control
            // on a form surface.
            base.AutoShow = true;
            m_Control = (HierarchyWin)component;
        }

        /// <summary>
        /// BackColor represents the background color of the hierarchy control.
        /// </summary>
        public Color BackColor
        {
            get { return m_Control.BackColor; }
            // The setter goes through SetPropertyByName with a property name, not a direct
            // assignment. The name string must match a HierarchyWin property.
            set
            {
                SmartTagActionListBase.SetPropertyByName(
                    m_Control,
                    _str_BackColor,
                                    value
                );
            }
        }

        /// <summary>
        /// ForeColor represents the default foreground color of the hierarchy control.
        /// </summary>
        public Color ForeColor
        {
            get { return m_Control.ForeColor; }
            set
            {
                SmartTagActionListBase.SetPropertyByName(
                    m_Control,
                    _str_ForeColor,
                                    value
                );
            }
        }

        /// <summary>
        /// hpDataNodeCollection represents the collection of nodes in the hierarchy control.
        /// </summary>
        public TreeNodeCollection hpDataNodeCollection
        {
            get { return m_Control.hpDataNodeCollection; }
            set
            {
                SmartTagActionListBase.SetPropertyByName(
                    m_Control,
                    _str_hpDataNodeCollection,
                                    value
                );
            }
        }

        /// <summary>
        /// RefreshTheControl represents the method for refreshing the hierarchy control.
        /// </summary>
        public void RefreshTheControl()
        {
            // Called through the action item that names it, so renaming this method breaks that
            // item.
            m_Control.Refresh();
        }

        /// <summary>
        /// AddActionItems represents the method for adding Defaults Action Items to the SmartTag property Panel
        /// </summary>
        public override void AddActionItems()
        {
            // Each header is added before the items that carry its category string, so they group
            // under it.
            AddActionHeader(_str_Appearance); // header for a group

            // The first argument names a property of this class, so it must match the member name
            // exactly.
            AddActionProperty(
                _str_BackColor,
                "Back Color",
                _str_Appearance,
                 string.Empty);

            AddActionHeader(_str_Behavior);
            AddActionProperty(
                _str_hpDataNodeCollection,
                                "Node Collections",
                                _str_Behavior,
                                string.Empty);

            AddActionHeader(_str_Methods);
            // Text and method items share the _str_Methods category, so both appear under the
            // Methods header.
            AddActionText(_str_RefreshControl, _str_Methods);
            AddActionMethod(
                                _str_RefreshControl,
                                "Refresh The Hierarchy Control",
                                _str_Methods,
                                "Refreshes the Hierachy Control",
                                true);
        }
    } 
    #endregion
}
