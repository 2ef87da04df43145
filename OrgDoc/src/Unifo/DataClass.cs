/*
 * Holds an ordered list of CustomProperty items and presents them through ICustomTypeDescriptor,
 * so each item appears as its own property of this object, for example in a property grid.
 * ConfigHelper loads the list from and saves it to the Data configuration under the key
 * CustomProperties. The other descriptor members defer to TypeDescriptor's default reflection.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace Unifo
{
    [Serializable]
    public class DataClass : System.Collections.CollectionBase, System.ComponentModel.ICustomTypeDescriptor
    {
        const ENConfigType cfgType = ENConfigType.Data;

        public DataClass()
        {
           
        }

        internal static DataClass GetDefault(SharedDataAccess DL)
        {
            DataClass O = new DataClass();

            // Replaces the empty list with whatever list ConfigHelper reads for CustomProperties.
            O.SetCustomProperties(ConfigHelper.GetStringValue<System.Collections.Generic.List<CustomProperty>>("CustomProperties", cfgType, "", DL));
            return O;
        }


        internal void SetDefault(SharedDataAccess DL)
        {

            // Saves a fresh list snapshot of the items rather than the collection itself.
            ConfigHelper.ResolveStringWithRef("CustomProperties", this.GetCustomProperties(), cfgType, "", DL);
        }
        public void Add(CustomProperty Value)
        {
            List.Add(Value);
        }

        public void Remove(string Name)
        { 

            // Removes only the first item whose Name matches, and returning at once keeps the loop
            // from going on over a changed list. An unknown name does nothing.
            foreach (CustomProperty U in List)
            {
                if (U.Name == Name)
                { 
                    List.Remove(U); 
                    return; }
            }

        }

        public CustomProperty this[int index]
        {
            get
            {
                return (CustomProperty)List[index];
            }
            set
            {
                List[index] = value;
            }
        }

        public String GetClassName()
        {
            return TypeDescriptor.GetClassName(this, true);
        }

        public AttributeCollection GetAttributes()
        {
            return TypeDescriptor.GetAttributes(this, true);
        }

        public String GetComponentName()
        {
            return TypeDescriptor.GetComponentName(this, true);
        }

        public TypeConverter GetConverter()
        {
            return TypeDescriptor.GetConverter(this, true);
        }

        public EventDescriptor GetDefaultEvent()
        {
            return TypeDescriptor.GetDefaultEvent(this, true);
        }

        public PropertyDescriptor GetDefaultProperty()
        {
            return TypeDescriptor.GetDefaultProperty(this, true);
        }

        public object GetEditor(Type editorBaseType)
        {
            return TypeDescriptor.GetEditor(this, editorBaseType, true);
        }

        public EventDescriptorCollection GetEvents(Attribute[] attributes)
        {
            return TypeDescriptor.GetEvents(this, attributes, true);
        }
        public EventDescriptorCollection GetEvents()
        {
            return TypeDescriptor.GetEvents(this, true);
        }

        public PropertyDescriptorCollection GetProperties(Attribute[] attributes)
        {
            // Builds one descriptor per item in list order and gives the passed attributes to
            // every descriptor. An empty collection yields an empty set.
            PropertyDescriptor[] properties = new PropertyDescriptor[this.Count];
            for (int i = 0; i < Count; i++)
            {
                CustomProperty myProperty = this[i];
                properties[i] = new CustomPropertyDescriptor(ref myProperty, attributes);
            }
            return new PropertyDescriptorCollection(properties);
        }

        public PropertyDescriptorCollection GetProperties()
        {
            // Passing true skips this class's custom descriptor, so this overload returns the
            // reflected properties of DataClass itself rather than the items.
            return TypeDescriptor.GetProperties(this, true);
        }

        public object GetPropertyOwner(PropertyDescriptor pd)
        {
            // Each item's value is held through its descriptor, so the owner is always this
            // collection.
            return this;
        }

        public List<CustomProperty> GetCustomProperties()
        {
            List<CustomProperty> lst = new List<CustomProperty>();
            foreach (object o in this.List)
            {
                // The new list holds the same item objects, so changing one of them changes the
                // item in this collection.
                lst.Add(o as CustomProperty);
            }
            return lst;
        }
        public void SetCustomProperties(List<CustomProperty> lst)
        {
            // Clearing first means the collection ends up holding exactly the passed items, in
            // order.
            this.List.Clear();
            foreach (CustomProperty o in lst)
            {
                List.Add(o);
            }
        }
    }
}
