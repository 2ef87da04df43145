/*
 * Shows an image and, through two selectors, writes a resized copy to a temp file whenever either
 * one changes. The path-and-size constructor must be used so that Load can read the source and
 * base the width selector's range on the original width. Each change runs UpdatePreview, which
 * deletes the previous output, writes a new one, shows it and reports its file size; outputPath
 * always names the latest file.
 */
using System;
using System.IO;

public sealed partial class ImageViewerForm {

	/// <summary>
	/// 元画像のパス
	/// </summary>
	private string sourcePath;
	private int originalWidth;
	private int originalHeight;

	/// <summary>
	/// 出力画像のパス
	/// </summary>
	public string outputPath;

	public ImageViewerForm() {
		InitializeComponent();
		this.Icon = ImageResources.GetAppIcon();
		HelpAnchor("");
	}

	public ImageViewerForm(string path, int width, int height) : this() {
		// outputPath starts equal to sourcePath, so the first preview update does not delete the
		// source.
		sourcePath = outputPath = path;
		originalWidth = width;
		originalHeight = height;
	}

	private void Base_Img_Load(object sender, EventArgs e) {
		panel_preview.AutoScroll = true;
		pb_chart_img.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
		pb_chart_img.Image = BitmapTools.LoadBitmapFile(sourcePath);
		// For an 800-pixel original, the upper bound is 800, TextLeft is 50 and the initial
		// TextTop is the loaded image's width.
		ucp_size.MaxColors = originalWidth;
		ucp_size.TextLeft = originalWidth / 16;
		ucp_size.TextTop = pb_chart_img.Image.Width;
	}

	private void ucp_size_PaintColor(object sender, decimal value) {
		UpdatePreview();
	}

	private void ucp_bottom_PaintColor(object sender, decimal value) {
		UpdatePreview();
	}

	/// <summary>
	/// 指定サイズと画質で画像を作り直し、プレビューを更新する
	/// </summary>
	private void UpdatePreview() {
		if (outputPath != sourcePath && File.Exists(outputPath)) {
			File.Delete(outputPath);
		}
		int width = ucp_size.TextTop;
		// Height keeps the aspect ratio in integer math: 800x600 at width 400 gives 600*400/800 =
		// 300; multiplying first avoids truncating the ratio.
		int height = originalHeight * width / originalWidth;
		outputPath = Path.GetTempFileName() + (Path.GetExtension(sourcePath).ToLower() == "" ? "" : "");
		// The quality selector's TextTop is passed along with the new size.
		MessageHelper.ResizeImage(sourcePath, outputPath, width, height, ucp_bottom.TextTop, string.Empty);
		pb_chart_img.Image = BitmapTools.ScaledFileBitmap(width, height, outputPath);
		string fileSize = MessageHelper.FormatFileSize(new FileInfo(outputPath).Length);
		lbl_info.Text = string.Format("", pb_chart_img.Image.Width, pb_chart_img.Image.Height, fileSize);
		UpdateNoteVisibility();
	}

	/// <summary>
	/// 画像がプレビュー枠に収まらないときに注記を表示する
	/// </summary>
	private void UpdateNoteVisibility() {
		// With AutoSize the picture box matches the image, so the note appears when either
		// dimension exceeds the anchored panel, which resizing changes.
		label8.Visible = pb_chart_img.Width > panel_preview.Width || pb_chart_img.Height > panel_preview.Height;
	}

	private void Base_Img_SizeChanged(object sender, EventArgs e) {
		UpdateNoteVisibility();
	}
}
