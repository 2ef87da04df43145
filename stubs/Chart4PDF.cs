// Stands in for Chart4PDF, a PDF writer's API under another name (PdfDocument, PdfPage,
// XGraphics, XImage, XFont, XUnit), which is not to be had here. Thin types that hand each call
// on to PDFsharp 6 (the PDFsharp package): its Core build has no GDI+ image or brush overloads,
// so images go through a PNG stream and brushes through their colour, and its fonts come from
// PDFsharp's own fail-safe resolver, which needs no fonts installed.
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using PdfSharp.Fonts;

namespace Chart4PDF.Pdf
{
    /// <summary>
    /// A PDF document; hands on to PdfSharp.Pdf.PdfDocument.
    /// </summary>
    public sealed class PdfDocument
    {
        private readonly PdfSharp.Pdf.PdfDocument document = new PdfSharp.Pdf.PdfDocument();

        public PdfSharp.Pdf.PdfPages Pages
        {
            get { return document.Pages; }
        }

        public void Save(string path)
        {
            document.Save(path);
        }

        public void Save(Stream stream, bool closeStream)
        {
            document.Save(stream, closeStream);
        }

        public void Close()
        {
            document.Close();
        }
    }

    /// <summary>
    /// A new page, added to a document through PdfDocument.Pages.
    /// </summary>
    public sealed class PdfPage
    {
        private readonly PdfSharp.Pdf.PdfPage page = new PdfSharp.Pdf.PdfPage();

        public static implicit operator PdfSharp.Pdf.PdfPage(PdfPage page)
        {
            return page.page;
        }
    }
}

namespace Chart4PDF.Drawing
{
    /// <summary>
    /// Drawing on a PDF page; hands on to PdfSharp.Drawing.XGraphics.
    /// </summary>
    public sealed class XGraphics
    {
        private readonly PdfSharp.Drawing.XGraphics graphics;

        private XGraphics(PdfSharp.Drawing.XGraphics graphics)
        {
            this.graphics = graphics;
        }

        public static XGraphics FromPdfPage(PdfSharp.Pdf.PdfPage page)
        {
            return new XGraphics(PdfSharp.Drawing.XGraphics.FromPdfPage(page));
        }

        /// <summary>
        /// Draws the image at its size in points with its top left corner at (x, y).
        /// </summary>
        public void DrawImage(XImage image, double x, double y)
        {
            graphics.DrawImage(image.Image, x, y);
        }

        /// <summary>
        /// Draws text with its baseline at y, in the brush's colour (a brush that is not a solid
        /// brush draws black).
        /// </summary>
        public void DrawString(string text, XFont font, Brush brush, double x, double y)
        {
            SolidBrush solid = brush as SolidBrush;
            Color color = solid != null ? solid.Color : Color.Black;
            PdfSharp.Drawing.XColor xColor = PdfSharp.Drawing.XColor.FromArgb(color.A, color.R, color.G, color.B);
            graphics.DrawString(text, font.Font, new PdfSharp.Drawing.XSolidBrush(xColor), x, y);
        }
    }

    /// <summary>
    /// An image for a PDF page; hands on to PdfSharp.Drawing.XImage.
    /// </summary>
    public sealed class XImage
    {
        internal readonly PdfSharp.Drawing.XImage Image;

        private XImage(PdfSharp.Drawing.XImage image)
        {
            Image = image;
        }

        /// <summary>
        /// The image's size in points.
        /// </summary>
        public PdfSharp.Drawing.XSize Size
        {
            get { return Image.Size; }
        }

        /// <summary>
        /// Takes a System.Drawing image through a PNG stream.
        /// </summary>
        public static XImage FromGdiPlusImage(Image image)
        {
            MemoryStream stream = new MemoryStream();
            image.Save(stream, ImageFormat.Png);
            stream.Position = 0;
            return new XImage(PdfSharp.Drawing.XImage.FromStream(stream));
        }
    }

    /// <summary>
    /// A font for PDF text; hands on to PdfSharp.Drawing.XFont. Every family name resolves
    /// through PDFsharp's fail-safe font resolver when no other resolver is set.
    /// </summary>
    public sealed class XFont
    {
        internal readonly PdfSharp.Drawing.XFont Font;

        static XFont()
        {
            if (GlobalFontSettings.FontResolver == null && GlobalFontSettings.FallbackFontResolver == null)
            {
                GlobalFontSettings.FallbackFontResolver = new PdfSharp.Snippets.Font.FailsafeFontResolver();
            }
        }

        public XFont(string familyName, double emSize)
        {
            Font = new PdfSharp.Drawing.XFont(familyName, emSize);
        }
    }

    /// <summary>
    /// Lengths for PDF pages.
    /// </summary>
    public static class XUnit
    {
        public static PdfSharp.Drawing.XUnit FromPoint(double value)
        {
            return PdfSharp.Drawing.XUnit.FromPoint(value);
        }
    }
}
