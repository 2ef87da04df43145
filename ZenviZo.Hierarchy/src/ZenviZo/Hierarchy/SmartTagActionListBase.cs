using System;
using System.ComponentModel;
using System.ComponentModel.Design;

namespace ZenviZo.Hierarchy
{
    /// <summary>
    /// Makes the smart-tag action list of type T for a designed component.
    /// </summary>
    internal class ActionListFactory<T> where T : DesignerActionList
    {
        /// <summary>
        /// Returns a collection holding a new T made for the component.
        /// </summary>
        public DesignerActionListCollection CreateActionLists(IComponent component)
        {
            DesignerActionListCollection lists = new DesignerActionListCollection();
            lists.Add((T)Activator.CreateInstance(typeof(T), component));
            return lists;
        }
    }

    /// <summary>
    /// Base of smart-tag action lists: a derived list adds its headers, properties, texts and
    /// methods in AddActionItems, and the designer shows them in that order.
    /// </summary>
    internal abstract class SmartTagActionListBase : DesignerActionList
    {
        protected const string _str_BackColor = "BackColor";
        protected const string _str_ForeColor = "ForeColor";
        protected const string _str_hpDataNodeCollection = "hpDataNodeCollection";
        protected const string _str_RefreshControl = "RefreshTheControl";
        protected const string _str_Appearance = "Appearance";
        protected const string _str_Behavior = "Behavior";
        protected const string _str_Methods = "Methods";

        private DesignerActionItemCollection items;

        protected SmartTagActionListBase(IComponent component)
            : base(component)
        {
        }

        /// <summary>
        /// Adds the list's items through the AddAction* methods.
        /// </summary>
        public abstract void AddActionItems();

        /// <summary>
        /// Builds the items afresh for each query of the designer.
        /// </summary>
        public override DesignerActionItemCollection GetSortedActionItems()
        {
            items = new DesignerActionItemCollection();
            AddActionItems();
            return items;
        }

        /// <summary>
        /// Sets a property of the target by name through its property descriptor, so the designer
        /// records the change (undo, serialization).
        /// </summary>
        public static void SetPropertyByName(object target, string name, object value)
        {
            PropertyDescriptor property = TypeDescriptor.GetProperties(target)[name];
            if (property == null)
            {
                throw new ArgumentException(name);
            }
            property.SetValue(target, value);
        }

        /// <summary>
        /// Adds a group header.
        /// </summary>
        protected void AddActionHeader(string category)
        {
            items.Add(new DesignerActionHeaderItem(category));
        }

        /// <summary>
        /// Adds an item editing the named property of this list.
        /// </summary>
        protected void AddActionProperty(string member, string displayName, string category, string description)
        {
            items.Add(new DesignerActionPropertyItem(member, displayName, category, description));
        }

        /// <summary>
        /// Adds a line of text.
        /// </summary>
        protected void AddActionText(string text, string category)
        {
            items.Add(new DesignerActionTextItem(text, category));
        }

        /// <summary>
        /// Adds an item calling the named method of this list, also offered as a designer verb
        /// when designerVerb is true.
        /// </summary>
        protected void AddActionMethod(string member, string displayName, string category, string description, bool designerVerb)
        {
            items.Add(new DesignerActionMethodItem(this, member, displayName, category, description, designerVerb));
        }
    }
}
