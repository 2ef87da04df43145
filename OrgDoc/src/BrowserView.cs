using System.Windows.Forms;

/// <summary>
/// A pane holding a web browser control (Browser) that shows pages by address or from a file.
/// </summary>
public class BrowserView : UserControl
{
    private readonly WebBrowser browser;

    /// <summary>
    /// Creates the pane with its browser filling it, showing a blank page first as a new browser
    /// does (its DocumentCompleted follows).
    /// </summary>
    public BrowserView()
    {
        browser = new WebBrowser();
        browser.Dock = DockStyle.Fill;
        Controls.Add(browser);
        browser.Navigate("about:blank");
    }

    /// <summary>
    /// The browser control inside the pane.
    /// </summary>
    public WebBrowser Browser
    {
        get { return browser; }
    }

    /// <summary>
    /// Sets whether the browser keeps script errors to itself.
    /// </summary>
    public void SetScriptErrorsSuppressed(bool value)
    {
        browser.ScriptErrorsSuppressed = value;
    }

    /// <summary>
    /// Shows the page at url.
    /// </summary>
    public void Navigate(string url)
    {
        browser.Navigate(url);
    }

    /// <summary>
    /// Shows the page in the file at path.
    /// </summary>
    public void LoadFile(string path)
    {
        Navigate(path);
    }
}
