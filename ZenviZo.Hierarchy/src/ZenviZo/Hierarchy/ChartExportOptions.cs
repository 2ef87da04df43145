/*
 * Carries the settings for writing a chart to a file: the target path, the export format (PDF by
 * default), an 800 by 600 size, a page margin and background brush, and header and footer text,
 * margin, font, brush and a flag to draw each as a PDF watermark. It is a plain mutable holder
 * with no validation. The parameterless constructor keeps every default, the shorter one sets the
 * page and header values only, and the longer one also sets the footer values.
 */
using System.Diagnostics.CodeAnalysis;
using System.Drawing;
using System.Drawing.Printing;

namespace ZenviZo.Hierarchy;

public class ChartExportOptions
{
	private bool headerAsWatermarkPdf;

	private bool footerAsWatermarkPdf;

	private string filePath = string.Empty;

	private ChartExportType exportFormat = ChartExportType.pdf;

	private int width = 800;

	private int height = 600;

	/// <summary>
	/// Margins are nullable and start as null, meaning no margin was supplied; the header and
	/// footer margins work the same way.
	/// </summary>
	private Size? pageMargin = null;

	/// <summary>
	/// The default brushes come from the shared System.Drawing Brushes set, while the default fonts
	/// below are new Font objects made for each instance.
	/// </summary>
	private Brush pageBrush = Brushes.White;

	private string headerText = string.Empty;

	private Size? headerMargin = null;

	private Font headerFont = new Font("Arial", 15f);

	private Brush headerBrush = Brushes.Black;

	private string footerText = string.Empty;

	private Size? footerMargin = null;

	private Font footerFont = new Font("Arial", 10f);

	private Brush footerBrush = Brushes.Blue;

	public string FilePath
	{
		get
		{
			return filePath;
		}
		set
		{
			filePath = value;
		}
	}

	public ChartExportType ExportFormat
	{
		get
		{
			return exportFormat;
		}
		set
		{
			exportFormat = value;
		}
	}

	public int Width
	{
		get
		{
			return width;
		}
		set
		{
			width = value;
		}
	}

	public int Height
	{
		get
		{
			return height;
		}
		set
		{
			height = value;
		}
	}

	public Size? PageMargin
	{
		get
		{
			return pageMargin;
		}
		set
		{
			pageMargin = value;
		}
	}

	public Brush PageBrush
	{
		get
		{
			return pageBrush;
		}
		set
		{
			pageBrush = value;
		}
	}

	public string HeaderText
	{
		get
		{
			return headerText;
		}
		set
		{
			headerText = value;
		}
	}

	public Size? HeaderMargin
	{
		get
		{
			return headerMargin;
		}
		set
		{
			headerMargin = value;
		}
	}

	public Font HeaderFont
	{
		get
		{
			return headerFont;
		}
		set
		{
			headerFont = value;
		}
	}

	public Brush HeaderBrush
	{
		get
		{
			return headerBrush;
		}
		set
		{
			headerBrush = value;
		}
	}

	public bool HeaderAsWatermarkPdf
	{
		get
		{
			return headerAsWatermarkPdf;
		}
		set
		{
			headerAsWatermarkPdf = value;
		}
	}

	public string FooterText
	{
		get
		{
			return footerText;
		}
		set
		{
			footerText = value;
		}
	}

	public Size? FooterMargin
	{
		get
		{
			return footerMargin;
		}
		set
		{
			footerMargin = value;
		}
	}

	public Font FooterFont
	{
		get
		{
			return footerFont;
		}
		set
		{
			footerFont = value;
		}
	}

	public Brush FooterBrush
	{
		get
		{
			return footerBrush;
		}
		set
		{
			footerBrush = value;
		}
	}

	public bool FooterAsWatermarkPdf
	{
		get
		{
			return footerAsWatermarkPdf;
		}
		set
		{
			footerAsWatermarkPdf = value;
		}
	}

	public ChartExportOptions()
	{
	}

	/// <summary>
	/// This constructor leaves the footer fields alone, so they keep their defaults: empty text, a
	/// null margin, 10-point Arial, a blue brush and no watermark.
	/// </summary>
	public ChartExportOptions(string FilePath, ChartExportType ExportFormat, int Width, int Height, Size? PageMargin, Brush PageBrush, string HeaderText, Size? HeaderMargin, Font HeaderFont, Brush HeaderBrush, bool HeaderAsWatermarkPdf)
	{
		// The parameters share the property names, so this. is needed to reach the properties. The
		// setters do no checking, so a null font or a zero width is stored as given.
		this.FilePath = FilePath;
		this.ExportFormat = ExportFormat;
		this.Width = Width;
		this.Height = Height;
		this.PageMargin = PageMargin;
		this.PageBrush = PageBrush;
		this.HeaderText = HeaderText;
		this.HeaderMargin = HeaderMargin;
		this.HeaderFont = HeaderFont;
		this.HeaderBrush = HeaderBrush;
		this.HeaderAsWatermarkPdf = HeaderAsWatermarkPdf;
	}

	/// <summary>
	/// Same as the shorter constructor, then it also assigns the five footer settings in the same
	/// order as the header ones.
	/// </summary>
	public ChartExportOptions(string FilePath, ChartExportType ExportFormat, int Width, int Height, Size? PageMargin, Brush PageBrush, string HeaderText, Size? HeaderMargin, Font HeaderFont, Brush HeaderBrush, bool HeaderAsWatermarkPdf, string FooterText, Size? FooterMargin, Font FooterFont, Brush FooterBrush, bool FooterAsWatermarkPdf)
	{
		this.FilePath = FilePath;
		this.ExportFormat = ExportFormat;
		this.Width = Width;
		this.Height = Height;
		this.PageMargin = PageMargin;
		this.PageBrush = PageBrush;
		this.HeaderText = HeaderText;
		this.HeaderMargin = HeaderMargin;
		this.HeaderFont = HeaderFont;
		this.HeaderBrush = HeaderBrush;
		this.HeaderAsWatermarkPdf = HeaderAsWatermarkPdf;
		this.FooterText = FooterText;
		this.FooterMargin = FooterMargin;
		this.FooterFont = FooterFont;
		this.FooterBrush = FooterBrush;
		this.FooterAsWatermarkPdf = FooterAsWatermarkPdf;
	}
}
