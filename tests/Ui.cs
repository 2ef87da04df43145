using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;
using ZenviZo.Hierarchy;

// Windows of different test classes must not run at once: Mono's drawing (libgdiplus, pango) is
// not safe across UI threads and the test host crashes.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// What the WinForms test classes share: a folder for files and settings, a job run on its own
/// STA thread, message pumping, the open windows, a new document window, and reflection and
/// mouse access to the chart.
/// </summary>
internal static class Ui
{
    public const BindingFlags Any = BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic;

    /// <summary>
    /// A new folder for the tests' files, which is also the configuration folder.
    /// </summary>
    public static readonly string TempRoot = Path.Combine(Path.GetTempPath(), "OrgDocTests_" + Guid.NewGuid().ToString("N"));

    private static Exception failure;

    static Ui()
    {
        // The recent list goes to a settings file under the configuration folder; keep it here.
        Directory.CreateDirectory(TempRoot);
        Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", TempRoot);
    }

    /// <summary>
    /// Runs the job on its own STA thread, then cleanup on that thread. Errors raised inside the
    /// windows' own events are dropped, or fail the job where eventErrorsFail. Throws the first failure.
    /// </summary>
    public static void Run(Action job, Action cleanup, bool eventErrorsFail)
    {
        failure = null;
        Thread thread = new Thread(() =>
        {
            ThreadExceptionEventHandler handler = (sender, e) =>
            {
                if (eventErrorsFail)
                {
                    Fail(e.Exception);
                }
            };
            Application.ThreadException += handler;
            try
            {
                job();
            }
            catch (Exception ex)
            {
                Fail(ex);
            }
            finally
            {
                cleanup();
                Application.ThreadException -= handler;
            }
        });
        thread.SetApartmentState(ApartmentState.STA);
        thread.Start();
        thread.Join();
        if (failure != null)
        {
            throw new Exception("UI job failed", failure);
        }
    }

    /// <summary>
    /// Fails the running job with error, unless it has failed already.
    /// </summary>
    public static void Fail(Exception error)
    {
        if (failure == null)
        {
            failure = error;
        }
    }

    /// <summary>
    /// Handles window messages until done is true (at most 20 s; no wait where done is null), then
    /// a little longer.
    /// </summary>
    public static void Pump(Func<bool> done = null)
    {
        DateTime end = DateTime.Now.AddSeconds(20);
        while (done != null && !done() && DateTime.Now < end)
        {
            Application.DoEvents();
            Thread.Sleep(10);
        }
        for (int i = 0; i < 20; i++)
        {
            Application.DoEvents();
            Thread.Sleep(2);
        }
    }

    /// <summary>
    /// A copy of the list of open windows.
    /// </summary>
    public static List<Form> OpenForms()
    {
        List<Form> forms = new List<Form>();
        foreach (Form form in Application.OpenForms)
        {
            forms.Add(form);
        }
        return forms;
    }

    /// <summary>
    /// Closes every open window, a document window without asking to save it.
    /// </summary>
    public static void CloseAll()
    {
        foreach (Form open in OpenForms())
        {
            MainForm main = open as MainForm;
            if (main != null)
            {
                main.SetSaveState(false, string.Empty);
            }
            open.Close();
        }
    }

    /// <summary>
    /// Opens a document window as the program opens one (MessageHelper.OpenWindow) and lets it load.
    /// </summary>
    public static MainForm Open(string path)
    {
        // The start form is the program's root; the window closes its splash through it.
        if (MessageHelper.Startup == null)
        {
            MessageHelper.Startup = new StartupForm();
        }
        MainForm form = MessageHelper.OpenWindow(path);
        Assert.NotNull(form);
        Pump(() => form.Project != null && form.HierarchyView != null);
        return form;
    }

    public static object Field(object owner, string name)
    {
        return owner.GetType().GetField(name, Any).GetValue(owner);
    }

    public static object Call(object owner, string method, params object[] args)
    {
        return owner.GetType().GetMethod(method, Any).Invoke(owner, args);
    }

    /// <summary>
    /// The chart's child control of the type, docked to fill it or not.
    /// </summary>
    public static Control Child(HierarchyWin chart, string typeName, bool docked)
    {
        foreach (Control c in chart.Controls)
        {
            if (c.GetType().Name == typeName && (c.Dock == DockStyle.Fill) == docked)
            {
                return c;
            }
        }
        throw new InvalidOperationException("no " + typeName);
    }

    public static Control ChartPanel(HierarchyWin chart)
    {
        return Child(chart, "ChartItem", true);
    }

    /// <summary>
    /// The node's rectangle in the last drawing of the chart.
    /// </summary>
    public static Rectangle RectOf(HierarchyWin chart, string name)
    {
        foreach (HData data in chart.hpcData.NodesAll)
        {
            if (data.Node != null && data.Node.Name == name)
            {
                return (Rectangle)typeof(HData).GetField("Rect", Any).GetValue(data);
            }
        }
        throw new InvalidOperationException("not drawn: " + name);
    }

    public static Point Centre(Rectangle r)
    {
        return new Point(r.X + r.Width / 2, r.Y + r.Height / 2);
    }

    public static void Mouse(Control panel, string what, MouseButtons button, Point p)
    {
        typeof(Control).GetMethod("OnMouse" + what, Any).Invoke(panel, new object[] { new MouseEventArgs(button, 1, p.X, p.Y, 0) });
    }

    /// <summary>
    /// Presses and lets go the mouse button at p, as a click does.
    /// </summary>
    public static void Click(Control panel, Point p, MouseButtons button = MouseButtons.Left)
    {
        Mouse(panel, "Down", button, p);
        Mouse(panel, "Up", button, p);
        Pump();
    }

    /// <summary>
    /// Drags with the left button from one point to another.
    /// </summary>
    public static void Drag(Control panel, Point from, Point to)
    {
        Mouse(panel, "Down", MouseButtons.Left, from);
        Mouse(panel, "Move", MouseButtons.Left, new Point(from.X + 20, from.Y + 20));
        Mouse(panel, "Move", MouseButtons.Left, to);
        Mouse(panel, "Up", MouseButtons.Left, to);
        Pump();
    }
}
