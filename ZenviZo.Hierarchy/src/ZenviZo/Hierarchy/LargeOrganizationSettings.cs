using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Design;

namespace ZenviZo.Hierarchy
{
    /// <summary>
    /// Handle user selected Large Organization Properties such as Node_Size, Node_Padding, Chart_MarginSize, Chart_ResizeMode, Chart_SizingMode
    /// </summary>
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public sealed class LargeOrganizationSettings
    {

        #region Singleton Object
        /// <summary>
        /// Lazily created shared instance. There is no locking, so first calls from several threads
        /// could each create one.
        /// </summary>
        private static LargeOrganizationSettings _instance;
        /// <summary>
        /// Returns the same object on every call after the first, so a change made through it is
        /// seen by every caller.
        /// </summary>
        internal static LargeOrganizationSettings GetInstance()
        {
            if (_instance == null)
                _instance = new LargeOrganizationSettings();

            return _instance;
        }
        #endregion Singleton Object

        #region Fields

        /// <summary>
        /// chart size criteria to auto adjust its size - default is ByNodeSize
        /// </summary>
        private ChartSizingType _Chart_Size;

        /// <summary>
        /// Dimensions (vertical and horizontal) of org chart node - default is Height=60, Width=70
        /// </summary>
        private Size _Node_Size = new Size(70, 60);

        /// <summary>
        /// Node padding, i.e. general margin - default is Height=10, Width=2
        /// </summary>
        private Size _Node_Padding = new Size(2, 10);

        /// <summary>
        /// how to handle chart size change when node expands/ collapses - default is none
        /// </summary>
        private ChartResizeType _Chart_ResizeMode = ChartResizeType.None;

        /// <summary>
        /// size of chart margin - default is Height=0, Width=50
        /// </summary>
        private Size _Chart_MarginSize = new Size(50, 0);

        /// <summary>
        /// moving chart into center/ visible area - default is true
        /// </summary>
        private bool _Chart_Center = true;
            
        #endregion Fields

        #region Properties

        /// <summary>
        /// org chart node size - default is Height=60, Width=70
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        [Category("LargeOrganization")]
        [Description("Height and width of organization chart nodes. Actual size is determined by considering Node_Padding too. Default is Height=60, Width=70")]
        public Size Node_Size
        {
            get { return this._Node_Size; }
            // Out-of-range values are ignored without an exception. Both sides must be 20 to 200
            // inclusive, so (10, 60) leaves the previous size in place.
            set
            {
                if (value.Width >= 20 && value.Height >= 20 && value.Width <= 200 && value.Height <= 200)
                    this._Node_Size = value;
            }
        }

        /// <summary>
        /// node padding - default is Height=10, Width=2
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        [Category("LargeOrganization")]
        [Description("Vertical (height) and horizontal (width) extent of padding for organization chart nodes. Default is Height=10, Width=2")]
        public Size Node_Padding
        {
            get { return this._Node_Padding; }
            // Ignored unless both sides are 2 to 200 inclusive. The lower bound of 2 means padding
            // can never be zero.
            set
            {
                if (value.Width >= 2 && value.Height >= 2 && value.Width <= 200 && value.Height <= 200)
                    this._Node_Padding = value;
            }

        }

        /// <summary>
        /// how the chart to be resized, on expand/collapse of nodes - default is None
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        [Category("LargeOrganization")]
        [DefaultValue(typeof(ChartResizeType), "None")]
        [Description("How the chart to be resized, on expand/collapse of nodes. If you need a shortest chart and viewable nodes, set as 'Always'. Set 'None' for stability. Set 'Automatic' to resize if there is chartarea to scroll. Default is None")]
        public ChartResizeType Chart_ResizeMode
        {
            get { return this._Chart_ResizeMode; }
            set { this._Chart_ResizeMode = value; }
        }

        /// <summary>
        /// chart size criteria to auto adjust its size - default is ByNodeSize
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        [Category("LargeOrganization")]
        [DefaultValue(typeof(ChartSizingType), "ActualSize")]
        [Description("Criteria to determine the chart's size. Default is ByNodeSize (the chart will be large enough to accommodate all nodes)")]
        public ChartSizingType Chart_SizingMode
        {
            // The getter and setter use _Chart_Size, the field that backs this property.
            get { return this._Chart_Size; }
            set { this._Chart_Size = value; }
        }

        /// <summary>
        /// size of chart margin - default is Height=0, Width=50
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        [Category("LargeOrganization")]
        [Description("Size (horizontal width and vertical height) of chart margin. Default is Height=0, Width=5")]
        public Size Chart_MarginSize
        {
            get { return this._Chart_MarginSize; }
            // Each side must be 0 to 50 inclusive, otherwise the value is ignored. (0, 0) is
            // accepted.
            set
            {
                if (value.Width >= 0 && value.Width <= 50 && value.Height >= 0 && value.Height <= 50)
                    this._Chart_MarginSize = value;
            }
        }

        /// <summary>
        /// moving chart into center/ visible area - default is true
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        [Category("LargeOrganization")]
        [DefaultValue(typeof(bool), "true")]
        [Description("Move chart into the centre of chart area")]
        [Editor(typeof(BoolValueEditor), typeof(UITypeEditor))]
        public bool Chart_Center
        {
            get { return this._Chart_Center; }
            set { this._Chart_Center = value; }
        }

        #endregion Properties
    }
}
