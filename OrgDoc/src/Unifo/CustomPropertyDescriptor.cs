/*
 * Adapts a CustomProperty to the component-model PropertyDescriptor contract so that a property
 * grid can show and edit it. Name, description, category and read-only state come straight from
 * the wrapped property, and reads and writes go through its Value. The data type picks the
 * reported .NET type, the editor and the converter. Reset and serialization are turned off.
 */
using System;

using System.ComponentModel;
using System.Windows.Forms;

namespace Unifo
{
    [System.SerializableAttribute]
    public class CustomPropertyDescriptor : PropertyDescriptor
    {
        CustomProperty m_Property;

        public CustomPropertyDescriptor(ref CustomProperty myProperty, Attribute[] attrs)
            : base(myProperty.Name, attrs)
        {
            // Keeps a reference, so edits made through this descriptor change the caller's
            // CustomProperty.
            m_Property = myProperty;
        }

        public override bool CanResetValue(object component)
        {
            return false; 
        }
        public override Type ComponentType
        {
            get { return null; }
        }
        public override object GetValue(object component)
        {
            // An empty Date value reads back as today's date with no time part, and the stored
            // value stays empty until something is written.
            if (m_Property.Type == ENDataType.Date && m_Property.Value.ToString() == "")
                return DateTime.Now.Date;
            else return m_Property.Value;
        }
        public override string Description
        {
            get { return m_Property.Description; }
        }
        public override string Category
        {
            get { return m_Property.Group; }
        }
        public override string DisplayName
        {
            get { return m_Property.Name; }
        }
        public override bool IsReadOnly
        {
            get { return m_Property.ReadOnly; }
        }
        public override void ResetValue(object component)
        {
        }
        public override bool ShouldSerializeValue(object component)
        {
            return false;
        }
        public override void SetValue(object component, object value)
        {
            // Goes through the CustomProperty.Value setter, so the range and length rules apply
            // and a rejected value leaves the old one in place.
            m_Property.Value = value;

        }
        public override Type PropertyType
        {
            get
            {
                // Text, and any type without a case here, is reported as string.
                Type type = typeof(string);
                switch (m_Property.Type)
                {
                    case ENDataType.Text: type = typeof(string);
                        break;
                    case ENDataType.Number: type = typeof(Int32);
                        break;
                    case ENDataType.Decimal: type = typeof(double);
                        break;
                    case ENDataType.YesNo: type = typeof(bool);
                        break;
                    case ENDataType.Date: type = typeof(DateTime);
                        break;
                }
                return type;
            }
        }

        public override object GetEditor(Type editorBaseType)
        {
            // Text with allowed values gets a list editor without range limits. Number or Decimal
            // with stops gets a list editor bounded by Min and Max. YesNo gets its own editor, and
            // everything else falls back to the default editor.
            if (m_Property.Type == ENDataType.Text && m_Property.Values.Length > 0)
            {
                return new ValueListEditor(m_Property.Values,m_Property.Colors,false,0,0);
            }
            else if (m_Property.Type == ENDataType.Number || m_Property.Type == ENDataType.Decimal)
            {
                if (m_Property.Stops.Length > 0)
                {
                    return new ValueListEditor(m_Property.Stops, m_Property.Colors,true, m_Property.Min,m_Property.Max);
                }
            }
            else if (m_Property.Type == ENDataType.YesNo)
            {
                return new YesNoEditor();

            }
            return base.GetEditor(editorBaseType);
        }
        public override TypeConverter Converter
        {
            get
            {
                // Uses the same Text-with-values condition as GetEditor, so the list converter and
                // the list editor appear together.
                if (m_Property.Type == ENDataType.Text && m_Property.Values.Length > 0)
                {
                    return new StringListConverter(m_Property.Values);
                }
                else
                    return base.Converter;

            }
        }

    }
}
