using System;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using System.ComponentModel.Design;
using System.ComponentModel;

namespace ZenviZo.Hierarchy
{
    /// <summary>
    /// A class that inherits from the .NET Framework ControlDesigner class
    /// and uses a strongly typed version of the SmartTagActionListCreator
    /// class to simplify the process of creating SmartTag action lists for 
    /// your own components. This class hooks into the ActionLists property
    /// on the ComponentDesigner base class which is like an ArrayList for all
    /// the Action Lists associated with your control designer. All we need to
    /// do is add a single SmartTagActionList to our control designer class.
    /// 
    /// This class is an excellent template for creating your own SmartTag
    /// designer classes in the future by simply changing the strongly typed
    /// variable to use your own SmartTag action list classes.
    /// </summary>
    internal class SmartTagControlDesigner<DesignerActionList_Class> : ControlDesigner where DesignerActionList_Class : DesignerActionList
    {
        // Create the action list instance
        private ActionListFactory<DesignerActionList_Class> m_ActionListCreator
                                                = new ActionListFactory<DesignerActionList_Class>();

        /// <summary>
        /// A C# constructor simply allows you to construct an object
        /// instances its class. This constructor does nothing in general
        /// but is here just for completeness.
        /// </summary>
        public SmartTagControlDesigner()
        {
        }

        /// <summary>
        /// This property override allows us to tap into the first call the DesignerActionList
        /// "Creation", which is when we will load our action list collection instance.
        /// </summary>
        public override System.ComponentModel.Design.DesignerActionListCollection
                                                                                ActionLists
        {
            // Read on every designer query. The getter caches nothing and passes the designed
            // Component to the factory each time.
            get
            {
                // Call our ActionListCreator instance to make its creation call
                // to create the SmartTag with the remaining lists
                return m_ActionListCreator.CreateActionLists(Component);
            }
        }
    }
}
