using System;
using System.Windows.Forms;

/// <summary>
/// The program's entry point: runs the startup form, which opens the document named on the command line.
/// </summary>
internal static class Program
{
    /// <summary>
    /// Starts the application's message loop on the startup form.
    /// </summary>
    [STAThread]
    private static void Main()
    {
        Application.EnableVisualStyles();
        Application.SetCompatibleTextRenderingDefault(false);
        Application.Run(new StartupForm());
    }
}
