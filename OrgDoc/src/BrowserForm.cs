/*
 * A Windows Forms window that hosts a browser view filling the whole form. The url-taking
 * constructor keeps the address pending and navigates to it only after the first document finishes
 * loading. While open, the form is registered as MessageHelper.HelpBrowser, and it clears that
 * registration when closing.
 */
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
	/// <summary>
	/// this() runs InitializeComponent first, which hooks FormClosing before the browser view is
	/// added.
	/// </summary>
	public BrowserForm(string url): this()
	{
		this.pendingUrl = url;
		MessageHelper.HelpBrowser = this;
		Icon = ImageResources.BrowserIcon();
		BrowserForm form = this;
		BrowserView view = new BrowserView();
		view.Dock = DockStyle.Fill;
		form.browserView = view;
		this.browserView.Browser.DocumentCompleted += new WebBrowserDocumentCompletedEventHandler(OnDocumentCompleted);
		this.browserView.SetScriptErrorsSuppressed(false);
		Controls.Add(this.browserView);
	}
	public void Navigate(string url)
	{
		this.browserView.Navigate(url);
	}
	private void OnDocumentCompleted(object sender, WebBrowserDocumentCompletedEventArgs e)
	{
		// Clearing pendingUrl means only the first completed document triggers this navigation;
		// later loads, including the pending page itself, do nothing here.
		if (this.pendingUrl != null) {
			this.browserView.Navigate(this.pendingUrl);
			this.pendingUrl = null;
		}
	}
	private void BrowserForm_FormClosing(object sender, FormClosingEventArgs e)
	{
		// Drops the reference set in the url constructor so the closed form is no longer reachable
		// through MessageHelper.
		MessageHelper.HelpBrowser = null;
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
