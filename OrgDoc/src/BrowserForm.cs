using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

public sealed class BrowserForm: Form	{
	private BrowserView browserView;
	private string pendingUrl;
	private IContainer components;
	public BrowserForm()
	{
		InitializeComponent ();
	}
	public BrowserForm(string url): this()
	{
		this.pendingUrl = url;
		// Set here and cleared in FormClosing, so it refers to this form only while it is open.
		MessageHelper.wq = this;
		Icon = ImageResources.cfj();
		BrowserForm form = this;
		BrowserView view = new BrowserView();
		view.Dock = DockStyle.Fill;
		form.browserView = view;
		this.browserView.ahu.DocumentCompleted += new WebBrowserDocumentCompletedEventHandler(OnDocumentCompleted);
		this.browserView.ahy(false);
		Controls.Add(this.browserView);
	}
	public void Navigate(string url)
	{
		this.browserView.ahz(url);
	}
	private void OnDocumentCompleted(object sender, WebBrowserDocumentCompletedEventArgs e)
	{
		// The creation address opens only after the first load completes. Clearing it afterwards
		// stops later loads from navigating back to it.
		if (this.pendingUrl != null) {
			this.browserView.ahz(this.pendingUrl);
			this.pendingUrl = null;
		}
	}
	private void BrowserForm_FormClosing(object sender, FormClosingEventArgs e)
	{
		MessageHelper.wq = null;
	}
	protected override void Dispose(bool disposing)
	{
		if (disposing && this.components != null) {
			this.components.Dispose();
		}
		base.Dispose(disposing);
	}
	private void InitializeComponent()
	{
		SuspendLayout();
		this.AutoScaleDimensions = new SizeF(6f, 13f);
		this.AutoScaleMode = AutoScaleMode.Font;
		ClientSize = new Size(513, 179);
		Name = ResourceStrings.aix(152856019);
		StartPosition = FormStartPosition.CenterScreen;
		Text = ResourceStrings.aix(152856005);
		WindowState = FormWindowState.Maximized;
		FormClosing += new FormClosingEventHandler(BrowserForm_FormClosing);
		ResumeLayout(false);
	}
}
