namespace Unifo.Controls.Html
{
    /// <summary>
    /// The settings of a new table, the data of TableDialog.
    /// </summary>
    public sealed class TableOptions
    {
        public int Columns { get; set; }
        public int Rows { get; set; }
        public int Border { get; set; }
        public int Width { get; set; }
        public int Height { get; set; }
        public int Spacing { get; set; }
        public int Padding { get; set; }
        public string Title { get; set; }
        public LengthUnit WidthUnit { get; set; }
        public LengthUnit HeightUnit { get; set; }
        public LengthUnit SpacingUnit { get; set; }
        public LengthUnit PaddingUnit { get; set; }
        public HeaderOption HeaderOption { get; set; }
        public AlignmentOption Alignment { get; set; }
    }

    /// <summary>
    /// A unit of a table length; Value is the text written after the number.
    /// </summary>
    public sealed class LengthUnit
    {
        public static readonly LengthUnit Pixel = new LengthUnit("Pixel", string.Empty);
        public static readonly LengthUnit Percent = new LengthUnit("Percent", "%");

        private readonly string name;

        private LengthUnit(string name, string value)
        {
            this.name = name;
            Value = value;
        }

        /// <summary>
        /// The text written after the number.
        /// </summary>
        public string Value { get; private set; }

        /// <summary>
        /// The unit's name, as the dialog lists it.
        /// </summary>
        public override string ToString()
        {
            return name;
        }
    }

    /// <summary>
    /// Which cells of a new table are header cells.
    /// </summary>
    public enum HeaderOption
    {
        None,
        FirstRow,
        FirstColumn,
        Both
    }

    /// <summary>
    /// The alignment of a table; Value is the attribute value written (empty for NotSet).
    /// </summary>
    public sealed class AlignmentOption
    {
        public static readonly AlignmentOption NotSet = new AlignmentOption("NotSet", string.Empty);
        public static readonly AlignmentOption Left = new AlignmentOption("Left", "left");
        public static readonly AlignmentOption Center = new AlignmentOption("Center", "center");
        public static readonly AlignmentOption Right = new AlignmentOption("Right", "right");
        public static readonly AlignmentOption Justify = new AlignmentOption("Justify", "justify");

        private readonly string name;

        private AlignmentOption(string name, string value)
        {
            this.name = name;
            Value = value;
        }

        /// <summary>
        /// The attribute value written.
        /// </summary>
        public string Value { get; private set; }

        /// <summary>
        /// The alignment's name, as the dialog lists it.
        /// </summary>
        public override string ToString()
        {
            return name;
        }
    }
}
