/*
 * Opens help pages for both WinForms callers and WPF elements by building a local or web address
 * and showing it in a browser. WPF elements opt in through two attached properties: the keyword
 * names the page, the topic names the help file, and the class-level Help command binding reads
 * both. ShowHelpContents and ShowHelpTopic both go through ResolveHelpPath and OpenInBrowser, and
 * ShowHelpTopic also turns the page name into a file name.
 */
using System;
using System.Windows;
using System.Windows.Forms;
using System.Windows.Input;
using OrgDoc;

class HelpService
{
    /// <summary>
    /// These are registered under the names HelpFile and HelpFile2008. The getters and setters
    /// below are keyed by these fields, not by those names.
    /// </summary>
    public static readonly DependencyProperty HelpKeywordProperty = DependencyProperty.RegisterAttached("HelpFile", typeof(string), typeof(HelpService));
    public static readonly DependencyProperty HelpTopicProperty = DependencyProperty.RegisterAttached("HelpFile2008", typeof(string), typeof(HelpService));

    static HelpService()
    {
        // The binding is per class, so once HelpService has been touched it covers the Help
        // command on every FrameworkElement.
        CommandManager.RegisterClassCommandBinding(typeof(FrameworkElement), new CommandBinding(ApplicationCommands.Help, new ExecutedRoutedEventHandler(OnHelpExecuted), new CanExecuteRoutedEventHandler(OnHelpCanExecute)));
    }

    public static string GetHelpKeyword(DependencyObject obj)
    {
        return (string)obj.GetValue(HelpKeywordProperty);
    }

    public static void SetHelpKeyword(DependencyObject obj, string value)
    {
        obj.SetValue(HelpKeywordProperty, value);
    }

    public static string GetHelpTopic(DependencyObject obj)
    {
        return (string)obj.GetValue(HelpTopicProperty);
    }

    public static void SetHelpTopic(DependencyObject obj, string value)
    {
        obj.SetValue(HelpTopicProperty, value);
    }

    public static void ShowHelpContents(string helpFile, bool helpFile2008)
    {
        helpFile = ResolveHelpPath(helpFile, helpFile2008);
        OpenInBrowser(helpFile);
    }

    private static string ResolveHelpPath(string helpFile, bool helpFile2008)
    {
        string path = helpFile;

        // An empty name becomes a fixed placeholder, and http addresses and javascript: strings
        // pass through unchanged. Anything else is taken as a file under the application's html
        // folder.
        if (path == null || path == string.Empty)
        {
            path = "help_emptyFile";
        }
        else if (path.StartsWith(@"http://") || path.Contains(@"javascript:"))
        {
            //do nothing;
        }
        else
        {
            path = MessageHelper.ApplicationFolder + @"html\" + path;
        }
        return path;
    }

    private static void OpenInBrowser(string url)
    {
        try
        {
            MessageHelper.OpenDocument(url);
        }
        catch (System.Exception)
        {
            // If opening through MessageHelper throws, this falls back to a new BrowserForm. If
            // the shared help browser exists, it is reused instead: maximized, activated and
            // navigated.
            if (MessageHelper.HelpBrowser == null)
            {
                MessageHelper.WriteLog("WebBrowser located EventUIForm, open help via message box");
                new BrowserForm(url).Show();
            }
            else
            {
                MessageHelper.HelpBrowser.WindowState = FormWindowState.Maximized;
                MessageHelper.HelpBrowser.Activate();
                MessageHelper.HelpBrowser.Navigate(url);
            }
        }
    }

    public static void ShowHelpTopic(string helpFile, string page, bool helpFile2008)
    {
        // The Common.BeenHelpLink page shows the contents instead of a topic.
        if (page == Common.BeenHelpLink)
        {
            ShowHelpContents(helpFile, helpFile2008);
            return;
        }

        helpFile = ResolveHelpPath(helpFile, helpFile2008);

        if (page != null && page != string.Empty)
        {
            // Only a '?' that is both the first and the last one is trimmed. For example, Edit
            // user? becomes Edit user, and after the replacements below it becomes Edit_user.htm.
            if (page.IndexOf("?") == page.Length - 1)
            {
                page = page.Substring(0, page.Length - 1);
            }

            // Characters not allowed in file names become underscores. The .htm extension is added
            // only when the name does not already contain it.
            page = page
                .Replace(' ', '_')
                .Replace('\\', '_')
                .Replace('/', '_')
                .Replace(':', '_')
                .Replace('*', '_')
                .Replace('?', '_')
                .Replace('"', '_')
                .Replace('>', '_')
                .Replace('<', '_')
                .Replace('|', '_') + ((page.IndexOf(".htm") == -1) ? ".htm" : string.Empty);
        }

        // A null or empty page leaves just the help file, and no separator is inserted between the
        // file and the page.
        string url = helpFile + page;
        OpenInBrowser(url);
    }

    static void OnHelpCanExecute(object sender, CanExecuteRoutedEventArgs e)
    {
        FrameworkElement element = sender as FrameworkElement;
        // Help is enabled only when the element has a keyword; otherwise CanExecute stays false.
        if (GetHelpKeyword(element) != null)
            e.CanExecute = true;
    }

    static void OnHelpExecuted(object sender, ExecutedRoutedEventArgs e)
    {
        string helpFile = GetHelpTopic(sender as FrameworkElement);
        ShowHelpTopic(helpFile, GetHelpKeyword(sender as FrameworkElement), true);
    }
}
