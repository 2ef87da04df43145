/*
 * Exercises the main window's dialog-driven commands end to end. Each test gets a fresh MainForm
 * from OnDocument. It queues answers for the dialogs it expects, then calls the window's handlers,
 * often private ones through Call, and reads private fields through Field. Each answer is a
 * UI-thread timer started before the command, because the command blocks in a modal loop whose
 * messages run that timer. When one dialog opens another, the inner answer is queued from inside
 * the outer one. A watchdog reports and closes any message box still left open.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Unifo;
using Xunit;
using ZenviZo.Hierarchy;
using static Ui;

/// <summary>
/// The main window's jobs behind its dialogs and controls, each run through the window's own
/// handlers on a new document, with the modal dialogs answered as a user would.
/// </summary>
public class DialogTests
{
    /// <summary>
    /// Runs the job on its own STA thread with a new document window holding two top nodes,
    /// "Boss" (with child "Aide") and "Peer"; every window is closed afterwards.
    /// </summary>
    private static void OnDocument(Action<MainForm> job)
    {
        Run(() =>
        {
            // The tree is built straight in the chart's node collection: boss holds aide, and peer
            // is a second top node.
            MainForm form = Open(string.Empty);
            TreeNode boss = form.HierarchyView.hpDataNodeCollection.Add("boss", "Boss");
            boss.Nodes.Add("aide", "Aide");
            form.HierarchyView.hpDataNodeCollection.Add("peer", "Peer");
            boss.ExpandAll();
            form.HierarchyView.Refresh();
            // Waits until the chart has laid out its nodes, so that ClickNode and RectOf find
            // rectangles.
            Pump(() => Drawn(form.HierarchyView));
            // A message box nobody answers would hang the job: it is closed and its text reported.
            System.Windows.Forms.Timer watchdog = new System.Windows.Forms.Timer();
            // The watchdog ticks every 3 seconds while answer timers poll every 50 ms, so a box
            // with a queued answer is normally taken by that answer first.
            watchdog.Interval = 3000;
            watchdog.Tick += (sender, e) =>
            {
                foreach (Form open in OpenForms())
                {
                    // Message boxes are recognised by their runtime type name, the same test that
                    // AnswerMessage uses.
                    if (open.Visible && open.GetType().Name == "MessageBoxForm")
                    {
                        string text = string.Empty;
                        foreach (Control c in All(open))
                        {
                            text += c.Text + " ";
                        }
                        // Fail is given the box's title and the text of all its controls. Closing
                        // the box then lets the blocked call return instead of hanging the job.
                        Fail(new Exception("unexpected message: " + open.Text + " " + text));
                        open.Close();
                    }
                }
            };
            watchdog.Start();
            job(form);
            // Stopped once the job returns, so it does not tick while windows are being closed.
            watchdog.Stop();
        }, CloseAll, true);
    }

    /// <summary>
    /// Answers the next form for which match is true, once it shows: act runs on it (and should
    /// close it, e.g. by setting DialogResult).
    /// </summary>
    private static void Answer(Func<Form, bool> match, Action<Form> act)
    {
        System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer();
        // This runs on the UI thread, so it keeps ticking inside the modal loop of the dialog it
        // waits for.
        timer.Interval = 50;
        timer.Tick += (sender, e) =>
        {
            foreach (Form form in OpenForms())
            {
                // Visible is checked because a form can already be listed before it is shown, and
                // only a shown form can be answered.
                if (form.Visible && match(form))
                {
                    // Stopped and disposed before act runs, so each Answer handles exactly one
                    // form even if act opens more dialogs or runs messages.
                    timer.Stop();
                    timer.Dispose();
                    act(form);
                    return;
                }
            }
        };
        timer.Start();
    }

    /// <summary>
    /// Answers the next dialog of type T.
    /// </summary>
    private static void Answer<T>(Action<T> act) where T : Form
    {
        // match tests the type, so the cast in act always succeeds, for T and for its subclasses.
        Answer(form => form is T, form => act((T)form));
    }

    /// <summary>
    /// Clicks the button of the next message box that gives result.
    /// </summary>
    private static void AnswerMessage(DialogResult result)
    {
        AnswerButton(form => form.GetType().Name == "MessageBoxForm", result);
    }

    /// <summary>
    /// Clicks the button that gives result on the next form for which match is true.
    /// </summary>
    private static void AnswerButton(Func<Form, bool> match, DialogResult result)
    {
        Answer(match, form =>
        {
            foreach (Control control in All(form))
            {
                Button button = control as Button;
                // The first button, in depth-first order, whose DialogResult equals result is
                // clicked, so its own Click handler runs as it would for a user.
                if (button != null && button.DialogResult == result)
                {
                    button.PerformClick();
                    return;
                }
            }
            // If no button gives that result, setting DialogResult directly still ends the
            // dialog's modal loop.
            form.DialogResult = result;
        });
    }

    /// <summary>
    /// The common dialog (print, page setup, file) a form of Mono's is shown for, or null.
    /// </summary>
    private static object Owner(Form form)
    {
        // The field is looked up with the helper's Any flags. Forms without an owner field give
        // null, so the match lambdas can test the result with is.
        FieldInfo field = form.GetType().GetField("owner", Any);
        return field == null ? null : field.GetValue(form);
    }

    /// <summary>
    /// Yields every descendant depth first: each child, then all of that child's descendants,
    /// before the next sibling.
    /// </summary>
    private static IEnumerable<Control> All(Control parent)
    {
        foreach (Control child in parent.Controls)
        {
            yield return child;
            foreach (Control inner in All(child))
            {
                yield return inner;
            }
        }
    }

    private static AxVCF150.AxF1Book Book(MainForm form)
    {
        // The sheet control is read from the window's private book field.
        return (AxVCF150.AxF1Book)Field(form, "book");
    }

    private static TreeNode Node(MainForm form, string name)
    {
        // Searches the whole tree by node name. Returns null when nothing matches, which the
        // delete test relies on.
        TreeNode[] found = form.HierarchyView.hpDataNodeCollection.Find(name, true);
        return found.Length == 0 ? null : found[0];
    }

    /// <summary>
    /// True once the chart has drawn its nodes.
    /// </summary>
    private static bool Drawn(HierarchyWin chart)
    {
        // Before the first layout, hpcData or NodesAll can still be null; that is caught and
        // counted as not drawn, so Drawn can be polled from the start.
        try
        {
            return chart.hpcData.NodesAll.Count > 0;
        }
        catch (NullReferenceException)
        {
            return false;
        }
    }

    /// <summary>
    /// Clicks the node in the chart, which makes it the chart's event node and selects it.
    /// </summary>
    private static void ClickNode(MainForm form, string name)
    {
        Click(ChartPanel(form.HierarchyView), Centre(RectOf(form.HierarchyView, name)));
        // Reads the event node's name without failing on null, so a click that misses every node
        // fails as a plain mismatch.
        Assert.Equal(name, form.HierarchyView.hpEventNode.Node == null ? null : form.HierarchyView.hpEventNode.Node.Name);
    }

    /// <summary>
    /// Runs a command of the chart's node or chart menu, as the menu item's click does.
    /// </summary>
    private static void RunMenu(ToolStrip menu, int commandId)
    {
        // Menu items are named with the resource string of their command, so the id is first
        // turned into that name.
        string command = ResourceStrings.GetString(commandId);
        foreach (ToolStripItem item in menu.Items)
        {
            if (item.Name == command)
            {
                item.PerformClick();
                Pump(null);
                return;
            }
        }
        // An id with no matching item throws, so a missing item fails the test instead of quietly
        // skipping the command.
        throw new InvalidOperationException("no menu item " + command);
    }

    /// <summary>
    /// Makes the number field "age" (0 to 200), then the others given, the document's default fields.
    /// </summary>
    private static void DefaultFields(MainForm form, params CustomProperty[] others)
    {
        DataClass fields = new DataClass();
        fields.Add(new CustomProperty("age", "Age", string.Empty, string.Empty, ENDataType.Number, 0, 0, new string[0], 0, 200, new string[0], null));
        foreach (CustomProperty other in others)
        {
            fields.Add(other);
        }
        // SetDefault stores the set in the project; the field editor test reads it back with
        // DataClass.GetDefault.
        fields.SetDefault(form.Project);
    }

    /// <summary>
    /// Opens the property panel through its splitter, as a click on the splitter's grip does.
    /// </summary>
    private static HierarchyPanel OpenProperties(MainForm form)
    {
        CollapsibleSplitter splitter = (CollapsibleSplitter)Field(form, "propertySplitter");
        // Toggling and then running the click handler follows the two steps of a grip click. The
        // test then waits until NodeProperties is set before it returns the panel.
        splitter.ToggleCollapsed();
        Call(form, "propertySplitter_Click", splitter, EventArgs.Empty);
        Pump(() => form.NodeProperties != null);
        return form.NodeProperties;
    }

    [Fact]
    public void SelectingANodeLoadsItsOwnSheetAndNotes()
    {
        OnDocument(form =>
        {
            // What is typed while boss is selected must be stored for boss when the selection
            // moves to peer.
            form.SelectNode(Node(form, "boss"), false);
            Book(form).set_TextRC(1, 1, "boss cell");
            form.formulaBar.SetHtmlContent("<p>boss <b>notes</b></p>");

            // A node with nothing stored clears both editors.
            form.SelectNode(Node(form, "peer"), false);
            Assert.Equal(string.Empty, Book(form).get_TextRC(1, 1));
            Assert.Equal(string.Empty, form.formulaBar.GetHtmlContent());

            // Back on boss, both the sheet cell and the HTML notes, markup included, come back
            // unchanged.
            form.SelectNode(Node(form, "boss"), false);
            Assert.Equal("boss cell", Book(form).get_TextRC(1, 1));
            Assert.Equal("<p>boss <b>notes</b></p>", form.formulaBar.GetHtmlContent());
        });
    }

    [Fact]
    public void NodeMenuAddsChildrenAndChartMenuAddsTopNodesWithTheDialogsNameAndCount()
    {
        OnDocument(form =>
        {
            ClickNode(form, "peer");
            // Queued before the command, because the command shows this dialog modally and does
            // not return until the dialog closes.
            Answer<NodeEditDialog>(dialog =>
            {
                dialog.txtName.Text = "Helper";
                // A count of 2 makes two nodes, so peer gains two children.
                dialog.nudGenerateNode.Value = 2;
                dialog.DialogResult = DialogResult.OK;
            });
            RunMenu(form.HierarchyView.hpMenu4Node, 152850193);
            Assert.Equal(2, Node(form, "peer").Nodes.Count);

            // New top nodes are appended, so the new one sits at the old count: with boss and
            // peer, top is 2 and Branch is at index 2.
            int top = form.HierarchyView.hpDataNodeCollection.Count;
            Answer<NodeEditDialog>(dialog =>
            {
                dialog.txtName.Text = "Branch";
                dialog.DialogResult = DialogResult.OK;
            });
            RunMenu(form.HierarchyView.hpMenu4Chart, 152850163);
            Assert.Equal(top + 1, form.HierarchyView.hpDataNodeCollection.Count);
            Assert.Equal("Branch", form.HierarchyView.hpDataNodeCollection[top].Text);
        });
    }

    [Fact]
    public void EditCommandRenamesTheClickedNode()
    {
        OnDocument(form =>
        {
            ClickNode(form, "aide");
            Answer<NodeEditDialog>(dialog =>
            {
                Assert.Equal("Aide", dialog.txtName.Text);
                // When an existing node is edited, the count field is hidden, so a rename never
                // makes extra nodes.
                Assert.False(dialog.nudGenerateNode.Visible);
                dialog.txtName.Text = "Deputy";
                dialog.DialogResult = DialogResult.OK;
            });
            RunMenu(form.HierarchyView.hpMenu4Node, 152850224);
            Assert.Equal("Deputy", Node(form, "aide").Text);
        });
    }

    [Fact]
    public void DeleteCommandRemovesTheNodeOnlyAfterYes()
    {
        OnDocument(form =>
        {
            ClickNode(form, "aide");
            // No keeps aide. The second attempt, answered Yes, removes it and leaves boss with no
            // children.
            AnswerMessage(DialogResult.No);
            RunMenu(form.HierarchyView.hpMenu4Node, 152850271);
            Assert.NotNull(Node(form, "aide"));

            // aide is clicked again so that it is the event node for the second command.
            ClickNode(form, "aide");
            AnswerMessage(DialogResult.Yes);
            RunMenu(form.HierarchyView.hpMenu4Node, 152850271);
            Assert.Null(Node(form, "aide"));
            Assert.Empty(Node(form, "boss").Nodes);
        });
    }

    [Fact]
    public void OutlineEditorOpensOnceAndAddsNodesToTheChart()
    {
        OnDocument(form =>
        {
            // Called twice: the second call must reuse the editor held in
            // MessageHelper.NodeEditor, so only one NodeEditorForm is open.
            Call(form, "nodeEditorMenuItem_Click", null, EventArgs.Empty);
            NodeEditorForm editor = MessageHelper.NodeEditor;
            Assert.NotNull(editor);
            Call(form, "nodeEditorMenuItem_Click", null, EventArgs.Empty);
            Assert.Single(OpenForms(), f => f is NodeEditorForm);

            int top = form.HierarchyView.hpDataNodeCollection.Count;
            // The editor's new-root button adds a top node straight to the chart's collection.
            Call(editor, "OnNewRootButtonClick", null, EventArgs.Empty);
            Assert.Equal(top + 1, form.HierarchyView.hpDataNodeCollection.Count);

            editor.Close();
            Pump(null);
            // Once the close has been processed, the shared reference must be cleared.
            Assert.Null(MessageHelper.NodeEditor);
        });
    }

    [Fact]
    public void TableDialogOkWritesTheEditedRowsBackIntoTheTable()
    {
        OnDocument(form =>
        {
            // The table that the chart builds from the tree. With boss, aide and peer, the test
            // expects 3 rows.
            DataTable table = form.HierarchyView.hpcData.GetAsDataTable();
            // The dialog takes the table by ref. The test edits the grid's bound table and expects
            // the caller's table to hold the change after OK.
            DataImportDialog dialog = new DataImportDialog(ref table, true);
            Answer<DataImportDialog>(shown =>
            {
                DataTable copy = (DataTable)((DataGridView)Field(shown, "grid")).DataSource;
                copy.Rows[0][0] = "Changed";
                ((Button)Field(shown, "okButton")).PerformClick();
            });
            // ShowDialog is called directly, so the queued answer runs inside its modal loop.
            Assert.Equal(DialogResult.OK, dialog.ShowDialog());
            Assert.Equal("Changed", table.Rows[0][0]);
            Assert.Equal(3, table.Rows.Count);
        });
    }

    [Fact]
    public void TableEditCancelLeavesTheTree()
    {
        OnDocument(form =>
        {
            Answer<DataImportDialog>(dialog =>
            {
                DataTable table = (DataTable)((DataGridView)Field(dialog, "grid")).DataSource;
                // The edit is made and then cancelled. The tree must keep both boss's text and
                // aide's parent.
                table.Rows[0][0] = "Changed";
                dialog.DialogResult = DialogResult.Cancel;
            });
            Call(form, "editTableMenuItem_Click", null, EventArgs.Empty);
            Assert.Equal("Boss", Node(form, "boss").Text);
            Assert.Equal("boss", Node(form, "aide").Parent.Name);
        });
    }

    [Fact]
    public void EditModeLetsANodeBeDraggedUnderAnother()
    {
        OnDocument(form =>
        {
            ToolStripButton editMode = (ToolStripButton)Field(form.ChartHost, "editModeButton");
            // Checking the host's edit-mode button must turn on the chart's drag and drop.
            editMode.Checked = true;
            Pump(null);
            Assert.True(form.HierarchyView.hpDragDropEnabled);

            // aide dropped on peer moves from boss to peer.
            Drag(ChartPanel(form.HierarchyView), Centre(RectOf(form.HierarchyView, "aide")), Centre(RectOf(form.HierarchyView, "peer")));
            Assert.Equal("peer", Node(form, "aide").Parent.Name);
        });
    }

    [Fact]
    public void NodeSizeSliderMovedByTheUserSetsTheLargeOrganizationNodeSize()
    {
        OnDocument(form =>
        {
            HierarchyPanel panel = OpenProperties(form);
            PenWidthSelector slider = (PenWidthSelector)Field(panel, "nodeWidthSlider");
            // The End key moves the slider to its top value, MaxColors. That value must reach both
            // the large-organization node width and the up-down.
            Call(slider, "OnKeyDown", new KeyEventArgs(Keys.End));
            Assert.Equal(slider.MaxColors, form.HierarchyView.hpcLargeOrganization.Node_Size.Width);
            Assert.Equal(slider.MaxColors, (int)((NumericUpDown)Field(panel, "nodeWidthUpDown")).Value);

            // The up-down's lowest values reach the node size too.
            ((NumericUpDown)Field(panel, "nodeWidthUpDown")).Value = 60;
            // The up-down's change of 60 is passed on to the node size as well.
            Assert.Equal(60, form.HierarchyView.hpcLargeOrganization.Node_Size.Width);
        });
    }

    [Fact]
    public void ChartBackgroundTakesTheColourPickedInTheBackgroundDialog()
    {
        OnDocument(form =>
        {
            HierarchyPanel panel = OpenProperties(form);
            // Two nested answers. The background dialog's answer first queues the colour picker's
            // answer, then clicks the colour button that opens the picker, and finally confirms
            // with OK.
            Answer(f => f.GetType().Name == "BackgroundDialog", dialog =>
            {
                Answer<Unifo.Windows.Forms.ColorPickerDialog>(picker =>
                {
                    picker.Color = Color.Crimson;
                    picker.DialogResult = DialogResult.OK;
                });
                ((Button)Field(dialog, "btnColor1")).PerformClick();
                ((Button)Field(dialog, "btnOK")).PerformClick();
            });
            Call(panel, "ChartBackgroundButton_Click", null, EventArgs.Empty);
            // Compared as ARGB values, because Color equality also compares names, and Crimson by
            // name differs from an unnamed colour of the same value.
            Assert.Equal(Color.Crimson.ToArgb(), form.HierarchyView.hpcSettings.Chart_BackgroundBrush.Color1.ToArgb());
        });
    }

    /// <summary>
    /// A blank PNG picture of the size in the tests' folder.
    /// </summary>
    private static string Picture(string name, int width, int height)
    {
        // A blank bitmap is enough, since the tests check only the size of what was loaded.
        string path = Path.Combine(TempRoot, name);
        using (Bitmap bitmap = new Bitmap(width, height))
        {
            bitmap.Save(path, System.Drawing.Imaging.ImageFormat.Png);
        }
        return path;
    }

    [Fact]
    public void BackgroundDialogStoresTheChartAndTheNodeStyleBackgrounds()
    {
        // 30x20, so the stored background can be recognised by its width of 30.
        string picture = Picture("background.png", 30, 20);
        OnDocument(form =>
        {
            HierarchyPanel panel = OpenProperties(form);
            Answer(f => f.GetType().Name == "BackgroundDialog", dialog =>
            {
                ((RadioButton)Field(dialog, "rdoAuto")).Checked = true;
                ((Button)Field(dialog, "btnOK")).PerformClick();
            });
            Call(panel, "ChartBackgroundButton_Click", null, EventArgs.Empty);
            // Choosing Auto in the dialog gives BackgroundType.None for the chart.
            Assert.Equal(BackgroundType.None, form.HierarchyView.hpcSettings.Chart_BackgroundType);

            ClickNode(form, "peer");
            RadioButton custom = (RadioButton)Field(panel, "customStyleRadio");
            // Checking the custom radio and running its click handler gives peer a style of its
            // own, which the node background dialog then writes to.
            custom.Checked = true;
            Call(panel, "CustomStyleRadio_Click", custom, EventArgs.Empty);
            Answer(f => f.GetType().Name == "BackgroundDialog", dialog =>
            {
                ((RadioButton)Field(dialog, "rdoImage")).Checked = true;
                // The file answer is queued inside the dialog's answer, just before the load
                // button opens the file dialog.
                AnswerFile(picture);
                ((Button)Field(dialog, "btnLoadImage")).PerformClick();
                ((Button)Field(dialog, "btnOK")).PerformClick();
            });
            Call(panel, "NodeBackgroundButton_Click", null, EventArgs.Empty);
            HierarchyNode style = form.HierarchyView.hpcData.Nodes["peer"];
            Assert.Equal(BackgroundType.Image, style.BackgroundType);
            // A width of 30 shows that the picture file itself was loaded as the node's
            // background.
            Assert.Equal(30, style.BackgroundImage.Width);
        });
    }

    [Fact]
    public void TitleFontLinkWritesTheFontDialogsFontIntoTheSettings()
    {
        OnDocument(form =>
        {
            HierarchyPanel panel = OpenProperties(form);
            Control preview = (Control)Field(panel, "titlePreviewButton");
            // The test puts a 12 pt font on the preview, answers the font dialog with OK and
            // expects 12 pt in the first title font.
            preview.Font = new Font(FontFamily.GenericSerif, 12f);
            // The font dialog is recognised by a type full name that contains DialogForm.
            AnswerButton(f => f.GetType().FullName.Contains("DialogForm"), DialogResult.OK);
            Call(panel, "TitleFontLink_LinkClicked", null, new LinkLabelLinkClickedEventArgs(null));
            Assert.Equal(12f, form.HierarchyView.hpcSettings.Title_FontList[0].Font.Size);
        });
    }

    [Fact]
    public void TagPickerTagsTheNodeAndCustomStyleGivesItItsOwnStyle()
    {
        OnDocument(form =>
        {
            HierarchyPanel panel = OpenProperties(form);
            ClickNode(form, "peer");
            Answer<ItemEditDialog>(dialog =>
            {
                ((TextBox)Field(dialog, "textBox")).Text = "Team";
                dialog.DialogResult = DialogResult.OK;
            });
            // The text entered in the picker becomes peer's Tag.
            Call(panel, "SelectTagButton_Click", null, EventArgs.Empty);
            Assert.Equal("Team", Node(form, "peer").Tag);

            RadioButton custom = (RadioButton)Field(panel, "customStyleRadio");
            custom.Checked = true;
            Call(panel, "CustomStyleRadio_Click", custom, EventArgs.Empty);
            // A custom style adds peer, by name, to the per-node styles.
            Assert.True(form.HierarchyView.hpcData.Nodes.Contains("peer"));

            // Back to the tag's style: the tag keeps its style while a node carries it.
            HierarchyNode team = form.HierarchyView.hpcData.Tags["Team"];
            RadioButton tagStyle = (RadioButton)Field(panel, "tagStyleRadio");
            tagStyle.Checked = true;
            Call(panel, "TagStyleRadio_Click", tagStyle, EventArgs.Empty);
            // The same instance shows that switching back neither removed nor recreated the tag's
            // style.
            Assert.Same(team, form.HierarchyView.hpcData.Tags["Team"]);
        });
    }

    [Fact]
    public void ChartToolbarTogglesTurnTooltipsFocusAndFillOnAndOff()
    {
        OnDocument(form =>
        {
            // Each toggle is set through Checked, with no click; the chart settings must follow
            // that change.
            HierarchyChartHost host = form.ChartHost;
            ((ToolStripButton)Field(host, "toolTipButton")).Checked = true;
            ((ToolStripButton)Field(host, "focusButton")).Checked = true;
            ((ToolStripButton)Field(host, "fillButton")).Checked = true;
            Assert.True(form.HierarchyView.hpcToolTip.NodeToolTip.Show);
            Assert.True(form.HierarchyView.hpcSettings.ShowFocus);
            Assert.True(form.HierarchyView.hpcSettings.ShowFocusFill);

            ((ToolStripButton)Field(host, "focusButton")).Checked = false;
            // Unchecking focus turns ShowFocus off again.
            Assert.False(form.HierarchyView.hpcSettings.ShowFocus);
        });
    }

    [Fact]
    public void ExportWritesTheChartImageToTheChosenFile()
    {
        // A path of the test's choosing, so the check reads the file that the options named.
        string path = Path.Combine(TempRoot, "chart.png");
        OnDocument(form =>
        {
            Answer<ExportOptionsDialog>(dialog =>
            {
                // The options are edited on the property grid's selected object, as a user would
                // edit them.
                ChartExportOptions options = (ChartExportOptions)((PropertyGrid)Field(dialog, "grid")).SelectedObject;
                options.ExportFormat = ChartExportType.png;
                options.FilePath = path;
                dialog.DialogResult = DialogResult.OK;
            });
            Call(form.ChartHost, "exportButton_Click", null, EventArgs.Empty);
            Assert.True(File.Exists(path));
            // Opening the file as an image shows that a readable picture was written, not just
            // some file.
            using (Image image = Image.FromFile(path))
            {
                Assert.True(image.Width > 0);
            }
        });
    }

    [Fact]
    public void PrintPreviewsTheChartOnThePagesChosen()
    {
        OnDocument(form =>
        {
            bool previewed = false;
            // Three nested answers follow the order in which the print command shows its dialogs:
            // print, then page setup, then preview. Each inner answer is queued before its outer
            // dialog is closed.
            Answer(f => Owner(f) is PrintDialog, printDialog =>
            {
                Answer(f => Owner(f) is PageSetupDialog, setupDialog =>
                {
                    Answer<PrintPreviewDialog>(preview =>
                    {
                        previewed = preview.Document != null;
                        // Closing the preview ends its modal loop; previewed records whether it
                        // had a document.
                        preview.Close();
                    });
                    setupDialog.DialogResult = DialogResult.OK;
                });
                printDialog.DialogResult = DialogResult.OK;
            });
            Call(form.ChartHost, "printButton_Click", null, EventArgs.Empty);
            Assert.True(previewed);
            // The tools' private printPages list must be filled once the command returns.
            Assert.NotEmpty((System.Collections.IList)Field(form.HierarchyView.hpcTools, "printPages"));
        });
    }

    /// <summary>
    /// The node sheet with Ann, Bo in row 1 and Cy, Di in row 2, the block selected with
    /// Shift+Right and Shift+Down from the first cell.
    /// </summary>
    private static AxVCF150.AxF1Book SheetWithBlock(MainForm form)
    {
        // Rows and columns start at 1.
        AxVCF150.AxF1Book book = (AxVCF150.AxF1Book)Field(form, "book");
        book.set_TextRC(1, 1, "Ann");
        book.set_TextRC(1, 2, "Bo");
        book.set_TextRC(2, 1, "Cy");
        book.set_TextRC(2, 2, "Di");
        // Shift+Right and then Shift+Down from (1, 1) select rows 1 to 2 and columns 1 to 2.
        Call(book, "OnKeyDown", new KeyEventArgs(Keys.Right | Keys.Shift));
        Call(book, "OnKeyDown", new KeyEventArgs(Keys.Down | Keys.Shift));
        return book;
    }

    [Fact]
    public void SheetBlockCopiedAndPastedComesBackWithTheSameTexts()
    {
        OnDocument(form =>
        {
            AxVCF150.AxF1Book book = SheetWithBlock(form);
            // Copying through the context-menu handler must leave the sheet's texts as they were.
            Call(form, "bookContextMenu_ItemClicked", null, new ToolStripItemClickedEventArgs((ToolStripItem)Field(form, "copyMenuItem")));
            Assert.Equal("Di", book.get_TextRC(2, 2));
            // Three plain Down presses move from row 1 to row 4, so the pasted 2x2 block fills
            // rows 4 and 5.
            Call(book, "OnKeyDown", new KeyEventArgs(Keys.Down));
            Call(book, "OnKeyDown", new KeyEventArgs(Keys.Down));
            Call(book, "OnKeyDown", new KeyEventArgs(Keys.Down));
            Call(form, "pasteButton_Click", null, EventArgs.Empty);
            Assert.Equal(new[] { "Ann", "Bo", "Cy", "Di" }, new[] { book.get_TextRC(4, 1), book.get_TextRC(4, 2), book.get_TextRC(5, 1), book.get_TextRC(5, 2) });
        });
    }

    [Fact]
    public void CtrlInsertCopiesAndShiftInsertPastesTheSheetSelection()
    {
        OnDocument(form =>
        {
            AxVCF150.AxF1Book book = SheetWithBlock(form);
            // A marker is put on the clipboard first, so the wait can tell when the sheet's own
            // copy has replaced it.
            Clipboard.SetText("-");
            book.Focus();
            Pump(() => book.Focused);
            // xdotool sends real key presses to the focused window, so the copy and paste go
            // through the sheet's own keyboard handling.
            System.Diagnostics.Process.Start("xdotool", "key ctrl+Insert").WaitForExit();
            Pump(() => Clipboard.GetText().StartsWith("Ann"));
            Call(book, "OnKeyDown", new KeyEventArgs(Keys.Down));
            Call(book, "OnKeyDown", new KeyEventArgs(Keys.Down));
            System.Diagnostics.Process.Start("xdotool", "key shift+Insert").WaitForExit();
            // Two Down presses from row 1 put the paste at row 3, so Bo lands at (3, 2) and Di at
            // (4, 2). Waiting on (4, 2) means the whole block has arrived.
            Pump(() => book.get_TextRC(4, 2).Length > 0);
            Assert.Equal("Bo", book.get_TextRC(3, 2));
            Assert.Equal("Di", book.get_TextRC(4, 2));
        });
    }

    [Fact]
    public void MergeButtonMergesTheSelectedCells()
    {
        OnDocument(form =>
        {
            AxVCF150.AxF1Book book = SheetWithBlock(form);
            Assert.False(book.MergeCells);
            // The merge asks for confirmation, and the test answers Yes.
            AnswerMessage(DialogResult.Yes);
            Call(form, "mergeButton_Click", null, EventArgs.Empty);
            Assert.True(book.MergeCells);
        });
    }

    [Fact]
    public void PrintedSheetShowsItsTypedTexts()
    {
        // The test expects printing to produce a new PDF in this folder, so it counts the PDFs
        // that are already there.
        string folder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.UserProfile), "PDF");
        Directory.CreateDirectory(folder);
        int before = Directory.GetFiles(folder, "*.pdf").Length;
        OnDocument(form =>
        {
            SheetWithBlock(form);
            Answer(f => Owner(f) is PrintDialog, dialog => dialog.DialogResult = DialogResult.OK);
            Call(form, "printButton_Click", null, EventArgs.Empty);
        });
        // After the window is gone, it polls every 200 ms for up to 60 seconds for the count to
        // grow.
        DateTime end = DateTime.Now.AddSeconds(60);
        while (Directory.GetFiles(folder, "*.pdf").Length == before && DateTime.Now < end)
        {
            System.Threading.Thread.Sleep(200);
        }
        // The newest PDF by write time is taken. The extra second gives the writer time to finish
        // before pdftotext reads the file.
        string pdf = Directory.GetFiles(folder, "*.pdf").OrderBy(File.GetLastWriteTime).Last();
        System.Threading.Thread.Sleep(1000);
        // With "-" as its output, pdftotext writes the text to standard output, which is read in
        // full.
        System.Diagnostics.Process text = System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo("pdftotext", "\"" + pdf + "\" -") { RedirectStandardOutput = true, UseShellExecute = false });
        string printed = text.StandardOutput.ReadToEnd();
        Assert.Contains("Ann", printed);
        Assert.Contains("Di", printed);
    }

    [Fact]
    public void DataGridStoresEachNodesFieldValues()
    {
        OnDocument(form =>
        {
            DefaultFields(form);

            Answer<DataGridForm>(dialog =>
            {
                DataGridView grid = (DataGridView)Field(dialog, "grid");
                foreach (DataGridViewRow row in grid.Rows)
                {
                    // Column 0 holds the node's text and column 1 its age. peer gets 42, the
                    // others get "x", which is not a number, so only peer ends up with an age
                    // stored.
                    row.Cells[1].Value = (string)row.Cells[0].Value == "Peer" ? "42" : "x";
                }
                ((Button)Field(dialog, "okButton")).PerformClick();
            });
            Call(form, "configMenuItem_Click", null, EventArgs.Empty);

            // The value is stored as the number 42, not as the text typed.
            Assert.Equal(42, DataClassData.GetConfig(form.Project, "peer").dictValues["age"]);
            DataClassData boss = DataClassData.GetConfig(form.Project, "boss");
            Assert.False(boss != null && boss.dictValues != null && boss.dictValues.ContainsKey("age"));
        });
    }

    [Fact]
    public void AboutOpensTheAboutBox()
    {
        OnDocument(form =>
        {
            bool shown = false;
            Answer<AboutForm>(about =>
            {
                // Read inside the answer, while the about box is still shown.
                shown = MessageHelper.AboutShown;
                about.Close();
            });
            Call(form, "aboutMenuItem_Click", null, EventArgs.Empty);
            Pump(() => shown);
            Assert.True(shown);
            // After the box closes, the shared flag must go back to false.
            Pump(() => !MessageHelper.AboutShown);
            Assert.False(MessageHelper.AboutShown);
        });
    }

    [Fact]
    public void DataLinkShowsItsPageInTheWebPane()
    {
        string page = Path.Combine(TempRoot, "data.html");
        File.WriteAllText(page, "<html><body>web pane text</body></html>");
        OnDocument(form =>
        {
            LinkLabel link = (LinkLabel)Field(form, "dataLink");
            // The link's Tag holds the page to open.
            link.Tag = page;
            Call(form, "dataLink_LinkClicked", link, new LinkLabelLinkClickedEventArgs(null));
            Assert.True(((Panel)Field(form, "browserPanel")).Visible);
            BrowserView view = (BrowserView)Field(form, "browserView");
            Assert.NotNull(view);
            // Waits until the pane has navigated to the file; its local path must equal the page's
            // full path.
            Pump(() => view.Browser.Url != null && view.Browser.Url.IsFile);
            Assert.Equal(Path.GetFullPath(page), view.Browser.Url.LocalPath);
        });
    }

    [Fact]
    public void NodeValuesEditedInTheDataPanelAreKeptPerNode()
    {
        OnDocument(form =>
        {
            DefaultFields(form);
            HierarchyPanel panel = OpenProperties(form);
            ((TabControl)Field(panel, "modeTabControl")).SelectedIndex = 1;
            // peer is selected before its value is edited.
            ClickNode(form, "peer");
            // The value 7 is written straight into the panel's current data for peer.
            DataClassPanel values = (DataClassPanel)Field(panel, "hierarchyView");
            ((DataClass)Field(values, "currentData"))[0].Value = 7;
            // Confirming the defaults keeps the value being edited.
            Answer(f => f.GetType().Name == "CustomPropertyEditor", dialog => dialog.DialogResult = DialogResult.OK);
            // The link opens the field editor, which is confirmed with OK. The value of 7 that was
            // being edited must survive that.
            Call(values, "lb_clear_LinkClicked", null, new LinkLabelLinkClickedEventArgs(null));
            Assert.Equal(7, ((DataClass)Field(values, "currentData"))[0].Value);

            // Selecting boss stores peer's 7 and shows 0 for boss.
            ClickNode(form, "boss");
            Assert.Equal(7, DataClassData.GetConfig(form.Project, "peer").dictValues["age"]);
            Assert.Equal(0, ((DataClass)Field(values, "currentData"))[0].Value);
        });
    }

    [Fact]
    public void LegendCaptionsAreStoredJoinedForTheDocument()
    {
        OnDocument(form =>
        {
            Answer(f => f.GetType().Name == "RecordEditDialog", dialog =>
            {
                ((TextBox)Field(dialog, "FieldBox1")).Text = "Name";
                ((Button)Field(dialog, "okButton")).PerformClick();
            });
            Call(form, "recordEditMenuItem_Click", null, EventArgs.Empty);
            // The stored value starts with "Name^", the caption followed by the separator.
            Assert.StartsWith("Name^", form.Project.GetFirstValue(ResourceStrings.aix(152862757)));
            Assert.Equal("Name", form.ColumnNames[0]);
        });
    }

    /// <summary>
    /// Answers the next file dialog with path, as typing it and pressing its open/save button does.
    /// </summary>
    private static void AnswerFile(string path)
    {
        // File dialogs are recognised by a DialogForm type whose owner is a FileDialog. The path
        // is typed into the dialog's private name box and its open/save button is clicked.
        Answer(f => f.GetType().FullName.Contains("DialogForm") && Owner(f) is FileDialog, f =>
        {
            object owner = Owner(f);
            ((ComboBox)typeof(FileDialog).GetField("fileNameComboBox", Any).GetValue(owner)).Text = path;
            ((Button)typeof(FileDialog).GetField("openSaveButton", Any).GetValue(owner)).PerformClick();
        });
    }

    [Fact]
    public void AttachmentsAreAddedOrderedSavedAsAndDeletedForTheNode()
    {
        string first = Path.Combine(TempRoot, "first.txt");
        string second = Path.Combine(TempRoot, "second.txt");
        string copy = Path.Combine(TempRoot, "copy.txt");
        File.WriteAllText(first, "one");
        File.WriteAllText(second, "two");
        OnDocument(form =>
        {
            ClickNode(form, "peer");
            CollapsibleSplitter splitter = (CollapsibleSplitter)Field(form, "attachmentSplitter");
            splitter.ToggleCollapsed();
            Call(form, "attachmentSplitter_Click", splitter, EventArgs.Empty);
            AttachmentListControl list = (AttachmentListControl)Field(form, "attachmentList");
            ListView files = (ListView)Field(list, "fileListView");

            // Each add needs a file answer of its own.
            AnswerFile(first);
            Call(list, "addButton_Click", null, EventArgs.Empty);
            AnswerFile(second);
            Call(list, "addButton_Click", null, EventArgs.Empty);
            Assert.Equal(new[] { "first.txt", "second.txt" }, new[] { files.Items[0].Text, files.Items[1].Text });

            files.Items[1].Selected = true;
            // Up on the second item makes second.txt the first.
            Call(list, "UpButton_Click", null, EventArgs.Empty);
            Assert.Equal("second.txt", files.Items[0].Text);

            // The selection is cleared first, so only item 1, now first.txt, is saved.
            files.SelectedItems.Clear();
            files.Items[1].Selected = true;
            AnswerFile(copy);
            Call(list, "SaveAsButton_Click", null, EventArgs.Empty);
            // copy.txt gets first.txt's content, "one".
            Assert.Equal("one", File.ReadAllText(copy));

            AnswerMessage(DialogResult.Yes);
            // Delete acts on the selection left from the save, first.txt, and is confirmed with
            // Yes, so second.txt alone remains.
            Call(list, "DeleteButton_Click", null, EventArgs.Empty);
            Assert.Single(files.Items.Cast<ListViewItem>());
            Assert.Equal("second.txt", files.Items[0].Text);
        });
    }

    [Fact]
    public void PhotoChosenForANodeBecomesItsOwnPhoto()
    {
        string photo = Picture("photo.png", 40, 50);
        OnDocument(form =>
        {
            HierarchyPanel panel = OpenProperties(form);
            ClickNode(form, "peer");
            RadioButton custom = (RadioButton)Field(panel, "customPhotoRadio");
            custom.Checked = true;
            Call(panel, "CustomPhotoRadio_Click", custom, EventArgs.Empty);
            AnswerFile(photo);
            Call(panel, "PhotoButton_Click", null, EventArgs.Empty);
            string key = Node(form, "peer").ImageKey;
            // The chosen photo is stored under image key "0" and keeps its 40 px width.
            Assert.Equal("0", key);
            Assert.Equal(40, form.HierarchyView.hpcSettings.Photo_ImageList4Nodes[key].Width);
        });
    }

    [Fact]
    public void ReducedImportOfALowWideImageKeepsItsSize()
    {
        // 600x100 is much wider than it is high.
        string wide = Picture("wide.png", 600, 100);
        OnDocument(form =>
        {
            // The images folder must exist before the import writes into it.
            Directory.CreateDirectory(form.WorkingDirectory + "/images/");
            using (ImagePickerDialog picker = new ImagePickerDialog(string.Empty, form))
            {
                AnswerFile(wide);
                AnswerMessage(DialogResult.Yes);
                // The import asks a question, answered Yes. The file written to images/ must keep
                // its 600x100 size.
                Call(picker, "ImportImage", false);
            }
            using (Image imported = Image.FromFile(form.WorkingDirectory + "/images/wide.png"))
            {
                Assert.Equal(new Size(600, 100), imported.Size);
            }
        });
    }

    [Fact]
    public void HelpBrowserShowsItsPageAndIsTheSharedHelpWindowWhileOpen()
    {
        string page = Path.Combine(TempRoot, "help.html");
        File.WriteAllText(page, "<html><body>help text</body></html>");
        OnDocument(form =>
        {
            // While it is open, the help form is the shared MessageHelper.HelpBrowser; after it
            // closes, the reference must be cleared.
            BrowserForm help = new BrowserForm(page);
            help.Show();
            BrowserView view = (BrowserView)Field(help, "browserView");
            Pump(() => view.Browser.Url != null && view.Browser.Url.IsFile);
            Assert.Same(help, MessageHelper.HelpBrowser);
            Assert.Equal(Path.GetFullPath(page), view.Browser.Url.LocalPath);

            help.Close();
            Pump(null);
            Assert.Null(MessageHelper.HelpBrowser);
        });
    }

    [Fact]
    public void NewDialogWithBlankChosenOpensANewBlankWindow()
    {
        OnDocument(form =>
        {
            // The new window is appended to OpenWindows, so it sits at the old count.
            int windows = MessageHelper.OpenWindows.Count;
            // OK with the dialog's preset choice.
            Answer<InputDialog>(dialog => ((Button)Field(dialog, "okButton")).PerformClick());
            Call(form, "newMenuItem_Click", null, EventArgs.Empty);
            Assert.Equal(windows + 1, MessageHelper.OpenWindows.Count);
            // The new window has no SavedPath and a working directory of its own.
            Assert.Null(MessageHelper.OpenWindows[windows].SavedPath);
            Assert.NotEqual(form.WorkingDirectory, MessageHelper.OpenWindows[windows].WorkingDirectory);
        });
    }

    [Fact]
    public void FieldEditorStoresTheDocumentsFieldsWithoutTheDeletedOne()
    {
        OnDocument(form =>
        {
            // Two fields, age first and then dept, so deleting the selected first item leaves only
            // dept.
            DefaultFields(form, new CustomProperty("dept", "Dept", string.Empty, string.Empty, ENDataType.Text, string.Empty, 10, new string[0], 0, 0, new string[0], null));

            Answer<CustomPropertyEditor>(editor =>
            {
                ListView list = (ListView)Field(editor, "vFields");
                list.Items[0].Selected = true;
                // The delete asks for confirmation. Yes is queued inside the editor's answer, just
                // before the delete handler runs.
                AnswerMessage(DialogResult.Yes);
                Call(editor, "btnDelete_Click", null, EventArgs.Empty);
                ((Button)Field(editor, "btnOK")).PerformClick();
            });
            Call(form, "policyEditorMenuItem_Click", null, EventArgs.Empty);
            // The fields are read back from the project after the editor's OK.
            List<CustomProperty> stored = DataClass.GetDefault(form.Project).GetCustomProperties();
            Assert.Single(stored);
            Assert.Equal("dept", stored[0].Key);
        });
    }
}
