/*
 * Implements a WYSIWYG HTML editing control on a WebBrowser whose MSHTML document is switched into
 * design mode. Toolbar buttons, font drop-downs and a right-click menu all become execCommand
 * calls on that document. A side text box mirrors the body markup. A timer and the box's Enter
 * event copy the document into the box under the m_txtChangingRef guard, and the user's own typing
 * there is written back into the body. Selecting the second tab saves the content to a file in the
 * main form's working directory and loads that file into the preview control. When the selection
 * lies in a table, a table menu appears, and it relies on the helpers at the end of the class,
 * which find the enclosing table, row and cells through text ranges, control ranges and markup
 * pointers.
 */
#pragma warning disable
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Text;
using System.Windows.Forms;
using mshtml;
using Unifo.Controls.Html;
using Unifo.Controls.Html.Code.PInvoke;

/// <summary>
/// A user control that edits HTML in an MSHTML document in design mode. It keeps a plain-text
/// source box beside it, and a preview tab that renders the content from a file in the working
/// directory. hDoc is set in Pad_Load, and most members use it without checking, so they are only
/// usable after Load.
/// </summary>
public sealed class HtmlEditor : UserControl
{
    /// <summary>
    /// The design-mode document hosted by browser, seen through the MSHTML interface. The editing
    /// commands call it directly. The selection helpers near the end reach the same document again
    /// through GetHtmlDocument, which checks for null first.
    /// </summary>
    private IHTMLDocument2 hDoc;
    /// <summary>
    /// True only while code, not the user, is writing into sourceEditor. sourceEditor_TextChanged
    /// reads it so that such text is not pushed back into the body. It must be cleared after each
    /// programmatic write, or the user's later edits in the box would stop reaching the document.
    /// </summary>
    private bool m_txtChangingRef;
    /// <summary>
    /// Built in Pad_Load and not in InitializeComponent, so it stays null until Load has run.
    /// </summary>
    private ContextMenuStrip contextMenu;
    /// <summary>
    /// Backing list of handlers for the modified notification. AddContentChanged and
    /// RemoveContentChanged maintain it, and SetModified invokes it.
    /// </summary>
    private EventHandler m_modifiedChanged;
    /// <summary>
    /// Set to true by the first key press in the document body. Nothing in this class sets it back
    /// to false, so only an outside SetModified(false) call resets it.
    /// </summary>
    private bool m_modified;
    /// <summary>
    /// Taken from ParentForm in Pad_Load. Its WorkingDirectory is used for image paths, for
    /// stripping the local-image prefix in GetHtmlContent, and for the preview file, so those
    /// members need a MainForm parent.
    /// </summary>
    private MainForm mainForm;
    private IContainer components;
    /// <summary>
    /// Holds two pages in a fixed order: index 0 holds the editor and source box, and index 1 the
    /// preview. selectTab and NavigateTo depend on that order.
    /// </summary>
    private RenderContext tabControl;
    private TabPage tabPageWysiwyg;
    private TabPage tabPagePreview;
    private ToolStripContainer toolStripContainerForEditor;
    private ToolStrip toolStrip;
    private ToolStripButton clearButton;
    private ToolStripButton undoButton;
    private ToolStripSeparator toolStripSeparator1;
    private ToolStripButton cutButton;
    private ToolStripButton copyButton;
    private ToolStripButton pasteButton;
    private ToolStripSeparator toolStripSeparator2;
    private ToolStripButton boldButton;
    private ToolStripButton italicButton;
    private ToolStripButton underlineButton;
    private ToolStripSeparator toolStripSeparator4;
    private ToolStripButton bulletListButton;
    private ToolStripButton numberedListButton;
    private ToolStripButton outdentButton;
    private ToolStripButton indentButton;
    private ToolStripSeparator toolStripSeparator5;
    private ToolStripButton superscriptButton;
    private ToolStripButton subscriptButton;
    private ToolStripSeparator toolStripSeparator6;
    private ToolStripButton strikeThroughButton;
    private ToolStripButton blockquoteButton;
    private ToolStripSeparator toolStripSeparator7;
    private ToolStripButton backColorButton;
    private ToolStripButton foreColorButton;
    private ToolStripSeparator toolStripSeparator8;
    private ToolStripButton unlinkButton;
    private ToolStripButton horizontalRuleButton;
    private ToolStripSeparator toolStripSeparator3;
    private ToolStripSplitButton fontSizeButton;
    private ToolStripMenuItem fontSize1Item;
    private ToolStripMenuItem fontSize2Item;
    private ToolStripMenuItem fontSize3Item;
    private ToolStripMenuItem fontSize4Item;
    private ToolStripMenuItem fontSize5Item;
    private ToolStripMenuItem fontSize6Item;
    private ToolStripMenuItem fontSize7Item;
    private ToolStripSplitButton fontFamilyButton;
    private ToolStripMenuItem fontFamilyItem15;
    private ToolStripMenuItem fontFamilyItem1;
    private ToolStripMenuItem fontFamilyItem14;
    private ToolStripMenuItem fontFamilyItem10;
    private ToolStripMenuItem fontFamilyItem4;
    private ToolStripMenuItem fontFamilyItem13;
    private ToolStripMenuItem fontFamilyItem2;
    /// <summary>
    /// Enabled in InitializeComponent, so it starts ticking as soon as the control is created,
    /// whichever tab is showing.
    /// </summary>
    private Timer sourceRefreshTimer;
    private Panel sourcePanel;
    /// <summary>
    /// Holds the raw body markup beside the design view. The splitter can hide its panel.
    /// </summary>
    internal SingleBorderTextBox sourceEditor;
    /// <summary>
    /// Starts on about:blank. Its DomDocument becomes hDoc once Pad_Load has waited for a body.
    /// </summary>
    private WebBrowser browser;
    private CollapsibleSplitter splitter;
    private ToolStripSeparator fontFamilySeparator;
    private ToolStripMenuItem addFontItem;
    private ToolStripButton redoButton;
    private ToolTip viewHtmlTooltip;
    private ToolStripButton commandButton1;
    private ToolStripButton commandButton2;
    private ToolStripButton commandButton3;
    private ToolStripSeparator toolStripSeparator9;
    private ToolStripButton imageButton;
    private ToolStripButton tableButton;
    private ToolStripSeparator toolStripSeparator10;
    private ToolStripMenuItem fontFamilyItem6;
    private ToolStripMenuItem fontFamilyItem12;
    private ToolStripButton insertImageButton;
    private ToolStripMenuItem fontFamilyItem11;
    private ToolStripMenuItem fontFamilyItem3;
    private ToolStripMenuItem fontFamilyItem5;
    private ToolStripMenuItem fontFamilyItem7;
    private ToolStripMenuItem fontFamilyItem8;
    private ToolStripMenuItem fontFamilyItem9;
    private ContextMenuStrip tableContextMenu;
    private ToolStripMenuItem tableMenuItem;
    private ToolStripMenuItem tableDialogItem;
    private ToolStripSeparator tableMenuSeparator1;
    private ToolStripMenuItem insertRowItem;
    private ToolStripMenuItem insertColumnItem;
    private ToolStripSeparator tableMenuSeparator2;
    private ToolStripMenuItem appendRowItem;
    private ToolStripMenuItem appendColumnItem;
    private ToolStripSeparator tableMenuSeparator3;
    private ToolStripMenuItem tablePropertiesItem;
    private ToolStripMenuItem rowPropertiesItem;
    private ToolStripMenuItem columnPropertiesItem;
    private ToolStripMenuItem cellPropertiesItem;
    private ToolStripSeparator tableMenuSeparator4;
    private ToolStripMenuItem deleteRowItem;
    private ToolStripMenuItem deleteColumnItem;
    private ToolStripMenuItem deleteTableItem;
    /// <summary>
    /// Shows only the file that selectTab writes. It does not read the design-mode document itself.
    /// </summary>
    private BrowserView previewBrowser;
    private Panel browserPanel;
    /// <summary>
    /// A small overlay anchored to the browser's top-right corner. A click on it is forwarded to
    /// collapseButton.
    /// </summary>
    internal OverlayPanel collapseHandle;
    private ToolStripButton collapseButton;

    /// <summary>
    /// Gates the formatting, clipboard and font handlers: while it is false, those toolbar commands
    /// do nothing. SetEditable keeps it in step with designMode.
    /// </summary>
    private bool m_modeHtml = true;
    /// <summary>
    /// Returned by GetEditorSettings. Its table settings seed TableDialog2 and CellPropertiesDialog
    /// before they are shown.
    /// </summary>
    private EditorSettings settings = new EditorSettings();

    public HtmlEditor()
    {
        InitializeComponent();
        // Script error dialogs from the hosted page are suppressed, so they do not interrupt
        // editing.
        browser.ScriptErrorsSuppressed = true;
    }

    /// <summary>
    /// Subscribes a handler to SetModified's notification. Delegate.Combine keeps duplicates, so a
    /// handler added twice is called twice per notification.
    /// </summary>
    public void AddContentChanged(EventHandler value)
    {
        // This is a lock-free add. If another thread swaps the field between the read and
        // CompareExchange, the returned value differs from the snapshot and the combine is retried
        // against the new list.
        EventHandler eventHandler = m_modifiedChanged;
        EventHandler eventHandler2;
        do
        {
            eventHandler2 = eventHandler;
            EventHandler value2 = (EventHandler)Delegate.Combine(eventHandler2, value);
            eventHandler = System.Threading.Interlocked.CompareExchange(ref m_modifiedChanged, value2, eventHandler2);
        }
        while ((object)eventHandler != eventHandler2);
    }

    /// <summary>
    /// Delegate.Remove drops only the last occurrence of the handler. If it was added twice, one
    /// subscription remains.
    /// </summary>
    public void RemoveContentChanged(EventHandler value)
    {
        // This is the same retry loop as AddContentChanged, with Delegate.Remove. Removing a
        // handler that was never added leaves the list unchanged.
        EventHandler eventHandler = m_modifiedChanged;
        EventHandler eventHandler2;
        do
        {
            eventHandler2 = eventHandler;
            EventHandler value2 = (EventHandler)Delegate.Remove(eventHandler2, value);
            eventHandler = System.Threading.Interlocked.CompareExchange(ref m_modifiedChanged, value2, eventHandler2);
        }
        while ((object)eventHandler != eventHandler2);
    }

    /// <summary>
    /// Returns only the flag and does not look at the document. Content changed through
    /// SetHtmlContent, the source box or toolbar clicks is not reflected unless a key was pressed
    /// in the body.
    /// </summary>
    public bool IsModified()
    {
        return m_modified;
    }

    /// <summary>
    /// The event fires on every call, even when the value does not change. Callers that only want
    /// transitions must check IsModified first, as pad_KeyDown does.
    /// </summary>
    public void SetModified(bool value)
    {
        m_modified = value;
        if (m_modifiedChanged != null)
        {
            // The sender is this control and the arguments carry no data, so handlers call
            // IsModified to learn the new value.
            m_modifiedChanged(this, new EventArgs());
        }
    }

    /// <summary>
    /// 현재 HTML 소스를 가져옵니다
    /// </summary>
    public string GetContent()
    {
        // An alias of GetHtmlContent. The timer, the source box, SaveToFile and the preview all
        // read the content through this method.
        return GetHtmlContent();
    }

    public string GetHtmlContent()
    {
        string text = hDoc.body.innerHTML;
        if (text == null)
        {
            return string.Empty;
        }
        // Local image sources hold the marker scheme followed by the working directory with
        // forward slashes, and removing that prefix leaves only what follows it. For example, with
        // WorkingDirectory C:\docs, a src made of the marker, C:/docs and /a.png keeps just
        // /a.png. Replace is case-sensitive and applies anywhere in the markup, not only inside
        // src attributes.
        return text.Replace("obrotor://" + mainForm.WorkingDirectory.Replace('\\', '/'), string.Empty);
    }

    public bool SaveToFile(string fileName)
    {
        // false means any existing file is overwritten, not appended to. StreamWriter's default
        // encoding here is UTF-8, and the finally block closes the file even if GetContent throws.
        var writer = new System.IO.StreamWriter(fileName, false);
        try
        {
            writer.Write(GetContent());
        }
        finally
        {
            writer.Dispose();
        }
        return true;
    }

    public List<string> ListLocalImageFiles()
    {
        // Reads the same document as hDoc, but through the WinForms HtmlDocument wrapper.
        var imageElements = browser.Document.GetElementsByTagName("img");
        var imageNames = new List<string>();
        for (var i = 0; i < imageElements.Count; i++)
        {
            var src = imageElements[i].GetAttribute("src");
            // Only sources that start with the marker scheme count as local. GetFileName keeps the
            // text after the last path separator, so two images with the same file name in
            // different folders give two equal entries.
            if (src.StartsWith("obrotor://"))
            {
                imageNames.Add(System.IO.Path.GetFileName(src));
            }
        }
        return imageNames;
    }

    public bool NavigateTo(string url)
    {
        // Index 0 is the editing tab. Switching to it raises SelectedIndexChanged, but selectTab
        // acts only on index 1, so no preview file is written here.
        if (tabControl.SelectedIndex != 0)
        {
            tabControl.SelectedIndex = 0;
        }
        browser.Navigate(url);
        return true;
    }

    public void SetHtmlContent(string html)
    {
        // Content set before the document has a body is dropped without error.
        if (hDoc.body != null)
        {
            // Assigning innerHTML replaces the whole body and raises no key event, so m_modified
            // is left unchanged.
            hDoc.body.innerHTML = html;
        }
    }

    public void SetSourceText(string text)
    {
        sourceEditor.Text = text;
        // Setting Text raises TextChanged with the flag clear, so the text also goes into the
        // document. The selectTab call then refreshes the preview, but only if the preview tab is
        // current.
        selectTab(null, null);
    }

    public string GetPlainText()
    {
        // innerText gives the rendered text with all markup dropped.
        return hDoc.body.innerText;
    }

    public void SetEditable(bool bFlag)
    {
        // The flag is stored before designMode changes, so toolbar handlers already see the new
        // mode while the repaint below pumps messages.
        m_modeHtml = bFlag;
        if (bFlag)
        {
            // MSHTML reads designMode as the strings "On" and "Off".
            hDoc.designMode = "On";
        }
        else
        {
            // The browser is stopped and sent to an empty page before the repaint. DoEvents lets
            // that navigation be processed, and any exception from it is swallowed so the repaint
            // still runs.
            hDoc.designMode = "Off";
            // HtmlEditor를 떠나면서 브라우져 작동을 멈춘다.
            browser.Stop();
            browser.Navigate(String.Empty);
            try
            {
                Application.DoEvents();
            }
            catch { }

            // 브라우져 화면 다시 그리기
            browser.Refresh();
        }
    }

    private void Pad_Load(object sender, EventArgs e)
    {
        // The as cast yields null when the parent form is not a MainForm. Members that build paths
        // from the working directory then have no directory to use.
        mainForm = this.ParentForm as MainForm;
        // The browser starts on about:blank, set in InitializeComponent. The body does not exist
        // until that page is built. The loop pumps messages until it does, because the handlers
        // hooked below attach to Document.Body.
        hDoc = (IHTMLDocument2)browser.Document.DomDocument;
        // 브라우져가 로딩되면서 표시할 페이지가 생성될 때까지 대기한다.
        while (hDoc.body == null)
        {
            // DoEvents lets the browser finish building about:blank on this thread. Any other
            // queued UI messages, including clicks on this control, also run during the wait.
            Application.DoEvents();
        }

        // The menu items are matched by their Text in contextMenu_Click. A text changed here must
        // be changed there too, or the item does nothing.
        this.contextMenu = new System.Windows.Forms.ContextMenuStrip();
        this.contextMenu.Items.Add(new ToolStripMenuItem
        {
            Text = ResourceStrings.GetString(152874521),
            Image = ImageResources.GetCutIcon(),
            ShortcutKeys = Keys.Control | Keys.X
        });
        this.contextMenu.Items.Add(new ToolStripMenuItem
        {
            Text = ResourceStrings.GetString(152874499),
            Image = ImageResources.GetCopyIcon(),
            ShortcutKeys = Keys.Control | Keys.C
        });
        this.contextMenu.Items.Add(new ToolStripMenuItem
        {
            Text = ResourceStrings.GetString(152874508),
            Image = ImageResources.GetPasteIcon(),
            ShortcutKeys = Keys.Control | Keys.V
        });

        this.contextMenu.Items.Add(new ToolStripSeparator());

        // The undo and redo items reuse the toolbar buttons' images, which InitializeComponent has
        // already set before Load runs.
        this.contextMenu.Items.Add(new ToolStripMenuItem
        {
            Text = ResourceStrings.GetString(152874552),
            Image = undoButton.Image,
            ShortcutKeys = Keys.Control | Keys.Z
        });
        this.contextMenu.Items.Add(new ToolStripMenuItem
        {
            Text = ResourceStrings.GetString(152874533),
            Image = redoButton.Image,
            ShortcutKeys = Keys.Control | Keys.Y
        });

        this.contextMenu.Items.Add(new ToolStripSeparator());

        this.contextMenu.Items.Add(new ToolStripMenuItem
        {
            Text = ResourceStrings.GetString(152874542),
            ShortcutKeys = Keys.Control | Keys.A
        });
        // The insert-image item's text is the same resource that InitializeComponent uses for
        // insertImageButton's Text and ToolTipText.
        this.contextMenu.Items.Add(new ToolStripMenuItem
        {
            Text = ResourceStrings.GetString(152874561),
            Image = ImageResources.GetInsertImageIcon(),
            ShortcutKeys = Keys.Control | Keys.E
        });

        // 사용자가 마우스 오른쪽 버튼 메뉴를 선택했을 때 이벤트 핸들러 등록하기
        this.contextMenu.ItemClicked += new ToolStripItemClickedEventHandler(this.contextMenu_Click);

        // Keydown 이벤트 핸들러 등록하기
        this.browser.Document.Body.KeyDown += new System.Windows.Forms.HtmlElementEventHandler(this.pad_KeyDown);

        // Context 메뉴를 표시하려고 할 때 발생하는 이벤트에 핸들러 등록
        this.browser.Document.ContextMenuShowing += new HtmlElementEventHandler(document_oncontextmenu);
    }

