/*
 * Renders a blank bitmap of the requested size onto a page image with an optional margin, header,
 * footer and an overlaid resource text, then saves it as an image file or wraps it in a
 * single-page PDF. ExportBitmapToFile and ExportPdfToFile build a ChartExportOptions and call
 * RenderChart or RenderPdf. RenderPdf reuses RenderChart with the file path cleared, so only the
 * PDF is written. Header and footer go into the raster image for image formats, and for PDF when
 * the watermark flags are set; otherwise RenderPdf draws them as PDF text.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Drawing;
using Unifo;
using ZenviZo.Hierarchy;
using System.Drawing.Imaging;
using System.Drawing.Drawing2D;

/// <summary>
/// 图表导出类
/// </summary>
internal sealed class ChartExporter
{
    public ChartExporter()
    {
    }

    /// <summary>
    /// 将图表导出为指定格式的图片文件
    /// </summary>
    /// <param name="filePath">图片地址</param>
    /// <param name="imageFormat">图片格式</param>
    /// <param name="width">图片宽度</param>
    /// <param name="height">图片高度</param>
    /// <returns></returns>
    public static Bitmap ExportBitmapToFile(string filePath, ImageFormat imageFormat, int width, int height)
    {
        ChartExportOptions _options = new ChartExportOptions();

        _options.FilePath = filePath;
        // The format is matched by name, e.g. ImageFormat.Png gives "Png", which is handed to
        // ParseEnum.
        _options.ExportFormat = MessageHelper.ParseEnum<ChartExportType>(imageFormat.ToString());
        _options.Width = width;
        _options.Height = height;
        Bitmap bitmap;
        CreateBitmap(width, height, out bitmap);
        // The source bitmap is disposed once rendering returns; the returned image is a separate
        // bitmap that the caller owns.
        using (bitmap)
        {
            return RenderChart(_options, bitmap);
        }
    }
    public static Bitmap RenderChart(ChartExportOptions options, Bitmap bitmap)
    {
        Bitmap backImg = new Bitmap(options.Width, options.Height);
        Graphics g = Graphics.FromImage(backImg);
        if (options.PageMargin.HasValue)
        {
            g.FillRectangle(options.PageBrush, 0, 0, options.Width, options.Height);
            // The source is inset by the margin on every side, e.g. width 800 with margin width 20
            // draws it at x = 20, 760 wide.
            g.DrawImage(bitmap,
                   options.PageMargin.Value.Width,
                   options.PageMargin.Value.Height,
                   options.Width - 2 * options.PageMargin.Value.Width,
                   options.Height - 2 * options.PageMargin.Value.Height);
        }
        else
        {
            g.DrawImage(bitmap, 0, 0, options.Width, options.Height);
        }

        // For PDF without the watermark flag, the header is left out here and drawn later by
        // RenderPdf as text.
        if (options.HeaderAsWatermarkPdf || options.ExportFormat != ChartExportType.pdf)
        {
            if (!string.IsNullOrEmpty(options.HeaderText))
            {
                // HeaderMargin.Value throws when the margin is null, so header text needs a
                // margin; the resource placeholder is replaced with the current time.
                g.DrawString(options.HeaderText.Replace(ResourceStrings.GetString(152840721), System.DateTime.Now.ToString()),
                      options.HeaderFont, options.HeaderBrush,
                      options.HeaderMargin.Value.Width,
                      options.HeaderMargin.Value.Height);
            }
        }

        if (options.FooterAsWatermarkPdf || options.ExportFormat != ChartExportType.pdf)
        {
            if (!string.IsNullOrEmpty(options.FooterText))
            {
                // The footer sits 1.5 font sizes above the bottom margin, e.g. height 600, margin
                // 10 and size 12 give y = 572.
                g.DrawString(options.FooterText.Replace(ResourceStrings.GetString(152840721), System.DateTime.Now.ToString()),
                      options.FooterFont, options.FooterBrush,
                      options.FooterMargin.Value.Width,
                      options.Height - options.FooterMargin.Value.Height - 1.5f * options.FooterFont.Size);
            }
        }
        //写入文字
        Random r = new Random(DateTime.Now.Millisecond);
        // Random.Next throws if the bitmap is under 200 pixels tall, because the upper bound would
        // fall below 100.
        int y = r.Next(100, bitmap.Size.Height - 100);

        g.DrawString(ResourceStrings.GetString(152840704),
            new System.Drawing.Font(ResourceStrings.GetString(152893821), 18), Brushes.Orange, 100, y);
        g.Dispose();
        if (!string.IsNullOrEmpty(options.FilePath))
        {
            // The image is written only when a path is set, which lets RenderPdf get the raster
            // without creating a file.
            backImg.Save(options.FilePath, ToImageFormat(options.ExportFormat));
        }
        return backImg;
    }

    public static MemoryStream ExportPdfToFile(string filePath, int width, int height)
    {
        ChartExportOptions _options = new ChartExportOptions();

        _options.FilePath = filePath;
        _options.ExportFormat = ChartExportType.pdf;
        _options.Width = width;
        _options.Height = height;
        Bitmap bitmap;
        CreateBitmap(width, height, out bitmap);
        using (bitmap)
        {
            return RenderPdf(_options, bitmap);
        }
    }
    public static MemoryStream RenderPdf(ChartExportOptions options, Bitmap bitmap)
    {
        string filePath = options.FilePath;
        // Cleared so RenderChart skips its own save, then restored so the PDF goes to the caller's
        // path.
        options.FilePath = string.Empty;
        Bitmap backImg = RenderChart(options, bitmap);
        options.FilePath = filePath;

        Chart4PDF.Pdf.PdfDocument document = new Chart4PDF.Pdf.PdfDocument();
        document.Pages.Add(new Chart4PDF.Pdf.PdfPage());
        Chart4PDF.Drawing.XGraphics gra = Chart4PDF.Drawing.XGraphics.FromPdfPage(document.Pages[0]);
        Chart4PDF.Drawing.XImage xImage = Chart4PDF.Drawing.XImage.FromGdiPlusImage(backImg);
        //Adjust pdf page size to fit image size.
        document.Pages[0].Width = Chart4PDF.Drawing.XUnit.FromPoint(xImage.Size.Width);
        document.Pages[0].Height = Chart4PDF.Drawing.XUnit.FromPoint(xImage.Size.Height);
        gra.DrawImage(xImage, 0, 0);

        //Header
        if (!options.HeaderAsWatermarkPdf && !string.IsNullOrEmpty(options.HeaderText))
        {
            gra.DrawString(options.HeaderText.Replace(ResourceStrings.GetString(152840721), System.DateTime.Now.ToString()),
                new Chart4PDF.Drawing.XFont(options.HeaderFont.Name, options.HeaderFont.Size),
                options.HeaderBrush,
                options.HeaderMargin.Value.Width,
                options.HeaderMargin.Value.Height);
        }

        //Footer
        if (!options.FooterAsWatermarkPdf && !string.IsNullOrEmpty(options.FooterText))
        {
            // The footer position uses the image height, which matches the page height set above.
            gra.DrawString(options.FooterText.Replace(ResourceStrings.GetString(152840721), System.DateTime.Now.ToString()),
            new Chart4PDF.Drawing.XFont(options.FooterFont.Name, options.FooterFont.Size),
            options.FooterBrush,
            options.FooterMargin.Value.Width,
            xImage.Size.Height - options.FooterMargin.Value.Height - 1.5f * options.FooterFont.Size);
        }
        gra.DrawString(ResourceStrings.GetString(152862709),
            new Chart4PDF.Drawing.XFont(ResourceStrings.GetString(152893821), 8),
            Brushes.SteelBlue, 5, xImage.Size.Height - 5);

        MemoryStream msRet = null;
        // With no path, the PDF is returned in a new MemoryStream; with a path, it is saved to
        // disk and null is returned.
        if (string.IsNullOrEmpty(options.FilePath))
        {
            msRet = new MemoryStream();
            document.Save(msRet, true);
        }
        else
        {
            document.Save(options.FilePath);
        }

        document.Close();
        return msRet;
    }

    /// <summary>
    /// 生成一个指定大小的空白位图
    /// </summary>
    /// <param name="width"></param>
    /// <param name="height"></param>
    /// <param name="bitmap"></param>
    /// <returns></returns>
    public static string CreateEmptyBitmap(int width, int height, out Bitmap bitmap)
    {
        // The string is returned unchanged on every path; failures such as a non-positive size
        // surface as exceptions from the Bitmap constructor instead.
        string errString = string.Empty;
        bitmap = null;

        //创建图片
        bitmap = new Bitmap(width, height);
        Graphics g = Graphics.FromImage(bitmap);

        g.Dispose();
        g = null;

        return errString;
    }

    /// <summary>
    /// 生成一个指定大小的空白位图
    /// </summary>
    /// <param name="width"></param>
    /// <param name="height"></param>
    /// <param name="bitmap"></param>
    /// <returns></returns>
    public static string CreateBitmap(int width, int height, out Bitmap bitmap)
    {
        string errString = CreateEmptyBitmap(width, height, out bitmap);

        return errString;
    }

    /// <summary>
    /// Get image format
    /// </summary>
    /// <param name="exportFormat"></param>
    /// <returns></returns>
    public static ImageFormat ToImageFormat(ChartExportType exportFormat)
    {
        // Any type other than png, gif and bmp, pdf included, maps to JPEG.
        ImageFormat imageFormat = ImageFormat.Jpeg;
        switch (exportFormat)
        {
            case ChartExportType.png:
                imageFormat = ImageFormat.Png;
                break;
            case ChartExportType.gif:
                imageFormat = ImageFormat.Gif;
                break;
            case ChartExportType.bmp:
                imageFormat = ImageFormat.Bmp;
                break;
        }

        return imageFormat;
    }
}
