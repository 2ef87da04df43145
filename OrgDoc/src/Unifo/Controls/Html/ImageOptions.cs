namespace Unifo.Controls.Html
{
    /// <summary>
    /// The settings of an image to insert, the result of ImageDialog.
    /// </summary>
    public sealed class ImageOptions
    {
        public string ImageUrl { get; set; }
        public string LinkUrl { get; set; }
        public string AltText { get; set; }
        public string TitleText { get; set; }
        public int Width { get; set; }
        public int Height { get; set; }
        public int HorizontalSpace { get; set; }
        public int VerticalSpace { get; set; }
        public int BorderSize { get; set; }
        public ImageAlignment Alignment { get; set; }
    }

    /// <summary>
    /// The alignment of an image; Value is the attribute value written (empty for NotSet).
    /// </summary>
    public sealed class ImageAlignment
    {
        public static readonly ImageAlignment NotSet = new ImageAlignment("NotSet", string.Empty);
        public static readonly ImageAlignment Left = new ImageAlignment("Left", "left");
        public static readonly ImageAlignment Right = new ImageAlignment("Right", "right");
        public static readonly ImageAlignment Top = new ImageAlignment("Top", "top");
        public static readonly ImageAlignment Middle = new ImageAlignment("Middle", "middle");
        public static readonly ImageAlignment Bottom = new ImageAlignment("Bottom", "bottom");

        private readonly string name;

        private ImageAlignment(string name, string value)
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