    private void pad_KeyDown(object sender, System.Windows.Forms.HtmlElementEventArgs e)
    {
        // The check means only the first keystroke after a clean state raises the event. Later
        // keys leave m_modified true silently.
        if (m_modified == false)
        {
            SetModified(true);
        }
    }

    private void document_oncontextmenu(object sender, HtmlElementEventArgs e)
    {
        // The table menu is shown whenever any table encloses the caret, the selection, or a
        // selected control.
        if (GetSelectedTable() != null)
        {
            // Both menus open at the mouse position in screen coordinates, not at the caret.
            this.tableContextMenu.Show(System.Windows.Forms.Cursor.Position);
        }
        else
        {
            this.contextMenu.Show(System.Windows.Forms.Cursor.Position);
        }

        // Returning false stops the browser from showing its own context menu in addition to ours.
        e.ReturnValue = false;
    }

    private void contextMenu_Click(object sender, System.Windows.Forms.ToolStripItemClickedEventArgs e)
    {
        System.Windows.Forms.ToolStripItem clickedContextMenuItem = e.ClickedItem;
        string text = clickedContextMenuItem.Text;
        if (text == null)
        {
            return;
        }

        // Dispatch compares the displayed text with the same resource strings used to build the
        // menu. If two items had equal text, only the first branch would ever run.
        if (text == ResourceStrings.GetString(152874521))
        {
            // PerformClick runs the toolbar handler, so each menu item follows the same m_modeHtml
            // check and error handling as its button.
            cutButton.PerformClick();
        }
        else if (text == ResourceStrings.GetString(152874499))
        {
            copyButton.PerformClick();
        }
        else if (text == ResourceStrings.GetString(152874508))
        {
            pasteButton.PerformClick();
        }
        else if (text == ResourceStrings.GetString(152874552))
        {
            undoButton.PerformClick();
        }
        else if (text == ResourceStrings.GetString(152874533))
        {
            redoButton.PerformClick();
        }
        else if (text == ResourceStrings.GetString(152874542))
        {
            // Select All is run directly, with no matching toolbar button.
            hDoc.execCommand("SelectAll", false, null);
        }
        else if (text == ResourceStrings.GetString(152874561))
        {
            // insertImageButton_Click has no m_modeHtml check, so this item runs its command even
            // when editing is switched off.
            insertImageButton.PerformClick();
        }
    }

    /// <summary>
    /// This and the other Is/Set visibility pairs below only read and write the Visible property of
    /// one toolbar item, and they do not change the document.
    /// </summary>
    public bool IsBackColorButtonVisible()
    {
        return backColorButton.Visible;
    }

    public void SetBackColorButtonVisible(bool value)
    {
        backColorButton.Visible = value;
    }

    /// <summary>
    /// Clearing does not call SetModified, so the modified flag is left as it was.
    /// </summary>
    private void clearButton_Click(object sender, EventArgs e)
    {
        if (m_modeHtml)
        {
            // Clearing innerText removes all markup, not just the visible text.
            hDoc.body.innerText = string.Empty;
        }
    }

    public bool IsClearButtonVisible()
    {
        return clearButton.Visible;
    }

    public void SetClearButtonVisible(bool value)
    {
        clearButton.Visible = value;
    }

    public bool IsUndoButtonVisible()
    {
        return undoButton.Visible;
    }

    public void SetUndoButtonVisible(bool value)
    {
        undoButton.Visible = value;
    }

