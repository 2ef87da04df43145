/*
 * Drives MainForm's document commands through its private menu handlers on a UI thread, checking
 * the windows, working folders, saved archives and recent list that result, then exercises
 * SharedDataAccess directly. Window tests go through OnUiThread, whose timer closes every modal
 * form every 100 ms so prompts never block a test, counting them in closedMessages; answerYes
 * makes message boxes close as Yes instead. SavedDocument builds and saves a one-node document
 * that the open and recent tests reload and check with HasNode. Each store test makes its own
 * store in a fresh working folder with NewStore and ends with CloseDatabase.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using Unifo;
using Xunit;
using static Ui;

/// <summary>
/// The document jobs (new, save, open, recent, close) through MainForm's own code, and the rules of
/// the document store they rest on.
/// </summary>
public class DocumentTests
{
    /// <summary>
    /// Static and shared by every test, so tests compare it against a snapshot taken before the
    /// action rather than an absolute value.
    /// </summary>
    private static int closedMessages;

    /// <summary>
    /// Only affects forms whose type name is MessageBoxForm; other modal forms still just close.
    /// </summary>
    private static bool answerYes;

    /// <summary>
    /// Runs the job on its own STA thread, closing every window it left open.
    /// </summary>
    private static void OnUiThread(Action job)
    {
        // Errors raised inside the window's own events are dropped instead of shown in a dialog.
        Run(() =>
        {
            MessageHelper.Startup = new StartupForm();
            // Message boxes (errors the program reports) are closed so the job runs on.
            System.Windows.Forms.Timer closer = new System.Windows.Forms.Timer();
            closer.Interval = 100;
            // Only modal forms are counted and closed, so the document windows a test opened stay
            // up.
            closer.Tick += (sender, e) =>
            {
                foreach (Form open in OpenForms())
                {
                    if (open.Modal)
                    {
                        closedMessages++;
                        // Setting DialogResult before Close makes the box report Yes to its
                        // caller; otherwise a closed modal form reports Cancel.
                        if (answerYes && open.GetType().Name == "MessageBoxForm")
                        {
                            open.DialogResult = DialogResult.Yes;
                        }
                        open.Close();
                    }
                }
            };
            closer.Start();
            // The job runs on this thread, and the timer ticks whenever a modal dialog or Pump
            // runs the message loop.
            job();
        }, () =>
        {
            // Cleanup after the job: every remaining window is closed and Startup is cleared
            // again.
            CloseAll();
            MessageHelper.Startup = null;
        }, false);
    }

    /// <summary>
    /// A new blank document with one node, saved through Save to path.
    /// </summary>
    private static MainForm SavedDocument(string path, string nodeText)
    {
        // An empty path gives a blank document with no SavedPath, as
        // NewDocumentOpensBlankWindowWithItsOwnStore checks.
        MainForm form = Open(string.Empty);
        TreeNode node = new TreeNode(nodeText);
        node.Name = KeyFactory.NewKey();
        form.HierarchyView.hpDataNodeCollection.Add(node);
        form.HierarchyView.Refresh();
        // SavedPath is set before the handler runs; the save tests then find the archive at this
        // path.
        form.SavedPath = path;
        Call(form, "saveMenuItem_Click", null, EventArgs.Empty);
        return form;
    }

    /// <summary>
    /// Looks only at top-level nodes of hpDataNodeCollection; nested nodes are not searched.
    /// </summary>
    private static bool HasNode(MainForm form, string text)
    {
        foreach (TreeNode node in form.HierarchyView.hpDataNodeCollection)
        {
            if (node.Text == text)
            {
                return true;
            }
        }
        return false;
    }

    [Fact]
    public void NewDocumentOpensBlankWindowWithItsOwnStore()
    {
        OnUiThread(() =>
        {
            MainForm form = Open(string.Empty);
            Assert.Contains(form, MessageHelper.OpenWindows);
            Assert.True(Directory.Exists(form.WorkingDirectory));
            Assert.NotNull(form.Project);
            Assert.Null(form.SavedPath);
        });
    }

    [Fact]
    public void SaveWritesTheDocumentArchive()
    {
        string path = Path.Combine(TempRoot, "save.odc");
        OnUiThread(() =>
        {
            SavedDocument(path, "Boss");
            Assert.True(File.Exists(path));
            // Given an existing archive, CreateWorkingDirectory unpacks it into a new folder, so
            // the store file can be checked there; the folder is deleted afterwards.
            string directory = MessageHelper.CreateWorkingDirectory(path);
            Assert.True(File.Exists(directory + ResourceStrings.aix(152863113)));
            MessageHelper.DeleteWorkingDirectory(directory);
        });
    }

    [Fact]
    public void OpenLoadsTheSavedNodesOnceAndActivatesAnOpenWindow()
    {
        string path = Path.Combine(TempRoot, "open.odc");
        OnUiThread(() =>
        {
            MainForm saved = SavedDocument(path, "Chief");
            // Closing the only window empties OpenWindows, so the later Single check proves Open
            // added exactly one window.
            saved.Close();
            Assert.Empty(MessageHelper.OpenWindows);

            MainForm form = Open(path);
            Assert.Equal(path, form.SavedPath);
            Assert.True(HasNode(form, "Chief"));
            Assert.Same(form, MessageHelper.OpenWindow(path));
            Assert.Single(MessageHelper.OpenWindows);
        });
    }

    [Fact]
    public void RecentListOffersAnOpenedFileAndOpensIt()
    {
        string path = Path.Combine(TempRoot, "recent.odc");
        OnUiThread(() =>
        {
            SavedDocument(path, "Lead").Close();
            Open(path).Close();
            // After opening, the path sits at the last index of Recents.
            Assert.Equal(path, MessageHelper.GetSettings().Recents[MessageHelper.GetSettings().Recents.Count - 1]);

            MainForm host = Open(string.Empty);
            ToolStripMenuItem recent = (ToolStripMenuItem)Field(host, "recentMenuItem");
            Call(host, "recentMenuItem_DropDownOpening", recent, EventArgs.Empty);
            // The test expects the drop-down row at index 0 to carry this path, although Recents
            // holds it at its last index.
            ToolStripItem item = recent.DropDownItems[0];
            Assert.Equal(path, item.ToolTipText);

            Call(host, "recentMenuItem_DropDownItemClicked", recent, new ToolStripItemClickedEventArgs(item));
            MainForm opened = MessageHelper.FindWindowByPath(path);
            Assert.NotNull(opened);
            // Pump waits until the window opened from the menu has its Project before its nodes
            // are checked.
            Pump(() => opened.Project != null);
            Assert.True(HasNode(opened, "Lead"));
        });
    }

    [Fact]
    public void ClosingFromTheDocumentsListClosesThatWindowAndRemovesItsFolder()
    {
        OnUiThread(() =>
        {
            MainForm first = Open(string.Empty);
            MainForm second = Open(string.Empty);
            // Marked unchanged so closing it raises no save prompt.
            first.SetSaveState(false, string.Empty);
            string directory = first.WorkingDirectory;

            // The row is matched to its window through Tag, which holds that window's DisplayName.
            ToolStripMenuItem row = new ToolStripMenuItem(string.Empty) { Tag = first.DisplayName };
            Call(second, "documentMenuItem_Click", row, EventArgs.Empty);
            Pump(() => !MessageHelper.OpenWindows.Contains(first));

            Assert.DoesNotContain(first, MessageHelper.OpenWindows);
            Assert.Contains(second, MessageHelper.OpenWindows);
            // Closing a document also deletes its working folder.
            Assert.False(Directory.Exists(directory));
        });
    }

    [Fact]
    public void ClosingAChangedWindowAsksFirstAndCancelKeepsIt()
    {
        OnUiThread(() =>
        {
            MainForm form = Open(string.Empty);
            // Marked changed, so Close first shows a message box; the timer closes it without Yes,
            // which cancels the close and leaves one more closedMessages.
            form.SetSaveState(true, string.Empty);
            int asked = closedMessages;
            form.Close();
            Pump(() => closedMessages > asked);

            Assert.Equal(asked + 1, closedMessages);
            Assert.Contains(form, MessageHelper.OpenWindows);

            // Yes, then the save dialog cancelled: the window stays with its changes.
            answerYes = true;
            form.Close();
            // Two more closes are awaited: the message box answered Yes and the save dialog that
            // follows, closed without a file.
            Pump(() => closedMessages > asked + 2);
            answerYes = false;
            Assert.Contains(form, MessageHelper.OpenWindows);
            Assert.True(Directory.Exists(form.WorkingDirectory));
        });
    }

    private static SharedDataAccess NewStore(out string directory)
    {
        directory = MessageHelper.CreateWorkingDirectory(string.Empty);
        // Each call makes a new empty working folder and a store file inside it.
        return new SharedDataAccess(directory + ResourceStrings.aix(152863113));
    }

    [Fact]
    public void StoreKeepsOneValuePerKeyAndSurvivesTheArchive()
    {
        string directory;
        SharedDataAccess store = NewStore(out directory);
        // Writing the same key twice leaves only the second value; an unknown key reads back as an
        // empty string.
        store.RenameRecord("k", "one");
        store.RenameRecord("k", "two");
        Assert.Equal(string.Empty, store.GetFirstValue("missing"));
        store.CloseDatabase();

        string path = Path.Combine(TempRoot, "store.odc");
        // The closed store file is packed into an archive, then unpacked into a new folder to
        // prove the value survives the round trip.
        ArchiveHelper.CompressFile(directory + ResourceStrings.aix(152863113), path);
        string unpacked = MessageHelper.CreateWorkingDirectory(path);
        SharedDataAccess reopened = new SharedDataAccess(unpacked + ResourceStrings.aix(152863113));
        Assert.Equal("two", reopened.GetFirstValue("k"));
        reopened.CloseDatabase();
        // For a path with no file, CreateWorkingDirectory returns an empty string instead of a
        // folder.
        Assert.Equal(string.Empty, MessageHelper.CreateWorkingDirectory(Path.Combine(TempRoot, "no such file")));
    }

    [Fact]
    public void StoreGivesBackANodesSheetAndNotesAndCountsImageUses()
    {
        string directory;
        SharedDataAccess store = NewStore(out directory);
        File.WriteAllBytes(directory + "book", new byte[] { 1, 2, 3 });
        // Both nodes get the same bytes but different HTML; export of "a" gives back both parts,
        // and an unknown node makes ExportFileToPath return false.
        store.SaveFileBytes("a", directory + "book", "<img src=\"p.png\">");
        store.SaveFileBytes("b", directory + "book", "<p>x</p>");

        Assert.True(store.ExportFileToPath("a", directory + "out.book", directory + "out.html", directory));
        Assert.Equal(new byte[] { 1, 2, 3 }, File.ReadAllBytes(directory + "out.book"));
        Assert.Equal("<img src=\"p.png\">", File.ReadAllText(directory + "out.html"));
        Assert.False(store.ExportFileToPath("none", directory + "x", directory + "y", directory));
        // The second argument names the node left out of the count: leaving out "b" counts the
        // image once in "a", while leaving out "a" finds it nowhere, giving 0.
        Assert.Equal(1, store.CountImageUses("p.png", "b"));
        Assert.Equal(0, store.CountImageUses("p.png", "a"));
        store.CloseDatabase();
    }

    [Fact]
    public void StoreKeepsAttachmentsInOrderThroughMovesAndDeletes()
    {
        string directory;
        SharedDataAccess store = NewStore(out directory);
        FileRecord record;
        foreach (string name in new[] { "a.txt", "b.txt", "c.txt" })
        {
            File.WriteAllText(directory + name, name);
            // Passing the current count as the index appends each file, so a.txt, b.txt and c.txt
            // get 0, 1 and 2.
            store.ImportFile("n", directory + name, out record, store.GetFileRecords("n").Count);
        }
        // The assertions expect these two calls to leave b.txt then a.txt, with no c.txt and a
        // Header of "2" on a.txt.
        store.RotateRecordOrder("n", 0, 1, 3);
        store.SetRecordIndex("n", "c.txt", 3);

        List<FileRecord> records = store.GetFileRecords("n");
        Assert.Equal(new[] { "b.txt", "a.txt" }, records.ConvertAll(r => r.FileName).ToArray());
        Assert.Equal("2", records[1].Header);
        Assert.Empty(store.GetFileRecords("other"));
        store.ExportFile("n", "a.txt", directory + "copy");
        Assert.Equal("a.txt", File.ReadAllText(directory + "copy"));
        store.CloseDatabase();
    }

    [Fact]
    public void StoreKeepsTheContentOfTheNodesListedAsTheMainFormListsThem()
    {
        string directory;
        SharedDataAccess store = NewStore(out directory);
        File.WriteAllText(directory + "book", "x");
        FileRecord record;
        store.SaveFileBytes("kept", directory + "book", "kept");
        store.ImportFile("kept", directory + "book", out record, 0);
        // The key list uses the same format string, with its trailing comma trimmed; even after
        // DeleteRecordsByKey and ClearAll, the sheet and single attachment of "kept" are expected
        // to remain.
        store.DeleteRecordsByKey(string.Format(ResourceStrings.aix(152863650), "kept").TrimEnd(','));
        store.ClearAll();

        Assert.True(store.ExportFileToPath("kept", directory + "o1", directory + "o2", directory));
        Assert.Single(store.GetFileRecords("kept"));
        store.CloseDatabase();
    }

    [Fact]
    public void ConfigsRoundTripThroughTheStoreAndStartNewWhenMissing()
    {
        string directory;
        SharedDataAccess store = NewStore(out directory);
        DataClassData data = new DataClassData();
        data.dictValues = new Dictionary<string, object> { { "f", "v" } };
        // The config is stored under the node key; reading an unknown key returns an object whose
        // dictValues is null, not a null object.
        data.SetConfig(store, "node");

        Assert.Equal("v", DataClassData.GetConfig(store, "node").dictValues["f"]);
        Assert.Null(DataClassData.GetConfig(store, "other").dictValues);
        store.CloseDatabase();
    }
}
