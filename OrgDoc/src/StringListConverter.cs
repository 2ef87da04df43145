/*
 * Supplies a fixed list of suggested strings to property grids and other TypeConverter users,
 * while still accepting typed values outside the list.
 */
using System.Windows;
using System.Windows.Forms;
using System.ComponentModel;

class StringListConverter : StringConverter
{
    /// <summary>
    /// Built once from the constructor array and returned for every context.
    /// </summary>
    StandardValuesCollection standardValues;

    public StringListConverter(string[] values)
    {
        standardValues = new StandardValuesCollection(values);
    }
    
    public override bool GetStandardValuesSupported(ITypeDescriptorContext context)
    {
        return true;
    }
    
    public override bool GetStandardValuesExclusive(ITypeDescriptorContext context)
    {
        return false;
    }

    public override StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
    {
        return standardValues;
    }
}