    private void cutButton_Click(object sender, EventArgs e)
    {
        if (m_modeHtml)
        {
            try
            {
                // A failed cut is reported with the exception message appended, instead of being
                // thrown to the caller.
                hDoc.execCommand(ResourceStrings.GetString(152874521), false, null);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ResourceStrings.GetString(152871299) + ex.Message, ResourceStrings.GetString(152871356), MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }
    }

    public bool IsCutButtonVisible()
    {
        return cutButton.Visible;
    }

    public void SetCutButtonVisible(bool value)
    {
        cutButton.Visible = value;
    }

    /// <summary>
    /// The copy command name is the same resource as the copy context item's text. Unlike the cut
    /// handler, this one has no try block, so a failure from execCommand reaches the caller.
    /// </summary>
    private void copyButton_Click(object sender, EventArgs e)
    {
        if (m_modeHtml)
        {
            hDoc.execCommand(ResourceStrings.GetString(152874499), false, null);
        }
    }

    public bool IsCopyButtonVisible()
    {
        return copyButton.Visible;
    }

    public void SetCopyButtonVisible(bool value)
    {
        copyButton.Visible = value;
    }

    private void pasteButton_Click(object sender, EventArgs e)
    {
        if (m_modeHtml)
        {
            // An image on the clipboard takes precedence over any text on it. It is embedded
            // inline as base64 PNG between two fixed fragments, instead of being written to a
            // file.
            if (Clipboard.ContainsImage())
            {
                Image image = Clipboard.GetImage();
                // The clipboard image is always encoded as PNG, whatever format it was copied in.
                string base64 = ImageToBase64(image, ImageFormat.Png);
                // The two fixed resource fragments wrap the base64 text to form the inserted
                // markup.
                string html = ResourceStrings.GetString(152871391) + base64 + ResourceStrings.GetString(152871396);
                // The cast expects a text range. With a control selected, createRange returns a
                // control range and the cast throws, and this method does not catch that.
                IHTMLTxtRange range = (IHTMLTxtRange)hDoc.selection.createRange();
                range.pasteHTML(html);
                // Collapsing to the end and selecting it puts the caret after the inserted markup,
                // so typing continues after it instead of replacing it.
                range.collapse(false);
                range.select();
                return;
            }
            // Without an image on the clipboard, the standard paste command runs. Its name is the
            // same resource as the paste context item's text.
            hDoc.execCommand(ResourceStrings.GetString(152874508), false, null);
        }
    }

    /// <summary>
    /// 이미지를 주어진 형식으로 저장하고 Base64 인코딩된 문자열을 반환합니다.
    /// </summary>
    /// <param name="image">변환하기 원하는 이미지</param>
    public string ImageToBase64(Image image, ImageFormat format)
    {
        string returnValue = string.Empty;
        // The image is encoded in memory only. Base64 output length is 4 × ceil(bytes / 3), so
        // 1000 PNG bytes become 1336 characters.
        MemoryStream memoryStream = new MemoryStream();
        image.Save(memoryStream, format);
        memoryStream.Position = 0;

        // ToArray copies the written bytes into a new array, so the array stays valid after the
        // stream is closed on the next line.
        byte[] by = memoryStream.ToArray();

        memoryStream.Close();

        returnValue = System.Convert.ToBase64String(by);

        by = null;
        memoryStream.Dispose();
        memoryStream = null;

        return returnValue;
    }

    public bool IsPasteButtonVisible()
    {
        return pasteButton.Visible;
    }

    public void SetPasteButtonVisible(bool value)
    {
        pasteButton.Visible = value;
    }

    private void boldButton_Click(object sender, EventArgs e)
    {
        if (m_modeHtml)
        {
            // The command name is the same resource used as boldButton's Text, and IsBoldActive
            // queries the state back with it through queryCommandValue.
            hDoc.execCommand(ResourceStrings.GetString(152871185), false, null);
        }
    }

    public bool IsBoldButtonVisible()
    {
        return boldButton.Visible;
    }

    public void SetBoldButtonVisible(bool value)
    {
        boldButton.Visible = value;
    }

    private void italicButton_Click(object sender, EventArgs e)
    {
        if (m_modeHtml)
        {
            // This command resource is also italicButton's Text and the key that IsItalicActive
            // queries.
            hDoc.execCommand(ResourceStrings.GetString(152871194), false, null);
        }
    }

    public bool IsItalicButtonVisible()
    {
        return italicButton.Visible;
    }

    public void SetItalicButtonVisible(bool value)
    {
        italicButton.Visible = value;
    }

    private void underlineButton_Click(object sender, EventArgs e)
    {
        if (m_modeHtml)
        {
            // This command resource is also underlineButton's Text and the key that
            // IsUnderlineActive queries.
            hDoc.execCommand(ResourceStrings.GetString(152871178), false, null);
        }
    }

    public bool IsUnderlineButtonVisible()
    {
        return underlineButton.Visible;
    }

    public void SetUnderlineButtonVisible(bool value)
    {
        underlineButton.Visible = value;
    }

    private void bulletListButton_Click(object sender, EventArgs e)
    {
        if (m_modeHtml)
        {
            // IsBulletListActive queries the same command resource to report whether the caret is
            // in a bulleted list.
            hDoc.execCommand(ResourceStrings.GetString(152871225), false, null);
        }
    }

    public bool IsBulletListButtonVisible()
    {
        return bulletListButton.Visible;
    }

    public void SetBulletListButtonVisible(bool value)
    {
        bulletListButton.Visible = value;
    }

    private void numberedListButton_Click(object sender, EventArgs e)
    {
        if (m_modeHtml)
        {
            // IsNumberedListActive reads the state of this same command back through
            // queryCommandValue.
            hDoc.execCommand(ResourceStrings.GetString(152871211), false, null);
        }
    }

    public bool IsNumberedListButtonVisible()
    {
        return numberedListButton.Visible;
    }

    public void SetNumberedListButtonVisible(bool value)
    {
        numberedListButton.Visible = value;
    }

    private void outdentButton_Click(object sender, EventArgs e)
    {
        if (m_modeHtml)
        {
            hDoc.execCommand(ResourceStrings.GetString(152871263), false, null);
        }
    }

    public bool IsOutdentButtonVisible()
    {
        return outdentButton.Visible;
    }

    public void SetOutdentButtonVisible(bool value)
    {
        outdentButton.Visible = value;
    }

    private void indentButton_Click(object sender, EventArgs e)
    {
        if (m_modeHtml)
        {
            // IsIndentActive queries this same command resource. There is no matching query for
            // outdent.
            hDoc.execCommand(ResourceStrings.GetString(152871281), false, null);
        }
    }

    public bool IsIndentButtonVisible()
    {
        return indentButton.Visible;
    }

    public void SetIndentButtonVisible(bool value)
    {
        indentButton.Visible = value;
    }

    private void superscriptButton_Click(object sender, EventArgs e)
    {
        if (m_modeHtml)
        {
            // The resource is shared by superscriptButton's Text and IsSuperscriptActive.
            hDoc.execCommand(ResourceStrings.GetString(152871266), false, null);
        }
    }

    public bool IsSuperscriptButtonVisible()
    {
        return superscriptButton.Visible;
    }

    public void SetSuperscriptButtonVisible(bool value)
    {
        superscriptButton.Visible = value;
    }

    private void subscriptButton_Click(object sender, EventArgs e)
    {
        if (m_modeHtml)
        {
            // The resource is shared by subscriptButton's Text and IsSubscriptActive.
            hDoc.execCommand(ResourceStrings.GetString(152871057), false, null);
        }
    }

    public bool IsSubscriptButtonVisible()
    {
        return subscriptButton.Visible;
    }

    public void SetSubscriptButtonVisible(bool value)
    {
        subscriptButton.Visible = value;
    }

    private void strikeThroughButton_Click(object sender, EventArgs e)
    {
        if (m_modeHtml)
        {
            // strikeThroughButton's Text comes from a different resource than this command, unlike
            // bold, italic or superscript.
            hDoc.execCommand(ResourceStrings.GetString(152871071), false, null);
        }
    }

    public bool IsStrikeThroughButtonVisible()
    {
        return strikeThroughButton.Visible;
    }

    public void SetStrikeThroughButtonVisible(bool value)
    {
        strikeThroughButton.Visible = value;
    }

    private void blockquoteButton_Click(object sender, EventArgs e)
    {
        if (m_modeHtml)
        {
            hDoc.execCommand(ResourceStrings.GetString(152871097), false, null);
        }
    }

    public bool IsBlockquoteButtonVisible()
    {
        return blockquoteButton.Visible;
    }

    public void SetBlockquoteButtonVisible(bool value)
    {
        blockquoteButton.Visible = value;
    }

    private void unlinkButton_Click(object sender, EventArgs e)
    {
        if (m_modeHtml)
        {
            // true asks MSHTML to show the command's own UI, where it has one.
            hDoc.execCommand(ResourceStrings.GetString(152870920), true, null);
        }
    }

    public bool IsUnlinkButtonVisible()
    {
        return unlinkButton.Visible;
    }

    public void SetUnlinkButtonVisible(bool value)
    {
        unlinkButton.Visible = value;
    }

    private void horizontalRuleButton_Click(object sender, EventArgs e)
    {
        if (m_modeHtml)
        {
            // Like unlinkButton, this passes true, so MSHTML shows its own UI for the command if
            // it has one.
            hDoc.execCommand(ResourceStrings.GetString(152870971), true, null);
        }
    }

    public bool IsHorizontalRuleButtonVisible()
    {
        return horizontalRuleButton.Visible;
    }

    public void SetHorizontalRuleButtonVisible(bool value)
    {
        horizontalRuleButton.Visible = value;
    }

    private void fontSize1Item_Click(object sender, EventArgs e)
    {
        if (m_modeHtml)
        {
            // Sizes 1 to 7 are the HTML font size levels. 3 is the normal size.
            hDoc.execCommand(ResourceStrings.GetString(152870950), false, 1);
        }
    }

    private void fontSize2Item_Click(object sender, EventArgs e)
    {
        if (m_modeHtml)
        {
            hDoc.execCommand(ResourceStrings.GetString(152870950), false, 2);
        }
    }

    private void fontSize3Item_Click(object sender, EventArgs e)
    {
        if (m_modeHtml)
        {
            hDoc.execCommand(ResourceStrings.GetString(152870950), false, 3);
        }
    }

    private void fontSize4Item_Click(object sender, EventArgs e)
    {
        if (m_modeHtml)
        {
            hDoc.execCommand(ResourceStrings.GetString(152870950), false, 4);
        }
    }

    private void fontSize5Item_Click(object sender, EventArgs e)
    {
        if (m_modeHtml)
        {
            hDoc.execCommand(ResourceStrings.GetString(152870950), false, 5);
        }
    }

    private void fontSize6Item_Click(object sender, EventArgs e)
    {
        if (m_modeHtml)
        {
            hDoc.execCommand(ResourceStrings.GetString(152870950), false, 6);
        }
    }

    private void fontSize7Item_Click(object sender, EventArgs e)
    {
        if (m_modeHtml)
        {
            // 7 is the largest level. GetFontSize reads the current level back through the same
            // command resource.
            hDoc.execCommand(ResourceStrings.GetString(152870950), false, 7);
        }
    }

    private void fontFamilyItem15_Click(object sender, EventArgs e)
    {
        if (m_modeHtml)
        {
            // The family name sent is the same resource that InitializeComponent uses for this
            // item's Text and Font, so the label is drawn in the face it applies.
            hDoc.execCommand(ResourceStrings.GetString(152870999), false, ResourceStrings.GetString(152870980));
        }
    }

    private void fontFamilyItem1_Click(object sender, EventArgs e)
    {
        if (m_modeHtml)
        {
            hDoc.execCommand(ResourceStrings.GetString(152870999), false, ResourceStrings.GetString(152893821));
        }
    }

    private void fontFamilyItem14_Click(object sender, EventArgs e)
    {
        if (m_modeHtml)
        {
            hDoc.execCommand(ResourceStrings.GetString(152870999), false, ResourceStrings.GetString(152871026));
        }
    }

    private void fontFamilyItem10_Click(object sender, EventArgs e)
    {
        if (m_modeHtml)
        {
            hDoc.execCommand(ResourceStrings.GetString(152870999), false, ResourceStrings.GetString(152871016));
        }
    }

    private void fontFamilyItem4_Click(object sender, EventArgs e)
    {
        if (m_modeHtml)
        {
            hDoc.execCommand(ResourceStrings.GetString(152870999), false, ResourceStrings.GetString(152871834));
        }
    }

    private void fontFamilyItem13_Click(object sender, EventArgs e)
    {
        if (m_modeHtml)
        {
            hDoc.execCommand(ResourceStrings.GetString(152870999), false, ResourceStrings.GetString(152871816));
        }
    }

    private void fontFamilyItem2_Click(object sender, EventArgs e)
    {
        if (m_modeHtml)
        {
            hDoc.execCommand(ResourceStrings.GetString(152870999), false, ResourceStrings.GetString(152871863));
        }
    }

    public bool IsForeColorButtonVisible()
    {
        return foreColorButton.Visible;
    }

    public void SetForeColorButtonVisible(bool value)
    {
        foreColorButton.Visible = value;
    }

    public bool IsForeColorItemVisible()
    {
        // This and IsForeColorButtonVisible read the same button, and SetForeColorItemVisible
        // writes the same property as SetForeColorButtonVisible.
        return foreColorButton.Visible;
    }

    public void SetForeColorItemVisible(bool value)
    {
        foreColorButton.Visible = value;
    }

    public bool IsFontSizeButtonVisible()
    {
        return fontSizeButton.Visible;
    }

    public void SetFontSizeButtonVisible(bool value)
    {
        fontSizeButton.Visible = value;
    }

    public bool IsFontFamilyButtonVisible()
    {
        return fontFamilyButton.Visible;
    }

    public void SetFontFamilyButtonVisible(bool value)
    {
        fontFamilyButton.Visible = value;
    }

    private void addFontItem_Click(object sender, EventArgs e)
    {
        // The third argument is the box's initial text, so it opens empty. A name made only of
        // spaces has a non-zero length and is still added.
        string fontName = MessageHelper.InputBox(ResourceStrings.GetString(152871848), ResourceStrings.GetString(152871878), string.Empty);
        // An empty entry adds nothing.
        if (fontName.Length != 0)
        {
            AddCustomFontItem(fontName);
        }
    }

    /// <summary>
    /// The item goes at the end of the drop-down, after the add-font item. Adding the same name
    /// twice gives two items.
    /// </summary>
    public void AddCustomFontItem(string fontName)
    {
        ToolStripMenuItem item = new ToolStripMenuItem();
        // The Font constructor does not throw for an unknown family. GDI+ substitutes a default
        // face, so any typed name is accepted and only the label's look changes.
        item.Font = new Font(fontName, 9f);
        item.Name = fontName + ResourceStrings.GetString(152871927);
        item.Size = new Size(167, 22);
        item.Text = fontName;
        // All custom items share customFontItem_Click, which takes the family from the clicked
        // item's Text, not from its Name.
        item.Click += new EventHandler(customFontItem_Click);
        fontFamilyButton.DropDownItems.Add(item);
    }

    private void customFontItem_Click(object sender, EventArgs e)
    {
        if (m_modeHtml)
        {
            // The item's Text is sent as the font name, so it must stay the exact family name.
            hDoc.execCommand(ResourceStrings.GetString(152870999), false, ((ToolStripMenuItem)sender).Text);
        }
    }

    private void foreColorButton_Click(object sender, EventArgs e)
    {
        if (m_modeHtml)
        {
            // A new ColorDialog is created on each click, so the previous choice is not
            // preselected the next time.
            ColorDialog dialog = new ColorDialog();
            if (dialog.ShowDialog() != DialogResult.Cancel)
            {
                // ToHtml gives a name for named colors and "#RRGGBB" otherwise. For example, (255,
                // 128, 0) becomes "#FF8000".
                hDoc.execCommand(ResourceStrings.GetString(152870936), false, ColorTranslator.ToHtml(dialog.Color).ToString());
            }
        }
    }

    private void backColorButton_Click(object sender, EventArgs e)
    {
        if (m_modeHtml)
        {
            ColorDialog dialog = new ColorDialog();
            if (dialog.ShowDialog() != DialogResult.Cancel)
            {
                hDoc.execCommand(ResourceStrings.GetString(152874601), false, ColorTranslator.ToHtml(dialog.Color).ToString());
            }
        }
    }

    /// <summary>
    /// Every 2000 ms, while the browser has focus, the source box is refreshed from the document.
    /// The flag stops the resulting TextChanged from pushing the same HTML back into the document.
    /// </summary>
    private void sourceRefreshTimer_Tick(object sender, EventArgs e)
    {
        // Focused is true only while the browser control holds focus. When the user is typing in
        // sourceEditor, the timer leaves its text alone, so the caret and the edit there are not
        // reset under them.
        if (browser.Focused)
        {
            m_txtChangingRef = true;
            sourceEditor.Text = GetContent();
            m_txtChangingRef = false;
        }
    }

    private void sourceEditor_Enter(object sender, EventArgs e)
    {
        // Entering the source box reloads it from the live document, so the user always starts
        // from current content.
        m_txtChangingRef = true;
        sourceEditor.Text = GetContent();
        m_txtChangingRef = false;
    }

    private void sourceEditor_TextChanged(object sender, EventArgs e)
    {
        // Only edits the user makes in the box reach the document. Each change replaces the whole
        // body innerHTML.
        if (!m_txtChangingRef)
        {
            SetHtmlContent(sourceEditor.Text);
        }
    }

    private void selectTab(object sender, EventArgs e)
    {
        // Index 1 is the preview tab. Every switch to it overwrites the same file in the working
        // directory with current content and then loads that file.
        if (tabControl.SelectedIndex == 1)
        {
            // The same file name resource is used for writing and for loading, so the preview
            // shows exactly what was just saved. The path is plain concatenation with the working
            // directory.
            SaveToFile(mainForm.WorkingDirectory + ResourceStrings.GetString(152871919));
            previewBrowser.LoadFile(mainForm.WorkingDirectory + ResourceStrings.GetString(152871919));
        }
    }

    private void undoButton_Click(object sender, EventArgs e)
    {
        if (m_modeHtml)
        {
            // The undo command resource is also undoButton's Text and the undo context item's
            // text. CanUndo passes it to queryCommandEnabled.
            hDoc.execCommand(ResourceStrings.GetString(152874552), false, null);
        }
    }

    private void redoButton_Click(object sender, EventArgs e)
    {
        if (m_modeHtml)
        {
            // The redo command resource is also redoButton's Text and the redo context item's
            // text.
            hDoc.execCommand(ResourceStrings.GetString(152874533), false, null);
        }
    }

    /// <summary>
    /// These three commands pass true, so MSHTML shows any UI the command has.
    /// </summary>
    private void commandButton1_Click(object sender, EventArgs e)
    {
        // None of the three command buttons checks m_modeHtml.
        hDoc.execCommand(ResourceStrings.GetString(152871682), true, null);
    }

    private void commandButton2_Click(object sender, EventArgs e)
    {
        hDoc.execCommand(ResourceStrings.GetString(152871734), true, null);
    }

    private void commandButton3_Click(object sender, EventArgs e)
    {
        hDoc.execCommand(ResourceStrings.GetString(152871718), true, null);
    }

    private void imageButton_Click(object sender, EventArgs e)
    {
        // The dialog receives the main form. Its nullable result counts as accepted only when it
        // is exactly true, so false and null both skip the insert.
        ImageDialog dialog = new ImageDialog(mainForm);
        bool? result = dialog.ShowDialog();
        if (result == true)
        {
            ImageOptions options = dialog.GetImageOptions();
            // A URL without the marker string is treated as relative. It is prefixed with the
            // working directory and a separator.
            if (!options.ImageUrl.Contains(ResourceStrings.GetString(152894324)))
            {
                options.ImageUrl = mainForm.WorkingDirectory + ResourceStrings.GetString(152875666) + options.ImageUrl;
            }
            // Each optional attribute is emitted only when it has a value: a positive size, an
            // alignment other than NotSet, or non-empty title text. Otherwise its format slot gets
            // an empty string.
            string horizontalSpace = options.HorizontalSpace > 0 ? ResourceStrings.GetString(152871768) + options.HorizontalSpace + ResourceStrings.GetString(152871753) : string.Empty;
            // All five optional pieces end with the same closing resource. For example, a
            // VerticalSpace of 0 fills its slot with an empty string, while 8 gives the opening
            // resource, 8 and that closing fragment.
            string verticalSpace = options.VerticalSpace > 0 ? ResourceStrings.GetString(152871792) + options.VerticalSpace + ResourceStrings.GetString(152871753) : string.Empty;
            string border = options.BorderSize > 0 ? ResourceStrings.GetString(152871777) + options.BorderSize + ResourceStrings.GetString(152871753) : string.Empty;
            // Alignment is compared with NotSet, and its Value supplies the attribute text.
            string alignment = options.Alignment != ImageAlignment.NotSet ? ResourceStrings.GetString(152871790) + options.Alignment.Value + ResourceStrings.GetString(152871753) : string.Empty;
            string title = !string.IsNullOrEmpty(options.TitleText) ? ResourceStrings.GetString(152871580) + options.TitleText + ResourceStrings.GetString(152871753) : string.Empty;
            string html = string.Empty;
            if (string.IsNullOrEmpty(options.LinkUrl))
            {
                // Format slots in order: {0} image URL, {1} alt, {2} width, {3} height, {4} title,
                // {5} horizontal space, {6} vertical space, {7} border, {8} alignment.
                html = string.Format(ResourceStrings.GetString(152871562),
                    options.ImageUrl, options.AltText, options.Width, options.Height,
                    title, horizontalSpace, verticalSpace, border, alignment);
            }
            else
            {
                StringExtensions.SwapForward(options.ImageUrl);
                // The linked form has one more slot. The link URL is {0} and the image slots move
                // up by one.
                html = string.Format(ResourceStrings.GetString(152871671),
                    options.LinkUrl, options.ImageUrl, options.AltText, options.Width, options.Height,
                    title, horizontalSpace, verticalSpace, border, alignment);
            }
            // Both forms go through InsertHtml, which pastes at the selection and reports a
            // failure in a message box instead of throwing.
            InsertHtml(html);
        }
    }

    private void InsertHtml(string html)
    {
        try
        {
            // createRange returns a control range when a control is selected. The cast then
            // throws, which is caught below and reported like any other paste failure.
            IHTMLTxtRange range = (IHTMLTxtRange)hDoc.selection.createRange();
            // pasteHTML replaces the selected text, or inserts at the caret when the range is
            // empty.
            range.pasteHTML(html);
            range.collapse(false);
            range.select();
        }
        catch
        {
            // The shown text is a fixed resource. The caught exception's details are not shown.
            MessageHelper.ShowError(ResourceStrings.GetString(152871506));
        }
    }

    private void tableButton_Click(object sender, EventArgs e)
    {
        TableDialog dialog = new TableDialog();
        bool? result = dialog.ShowDialog();
        if (result == true)
        {
            TableOptions options = dialog.GetSettings();
            int rows = options.Rows;
            int columns = options.Columns;
            // Width and height always carry their unit, even for zero, unlike spacing and padding
            // below.
            string width = string.Format(ResourceStrings.GetString(152872324), options.Width, options.WidthUnit.Value);
            string height = string.Format(ResourceStrings.GetString(152872378), options.Height, options.HeightUnit.Value);
            // The unit is appended only for a positive value. Zero spacing or padding is written
            // with no unit.
            string spacing = string.Format(ResourceStrings.GetString(152872403), options.Spacing, options.Spacing > 0 ? options.SpacingUnit.Value : string.Empty);
            // Padding uses the same format resource as spacing, so the two differ only in the
            // values passed.
            string padding = string.Format(ResourceStrings.GetString(152872403), options.Padding, options.Padding > 0 ? options.PaddingUnit.Value : string.Empty);
            string border = string.Format(ResourceStrings.GetString(152872399), options.Border);
            // The caption is emitted only for a non-empty title, after SwapForward has processed
            // it.
            string caption = !string.IsNullOrEmpty(options.Title) ? string.Format(ResourceStrings.GetString(152872419), StringExtensions.SwapForward(options.Title)) : string.Empty;
            string alignment = options.Alignment != AlignmentOption.NotSet ? string.Format(ResourceStrings.GetString(152873730), options.Alignment.Value) : string.Empty;
            StringBuilder html = new StringBuilder();
            // The opening fragment receives seven values in this order: width, height, spacing,
            // padding, border, alignment, caption.
            html.AppendFormat(ResourceStrings.GetString(152872212), width, height, spacing, padding, border, alignment, caption);
            // Row 0 gets the header fragment in every column when the option is FirstRow or Both.
            // Other rows get it only in column 0, and only for FirstColumn or Both. For 3 rows × 4
            // columns with Both, that is 4 + 2 = 6 header cells and 6 data cells.
            for (int row = 0; row < rows; row++)
            {
                // Each row is wrapped in an opening and a closing row fragment, with its cells
                // appended in between.
                html.Append(ResourceStrings.GetString(152872249));
                // With FirstColumn alone, row 0 falls to the else branch, so its first cell is
                // still a header cell.
                if (row == 0 && (options.HeaderOption == HeaderOption.FirstRow || options.HeaderOption == HeaderOption.Both))
                {
                    for (int column = 0; column < columns; column++)
                    {
                        html.Append(ResourceStrings.GetString(152872226));
                    }
                }
                else
                {
                    // For example, with FirstColumn, 3 rows and 4 columns, every row takes this
                    // branch. Each row gets one header cell and three data cells, 3 header and 9
                    // data cells in all.
                    for (int column = 0; column < columns; column++)
                    {
                        if (column == 0 && (options.HeaderOption == HeaderOption.FirstColumn || options.HeaderOption == HeaderOption.Both))
                        {
                            html.Append(ResourceStrings.GetString(152872226));
                            continue;
                        }
                        html.Append(ResourceStrings.GetString(152872274));
                    }
                }
                html.Append(ResourceStrings.GetString(152872258));
            }
            // The table's closing fragment follows the last row. With zero rows, the markup holds
            // only the opening and closing fragments.
            html.Append(ResourceStrings.GetString(152873749));
            InsertHtml(html.ToString());
        }
    }

    private void insertImageButton_Click(object sender, EventArgs e)
    {
        // The context menu's insert-image item reaches this through PerformClick.
        hDoc.execCommand(ResourceStrings.GetString(152872270), false, null);
    }

    private void fontFamilyItem6_Click(object sender, EventArgs e)
    {
        if (m_modeHtml)
        {
            hDoc.execCommand(ResourceStrings.GetString(152870999), false, ResourceStrings.GetString(152872291));
        }
    }

    private void fontFamilyItem11_Click(object sender, EventArgs e)
    {
        if (m_modeHtml)
        {
            hDoc.execCommand(ResourceStrings.GetString(152870999), false, ResourceStrings.GetString(152872081));
        }
    }

    private void fontFamilyItem12_Click(object sender, EventArgs e)
    {
        if (m_modeHtml)
        {
            hDoc.execCommand(ResourceStrings.GetString(152870999), false, ResourceStrings.GetString(152872074));
        }
    }

    private void fontFamilyItem3_Click(object sender, EventArgs e)
    {
        if (m_modeHtml)
        {
            hDoc.execCommand(ResourceStrings.GetString(152870999), false, ResourceStrings.GetString(152872123));
        }
    }

    private void fontFamilyItem5_Click(object sender, EventArgs e)
    {
        if (m_modeHtml)
        {
            hDoc.execCommand(ResourceStrings.GetString(152870999), false, ResourceStrings.GetString(152872105));
        }
    }

    private void fontFamilyItem7_Click(object sender, EventArgs e)
    {
        if (m_modeHtml)
        {
            // Arial is written as a literal here and in this item's Text and Font, while the other
            // built-in families come from resources.
            hDoc.execCommand(ResourceStrings.GetString(152870999), false, "Arial");
        }
    }

    private void fontFamilyItem8_Click(object sender, EventArgs e)
    {
        if (m_modeHtml)
        {
            hDoc.execCommand(ResourceStrings.GetString(152870999), false, ResourceStrings.GetString(152872132));
        }
    }

    private void fontFamilyItem9_Click(object sender, EventArgs e)
    {
        if (m_modeHtml)
        {
            hDoc.execCommand(ResourceStrings.GetString(152870999), false, ResourceStrings.GetString(152872183));
        }
    }

    /// <summary>
    /// The field is assigned at construction and not reassigned in this class.
    /// </summary>
    public EditorSettings GetEditorSettings()
    {
        return settings;
    }

    private void tableDialogItem_Click(object sender, EventArgs e)
    {
        // The using block disposes the dialog as soon as it closes.
        using (TableDialog2 dialog = new TableDialog2())
        {
            // The dialog is seeded with the editor's table settings before it is shown.
            dialog.SetSettings(GetEditorSettings() == null ? null : GetEditorSettings().GetTableSettings());
            // FindForm supplies the owner window, so the modal dialog belongs to the editor's
            // form. Only an OK result inserts anything.
            if (dialog.ShowDialog(this.FindForm()) == DialogResult.OK)
            {
                // The dialog's markup replaces the current selection, or is inserted at the caret.
                ReplaceSelectionHtml(dialog.GetMarkup());
            }
        }
    }

    private void insertRowItem_Click(object sender, EventArgs e)
    {
        IHTMLTable table = GetSelectedTable() as IHTMLTable;
        if (table != null)
        {
            // When the caret is in no row, as with the table itself selected as a control, this is
            // -1, and it is passed on unchanged.
            int rowIndex = GetSelectedRowIndex();
            // One row is inserted at the selected row's index. The caret then moves into the new
            // row's first cell, so further typing lands there.
            IHTMLTableRow row = TableDialog2.InsertRows(table, rowIndex, 1);
            // InsertRows may return null, and the caret then stays where it was.
            if (row != null)
            {
                // The first item of the new row's cells collection is taken. If it is not a cell,
                // the as cast gives null and MoveCaretTo does nothing.
                IHTMLTableCell cell = row.cells.item(0, 0) as IHTMLTableCell;
                MoveCaretTo(cell as IHTMLElement);
            }
        }
    }

    private void insertColumnItem_Click(object sender, EventArgs e)
    {
        IHTMLTable table = GetSelectedTable() as IHTMLTable;
        if (table != null)
        {
            int cellIndex = GetSelectedCellIndex();
            // cellIndex counts within the caret's own row, so in a table with spanned cells the
            // new column's position follows that row's layout.
            TableDialog2.InsertCells(table, cellIndex, 1);
        }
    }

    private void appendRowItem_Click(object sender, EventArgs e)
    {
        IHTMLTable table = GetSelectedTable() as IHTMLTable;
        if (table != null)
        {
            IHTMLTableRow row = TableDialog2.AppendRows(table, 1);
            // The caret goes to the first cell of the appended row.
            MoveCaretTo(row.cells.item(0, 0) as IHTMLElement);
        }
    }

    private void appendColumnItem_Click(object sender, EventArgs e)
    {
        IHTMLTable table = GetSelectedTable() as IHTMLTable;
        if (table != null)
        {
            // One cell per row is appended by AppendCells. The caret is not moved, unlike after
            // appending a row.
            TableDialog2.AppendCells(table, 1);
        }
    }

    private void tablePropertiesItem_Click(object sender, EventArgs e)
    {
        IHTMLTable table = GetSelectedTable() as IHTMLTable;
        if (table != null)
        {
            using (TableDialog2 dialog = new TableDialog2())
            {
                dialog.SetSettings(GetEditorSettings() == null ? null : GetEditorSettings().GetTableSettings());
                // Unlike tableDialogItem_Click, the dialog's result is ignored and no markup is
                // pasted. Any change is whatever the dialog applies to the table it was given.
                dialog.SetTable(table);
                dialog.ShowDialog(this.FindForm());
            }
        }
    }

    private void rowPropertiesItem_Click(object sender, EventArgs e)
    {
        IHTMLTableRow row = GetSelectedTableRow();
        if (row != null)
        {
            using (CellPropertiesDialog dialog = new CellPropertiesDialog())
            {
                // The dialog receives the table settings before the row is loaded into it.
                dialog.TableContext(GetEditorSettings() == null ? null : GetEditorSettings().GetTableSettings());
                dialog.LoadRow(row);
                dialog.ShowDialog(this.FindForm());
            }
        }
    }

    private void columnPropertiesItem_Click(object sender, EventArgs e)
    {
        IHTMLTable table = GetSelectedTable() as IHTMLTable;
        int cellIndex = GetSelectedCellIndex();
        // -1 means the caret is not in a cell, as for a control selection. No dialog opens then.
        if (table != null && cellIndex >= 0)
        {
            using (CellPropertiesDialog dialog = new CellPropertiesDialog())
            {
                dialog.TableContext(GetEditorSettings() == null ? null : GetEditorSettings().GetTableSettings());
                // The column is identified only by the caret cell's index within its own row.
                dialog.LoadColumn(table, cellIndex);
                dialog.ShowDialog(this.FindForm());
            }
        }
    }

    private void cellPropertiesItem_Click(object sender, EventArgs e)
    {
        // When the selection spans several cells, all of them are passed to the dialog at once.
        IHTMLTableCell[] cells = GetSelectedTableCells();
        if (cells != null && cells.Length > 0)
        {
            using (CellPropertiesDialog dialog = new CellPropertiesDialog())
            {
                dialog.TableContext(GetEditorSettings() == null ? null : GetEditorSettings().GetTableSettings());
                dialog.LoadCells(cells);
                dialog.ShowDialog(this.FindForm());
            }
        }
    }

    private void deleteRowItem_Click(object sender, EventArgs e)
    {
        IHTMLTable table = GetSelectedTable() as IHTMLTable;
        int rowIndex = GetSelectedRowIndex();
        if (table != null && rowIndex != -1)
        {
            // rowIndex counts across the whole table's rows collection, which is the index
            // deleteRow expects.
            table.deleteRow(rowIndex);
        }
    }

    private void deleteColumnItem_Click(object sender, EventArgs e)
    {
        IHTMLTable table = GetSelectedTable() as IHTMLTable;
        int cellIndex = GetSelectedCellIndex();
        if (table != null && cellIndex != -1)
        {
            IHTMLElementCollection rows = table.rows;
            if (rows != null)
            {
                // The column is removed by deleting the cell at the same index in every row.
                for (int i = 0; i < rows.length; i++)
                {
                    IHTMLTableRow row = rows.item(i, i) as IHTMLTableRow;
                    if (row != null)
                    {
                        // The index comes from the caret row. In a table with spanned cells, the
                        // cells removed from other rows need not line up visually with it.
                        row.deleteCell(cellIndex);
                    }
                }
            }
        }
    }

    private void deleteTableItem_Click(object sender, EventArgs e)
    {
        IHTMLTable table = GetSelectedTable() as IHTMLTable;
        if (table != null)
        {
            // removeNode is on IHTMLDOMNode, so the table object is cast to that interface first.
            IHTMLDOMNode node = table as IHTMLDOMNode;
            if (node != null)
            {
                // Passing true removes the table together with all of its children.
                node.removeNode(true);
            }
        }
    }

    private void tableContextMenu_Opening(object sender, CancelEventArgs e)
    {
        // Enabled states are recomputed from the live selection each time the menu opens, since
        // the caret may have moved since the last time.
        UpdateTableMenuItems();
    }

    private void UpdateTableMenuItems()
    {
        // Without a loaded document, the items keep whatever enabled states they had last time.
        if (GetBrowserDocument() != null && GetBrowserDocument().DomDocument != null)
        {
            // CanOpenTableDialog always returns true, so the table dialog item is enabled in every
            // case.
            tableDialogItem.Enabled = CanOpenTableDialog();
            insertRowItem.Enabled = CanInsertRowAbove();
            insertColumnItem.Enabled = CanInsertColumn();
            appendRowItem.Enabled = CanInsertRowBelow();
            // Table-level items need only an enclosing table. Row and column delete and edit need
            // a caret cell.
            appendColumnItem.Enabled = CanClearColumn();
            tablePropertiesItem.Enabled = CanEditTable();
            rowPropertiesItem.Enabled = CanEditRow();
            columnPropertiesItem.Enabled = CanEditColumn();
            cellPropertiesItem.Enabled = CanEditSelectedCells();
            deleteRowItem.Enabled = CanDeleteRow();
            deleteColumnItem.Enabled = CanDeleteColumn();
            deleteTableItem.Enabled = CanDeleteTable();
        }
    }

    private void collapseHandle_Click(object sender, EventArgs e)
    {
        // The handle forwards to the toolbar button, so both paths share one collapse handler.
        collapseButton.PerformClick();
    }

    private void collapseButton_Click(object sender, EventArgs e)
    {
        collapseHandle.ToggleHostedControl(this.TopLevelControl, this, false);
        // The image is read after the toggle, so it reflects the new state.
        collapseButton.Image = collapseHandle.GetCurrentImage();
    }

    protected override void Dispose(bool disposing)
    {
        // components holds the refresh timer, the tooltip and the table menu created with it, so
        // disposing it also stops the timer.
        if (disposing && components != null)
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    #region Component Designer generated code

    /// <summary>
    /// Creates every child control, fills the tab pages, toolbar and drop-downs, wires each click
    /// handler, and hooks Load to Pad_Load. Names and texts come from ResourceStrings, and the
    /// pixel sizes are scaled by font through AutoScaleMode.
    /// </summary>
    private void InitializeComponent()
    {
        this.components = new Container();
        ComponentResourceManager resources = new ComponentResourceManager(typeof(HtmlEditor));
        this.tabControl = new RenderContext();
        this.tabPageWysiwyg = new TabPage();
        this.toolStripContainerForEditor = new ToolStripContainer();
        this.browserPanel = new Panel();
        this.collapseHandle = new OverlayPanel();
        this.browser = new WebBrowser();
        this.splitter = new CollapsibleSplitter();
        this.sourcePanel = new Panel();
        this.sourceEditor = new SingleBorderTextBox();
        this.toolStrip = new ToolStrip();
        this.collapseButton = new ToolStripButton();
        this.clearButton = new ToolStripButton();
        this.undoButton = new ToolStripButton();
        this.redoButton = new ToolStripButton();
        this.insertImageButton = new ToolStripButton();
        this.toolStripSeparator1 = new ToolStripSeparator();
        this.cutButton = new ToolStripButton();
        this.copyButton = new ToolStripButton();
        this.pasteButton = new ToolStripButton();
        this.toolStripSeparator2 = new ToolStripSeparator();
        this.boldButton = new ToolStripButton();
        this.italicButton = new ToolStripButton();
        this.underlineButton = new ToolStripButton();
        this.toolStripSeparator3 = new ToolStripSeparator();
        this.commandButton1 = new ToolStripButton();
        this.commandButton2 = new ToolStripButton();
        this.commandButton3 = new ToolStripButton();
        this.toolStripSeparator4 = new ToolStripSeparator();
        this.bulletListButton = new ToolStripButton();
        this.numberedListButton = new ToolStripButton();
        this.outdentButton = new ToolStripButton();
        this.indentButton = new ToolStripButton();
        this.toolStripSeparator5 = new ToolStripSeparator();
        this.superscriptButton = new ToolStripButton();
        this.subscriptButton = new ToolStripButton();
        this.toolStripSeparator6 = new ToolStripSeparator();
        this.strikeThroughButton = new ToolStripButton();
        this.blockquoteButton = new ToolStripButton();
        this.toolStripSeparator7 = new ToolStripSeparator();
        this.backColorButton = new ToolStripButton();
        this.foreColorButton = new ToolStripButton();
        this.toolStripSeparator8 = new ToolStripSeparator();
        this.imageButton = new ToolStripButton();
        this.tableButton = new ToolStripButton();
        this.toolStripSeparator9 = new ToolStripSeparator();
        this.unlinkButton = new ToolStripButton();
        this.horizontalRuleButton = new ToolStripButton();
        this.toolStripSeparator10 = new ToolStripSeparator();
        this.fontSizeButton = new ToolStripSplitButton();
        this.fontSize1Item = new ToolStripMenuItem();
        this.fontSize2Item = new ToolStripMenuItem();
        this.fontSize3Item = new ToolStripMenuItem();
        this.fontSize4Item = new ToolStripMenuItem();
        this.fontSize5Item = new ToolStripMenuItem();
        this.fontSize6Item = new ToolStripMenuItem();
        this.fontSize7Item = new ToolStripMenuItem();
        this.fontFamilyButton = new ToolStripSplitButton();
        this.fontFamilyItem1 = new ToolStripMenuItem();
        this.fontFamilyItem2 = new ToolStripMenuItem();
        this.fontFamilyItem3 = new ToolStripMenuItem();
        this.fontFamilyItem4 = new ToolStripMenuItem();
        this.fontFamilyItem5 = new ToolStripMenuItem();
        this.fontFamilyItem6 = new ToolStripMenuItem();
        this.fontFamilyItem7 = new ToolStripMenuItem();
        this.fontFamilyItem8 = new ToolStripMenuItem();
        this.fontFamilyItem9 = new ToolStripMenuItem();
        this.fontFamilyItem10 = new ToolStripMenuItem();
        this.fontFamilyItem11 = new ToolStripMenuItem();
        this.fontFamilyItem12 = new ToolStripMenuItem();
        this.fontFamilyItem13 = new ToolStripMenuItem();
        this.fontFamilyItem14 = new ToolStripMenuItem();
        this.fontFamilyItem15 = new ToolStripMenuItem();
        this.fontFamilySeparator = new ToolStripSeparator();
        this.addFontItem = new ToolStripMenuItem();
        this.tabPagePreview = new TabPage();
        this.previewBrowser = new BrowserView();
        this.sourceRefreshTimer = new Timer(this.components);
        this.viewHtmlTooltip = new ToolTip(this.components);
        this.tableContextMenu = new ContextMenuStrip(this.components);
        this.tableMenuItem = new ToolStripMenuItem();
        this.tableDialogItem = new ToolStripMenuItem();
        this.tableMenuSeparator1 = new ToolStripSeparator();
        this.insertRowItem = new ToolStripMenuItem();
        this.insertColumnItem = new ToolStripMenuItem();
        this.tableMenuSeparator2 = new ToolStripSeparator();
        this.appendRowItem = new ToolStripMenuItem();
        this.appendColumnItem = new ToolStripMenuItem();
        this.tableMenuSeparator3 = new ToolStripSeparator();
        this.tablePropertiesItem = new ToolStripMenuItem();
        this.rowPropertiesItem = new ToolStripMenuItem();
        this.columnPropertiesItem = new ToolStripMenuItem();
        this.cellPropertiesItem = new ToolStripMenuItem();
        this.tableMenuSeparator4 = new ToolStripSeparator();
        this.deleteRowItem = new ToolStripMenuItem();
        this.deleteColumnItem = new ToolStripMenuItem();
        this.deleteTableItem = new ToolStripMenuItem();
        this.tabControl.SuspendLayout();
        this.tabPageWysiwyg.SuspendLayout();
        this.toolStripContainerForEditor.ContentPanel.SuspendLayout();
        this.toolStripContainerForEditor.TopToolStripPanel.SuspendLayout();
        this.toolStripContainerForEditor.SuspendLayout();
        this.browserPanel.SuspendLayout();
        this.sourcePanel.SuspendLayout();
        this.toolStrip.SuspendLayout();
        this.tabPagePreview.SuspendLayout();
        this.tableContextMenu.SuspendLayout();
        this.SuspendLayout();
        // 
        // tabControl
        // 
        this.tabControl.Alignment = TabAlignment.Bottom;
        this.tabControl.Controls.Add(this.tabPageWysiwyg);
        this.tabControl.Controls.Add(this.tabPagePreview);
        this.tabControl.SetTabStyle(TabStyle.Angled);
        this.tabControl.GetStyleProvider().SetActiveTopFontOfBackground(SystemColors.ControlDark);
        this.tabControl.GetStyleProvider().SetActiveTopColor(SystemColors.ControlDark);
        this.tabControl.GetStyleProvider().SetActiveBottomColor(Color.FromArgb(127, 157, 185));
        this.tabControl.GetStyleProvider().SetActiveBackColor(Color.DarkGray);
        this.tabControl.GetStyleProvider().SetAlignHorizon(false);
        this.tabControl.GetStyleProvider().SetBorderRedraw(true);
        this.tabControl.GetStyleProvider().SetContentAlignment(ContentAlignment.MiddleRight);
        this.tabControl.GetStyleProvider().SetInactivateFlexible(1F);
        this.tabControl.GetStyleProvider().SetInactiveWidth(7);
        this.tabControl.GetStyleProvider().Padding = new Point(14, 1);
        this.tabControl.GetStyleProvider().SetRadius(false);
        this.tabControl.GetStyleProvider().SetInactiveBackColorOfBackground(SystemColors.ControlText);
        this.tabControl.GetStyleProvider().SetInactiveBottomColor(SystemColors.ControlDark);
        this.tabControl.GetStyleProvider().SetInactiveTopColor(SystemColors.ControlText);
        this.tabControl.Dock = DockStyle.Fill;
        this.tabControl.SetOwnerDraw(true);
        this.tabControl.Location = new Point(0, 0);
        this.tabControl.Margin = new Padding(0);
        this.tabControl.Name = ResourceStrings.GetString(152872162);
        this.tabControl.SelectedIndex = 0;
        this.tabControl.Size = new Size(948, 187);
        this.tabControl.TabIndex = 0;
        this.tabControl.SelectedIndexChanged += new EventHandler(this.selectTab);
        // 
        // tabPageWysiwyg
        // 
        this.tabPageWysiwyg.Controls.Add(this.toolStripContainerForEditor);
        this.tabPageWysiwyg.Location = new Point(4, 4);
        this.tabPageWysiwyg.Name = ResourceStrings.GetString(152871956);
        this.tabPageWysiwyg.Padding = new Padding(3);
        this.tabPageWysiwyg.Size = new Size(940, 162);
        this.tabPageWysiwyg.TabIndex = 0;
        this.tabPageWysiwyg.Text = ResourceStrings.GetString(152871939);
        this.tabPageWysiwyg.UseVisualStyleBackColor = true;
        // 
        // toolStripContainerForEditor.ContentPanel
        // 
        this.toolStripContainerForEditor.ContentPanel.Controls.Add(this.browserPanel);
        this.toolStripContainerForEditor.ContentPanel.Controls.Add(this.splitter);
        this.toolStripContainerForEditor.ContentPanel.Controls.Add(this.sourcePanel);
        this.toolStripContainerForEditor.ContentPanel.Size = new Size(934, 131);
        // 
        // toolStripContainerForEditor
        // 
        this.toolStripContainerForEditor.Dock = DockStyle.Fill;
        this.toolStripContainerForEditor.Location = new Point(3, 3);
        this.toolStripContainerForEditor.Name = ResourceStrings.GetString(152871948);
        this.toolStripContainerForEditor.Size = new Size(934, 156);
        this.toolStripContainerForEditor.TabIndex = 1;
        this.toolStripContainerForEditor.Text = ResourceStrings.GetString(152871998);
        this.toolStripContainerForEditor.TopToolStripPanel.Controls.Add(this.toolStrip);
        // 
        // browserPanel
        // 
        this.browserPanel.Controls.Add(this.collapseHandle);
        this.browserPanel.Controls.Add(this.browser);
        this.browserPanel.Dock = DockStyle.Fill;
        this.browserPanel.Location = new Point(0, 0);
        this.browserPanel.Name = ResourceStrings.GetString(152872024);
        this.browserPanel.Size = new Size(827, 131);
        this.browserPanel.TabIndex = 51;
        // 
        // collapseHandle
        // 
        this.collapseHandle.Anchor = AnchorStyles.Top | AnchorStyles.Right;
        this.collapseHandle.BackColor = SystemColors.Control;
        this.collapseHandle.SetIsExpanded(false);
        this.collapseHandle.Location = new Point(792, 2);
        this.collapseHandle.Name = ResourceStrings.GetString(152874706);
        this.collapseHandle.Size = new Size(17, 17);
        this.collapseHandle.TabIndex = 19;
        this.collapseHandle.Click += new EventHandler(this.collapseHandle_Click);
        // 
        // browser
        // 
        this.browser.Dock = DockStyle.Fill;
        this.browser.Location = new Point(0, 0);
        this.browser.MinimumSize = new Size(20, 20);
        this.browser.Name = ResourceStrings.GetString(152872008);
        this.browser.Size = new Size(827, 131);
        this.browser.TabIndex = 1;
        this.viewHtmlTooltip.SetToolTip(this.browser, ResourceStrings.GetString(152872061));
        this.browser.Url = new System.Uri("about:blank", System.UriKind.Absolute);
        // 
        // splitter
        // 
        this.splitter.SetAnimationDelay(20);
        this.splitter.SetAnimationStep(20);
        this.splitter.SetBorderStyle3D(Border3DStyle.Flat);
        this.splitter.SetControlToHide(this.sourcePanel);
        this.splitter.Dock = DockStyle.Right;
        this.splitter.SetExpandParentForm(false);
        this.splitter.Location = new Point(827, 0);
        this.splitter.Name = ResourceStrings.GetString(152872862);
        this.splitter.TabIndex = 50;
        this.splitter.TabStop = false;
        this.splitter.SetUseAnimations(false);
        this.splitter.SetVisualStyle(PanelBorderStyle.Default);
        // 
        // sourcePanel
        // 
        this.sourcePanel.Controls.Add(this.sourceEditor);
        this.sourcePanel.Dock = DockStyle.Right;
        this.sourcePanel.Location = new Point(835, 0);
        this.sourcePanel.Name = ResourceStrings.GetString(152872885);
        this.sourcePanel.Size = new Size(99, 131);
        this.sourcePanel.TabIndex = 49;
        // 
        // sourceEditor
        // 
        this.sourceEditor.AcceptsReturn = true;
        this.sourceEditor.AcceptsTab = true;
        this.sourceEditor.BorderStyle = BorderStyle.FixedSingle;
        this.sourceEditor.Dock = DockStyle.Fill;
        this.sourceEditor.Font = new Font("Arial", 9F);
        this.sourceEditor.Location = new Point(0, 0);
        this.sourceEditor.Multiline = true;
        this.sourceEditor.Name = ResourceStrings.GetString(152872868);
        this.sourceEditor.ScrollBars = ScrollBars.Both;
        this.sourceEditor.Size = new Size(99, 131);
        this.sourceEditor.TabIndex = 48;
        this.sourceEditor.TextChanged += new EventHandler(this.sourceEditor_TextChanged);
        this.sourceEditor.Enter += new EventHandler(this.sourceEditor_Enter);
        // 
        // toolStrip
        // 
        this.toolStrip.Dock = DockStyle.None;
        this.toolStrip.GripStyle = ToolStripGripStyle.Hidden;
        this.toolStrip.Items.AddRange(new ToolStripItem[] {
            this.collapseButton,
            this.clearButton,
            this.undoButton,
            this.redoButton,
            this.insertImageButton,
            this.toolStripSeparator1,
            this.cutButton,
            this.copyButton,
            this.pasteButton,
            this.toolStripSeparator2,
            this.boldButton,
            this.italicButton,
            this.underlineButton,
            this.toolStripSeparator3,
            this.commandButton1,
            this.commandButton2,
            this.commandButton3,
            this.toolStripSeparator4,
            this.bulletListButton,
            this.numberedListButton,
            this.outdentButton,
            this.indentButton,
            this.toolStripSeparator5,
            this.superscriptButton,
            this.subscriptButton,
            this.toolStripSeparator6,
            this.strikeThroughButton,
            this.blockquoteButton,
            this.toolStripSeparator7,
            this.backColorButton,
            this.foreColorButton,
            this.toolStripSeparator8,
            this.imageButton,
            this.tableButton,
            this.toolStripSeparator9,
            this.unlinkButton,
            this.horizontalRuleButton,
            this.toolStripSeparator10,
            this.fontSizeButton,
            this.fontFamilyButton});
        this.toolStrip.Location = new Point(3, 0);
        this.toolStrip.Name = ResourceStrings.GetString(152872916);
        this.toolStrip.Size = new Size(862, 25);
        this.toolStrip.TabIndex = 0;
        // 
        // collapseButton
        // 
        this.collapseButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
        this.collapseButton.Image = ImageResources.GetCollapseIcon();
        this.collapseButton.ImageTransparentColor = Color.Magenta;
        this.collapseButton.Name = ResourceStrings.GetString(152874373);
        this.collapseButton.Size = new Size(23, 22);
        this.collapseButton.Text = ResourceStrings.GetString(152874427);
        this.collapseButton.Click += new EventHandler(this.collapseButton_Click);
        // 
        // clearButton
        // 
        this.clearButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
        this.clearButton.Image = ((Image)(resources.GetObject(ResourceStrings.GetString(152872927))));
        this.clearButton.ImageTransparentColor = Color.Magenta;
        this.clearButton.Name = ResourceStrings.GetString(152872945);
        this.clearButton.Size = new Size(23, 22);
        this.clearButton.Text = ResourceStrings.GetString(152872957);
        this.clearButton.Click += new EventHandler(this.clearButton_Click);
        // 
        // undoButton
        // 
        this.undoButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
        this.undoButton.Image = ((Image)(resources.GetObject(ResourceStrings.GetString(152872934))));
        this.undoButton.ImageTransparentColor = Color.Magenta;
        this.undoButton.Name = ResourceStrings.GetString(152872732);
        this.undoButton.Size = new Size(23, 22);
        this.undoButton.Text = ResourceStrings.GetString(152874552);
        this.undoButton.Click += new EventHandler(this.undoButton_Click);
        // 
        // redoButton
        // 
        this.redoButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
        this.redoButton.Image = ((Image)(resources.GetObject(ResourceStrings.GetString(152872716))));
        this.redoButton.ImageTransparentColor = Color.Magenta;
        this.redoButton.Name = ResourceStrings.GetString(152872738);
        this.redoButton.Size = new Size(23, 22);
        this.redoButton.Text = ResourceStrings.GetString(152874533);
        this.redoButton.Click += new EventHandler(this.redoButton_Click);
        // 
        // insertImageButton
        // 
        this.insertImageButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
        this.insertImageButton.Image = ImageResources.GetInsertImageIcon();
        this.insertImageButton.ImageTransparentColor = Color.Magenta;
        this.insertImageButton.Name = ResourceStrings.GetString(152872786);
        this.insertImageButton.Size = new Size(23, 22);
        this.insertImageButton.Text = ResourceStrings.GetString(152874561);
        this.insertImageButton.ToolTipText = ResourceStrings.GetString(152874561);
        this.insertImageButton.Click += new EventHandler(this.insertImageButton_Click);
        // 
        // toolStripSeparator1
        // 
        this.toolStripSeparator1.Name = ResourceStrings.GetString(152872774);
        this.toolStripSeparator1.Size = new Size(6, 25);
        // 
        // cutButton
        // 
        this.cutButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
        this.cutButton.Image = ((Image)(resources.GetObject(ResourceStrings.GetString(152872827))));
        this.cutButton.ImageTransparentColor = Color.Magenta;
        this.cutButton.Name = ResourceStrings.GetString(152872813);
        this.cutButton.Size = new Size(23, 22);
        this.cutButton.Text = ResourceStrings.GetString(152872601);
        this.cutButton.Click += new EventHandler(this.cutButton_Click);
        // 
        // copyButton
        // 
        this.copyButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
        this.copyButton.Image = ((Image)(resources.GetObject(ResourceStrings.GetString(152872578))));
        this.copyButton.ImageTransparentColor = Color.Magenta;
        this.copyButton.Name = ResourceStrings.GetString(152872631);
        this.copyButton.Size = new Size(23, 22);
        this.copyButton.Text = ResourceStrings.GetString(152872610);
        this.copyButton.Click += new EventHandler(this.copyButton_Click);
        // 
        // pasteButton
        // 
        this.pasteButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
        this.pasteButton.Image = ((Image)(resources.GetObject(ResourceStrings.GetString(152872622))));
        this.pasteButton.ImageTransparentColor = Color.Magenta;
        this.pasteButton.Name = ResourceStrings.GetString(152872642);
        this.pasteButton.Size = new Size(23, 22);
        this.pasteButton.Text = ResourceStrings.GetString(152872688);
        this.pasteButton.Click += new EventHandler(this.pasteButton_Click);
        // 
        // toolStripSeparator2
        // 
        this.toolStripSeparator2.Name = ResourceStrings.GetString(152872703);
        this.toolStripSeparator2.Size = new Size(6, 25);
        // 
        // boldButton
        // 
        this.boldButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
        this.boldButton.Image = ImageResources.GetBoldIcon();
        this.boldButton.ImageTransparentColor = Color.Magenta;
        this.boldButton.Name = ResourceStrings.GetString(152872473);
        this.boldButton.Size = new Size(23, 22);
        this.boldButton.Text = ResourceStrings.GetString(152871185);
        this.boldButton.Click += new EventHandler(this.boldButton_Click);
        // 
        // italicButton
        // 
        this.italicButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
        this.italicButton.Image = ImageResources.GetItalicIcon();
        this.italicButton.ImageTransparentColor = Color.Magenta;
        this.italicButton.Name = ResourceStrings.GetString(152872452);
        this.italicButton.Size = new Size(23, 22);
        this.italicButton.Text = ResourceStrings.GetString(152871194);
        this.italicButton.Click += new EventHandler(this.italicButton_Click);
        // 
        // underlineButton
        // 
        this.underlineButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
        this.underlineButton.Image = ImageResources.GetUnderlineIcon();
        this.underlineButton.ImageTransparentColor = Color.Magenta;
        this.underlineButton.Name = ResourceStrings.GetString(152872502);
        this.underlineButton.Size = new Size(23, 22);
        this.underlineButton.Text = ResourceStrings.GetString(152871178);
        this.underlineButton.Click += new EventHandler(this.underlineButton_Click);
        // 
        // toolStripSeparator3
        // 
        this.toolStripSeparator3.Name = ResourceStrings.GetString(152872486);
        this.toolStripSeparator3.Size = new Size(6, 25);
        // 
        // commandButton1
        // 
        this.commandButton1.DisplayStyle = ToolStripItemDisplayStyle.Image;
        this.commandButton1.Image = ((Image)(resources.GetObject(ResourceStrings.GetString(152872512))));
        this.commandButton1.ImageTransparentColor = Color.Magenta;
        this.commandButton1.Name = ResourceStrings.GetString(152872568);
        this.commandButton1.Size = new Size(23, 22);
        this.commandButton1.Text = ResourceStrings.GetString(152872554);
        this.commandButton1.Click += new EventHandler(this.commandButton1_Click);
        // 
        // commandButton2
        // 
        this.commandButton2.DisplayStyle = ToolStripItemDisplayStyle.Image;
        this.commandButton2.Image = ((Image)(resources.GetObject(ResourceStrings.GetString(152869251))));
        this.commandButton2.ImageTransparentColor = Color.Magenta;
        this.commandButton2.Name = ResourceStrings.GetString(152869308);
        this.commandButton2.Size = new Size(23, 22);
        this.commandButton2.Text = ResourceStrings.GetString(152869331);
        this.commandButton2.Click += new EventHandler(this.commandButton2_Click);
        // 
        // commandButton3
        // 
        this.commandButton3.DisplayStyle = ToolStripItemDisplayStyle.Image;
        this.commandButton3.Image = ((Image)(resources.GetObject(ResourceStrings.GetString(152869315))));
        this.commandButton3.ImageTransparentColor = Color.Magenta;
        this.commandButton3.Name = ResourceStrings.GetString(152869374);
        this.commandButton3.Size = new Size(23, 22);
        this.commandButton3.Text = ResourceStrings.GetString(152869143);
        this.commandButton3.Click += new EventHandler(this.commandButton3_Click);
        // 
        // toolStripSeparator4
        // 
        this.toolStripSeparator4.Name = ResourceStrings.GetString(152869129);
        this.toolStripSeparator4.Size = new Size(6, 25);
        // 
        // bulletListButton
        // 
        this.bulletListButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
        this.bulletListButton.Image = ImageResources.GetBulletListIcon();
        this.bulletListButton.ImageTransparentColor = Color.Magenta;
        this.bulletListButton.Name = ResourceStrings.GetString(152869155);
        this.bulletListButton.Size = new Size(23, 22);
        this.bulletListButton.Text = ResourceStrings.GetString(152869166);
        this.bulletListButton.Click += new EventHandler(this.bulletListButton_Click);
        // 
        // numberedListButton
        // 
        this.numberedListButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
        this.numberedListButton.Image = ImageResources.GetNumberedListIcon();
        this.numberedListButton.ImageTransparentColor = Color.Magenta;
        this.numberedListButton.Name = ResourceStrings.GetString(152869185);
        this.numberedListButton.Size = new Size(23, 22);
        this.numberedListButton.Text = ResourceStrings.GetString(152875815);
        this.numberedListButton.Click += new EventHandler(this.numberedListButton_Click);
        // 
        // outdentButton
        // 
        this.outdentButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
        this.outdentButton.Image = ImageResources.GetOutdentIcon();
        this.outdentButton.ImageTransparentColor = Color.Magenta;
        this.outdentButton.Name = ResourceStrings.GetString(152869198);
        this.outdentButton.Size = new Size(23, 22);
        this.outdentButton.Text = ResourceStrings.GetString(152869246);
        this.outdentButton.Click += new EventHandler(this.outdentButton_Click);
        // 
        // indentButton
        // 
        this.indentButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
        this.indentButton.Image = ImageResources.GetIndentIcon();
        this.indentButton.ImageTransparentColor = Color.Magenta;
        this.indentButton.Name = ResourceStrings.GetString(152869228);
        this.indentButton.Size = new Size(23, 22);
        this.indentButton.Text = ResourceStrings.GetString(152869018);
        this.indentButton.Click += new EventHandler(this.indentButton_Click);
        // 
        // toolStripSeparator5
        // 
        this.toolStripSeparator5.Name = ResourceStrings.GetString(152869004);
        this.toolStripSeparator5.Size = new Size(6, 25);
        // 
        // superscriptButton
        // 
        this.superscriptButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
        this.superscriptButton.Image = ImageResources.GetSuperscriptIcon();
        this.superscriptButton.ImageTransparentColor = Color.Magenta;
        this.superscriptButton.Name = ResourceStrings.GetString(152869030);
        this.superscriptButton.Size = new Size(23, 22);
        this.superscriptButton.Text = ResourceStrings.GetString(152871266);
        this.superscriptButton.Click += new EventHandler(this.superscriptButton_Click);
        // 
        // subscriptButton
        // 
        this.subscriptButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
        this.subscriptButton.Image = ImageResources.GetSubscriptIcon();
        this.subscriptButton.ImageTransparentColor = Color.Magenta;
        this.subscriptButton.Name = ResourceStrings.GetString(152869079);
        this.subscriptButton.Size = new Size(23, 22);
        this.subscriptButton.Text = ResourceStrings.GetString(152871057);
        this.subscriptButton.Click += new EventHandler(this.subscriptButton_Click);
        // 
        // toolStripSeparator6
        // 
        this.toolStripSeparator6.Name = ResourceStrings.GetString(152869063);
        this.toolStripSeparator6.Size = new Size(6, 25);
        // 
        // strikeThroughButton
        // 
        this.strikeThroughButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
        this.strikeThroughButton.Image = ImageResources.GetStrikeThroughIcon();
        this.strikeThroughButton.ImageTransparentColor = Color.Magenta;
        this.strikeThroughButton.Name = ResourceStrings.GetString(152869089);
        this.strikeThroughButton.Size = new Size(23, 22);
        this.strikeThroughButton.Text = ResourceStrings.GetString(152868881);
        this.strikeThroughButton.Click += new EventHandler(this.strikeThroughButton_Click);
        // 
        // blockquoteButton
        // 
        this.blockquoteButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
        this.blockquoteButton.Image = ImageResources.GetBlockquoteIcon();
        this.blockquoteButton.ImageTransparentColor = Color.Magenta;
        this.blockquoteButton.Name = ResourceStrings.GetString(152868895);
        this.blockquoteButton.Size = new Size(23, 22);
        this.blockquoteButton.Text = ResourceStrings.GetString(152868879);
        this.blockquoteButton.Click += new EventHandler(this.blockquoteButton_Click);
        // 
        // toolStripSeparator7
        // 
        this.toolStripSeparator7.Name = ResourceStrings.GetString(152868927);
        this.toolStripSeparator7.Size = new Size(6, 25);
        // 
        // backColorButton
        // 
        this.backColorButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
        this.backColorButton.Image = ImageResources.GetBackColorIcon();
        this.backColorButton.ImageTransparentColor = Color.Magenta;
        this.backColorButton.Name = ResourceStrings.GetString(152868953);
        this.backColorButton.Size = new Size(23, 22);
        this.backColorButton.Text = ResourceStrings.GetString(152868939);
        this.backColorButton.Click += new EventHandler(this.backColorButton_Click);
        // 
        // foreColorButton
        // 
        this.foreColorButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
        this.foreColorButton.Image = ImageResources.GetForeColorIcon();
        this.foreColorButton.ImageTransparentColor = Color.Magenta;
        this.foreColorButton.Name = ResourceStrings.GetString(152868960);
        this.foreColorButton.Size = new Size(23, 22);
        this.foreColorButton.Text = ResourceStrings.GetString(152869778);
        this.foreColorButton.Click += new EventHandler(this.foreColorButton_Click);
        // 
        // toolStripSeparator8
        // 
        this.toolStripSeparator8.Name = ResourceStrings.GetString(152869765);
        this.toolStripSeparator8.Size = new Size(6, 25);
        // 
        // imageButton
        // 
        this.imageButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
        this.imageButton.Image = ImageResources.GetImageIcon();
        this.imageButton.ImageTransparentColor = Color.Magenta;
        this.imageButton.Name = ResourceStrings.GetString(152869823);
        this.imageButton.Size = new Size(23, 22);
        this.imageButton.Text = ResourceStrings.GetString(152876535);
        this.imageButton.Click += new EventHandler(this.imageButton_Click);
        // 
        // tableButton
        // 
        this.tableButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
        this.tableButton.Image = ImageResources.GetTableIcon();
        this.tableButton.ImageTransparentColor = Color.Magenta;
        this.tableButton.Name = ResourceStrings.GetString(152869805);
        this.tableButton.Size = new Size(23, 22);
        this.tableButton.Text = ResourceStrings.GetString(152869851);
        this.tableButton.Click += new EventHandler(this.tableButton_Click);
        // 
        // toolStripSeparator9
        // 
        this.toolStripSeparator9.Name = ResourceStrings.GetString(152869831);
        this.toolStripSeparator9.Size = new Size(6, 25);
        // 
        // unlinkButton
        // 
        this.unlinkButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
        this.unlinkButton.Image = ImageResources.GetUnlinkIcon();
        this.unlinkButton.ImageTransparentColor = Color.Magenta;
        this.unlinkButton.Name = ResourceStrings.GetString(152869856);
        this.unlinkButton.Size = new Size(23, 22);
        this.unlinkButton.Text = ResourceStrings.GetString(152869871);
        this.unlinkButton.Click += new EventHandler(this.unlinkButton_Click);
        // 
        // horizontalRuleButton
        // 
        this.horizontalRuleButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
        this.horizontalRuleButton.Image = ImageResources.GetHorizontalRuleIcon();
        this.horizontalRuleButton.ImageTransparentColor = Color.Magenta;
        this.horizontalRuleButton.Name = ResourceStrings.GetString(152869656);
        this.horizontalRuleButton.Size = new Size(23, 22);
        this.horizontalRuleButton.Text = ResourceStrings.GetString(152869645);
        this.horizontalRuleButton.Click += new EventHandler(this.horizontalRuleButton_Click);
        // 
        // toolStripSeparator10
        // 
        this.toolStripSeparator10.Name = ResourceStrings.GetString(152869695);
        this.toolStripSeparator10.Size = new Size(6, 25);
        // 
        // fontSizeButton
        // 
        this.fontSizeButton.DisplayStyle = ToolStripItemDisplayStyle.Text;
        this.fontSizeButton.DropDownItems.AddRange(new ToolStripItem[] {
            this.fontSize1Item,
            this.fontSize2Item,
            this.fontSize3Item,
            this.fontSize4Item,
            this.fontSize5Item,
            this.fontSize6Item,
            this.fontSize7Item});
        this.fontSizeButton.Image = ((Image)(resources.GetObject(ResourceStrings.GetString(152869720))));
        this.fontSizeButton.ImageTransparentColor = Color.Magenta;
        this.fontSizeButton.Name = ResourceStrings.GetString(152869745);
        this.fontSizeButton.Size = new Size(70, 22);
        this.fontSizeButton.Text = ResourceStrings.GetString(152869728);
        // 
        // fontSize1Item
        // 
        this.fontSize1Item.Name = ResourceStrings.GetString(152869520);
        this.fontSize1Item.Size = new Size(80, 22);
        this.fontSize1Item.Text = ResourceStrings.GetString(152869515);
        this.fontSize1Item.Click += new EventHandler(this.fontSize1Item_Click);
        // 
        // fontSize2Item
        // 
        this.fontSize2Item.Name = ResourceStrings.GetString(152869555);
        this.fontSize2Item.Size = new Size(80, 22);
        this.fontSize2Item.Text = ResourceStrings.GetString(152869546);
        this.fontSize2Item.Click += new EventHandler(this.fontSize2Item_Click);
        // 
        // fontSize3Item
        // 
        this.fontSize3Item.Name = ResourceStrings.GetString(152869586);
        this.fontSize3Item.Size = new Size(80, 22);
        this.fontSize3Item.Text = ResourceStrings.GetString(152869581);
        this.fontSize3Item.Click += new EventHandler(this.fontSize3Item_Click);
        // 
        // fontSize4Item
        // 
        this.fontSize4Item.Name = ResourceStrings.GetString(152869621);
        this.fontSize4Item.Size = new Size(80, 22);
        this.fontSize4Item.Text = ResourceStrings.GetString(152869612);
        this.fontSize4Item.Click += new EventHandler(this.fontSize4Item_Click);
        // 
        // fontSize5Item
        // 
        this.fontSize5Item.Name = ResourceStrings.GetString(152869396);
        this.fontSize5Item.Size = new Size(80, 22);
        this.fontSize5Item.Text = ResourceStrings.GetString(152869391);
        this.fontSize5Item.Click += new EventHandler(this.fontSize5Item_Click);
        // 
        // fontSize6Item
        // 
        this.fontSize6Item.Name = ResourceStrings.GetString(152869431);
        this.fontSize6Item.Size = new Size(80, 22);
        this.fontSize6Item.Text = ResourceStrings.GetString(152869422);
        this.fontSize6Item.Click += new EventHandler(this.fontSize6Item_Click);
        // 
        // fontSize7Item
        // 
        this.fontSize7Item.Name = ResourceStrings.GetString(152869462);
        this.fontSize7Item.Size = new Size(80, 22);
        this.fontSize7Item.Text = ResourceStrings.GetString(152869489);
        this.fontSize7Item.Click += new EventHandler(this.fontSize7Item_Click);
        // 
        // fontFamilyButton
        // 
        this.fontFamilyButton.DisplayStyle = ToolStripItemDisplayStyle.Text;
        this.fontFamilyButton.DropDownItems.AddRange(new ToolStripItem[] {
            this.fontFamilyItem1,
            this.fontFamilyItem2,
            this.fontFamilyItem3,
            this.fontFamilyItem4,
            this.fontFamilyItem5,
            this.fontFamilyItem6,
            this.fontFamilyItem7,
            this.fontFamilyItem8,
            this.fontFamilyItem9,
            this.fontFamilyItem10,
            this.fontFamilyItem11,
            this.fontFamilyItem12,
            this.fontFamilyItem13,
            this.fontFamilyItem14,
            this.fontFamilyItem15,
            this.fontFamilySeparator,
            this.addFontItem});
        this.fontFamilyButton.Font = new Font(ResourceStrings.GetString(152872074), 9F);
        this.fontFamilyButton.Image = ((Image)(resources.GetObject(ResourceStrings.GetString(152869497))));
        this.fontFamilyButton.ImageTransparentColor = Color.Magenta;
        this.fontFamilyButton.Name = ResourceStrings.GetString(152870288);
        this.fontFamilyButton.Size = new Size(85, 22);
        this.fontFamilyButton.Text = ResourceStrings.GetString(152870277);
        // 
        // fontFamilyItem1
        // 
        this.fontFamilyItem1.Font = new Font(ResourceStrings.GetString(152893821), 9F);
        this.fontFamilyItem1.Name = ResourceStrings.GetString(152870327);
        this.fontFamilyItem1.Size = new Size(183, 22);
        this.fontFamilyItem1.Text = ResourceStrings.GetString(152893821);
        this.fontFamilyItem1.Click += new EventHandler(this.fontFamilyItem1_Click);
        // 
        // fontFamilyItem2
        // 
        this.fontFamilyItem2.Font = new Font(ResourceStrings.GetString(152871863), 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
        this.fontFamilyItem2.Name = ResourceStrings.GetString(152870355);
        this.fontFamilyItem2.Size = new Size(183, 22);
        this.fontFamilyItem2.Text = ResourceStrings.GetString(152871863);
        this.fontFamilyItem2.Click += new EventHandler(this.fontFamilyItem2_Click);
        // 
        // fontFamilyItem3
        // 
        this.fontFamilyItem3.Font = new Font(ResourceStrings.GetString(152872123), 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
        this.fontFamilyItem3.Name = ResourceStrings.GetString(152870388);
        this.fontFamilyItem3.Size = new Size(183, 22);
        this.fontFamilyItem3.Text = ResourceStrings.GetString(152872123);
        this.fontFamilyItem3.Click += new EventHandler(this.fontFamilyItem3_Click);
        // 
        // fontFamilyItem4
        // 
        this.fontFamilyItem4.Font = new Font(ResourceStrings.GetString(152871834), 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
        this.fontFamilyItem4.Name = ResourceStrings.GetString(152870165);
        this.fontFamilyItem4.Size = new Size(183, 22);
        this.fontFamilyItem4.Text = ResourceStrings.GetString(152871834);
        this.fontFamilyItem4.Click += new EventHandler(this.fontFamilyItem4_Click);
        // 
        // fontFamilyItem5
        // 
        this.fontFamilyItem5.Font = new Font(ResourceStrings.GetString(152872105), 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
        this.fontFamilyItem5.Name = ResourceStrings.GetString(152870196);
        this.fontFamilyItem5.Size = new Size(183, 22);
        this.fontFamilyItem5.Text = ResourceStrings.GetString(152872105);
        this.fontFamilyItem5.Click += new EventHandler(this.fontFamilyItem5_Click);
        // 
        // fontFamilyItem6
        // 
        this.fontFamilyItem6.Font = new Font(ResourceStrings.GetString(152872291), 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
        this.fontFamilyItem6.Name = ResourceStrings.GetString(152870229);
        this.fontFamilyItem6.Size = new Size(183, 22);
        this.fontFamilyItem6.Text = ResourceStrings.GetString(152872291);
        this.fontFamilyItem6.Click += new EventHandler(this.fontFamilyItem6_Click);
        // 
        // fontFamilyItem7
        // 
        this.fontFamilyItem7.Font = new Font("Arial", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
        this.fontFamilyItem7.Name = ResourceStrings.GetString(152870258);
        this.fontFamilyItem7.Size = new Size(183, 22);
        this.fontFamilyItem7.Text = "Arial";
        this.fontFamilyItem7.Click += new EventHandler(this.fontFamilyItem7_Click);
        // 
        // fontFamilyItem8
        // 
        this.fontFamilyItem8.Font = new Font(ResourceStrings.GetString(152872132), 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
        this.fontFamilyItem8.Name = ResourceStrings.GetString(152870034);
        this.fontFamilyItem8.Size = new Size(183, 22);
        this.fontFamilyItem8.Text = ResourceStrings.GetString(152872132);
        this.fontFamilyItem8.Click += new EventHandler(this.fontFamilyItem8_Click);
        // 
        // fontFamilyItem9
        // 
        this.fontFamilyItem9.Font = new Font(ResourceStrings.GetString(152872183), 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
        this.fontFamilyItem9.Name = ResourceStrings.GetString(152870068);
        this.fontFamilyItem9.Size = new Size(183, 22);
        this.fontFamilyItem9.Text = ResourceStrings.GetString(152872183);
        this.fontFamilyItem9.Click += new EventHandler(this.fontFamilyItem9_Click);
        // 
        // fontFamilyItem10
        // 
        this.fontFamilyItem10.Font = new Font(ResourceStrings.GetString(152870098), 9F);
        this.fontFamilyItem10.Name = ResourceStrings.GetString(152870084);
        this.fontFamilyItem10.Size = new Size(183, 22);
        this.fontFamilyItem10.Text = ResourceStrings.GetString(152870098);
        this.fontFamilyItem10.Click += new EventHandler(this.fontFamilyItem10_Click);
        // 
        // fontFamilyItem11
        // 
        this.fontFamilyItem11.Font = new Font(ResourceStrings.GetString(152872081), 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
        this.fontFamilyItem11.Name = ResourceStrings.GetString(152870117);
        this.fontFamilyItem11.Size = new Size(183, 22);
        this.fontFamilyItem11.Text = ResourceStrings.GetString(152872081);
        this.fontFamilyItem11.Click += new EventHandler(this.fontFamilyItem11_Click);
        // 
        // fontFamilyItem12
        // 
        this.fontFamilyItem12.Font = new Font(ResourceStrings.GetString(152872074), 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
        this.fontFamilyItem12.Name = ResourceStrings.GetString(152869890);
        this.fontFamilyItem12.Size = new Size(183, 22);
        this.fontFamilyItem12.Text = ResourceStrings.GetString(152872074);
        this.fontFamilyItem12.Click += new EventHandler(this.fontFamilyItem12_Click);
        // 
        // fontFamilyItem13
        // 
        this.fontFamilyItem13.Font = new Font(ResourceStrings.GetString(152871816), 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
        this.fontFamilyItem13.Name = ResourceStrings.GetString(152869923);
        this.fontFamilyItem13.Size = new Size(183, 22);
        this.fontFamilyItem13.Text = ResourceStrings.GetString(152871816);
        this.fontFamilyItem13.Click += new EventHandler(this.fontFamilyItem13_Click);
        // 
        // fontFamilyItem14
        // 
        this.fontFamilyItem14.Font = new Font(ResourceStrings.GetString(152871026), 9F);
        this.fontFamilyItem14.Name = ResourceStrings.GetString(152869982);
        this.fontFamilyItem14.Size = new Size(183, 22);
        this.fontFamilyItem14.Text = ResourceStrings.GetString(152871026);
        this.fontFamilyItem14.Click += new EventHandler(this.fontFamilyItem14_Click);
        // 
        // fontFamilyItem15
        // 
        this.fontFamilyItem15.Font = new Font(ResourceStrings.GetString(152870980), 9F);
        this.fontFamilyItem15.Name = ResourceStrings.GetString(152869989);
        this.fontFamilyItem15.Size = new Size(183, 22);
        this.fontFamilyItem15.Text = ResourceStrings.GetString(152870980);
        this.fontFamilyItem15.Click += new EventHandler(this.fontFamilyItem15_Click);
        // 
        // fontFamilySeparator
        // 
        this.fontFamilySeparator.Name = ResourceStrings.GetString(152870786);
        this.fontFamilySeparator.Size = new Size(180, 6);
        // 
        // addFontItem
        // 
        this.addFontItem.Name = ResourceStrings.GetString(152870845);
        this.addFontItem.Size = new Size(183, 22);
        this.addFontItem.Text = ResourceStrings.GetString(152870831);
        this.addFontItem.Click += new EventHandler(this.addFontItem_Click);
        // 
        // tabPagePreview
        // 
        this.tabPagePreview.Controls.Add(this.previewBrowser);
        this.tabPagePreview.Location = new Point(4, 4);
        this.tabPagePreview.Margin = new Padding(0);
        this.tabPagePreview.Name = ResourceStrings.GetString(152870848);
        this.tabPagePreview.Size = new Size(940, 162);
        this.tabPagePreview.TabIndex = 1;
        this.tabPagePreview.Text = ResourceStrings.GetString(152870897);
        this.tabPagePreview.UseVisualStyleBackColor = true;
        // 
        // previewBrowser
        // 
        this.previewBrowser.Dock = DockStyle.Fill;
        this.previewBrowser.Location = new Point(0, 0);
        this.previewBrowser.Margin = new Padding(0);
        this.previewBrowser.Name = ResourceStrings.GetString(152870908);
        this.previewBrowser.Size = new Size(940, 162);
        this.previewBrowser.TabIndex = 0;
        // 
        // sourceRefreshTimer
        // 
        this.sourceRefreshTimer.Enabled = true;
        this.sourceRefreshTimer.Interval = 2000;
        this.sourceRefreshTimer.Tick += new EventHandler(this.sourceRefreshTimer_Tick);
        // 
        // tableContextMenu
        // 
        this.tableContextMenu.Items.AddRange(new ToolStripItem[] {
            this.tableMenuItem});
        this.tableContextMenu.Name = ResourceStrings.GetString(152870672);
        this.tableContextMenu.Size = new Size(104, 26);
        this.tableContextMenu.Opening += new CancelEventHandler(this.tableContextMenu_Opening);
        // 
        // tableMenuItem
        // 
        this.tableMenuItem.DropDownItems.AddRange(new ToolStripItem[] {
            this.tableDialogItem,
            this.tableMenuSeparator1,
            this.insertRowItem,
            this.insertColumnItem,
            this.tableMenuSeparator2,
            this.appendRowItem,
            this.appendColumnItem,
            this.tableMenuSeparator3,
            this.tablePropertiesItem,
            this.rowPropertiesItem,
            this.columnPropertiesItem,
            this.cellPropertiesItem,
            this.tableMenuSeparator4,
            this.deleteRowItem,
            this.deleteColumnItem,
            this.deleteTableItem});
        this.tableMenuItem.Image = ((Image)(resources.GetObject(ResourceStrings.GetString(152870665))));
        this.tableMenuItem.Name = ResourceStrings.GetString(152870698);
        this.tableMenuItem.Size = new Size(103, 22);
        this.tableMenuItem.Text = ResourceStrings.GetString(152869851);
        // 
        // tableDialogItem
        // 
        this.tableDialogItem.Image = ((Image)(resources.GetObject(ResourceStrings.GetString(152870729))));
        this.tableDialogItem.Name = ResourceStrings.GetString(152870549);
        this.tableDialogItem.Size = new Size(281, 22);
        this.tableDialogItem.Text = ResourceStrings.GetString(152870587);
        this.tableDialogItem.Click += new EventHandler(this.tableDialogItem_Click);
        // 
        // tableMenuSeparator1
        // 
        this.tableMenuSeparator1.Name = ResourceStrings.GetString(152870608);
        this.tableMenuSeparator1.Size = new Size(278, 6);
        // 
        // insertRowItem
        // 
        this.insertRowItem.Image = ((Image)(resources.GetObject(ResourceStrings.GetString(152870605))));
        this.insertRowItem.Name = ResourceStrings.GetString(152870402);
        this.insertRowItem.Size = new Size(281, 22);
        this.insertRowItem.Text = ResourceStrings.GetString(152870485);
        this.insertRowItem.Click += new EventHandler(this.insertRowItem_Click);
        // 
        // insertColumnItem
        // 
        this.insertColumnItem.Image = ((Image)(resources.GetObject(ResourceStrings.GetString(152870521))));
        this.insertColumnItem.Name = ResourceStrings.GetString(152867252);
        this.insertColumnItem.Size = new Size(281, 22);
        this.insertColumnItem.Text = ResourceStrings.GetString(152867277);
        this.insertColumnItem.Click += new EventHandler(this.insertColumnItem_Click);
        // 
        // tableMenuSeparator2
        // 
        this.tableMenuSeparator2.Name = ResourceStrings.GetString(152867095);
        this.tableMenuSeparator2.Size = new Size(278, 6);
        // 
        // appendRowItem
        // 
        this.appendRowItem.Image = ((Image)(resources.GetObject(ResourceStrings.GetString(152867120))));
        this.appendRowItem.Name = ResourceStrings.GetString(152867144);
        this.appendRowItem.Size = new Size(281, 22);
        this.appendRowItem.Text = ResourceStrings.GetString(152866970);
        this.appendRowItem.Click += new EventHandler(this.appendRowItem_Click);
        // 
        // appendColumnItem
        // 
        this.appendColumnItem.Image = ((Image)(resources.GetObject(ResourceStrings.GetString(152866979))));
        this.appendColumnItem.Name = ResourceStrings.GetString(152867041);
        this.appendColumnItem.Size = new Size(281, 22);
        this.appendColumnItem.Text = ResourceStrings.GetString(152866873);
        this.appendColumnItem.Click += new EventHandler(this.appendColumnItem_Click);
        // 
        // tableMenuSeparator3
        // 
        this.tableMenuSeparator3.Name = ResourceStrings.GetString(152866884);
        this.tableMenuSeparator3.Size = new Size(278, 6);
        // 
        // tablePropertiesItem
        // 
        this.tablePropertiesItem.Image = ((Image)(resources.GetObject(ResourceStrings.GetString(152866913))));
        this.tablePropertiesItem.Name = ResourceStrings.GetString(152867724);
        this.tablePropertiesItem.Size = new Size(281, 22);
        this.tablePropertiesItem.Text = ResourceStrings.GetString(152867797);
        this.tablePropertiesItem.Click += new EventHandler(this.tablePropertiesItem_Click);
        // 
        // rowPropertiesItem
        // 
        this.rowPropertiesItem.Image = ((Image)(resources.GetObject(ResourceStrings.GetString(152867786))));
        this.rowPropertiesItem.Name = ResourceStrings.GetString(152867607);
        this.rowPropertiesItem.Size = new Size(281, 22);
        this.rowPropertiesItem.Text = ResourceStrings.GetString(152867642);
        this.rowPropertiesItem.Click += new EventHandler(this.rowPropertiesItem_Click);
        // 
        // columnPropertiesItem
        // 
        this.columnPropertiesItem.Image = ((Image)(resources.GetObject(ResourceStrings.GetString(152867665))));
        this.columnPropertiesItem.Name = ResourceStrings.GetString(152867711);
        this.columnPropertiesItem.Size = new Size(281, 22);
        this.columnPropertiesItem.Text = ResourceStrings.GetString(152867463);
        this.columnPropertiesItem.Click += new EventHandler(this.columnPropertiesItem_Click);
        // 
        // cellPropertiesItem
        // 
        this.cellPropertiesItem.Image = ((Image)(resources.GetObject(ResourceStrings.GetString(152867519))));
        this.cellPropertiesItem.Name = ResourceStrings.GetString(152867531);
        this.cellPropertiesItem.Size = new Size(281, 22);
        this.cellPropertiesItem.Text = ResourceStrings.GetString(152867345);
        this.cellPropertiesItem.Click += new EventHandler(this.cellPropertiesItem_Click);
        // 
        // tableMenuSeparator4
        // 
        this.tableMenuSeparator4.Name = ResourceStrings.GetString(152867335);
        this.tableMenuSeparator4.Size = new Size(278, 6);
        // 
        // deleteRowItem
        // 
        this.deleteRowItem.Image = ((Image)(resources.GetObject(ResourceStrings.GetString(152867360))));
        this.deleteRowItem.Name = ResourceStrings.GetString(152867401);
        this.deleteRowItem.Size = new Size(281, 22);
        this.deleteRowItem.Text = ResourceStrings.GetString(152867432);
        this.deleteRowItem.Click += new EventHandler(this.deleteRowItem_Click);
        // 
        // deleteColumnItem
        // 
        this.deleteColumnItem.Image = ((Image)(resources.GetObject(ResourceStrings.GetString(152868251))));
        this.deleteColumnItem.Name = ResourceStrings.GetString(152868261);
        this.deleteColumnItem.Size = new Size(281, 22);
        this.deleteColumnItem.Text = ResourceStrings.GetString(152868297);
        this.deleteColumnItem.Click += new EventHandler(this.deleteColumnItem_Click);
        // 
        // deleteTableItem
        // 
        this.deleteTableItem.Image = ((Image)(resources.GetObject(ResourceStrings.GetString(152868349))));
        this.deleteTableItem.Name = ResourceStrings.GetString(152868100);
        this.deleteTableItem.Size = new Size(281, 22);
        this.deleteTableItem.Text = ResourceStrings.GetString(152868137);
        this.deleteTableItem.Click += new EventHandler(this.deleteTableItem_Click);
        // 
        // HtmlEditor
        // 
        this.AutoScaleDimensions = new SizeF(6F, 13F);
        this.AutoScaleMode = AutoScaleMode.Font;
        this.BorderStyle = BorderStyle.FixedSingle;
        this.Controls.Add(this.tabControl);
        this.Name = ResourceStrings.GetString(152868186);
        this.Size = new Size(948, 187);
        this.Load += new EventHandler(this.Pad_Load);
        this.tabControl.ResumeLayout(false);
        this.tabPageWysiwyg.ResumeLayout(false);
        this.toolStripContainerForEditor.ContentPanel.ResumeLayout(false);
        this.toolStripContainerForEditor.TopToolStripPanel.ResumeLayout(false);
        this.toolStripContainerForEditor.TopToolStripPanel.PerformLayout();
        this.toolStripContainerForEditor.ResumeLayout(false);
        this.toolStripContainerForEditor.PerformLayout();
        this.browserPanel.ResumeLayout(false);
        this.sourcePanel.ResumeLayout(false);
        this.sourcePanel.PerformLayout();
        this.toolStrip.ResumeLayout(false);
        this.toolStrip.PerformLayout();
        this.tabPagePreview.ResumeLayout(false);
        this.tableContextMenu.ResumeLayout(false);
        this.ResumeLayout(false);
    }
    #endregion

    /// <summary>
    /// 주어진 2개의 마크업포인터 중 첫 번째가 두 번째의 왼쪽에 있는지 확인한다
    /// </summary>
    public static bool IsLeftOf(IMarkupPointer first, IMarkupPointer second)
    {
        // MSHTML returns BOOL through an out int, so the result is compared with TRUE instead of
        // being cast.
        int piRetVal;
        first.IsLeftOf(second, out piRetVal);
        return piRetVal == NativeMethods.TRUE;
    }

    /// <summary>
    /// Same pattern as IsLeftOf. The result is true also when both pointers sit at the same
    /// position.
    /// </summary>
    public static bool IsLeftOfOrEqual(IMarkupPointer first, IMarkupPointer second)
    {
        int piRetVal;
        first.IsLeftOfOrEqualTo(second, out piRetVal);
        return piRetVal == NativeMethods.TRUE;
    }

    public static bool IsEqual(IMarkupPointer first, IMarkupPointer second)
    {
        int piRetVal;
        first.IsEqualTo(second, out piRetVal);
        return piRetVal == NativeMethods.TRUE;
    }

    /// <summary>
    /// Mirror of IsLeftOfOrEqual. It is true when first is at or right of second.
    /// </summary>
    public static bool IsRightOfOrEqual(IMarkupPointer first, IMarkupPointer second)
    {
        int piRetVal;
        first.IsRightOfOrEqualTo(second, out piRetVal);
        return piRetVal == NativeMethods.TRUE;
    }

    public static bool IsRightOf(IMarkupPointer first, IMarkupPointer second)
    {
        int piRetVal;
        first.IsRightOf(second, out piRetVal);
        return piRetVal == NativeMethods.TRUE;
    }

    /// <summary>
    /// 웹 브라우저에서 HTML 문서를 위한 문서객체 모델을 가져옵니다.
    /// </summary>
    /// <returns>
    /// 문서객체모델을 반환합니다. 문서객체 모델이 유효하지 않으면 null 값을 반환합니다.
    /// </returns>
    public IHTMLDocument2 GetHtmlDocument()
    {
        // Returns null before the browser has a document. Members that dereference the result
        // directly need a loaded document.
        if (browser.Document == null || browser.Document.DomDocument == null)
        {
            return null;
        }
        // The as cast yields null if the DOM object does not expose IHTMLDocument2.
        return browser.Document.DomDocument as IHTMLDocument2;
    }

    public IHTMLElement GetSelectedElement()
    {
        // An empty element collection means there is nothing to select from. With no text range,
        // as for a control selection, the control range's common parent is used instead.
        if (GetHtmlDocument().all.length == 0)
        {
            // This dereferences GetHtmlDocument without a null check, so it needs a loaded
            // document.
            return null;
        }
        IHTMLTxtRange textRange = GetTextRange();
        if (textRange == null)
        {
            IHTMLControlRange controlRange = GetControlRange();
            return controlRange.commonParentElement();
        }
        // parentElement gives the smallest element that contains the whole text range.
        return textRange.parentElement();
    }

    protected bool HasSelectedTable()
    {
        // This is the test shared by most of the Can methods near the end of the class.
        return !(GetSelectedTable() == null);
    }

    /// <summary>
    /// 현재 선택되어있는 Range가 포함된 테이블의 행(tr)을 구한다.
    /// </summary>
    protected IHTMLTableRow GetSelectedTableRow()
    {
        if (GetSelectedTable() == null) return null;

        // A table selected as a control, or any other control selection, yields no row. Lookup
        // walks up only from a text range.
        if (IsTableControlSelected() || IsControlSelection())
        {
            return null;
        }
        // From here the lookup is the same as in GetSelectedTableCell, except that it stops at tr
        // instead of td or th.
        IHTMLTxtRange textRange = GetTextRange();
        IHTMLElement currentParent = textRange == null ? null : textRange.parentElement();
        while (currentParent != null)
        {
            // Walking up returns the nearest tr. Inside nested tables, this is the row of the
            // innermost table.
            string currentParentName = currentParent.tagName.ToLowerInvariant();
            if (currentParentName == "tr")
            {
                return currentParent as IHTMLTableRow;
            }
            currentParent = currentParent.parentElement;
        }
        return null;
    }

    /// <summary>
    /// 현재 선택된 캐럿의 위치가 포함되어 있는 셀을 반환한다.
    /// </summary>
    protected IHTMLTableCell GetSelectedTableCell()
    {
        if (GetSelectedTable() == null) return null;

        if (IsTableControlSelected() || IsControlSelection())
        {
            return null;
        }
        IHTMLTxtRange textRange = GetTextRange();
        IHTMLElement currentParent = textRange == null ? null : textRange.parentElement();
        while (currentParent != null)
        {
            string currentParentName = currentParent.tagName.ToLowerInvariant();
            // Both data cells and header cells count as cells.
            if (currentParentName == "td" || currentParentName == "th")
            {
                return currentParent as IHTMLTableCell;
            }
            currentParent = currentParent.parentElement;
        }
        return null;
    }

    /// <summary>
    /// 셀이 여러개인 경우 여러개의 셀을 가져온다.
    /// </summary>
    protected IHTMLTableCell[] GetSelectedTableCells()
    {
        List<IHTMLTableCell> list = new List<IHTMLTableCell>();
        if (GetSelectedTable() != null)
        {
            IMarkupPointer start;
            IMarkupPointer end;
            GetSelectionPointers(out start, out end);
            // left is the same pointer object as start, so the walk moves start as well.
            IMarkupPointer left = start;
            // The loop only ends because right() moves the pointer. The comparison relies on
            // GetSelectionPointers returning start at or left of end.
            while (IsLeftOfOrEqual(left, end))
            {
                // These out values describe what the pointer just crossed. Only EnterScope with an
                // element is used.
                _MARKUP_CONTEXT_TYPE contextType;
                IHTMLElement ppElementContext;
                int pcch = -1;
                ushort pchText;
                // Each call advances the pointer one token to the right. A pcch of -1 lets a whole
                // text run be passed in one step. An element is reported as EnterScope once, when
                // the pointer crosses its opening tag, so each cell is added once.
                left.right(NativeMethods.TRUE, out contextType, out ppElementContext, ref pcch, out pchText);
                // For example, for a selection running from inside cell A, through cell B, into
                // cell C, the pointer crosses the opening tags of B and C, so the list holds B and
                // C.
                if (ppElementContext != null && contextType == _MARKUP_CONTEXT_TYPE.CONTEXT_TYPE_EnterScope)
                {
                    string currentName = ppElementContext.tagName.ToLowerInvariant();
                    if (currentName == "td" || currentName == "th")
                    {
                        list.Add(ppElementContext as IHTMLTableCell);
                    }
                }
            }

            // If the walk entered no cell, as with a caret or a selection inside a single cell,
            // the nearest enclosing td or th is used instead. The result then holds at most one
            // cell, and it is empty when no table encloses the selection.
            if (list.Count <= 0)
            {
                IHTMLElement currentParent;
                if (IsControlSelection())
                {
                    IHTMLControlRange controlRange = GetControlRange();
                    // For a control selection, the first control is where the upward walk starts.
                    currentParent = controlRange.item(0);
                }
                else
                {
                    IHTMLTxtRange textRange = GetTextRange();
                    // A text selection inside one cell, or a bare caret, walks up from the range's
                    // parent element.
                    currentParent = textRange.parentElement();
                }
                while (currentParent != null)
                {
                    string currentParentName = currentParent.tagName.ToLowerInvariant();
                    if (currentParentName == "td" || currentParentName == "th")
                    {
                        list.Add(currentParent as IHTMLTableCell);
                        break;
                    }
                    currentParent = currentParent.parentElement;
                }
            }
        }
        // An empty array, never null, is returned when no table encloses the selection.
        return list.ToArray();
    }

    /// <summary>
    /// 선택된 행의 인덱스를 얻어온다.
    /// </summary>
    protected int GetSelectedRowIndex()
    {
        IHTMLTableRow row = GetSelectedTableRow();
        if (row != null)
        {
            // rowIndex counts across the whole table, not the enclosing section.
            return row.rowIndex;
        }
        return -1;
    }

    protected int GetSelectedCellIndex()
    {
        IHTMLTableCell cell = GetSelectedTableCell();
        if (cell != null)
        {
            // cellIndex is the position within the row's own cells collection.
            return cell.cellIndex;
        }
        return -1;
    }

    /// <summary>
    /// 선택된 테이블의 행의 수를 얻어온다.
    /// </summary>
    protected int GetTableRowCount()
    {
        // GetSelectedTable returns the IHTMLTable2 interface. The same object exposes rows through
        // IHTMLTable, hence the cast.
        IHTMLTable currentTable = GetSelectedTable() as IHTMLTable;
        if (currentTable == null)
        {
            // 0 is returned both for no enclosing table and for a table whose rows collection is
            // null.
            return 0;
        }
        IHTMLElementCollection rows = currentTable.rows;
        if (rows != null)
        {
            return rows.length;
        }
        return 0;
    }

    /// <summary>
    /// 선택된 행의 셀의 수를 구해온다.
    /// </summary>
    protected int GetRowCellCount()
    {
        IHTMLTableRow row = GetSelectedTableRow();
        if (row == null)
        {
            return 0;
        }
        // Only the caret row's cells are counted. Other rows may have a different count.
        IHTMLElementCollection cells = row.cells;
        if (cells != null)
        {
            return cells.length;
        }
        return 0;
    }

    public IHTMLTxtRange GetTextRange()
    {
        // Null comes back for no document or an empty element collection. For a control selection,
        // the as cast below also gives null.
        if (GetHtmlDocument() == null || GetHtmlDocument().all.length == 0)
        {
            return null;
        }
        IHTMLSelectionObject selection = GetHtmlDocument().selection;
        object obj = selection.createRange();
        IHTMLTxtRange range = obj as IHTMLTxtRange;
        return range;
    }

    /// <summary>
    /// 문서 본문 전체를 포함하는 텍스트 범위를 반환한다.
    /// </summary>
    public IHTMLTxtRange GetContentRange()
    {
        // The same document object also implements IMarkupServices, which supplies the pointers.
        IMarkupServices service = (IMarkupServices)GetHtmlDocument();
        IMarkupPointer pointer;
        service.CreateMarkupPointer(out pointer);
        IMarkupPointer pointer2;
        service.CreateMarkupPointer(out pointer2);
        // TRUE puts the first pointer at the start of the body content, and FALSE puts the second
        // at its end. The range then spans the whole body.
        IMarkupPointer2 pointer3 = (IMarkupPointer2)pointer;
        pointer3.MoveToContent(GetHtmlDocument().body, NativeMethods.TRUE);
        IMarkupPointer2 pointer4 = (IMarkupPointer2)pointer2;
        pointer4.MoveToContent(GetHtmlDocument().body, NativeMethods.FALSE);
        // The selection's range serves only as a container. MoveRangeToPointers then moves it to
        // span the body, and the user's selection itself is left as it was.
        IHTMLTxtRange source = (IHTMLTxtRange)GetHtmlDocument().selection.createRange();
        service.MoveRangeToPointers(pointer3, pointer4, source);
        return source;
    }

    public IHTMLControlRange GetControlRange()
    {
        if (GetHtmlDocument() == null || GetHtmlDocument().all.length == 0)
        {
            return null;
        }
        // This mirrors GetTextRange. For a text or empty selection, the as cast gives null here.
        IHTMLSelectionObject selection = GetHtmlDocument().selection;
        object obj = selection.createRange();
        IHTMLControlRange range = obj as IHTMLControlRange;
        return range;
    }

    public bool IsControlSelection()
    {
        // GetHtmlDocument is not null-checked here, so this and the two checks below need a loaded
        // document.
        IHTMLSelectionObject selection = GetHtmlDocument().selection;
        // MSHTML reports the selection type as "None", "Text" or "Control". It is lowercased
        // before comparing.
        string str = selection.type.ToLowerInvariant();
        return (str == "control");
    }

    public bool IsTextSelection()
    {
        IHTMLSelectionObject selection = GetHtmlDocument().selection;
        string str = selection.type.ToLowerInvariant();
        return (str == "text");
    }

    public bool IsNoneSelection()
    {
        IHTMLSelectionObject selection = GetHtmlDocument().selection;
        string str = selection.type.ToLowerInvariant();
        return (str == "none");
    }

    /// <summary>
    /// 테이블 자체가 컨트롤로 선택된 상태인지를 확인한다
    /// </summary>
    public bool IsTableControlSelected()
    {
        if (!IsControlSelection())
        {
            return false;
        }
        IHTMLControlRange range = GetControlRange();
        // An empty control range returns false before item(0) is read.
        if (range.length <= 0)
        {
            return false;
        }
        // Only the first control is checked. A multi-control selection counts as a table selection
        // when a table is its first item.
        IHTMLElement element = range.item(0);
        string str = element.tagName.ToLowerInvariant();
        return (str == "table");
    }

    /// <summary>
    /// 현재 선택된 영역이 포함된 table을 반환한다.
    /// </summary>
    protected IHTMLTable2 GetSelectedTable()
    {
        // A table selected as a control is returned directly. A control inside a table, such as an
        // image, walks up from that control. A text selection walks up from its parent element, so
        // the nearest enclosing table wins.
        if (IsTableControlSelected())
        {
            IHTMLControlRange range = GetControlRange();
            IHTMLElement controlElement = range.item(0);
            return controlElement as IHTMLTable2;
        }
        IHTMLElement parent;
        if (IsControlSelection())
        {
            IHTMLControlRange range2 = GetControlRange();
            parent = range2.item(0);
        }
        else
        {
            IHTMLTxtRange range3 = GetTextRange();
            // No text range, as for a null document, ends the walk at once with null.
            parent = range3 == null ? null : range3.parentElement();
        }
        while (parent != null)
        {
            string str = parent.tagName.ToLowerInvariant();
            if (str == "table")
            {
                return parent as IHTMLTable2;
            }
            parent = parent.parentElement;
        }
        return null;
    }

    /// <summary>
    /// 현재 선택된 영역을 매개변수로 주어진 html로 대체한다.
    /// </summary>
    public void ReplaceSelectionHtml(string html)
    {
        IHTMLControlRange range;
        if (IsControlSelection())
        {
            range = GetControlRange();
            // pasteHTML exists only on text ranges. A control selection is deleted first, so that
            // a text range can be taken at that spot.
            range.execCommand("Delete", false, null);
        }
        // For a selection of type None, the text range is the empty range at the caret, so the
        // html is inserted there.
        IHTMLTxtRange range2 = GetTextRange();
        range2.pasteHTML(html);
    }

    public string GetSelectedText()
    {
        IHTMLTxtRange textRange = GetTextRange();
        textRange.moveStart("character", -1);
        textRange.moveEnd("character", 1);
        return string.Empty;
    }

    /// <summary>
    /// 주어진 Element의 내용 앞으로 캐럿을 옮깁니다.
    /// </summary>
    protected void MoveCaretTo(IHTMLElement element)
    {
        // A null element leaves the caret where it is. insertRowItem_Click and appendRowItem_Click
        // pass null when the row's first item is not a cell.
        if (element == null)
        {
            return;
        }
        IMarkupServices service = (IMarkupServices)GetHtmlDocument();
        IMarkupPointer pointer;
        service.CreateMarkupPointer(out pointer);
        IMarkupPointer2 pointer2 = (IMarkupPointer2)pointer;
        // TRUE puts the pointer at the left edge of the element's content. The caret moves through
        // a display pointer, so the markup pointer is converted first.
        pointer2.MoveToContent(element, NativeMethods.TRUE);
        IDisplayServices services2 = (IDisplayServices)GetHtmlDocument();
        IDisplayPointer displayPointer;
        services2.CreateDisplayPointer(out displayPointer);
        displayPointer.MoveToMarkupPointer(pointer, null);
        IHTMLCaret caret;
        services2.GetCaret(out caret);
        // The second argument asks MSHTML to scroll the caret into view, and CARET_DIRECTION_SAME
        // keeps the caret's current direction.
        caret.MoveCaretToPointer(displayPointer, NativeMethods.TRUE, _CARET_DIRECTION.CARET_DIRECTION_SAME);
        // Show makes the caret visible, and its TRUE argument also scrolls it into view.
        caret.Show(NativeMethods.TRUE);
    }

    public void GetSelectionPointers(out IMarkupPointer start, out IMarkupPointer end)
    {
        // Both the container and the services come from the same document object through different
        // COM interfaces.
        IMarkupContainer container = (IMarkupContainer)GetHtmlDocument();
        IMarkupServices service = (IMarkupServices)GetHtmlDocument();
        service.CreateMarkupPointer(out start);
        service.CreateMarkupPointer(out end);
        // Both pointers are first placed in the document container, so they are positioned even
        // when the selection type matches no case below.
        start.MoveToContainer(container, NativeMethods.TRUE);
        end.MoveToContainer(container, NativeMethods.TRUE);
        // The type string is lowercased because the cases below compare in lowercase.
        string selectionType = GetHtmlDocument().selection.type.ToLowerInvariant();
        switch (selectionType)
        {
            case "none":
                IDisplayServices displayServices = (IDisplayServices)GetHtmlDocument();
                IHTMLCaret caret;
                displayServices.GetCaret(out caret);
                // Both pointers are moved to the caret, so start and end mark the same empty span.
                caret.MoveMarkupPointerToCaret(start);
                caret.MoveMarkupPointerToCaret(end);
                // With right gravity, content inserted exactly at start ends up on its left.
                start.SetGravity(_POINTER_GRAVITY.POINTER_GRAVITY_Right);
                break;
            case "text":
                IHTMLTxtRange textRange = (IHTMLTxtRange)GetHtmlDocument().selection.createRange();
                // MovePointersToRange places the pointers at the text range's two ends.
                service.MovePointersToRange(textRange, start, end);
                // Text ranges can come back reversed for a backward selection. Swapping them keeps
                // start at or left of end, which the cell walk in GetSelectedTableCells depends
                // on.
                if (IsRightOf(start, end))
                {
                    IMarkupPointer temp = start;
                    start = end;
                    end = temp;
                }
                // Right gravity on start is set after the swap, so it lands on whichever pointer
                // ends up on the left.
                start.SetGravity(_POINTER_GRAVITY.POINTER_GRAVITY_Right);
                break;
            case "control":
                IHTMLControlRange controlRange = GetHtmlDocument().selection.createRange() as IHTMLControlRange;
                if (controlRange != null && controlRange.length > 0)
                {
                    IHTMLElement first = controlRange.item(0);
                    // A control range may hold several elements. Start goes before the first one
                    // and end after the last one, so the span covers all of them.
                    IHTMLElement last = controlRange.item(controlRange.length - 1);
                    // ELEM_ADJ_BeforeBegin and ELEM_ADJ_AfterEnd place the pointers just outside
                    // the elements' tags, so the walk in GetSelectedTableCells crosses their
                    // opening tags.
                    start.MoveAdjacentToElement(first, _ELEMENT_ADJACENCY.ELEM_ADJ_BeforeBegin);
                    end.MoveAdjacentToElement(last, _ELEMENT_ADJACENCY.ELEM_ADJ_AfterEnd);
                }
                break;
        }
    }

    /// <summary>
    /// 커서가 포함된 위치의 HTML 문서 DOM Element를 반환합니다.
    /// </summary>
    public IHTMLElement GetCaretElement()
    {
        IHTMLDocument2 document2 = GetHtmlDocument();
        if (document2 == null)
        {
            return null;
        }
        IDisplayServices services = (IDisplayServices)document2;
        IHTMLCaret caret;
        services.GetCaret(out caret);
        // A document without a caret yields null here instead of failing on the markup pointer.
        if (caret == null)
        {
            return null;
        }
        IMarkupServices service2 = (IMarkupServices)document2;
        IMarkupPointer pointer;
        service2.CreateMarkupPointer(out pointer);
        // The pointer is moved to the caret's position in the markup.
        caret.MoveMarkupPointerToCaret(pointer);
        IHTMLElement element;
        // This gives the innermost element that contains the caret.
        pointer.CurrentScope(out element);
        return element;
    }

    public bool IsBoldActive()
    {
        // The unboxing cast needs queryCommandValue to return a boxed bool. Any other result makes
        // it throw. The same holds for the other Is...Active methods below.
        return (bool)GetHtmlDocument().queryCommandValue(ResourceStrings.GetString(152871185));
    }

    public bool IsUnderlineActive()
    {
        return (bool)GetHtmlDocument().queryCommandValue(ResourceStrings.GetString(152871178));
    }

    public bool IsItalicActive()
    {
        return (bool)GetHtmlDocument().queryCommandValue(ResourceStrings.GetString(152871194));
    }

    public bool IsSubscriptActive()
    {
        return (bool)GetHtmlDocument().queryCommandValue(ResourceStrings.GetString(152871057));
    }

    public bool IsSuperscriptActive()
    {
        return (bool)GetHtmlDocument().queryCommandValue(ResourceStrings.GetString(152871266));
    }

    public int GetFontSize()
    {
        object obj2 = GetHtmlDocument().queryCommandValue(ResourceStrings.GetString(152870950));
        // Any result that is not an int, such as null, gives 0.
        if (!(obj2 is int))
        {
            return 0;
        }
        return (int)obj2;
    }

    public string GetFontName()
    {
        // A null result comes back as null, while a non-string value makes the cast throw.
        return (string)GetHtmlDocument().queryCommandValue(ResourceStrings.GetString(152870999));
    }

    public bool IsBulletListActive()
    {
        return (bool)GetHtmlDocument().queryCommandValue(ResourceStrings.GetString(152871225));
    }

    public bool IsNumberedListActive()
    {
        return (bool)GetHtmlDocument().queryCommandValue(ResourceStrings.GetString(152871211));
    }

    public bool IsIndentActive()
    {
        return (bool)GetHtmlDocument().queryCommandValue(ResourceStrings.GetString(152871281));
    }

    private HtmlDocument GetBrowserDocument()
    {
        // Returns the WinForms wrapper. UpdateTableMenuItems, IsReady and CanCopyOrCut use it to
        // test for a loaded document.
        return browser.Document;
    }

    public bool CanUndo()
    {
        // GetHtmlDocument's result is not null-checked here, so this needs a loaded document.
        return GetHtmlDocument().queryCommandEnabled(ResourceStrings.GetString(152874552));
    }

    internal bool CanCopyOrCut()
    {
        // Copy and cut are allowed for a text selection or a bare caret, but not for a control
        // selection.
        return GetBrowserDocument() != null && Enabled == true && (IsTextSelection() || IsNoneSelection());
    }

    internal bool IsReady()
    {
        // This is the same test as CanCopyOrCut without the selection-type condition.
        return GetBrowserDocument() != null && Enabled == true;
    }

    internal bool IsAlwaysEnabled()
    {
        return true;
    }

    /// <summary>
    /// CanEditTable, CanInsertRowBelow, CanClearColumn, CanInsertRowAbove and CanInsertColumn all
    /// reduce to HasSelectedTable, so their menu items are enabled and disabled together.
    /// </summary>
    public bool CanEditTable()
    {
        return HasSelectedTable();
    }

    public bool CanInsertRowBelow()
    {
        return HasSelectedTable();
    }

    public bool CanClearColumn()
    {
        return HasSelectedTable();
    }

    public bool CanOpenTableDialog()
    {
        // Always true. The table dialog item stays enabled, though the table menu itself is only
        // shown when a table encloses the selection.
        return true;
    }

    public bool CanInsertRowAbove()
    {
        return HasSelectedTable();
    }

    public bool CanInsertColumn()
    {
        return HasSelectedTable();
    }

    public bool CanDeleteRow()
    {
        // These return false for any control selection, because GetSelectedTableCell returns null
        // then.
        return !(GetSelectedTableCell() == null);
    }

    public bool CanDeleteColumn()
    {
        return !(GetSelectedTableCell() == null);
    }

    public bool CanDeleteTable()
    {
        // This is the same test as HasSelectedTable, so a table selected as a control also allows
        // deletion.
        return !(GetSelectedTable() == null);
    }

    public bool CanEditRow()
    {
        // False for any control selection, since GetSelectedTableRow returns null then.
        return !(GetSelectedTableRow() == null);
    }

    public bool CanEditColumn()
    {
        return !(GetSelectedTableCell() == null);
    }

    public bool CanEditSelectedCells()
    {
        // GetSelectedTableCells walks the selection with markup pointers and never returns null,
        // so the Length test decides the result.
        IHTMLTableCell[] cells = GetSelectedTableCells();
        return cells != null && cells.Length > 0;
    }
}
