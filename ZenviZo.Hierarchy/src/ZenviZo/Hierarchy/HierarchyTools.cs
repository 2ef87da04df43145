using System;
using System.Collections.Generic;
using System.Drawing;
using System.Reflection;
using System.Security;
using System.Drawing.Printing;
using System.IO;
using System.Windows.Forms;
using System.Drawing.Imaging;
using ZenviZo;
using System.ComponentModel;

namespace ZenviZo.Hierarchy
{
    /// <summary>
    /// Wraps one chart for export, printing and search. Every member works on the chart passed to
    /// the constructor. printPages and printPageIndex carry state from PrintChart into OnPrintPage.
    /// </summary>
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public sealed class HierarchyTools
    {
        private HierarchyChart chart;
        private int printPageIndex;
        private List<Bitmap> printPages = new List<Bitmap>();
        internal HierarchyTools(ref HierarchyChart owner)
        {
            chart = owner;
            // Each instance adds its own handler to the current AppDomain, and it stays attached
            // for the life of the domain.
            AppDomain.CurrentDomain.AssemblyResolve += new ResolveEventHandler(this.OnAssemblyResolve);
        }

        /// <summary>
        /// Serves a single assembly from an embedded resource. Any other name returns null so the
        /// runtime carries on with its normal resolution.
        /// </summary>
        private Assembly OnAssemblyResolve(object _sender, ResolveEventArgs e)
        {
            AssemblyName requestedName = new AssemblyName(e.Name);
            if (requestedName.Name != StringResolver.xx(584163041))
            {
                return null;
            }
            Assembly assemblyFromResource;
            // Serialises concurrent resolve calls on this instance, so the resource is read and
            // loaded one request at a time.
            lock (this)
            {
                string version = StringResolver.xx(584163057);
                // The resource name joins three resolved strings with the version in the middle,
                // so every part must match the embedded resource name exactly.
                string resourceName = StringResolver.xx(584163017) + version + StringResolver.xx(584162854);
                using (Stream stream = Assembly.GetExecutingAssembly().GetManifestResourceStream(resourceName))
                {
                    // A missing resource ends the process with exit code -1 instead of returning
                    // null.
                    if (stream == null)
                    {
                        Environment.Exit(-1);
                    }
                    byte[] bytes = new byte[stream.Length];
                    stream.Read(bytes, 0, bytes.Length);
                    assemblyFromResource = Assembly.Load(bytes);
                }
            }
            return assemblyFromResource;
        }
        /// <summary>
        /// Returns the visible hierarchy chart bounds as Rectangle.
        /// </summary>
        /// <returns>Visible hierarchy chart bounds as Rectangle.</returns>
        public Rectangle GetChartSize()
        {
            // The origin is always 0,0; only the size comes from the chart content.
            int x = 0, y = 0;
            return new Rectangle(x, y, chart.ContentWidth, chart.ContentHeight);
        }
        /// <summary>
        /// Returns image string of given Width and Height of the hierarchy chart.
        /// </summary>
        /// <param name="Width">Width to be exported.</param>
        /// <param name="Height">Height to be exported.</param>
        /// <param name="BitmapImage">Image of hierarchy chart ot be exported.</param>
        /// <returns>Returns image string of given Width and Height of the hierarchy chart.</returns>
        public string GetChartImage(int Width, int Height, out Bitmap BitmapImage)
        {
            // The flag is on only while the render call runs and is cleared again before
            // returning.
            chart.RenderState.isLayoutPending = true;
            string result = chart.RenderChart(Width, Height, out BitmapImage);
            chart.RenderState.isLayoutPending = false;
            return result;
        }
        /// <summary>
        /// Exports the chart to an image file.
        /// </summary>
        /// <param name="FilePath">Output file path.</param>
        /// <param name="ExportFormat">Output file format.</param>
        /// <param name="Width">Width of the image to export.</param>
        /// <param name="Height">Height of the image to export.</param>
        public Bitmap ExportChartToImageFile(string FilePath, ImageFormat ExportFormat, int Width, int Height)
        {
            ChartExportOptions options = new ChartExportOptions()
            {
                FilePath = FilePath,
                ExportFormat = chart.ParseEnum<ChartExportType>(ExportFormat.ToString().ToLower()),
                Width = Width,
                Height = Height,
            };
            return ExportChartToImageFile(options);
        }
        /// <summary>
        /// Exports the chart to an image file.
        /// </summary>
        /// <param name="Options">ChartExportOptions containing all information about export.</param>
        public Bitmap ExportChartToImageFile(ChartExportOptions Options)
        {
            Bitmap BitmapImage;
            GetChartImage(Options.Width, Options.Height, out BitmapImage);

            // The output always has exactly the requested size; the rendered image is scaled into
            // it.
            Bitmap ExportedBitmap = new Bitmap(Options.Width, Options.Height);
            Graphics BitmapGraphics = Graphics.FromImage(ExportedBitmap);
            // PageMargin is a nullable size: Width is used for both the left and right margins,
            // Height for top and bottom. Example: Width 1000 and margin width 50 draw the chart
            // 900 wide starting at x 50, with PageBrush filling the border.
            if (Options.PageMargin != null)
            {
                BitmapGraphics.FillRectangle(Options.PageBrush, 0, 0, Options.Width, Options.Height);
                BitmapGraphics.DrawImage(BitmapImage, Options.PageMargin.Value.Width, Options.PageMargin.Value.Height, Options.Width - 2 * Options.PageMargin.Value.Width, Options.Height - 2 * Options.PageMargin.Value.Height); // draws the image in a margin
            }
            else
                BitmapGraphics.DrawImage(BitmapImage, 0, 0, Options.Width, Options.Height);    // default

            // The header is skipped only for pdf with HeaderAsWatermarkPdf false; every other
            // format gets it whenever text is present.
            if ((Options.HeaderAsWatermarkPdf) || Options.ExportFormat != ChartExportType.pdf)  // Draws header of graphics - not drawn on PDF unless HeaderAsWatermarkPdf is true
            {
                if (!string.IsNullOrEmpty(Options.HeaderText))
                {
                    // Every occurrence of the resolved string is replaced by DateTime.Now in the
                    // current culture's format. HeaderMargin must have a value whenever HeaderText
                    // is set, or .Value throws InvalidOperationException.
                    BitmapGraphics.DrawString(Options.HeaderText.Replace(StringResolver.xx(584162819), System.DateTime.Now.ToString()), Options.HeaderFont,
                        Options.HeaderBrush, (float)Options.HeaderMargin.Value.Width, (float)Options.HeaderMargin.Value.Height);
                }
            }
            if ((Options.FooterAsWatermarkPdf) || Options.ExportFormat != ChartExportType.pdf)  // Draws footer of graphics
            {
                if (!string.IsNullOrEmpty(Options.FooterText))
                {
                    // The footer position is measured up from the bottom edge. Example: Height
                    // 800, footer margin height 10 and font size 12 put the text at y 800 - 10 -
                    // 18 = 772.
                    BitmapGraphics.DrawString(Options.FooterText.Replace(StringResolver.xx(584162819), System.DateTime.Now.ToString()), Options.FooterFont,
                        Options.FooterBrush, (float)Options.FooterMargin.Value.Width, Options.Height - Options.FooterMargin.Value.Height - 1.5f * Options.FooterFont.Size);
                }
            }
            // The Graphics is disposed before Save so pending drawing reaches the bitmap first.
            BitmapGraphics.Dispose();
            // With an empty path nothing is written; the bitmap is still returned and the caller
            // owns it.
            if (!string.IsNullOrEmpty(Options.FilePath))
            {
                ExportedBitmap.Save(Options.FilePath, ToImageFormat(Options.ExportFormat));
            }
            chart.RefreshIfNotSubChart();
            return ExportedBitmap;
        }
        /// <summary>
        /// Prints the chart.
        /// </summary>
        /// <param name="Width">Width of the image to be printed.</param>
        /// <param name="Height">Height of the image to be printed.</param>
        public string PrintChart(int Width, int Height)
        {
            // Defaults are a 5 pixel overlap between pages, print preview shown, and the printer
            // and page dialogs shown.
            return PrintChart(Width, Height, 5, true, null, null);
        }
        /// <summary>
        /// Prints the chart.
        /// </summary>
        /// <param name="Width">Width of the image to be printed.</param>
        /// <param name="Height">Height of the image to be printed.</param>
        /// <param name="MultiPageMargin">Margin of the page.</param>
        /// <param name="ShowPrintPreview">Whether the print preview should be shown before the printing.</param>
        public string PrintChart(int Width, int Height, int MultiPageMargin, bool ShowPrintPreview)
        {
            return PrintChart(Width, Height, MultiPageMargin, ShowPrintPreview, null, null);
        }


        /// <summary>
        /// Prints the chart.
        /// </summary>
        /// <param name="Width">Width of the image to be printed.</param>
        /// <param name="Height">Height of the image to be printed.</param>
        /// <param name="MultiPageMargin">Margin of the page.</param>
        /// <param name="ShowPrintPreview">Whether the print preview should be shown before the printing.</param>
        /// <param name="PrinterSettings">PrinterSettings indicating printer's main options for printer. Set null for all default dialogs.</param>
        /// <param name="PageSettings">PageSettings indicating page's main options for printer. Set null for all default dialogs.</param>
        public string PrintChart(int Width, int Height, int MultiPageMargin, bool ShowPrintPreview, PrinterSettings PrinterSettings, PageSettings PageSettings)
        {
            // Returns an empty string on success and the exception message on any failure; nothing
            // is thrown to the caller.
            string ReturnMessage = string.Empty;
            try
            {
                Bitmap PrintBitmap;
                GetChartImage(Width, Height, out PrintBitmap);
                if (PrinterSettings == null)
                {
                    // Settings are taken from the dialog when it closes with OK.
                    PrintDialog PrintDialog1 = new PrintDialog();
                    if (PrintDialog1.ShowDialog() != DialogResult.OK)
                        return ReturnMessage;
                    PrinterSettings = PrintDialog1.PrinterSettings;
                }
                if (PageSettings == null)
                {
                    var PrintDocument1 = new PrintDocument();
                    PrintDocument1.PrintPage += new PrintPageEventHandler(OnSetupPrintPage);

                    PrintDocument1.PrinterSettings = PrinterSettings;
                    // Allows the user to choose page or printer setup
                    PageSetupDialog PageSetupDialog1 = new PageSetupDialog();
                    PageSetupDialog1.Document = PrintDocument1;
                    // The dialog opens in landscape with 75 on every margin, in hundredths of an
                    // inch, before the user edits it.
                    PageSetupDialog1.PageSettings.Landscape = true;   // default landscape
                    var PageMargins = PageSetupDialog1.PageSettings.Margins;   // default margins
                    const int TopMargin = 75;
                    const int OtherMargin = 75;
                    PageMargins.Top = TopMargin;
                    PageMargins.Right = OtherMargin;
                    PageMargins.Bottom = PageMargins.Left = OtherMargin;
                    if (PageSetupDialog1.ShowDialog() != DialogResult.OK)
                        return ReturnMessage;
                    PageSettings = PageSetupDialog1.PageSettings;
                }
                // Printable area is paper size less margins. PaperSize is given in portrait, so
                // width and height are swapped for landscape.
                float iw = PageSettings.PaperSize.Width - PageSettings.Margins.Left - PageSettings.Margins.Right;
                float ih = PageSettings.PaperSize.Height - PageSettings.Margins.Top - PageSettings.Margins.Bottom;
                float swap;
                if (PageSettings.Landscape)  // switch width and height if in landscape mode
                {
                    swap = iw;
                    iw = ih;
                    ih = swap;
                }
                // Cleared so tiles from an earlier call are not printed again.
                printPages.Clear();
                float y = 0f;
                // Tiles the chart row by row. Each step is the printable size less
                // MultiPageMargin, so neighbouring pages overlap by that amount. Example:
                // printable width 950 and margin 5 start columns at x 0, 945, 1890.
                while (y < Height)   // top to bottom
                {
                    float h = y + ih;
                    float x = 0f;
                    while (x < Width)   // left to right
                    {
                        float w = x + iw;
                        // Tiles at the right or bottom edge are cut to what remains of the bitmap,
                        // so Clone stays inside its bounds.
                        RectangleF area = new RectangleF(x, y, w > PrintBitmap.Width ? PrintBitmap.Width - x : iw, h > PrintBitmap.Height ? PrintBitmap.Height - y : ih);
                        printPages.Add(PrintBitmap.Clone(area, PrintBitmap.PixelFormat));
                        x += iw - MultiPageMargin;
                    }
                    y += ih - MultiPageMargin;
                }
                var PrintDocument = new PrintDocument();
                PrintDocument.PrintPage += new PrintPageEventHandler(this.OnPrintPage);
                PrintDocument.PrinterSettings = PrinterSettings;

                // Allows the user to choose page or printer setup
                PageSetupDialog PageSetupDialog = new PageSetupDialog();
                PageSetupDialog.Document = PrintDocument;
                PageSetupDialog.PageSettings = PageSettings;

                // Reset before printing so the first PrintPage event starts at tile 0.
                printPageIndex = 0;
                if (ShowPrintPreview)
                {
                    PrintPreviewDialog PrintPreviewDialog = new PrintPreviewDialog();
                    PrintPreviewDialog.Document = PrintDocument;
                    PrintPreviewDialog.ShowDialog();
                }
                else
                {
                    PrintDocument.Print();
                }
                // Detaches the handler so the document no longer calls back into this object.
                PrintDocument.PrintPage -= new PrintPageEventHandler(this.OnPrintPage);
            }
            catch (Exception ex)
            {
                ReturnMessage = ex.Message;
            }
            return ReturnMessage;
        }

        private void OnSetupPrintPage(object _sender, PrintPageEventArgs e)
        {
            e.Graphics.DrawString(StringResolver.xx(584162924), new Font(StringResolver.xx(584159248), 16f), Brushes.Blue, new PointF(20f, 20f));
        }

        private void OnPrintPage(object _sender, PrintPageEventArgs e)
        {
            try
            {
                // Wraps back to tile 0 so a second pass over the same document, such as printing
                // from the preview, starts again at the first tile.
                if (printPageIndex >= printPages.Count)
                {
                    printPageIndex = 0;
                }
                Graphics graphics = e.Graphics;
                Bitmap pageImage = printPages[printPageIndex];
                Rectangle marginBounds = e.MarginBounds;
                // Each tile is drawn unscaled at the top-left corner of the margin bounds.
                graphics.DrawImageUnscaled(pageImage, marginBounds.X, marginBounds.Y);
                printPageIndex++;
                // Another page is requested while tiles remain.
                e.HasMorePages = printPageIndex < printPages.Count;
            }
            catch (Exception)
            { }
        }
        /// <summary>
        /// Finds nodes containing selected text and returns a TreeNode list as result.
        /// </summary>
        /// <param name="Text">Search string to find in nodes.</param>
        public List<TreeNode> SearchNode(string Text)
        {
            return SearchNode(Text, false, SearchType.TitleAndContent);
        }
        /// <summary>
        /// Finds nodes containing selected text and returns a TreeNode list as result.
        /// </summary>
        /// <param name="Text">Search string to find in nodes.</param>
        /// <param name="CaseSensitive">Whether the search will be case sensitive or not.</param>
        /// <param name="Search">Which part of the node should be searched.</param>
        public List<TreeNode> SearchNode(string Text, bool CaseSensitive, SearchType Search)
        {
            List<TreeNode> returnNodeList = chart.SearchNodes(Text, CaseSensitive, Search);
            return returnNodeList;
        }
        /// <summary>
        /// Locates the searched nodes.
        /// </summary>
        /// <param name="Text">Search string to find in nodes.</param>
        public List<TreeNode> SearchLocate(string Text)
        {
            return SearchLocate(Text, false, SearchType.TitleAndContent);
        }

        /// <summary>
        /// Locates the searched nodes.
        /// </summary>
        /// <param name="Text">The text to be found.</param>
        /// <param name="CaseSensitive">Whether the search will be case sensitive or not.</param>
        /// <param name="Search">Which part of the node should be searched.</param>
        public List<TreeNode> SearchLocate(string Text, bool CaseSensitive, SearchType Search)
        {
            // Only the first panel in ChartPanelList is searched; an empty list throws
            // ArgumentOutOfRangeException.
            return chart.ChartPanelList[0].owner.Search(Text, CaseSensitive, Search);
        }
        /// <summary>
        /// Shows the next tree node found by the SearchLocate functions; returns null if the current node is the last one.
        /// </summary>
        public TreeNode SearchLocateNext()
        {
            // This is also true when there are no results, since Count - 1 is then -1, so an empty
            // result set returns null.
            if (chart.CurrentSearchIndex >= chart.SearchResults.Count - 1)
                return null;
            else
            {
                chart.ChartPanelList[0].owner.NextResult_Click(null, null);
                // CurrentSearchIndex is read after the call above, so the node returned reflects
                // any change that call makes.
                return chart.SearchResults[chart.CurrentSearchIndex];
            }
        }
        /// <summary>
        /// Shows the previous tree node found by the SearchLocate functions; returns null if the current node is the first one.
        /// </summary>
        public TreeNode SearchLocatePrevious()
        {
            // An index of 0 or below returns null without calling into the panel.
            if (chart.CurrentSearchIndex <= 0)
                return null;
            else
            {
                chart.ChartPanelList[0].owner.PreviousResult_Click(null, null);
                return chart.SearchResults[chart.CurrentSearchIndex];
            }
        }
        /// <summary>
        /// Locates all the nodes - if any exist.
        /// </summary>
        public List<TreeNode> SearchLocateAll()
        {
            // Returns null, not an empty list, when there are no results.
            if (chart.SearchResults.Count == 0)
                return null;
            else
            {
                chart.ChartPanelList[0].owner.AllResults_Click(null, null);
                return chart.SearchResults;
            }
        }
        /// <summary>
        /// Resets the searched nodes - if any exist.
        /// </summary>
        public void SearchReset()
        {
            chart.ChartPanelList[0].owner.ClearSearch();
        }

        #region Private functions
        /// <summary>
        /// Converts ChartExportType to ImageFormat.
        /// </summary>
        /// <param name="FileExtension">ChartExportType to be converted to ImageFormat.</param>
        /// <returns>Returns the converted ChartExportType to ImageFormat.</returns>
        private static ImageFormat ToImageFormat(ChartExportType FileExtension)
        {
            // Types without a case, pdf included, map to Jpeg.
            ImageFormat Format = ImageFormat.Jpeg;
            ChartExportType exportType = FileExtension;
            switch (exportType)
            {
                case ChartExportType.png:
                    Format = ImageFormat.Png;
                    break;
                case ChartExportType.gif:
                    Format = ImageFormat.Gif;
                    break;
                case ChartExportType.bmp:
                    Format = ImageFormat.Bmp;
                    break;
            }
            return Format;
        }
        #endregion

    }
}
