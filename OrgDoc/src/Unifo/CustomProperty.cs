/*
 * Describes one user-defined property: a key, display name, description and group, a data type and
 * its current value. It also carries limits for each type: a maximum text length, a list of
 * allowed values with colors, and a numeric minimum, maximum and stops. The Value setter checks
 * incoming values against those limits, rejecting out-of-range numbers and truncating over-long
 * text, and shows a message when a check fails.
 */
using System;
using System.Collections.Generic;


using System.Drawing;
using System.ComponentModel;



namespace Unifo
{
    /// <summary>
    /// Key값을 항목 key로 사용. 
    /// </summary>
    [System.SerializableAttribute]
    public class CustomProperty
    {
        /// <summary>
        /// Properties start visible and writable, and the constructor sets neither flag.
        /// </summary>
        public bool bVisible = true;
        public bool bReadOnly; 


        public string Key;
        public string sName = "";
        public string sDescription = "";
        public string sGroup = "";


        public ENDataType type;
        public object objValue;
        public int m_iLength;
        public string[] m_sValues; // List of valid values 
        public Color[] m_clrColors;

        // (NUMBER, DECIMAL)
        public double m_dMin;
        /// <summary>
        /// Min and Max bound both Number and Decimal values and include each end.
        /// </summary>
        public double m_dMax;

        // STOP
        public string[] m_dStops;

        public CustomProperty(string sKey, string sName, string IN_sDescription, string IN_sGroup, ENDataType type, object value,int IN_iLength,string[] sValues,double IN_dMin,double IN_dMax,string[] dStops,Color[] clrColors)
        {
            this.Key = sKey;
            this.sName = sName;
            this.objValue = value;
            this.type = type;
            this.sDescription = IN_sDescription;
            this.sGroup = IN_sGroup;
            this.m_iLength = IN_iLength;
            this.m_sValues = sValues;
            this.m_dMin = IN_dMin;
            this.m_dMax = IN_dMax;
            this.m_dStops = dStops;
            this.m_clrColors = clrColors;

        }

        public bool ReadOnly
        {
            get { return this.bReadOnly; }
        }
        public bool Visible
        {
            get { return this.bVisible; }
        }

        public string Name
        {
            get { return this.sName; }
        }

        public string Description
        {
            get { return this.sDescription; }
        }
        public string Group
        {
            get { return this.sGroup; }
        }

        public ENDataType Type
        {
            get { return this.type; }
        }


        public object Value
        {
            get { return this.objValue; }
            set
            {
                // Number values are parsed as int from their string form, so 3.5 fails even when
                // it is within range. With Min 0 and Max 10, setting 12 shows the message and
                // keeps the old value.
                if (this.type == ENDataType.Number)
                {
                    int v;
                    if (int.TryParse(value.ToString(), out v) == false || v < m_dMin || v > m_dMax)
                    {
                        MessageHelper.ShowMessage("{0} value is Invalid. Minimum:{1}~ Maximum:{2}", this.sName,m_dMin, m_dMax);
                        return;
                    }
                }
                else if (this.type == ENDataType.Decimal)
                {
                    // Decimal uses the same inclusive bounds check but accepts fractional input
                    // such as 3.5.
                    double v;
                    if (double.TryParse(value.ToString(), out v) == false || v < m_dMin || v > m_dMax)
                    {

                        MessageHelper.ShowMessage("{0} value is Invalid. Minimum:{1}~ Maximum:{2}", this.sName, m_dMin, m_dMax);

                        return;
                    }
                }
                else if (ENDataType.Text == this.type && value.ToString().Length > m_iLength)
                {
                    MessageHelper.ShowMessage("{0} value length is Invalid.MaxLength:{1}", this.sName,this.m_iLength);
                    this.objValue = value.ToString().Substring(0,m_iLength);
                    return;
                }

                // This line is reached by valid Number and Decimal input, by short-enough Text and
                // by every other type. The value is stored as passed, not as the parsed number.
                this.objValue = value;

            }
        }
        /// <summary>
        /// These setters skip validation and change the limits that later Value assignments are
        /// checked against.
        /// </summary>
        public int Length
        {
            get { return this.m_iLength; }
            set { this.m_iLength = value; }
        }
        public string[] Values
        {
            get { return this.m_sValues; }
            set { this.m_sValues = value; }
        }
        public Color[] Colors
        {
            get { return this.m_clrColors; }
            set { this.m_clrColors = value; }
        }
        public double Min
        {
            get { return this.m_dMin; }
            set { this.m_dMin = value; }
        }
        public double Max
        {
            get { return this.m_dMax; }
            set { this.m_dMax = value; }
        }
        public string[] Stops
        {
            get { return this.m_dStops; }
            set { this.m_dStops = value; }
        }
    }
}
