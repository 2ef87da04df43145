// Stands in for System.Windows.Forms.WebBrowser and its HtmlDocument, which need IE's HTML engine:
// Mono's WebBrowser has none (its Document stays null). Declared in the global namespace under
// the names the program's files use, so HtmlEditor and BrowserView get this control. It holds
// one document (mshtml.HTMLDocumentClass, stubs/Mshtml.cs) whose body Navigate fills from a local
// file (about:blank and any other address give an empty page), raises DocumentCompleted after
// each Navigate, and shows the body's text line by line (a click puts the caret in the element
// clicked); it has no styles, no typing and runs no script.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

/// <summary>
/// A browser control holding one HTML document.
/// </summary>
public class WebBrowser : Control
{
    private readonly HtmlDocument document = new HtmlDocument();
    private Uri url;
    private bool completedPending;
    private readonly List<KeyValuePair<Rectangle, mshtml.HTMLNode>> boxes = new List<KeyValuePair<Rectangle, mshtml.HTMLNode>>();

    public event WebBrowserDocumentCompletedEventHandler DocumentCompleted;

    public WebBrowser()
    {
        SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.UserPaint | ControlStyles.Selectable, true);
        BackColor = SystemColors.Window;
        document.Dom.Changed = Invalidate;
    }

    /// <summary>
    /// The document shown; it is the same object after every Navigate.
    /// </summary>
    public HtmlDocument Document
    {
        get { return document; }
    }

    public bool ScriptErrorsSuppressed { get; set; }

    /// <summary>
    /// The address of the page shown; setting it navigates there.
    /// </summary>
    public Uri Url
    {
        get { return url; }
        set { Navigate(value == null ? string.Empty : value.OriginalString); }
    }

    /// <summary>
    /// Loads the page at a local path or file: address into the document; an empty address,
    /// about:blank, or one that is not a readable file gives an empty page. DocumentCompleted
    /// follows once the control's messages run.
    /// </summary>
    public void Navigate(string urlString)
    {
        string html = string.Empty;
        Uri target = null;
        if (string.IsNullOrEmpty(urlString) || urlString.Equals("about:blank", StringComparison.OrdinalIgnoreCase))
        {
            target = new Uri("about:blank");
        }
        else
        {
            string path = urlString;
            if (!File.Exists(path) && Uri.TryCreate(urlString, UriKind.Absolute, out target) && target.IsFile)
            {
                path = target.LocalPath;
            }
            if (File.Exists(path))
            {
                html = File.ReadAllText(path);
                Uri.TryCreate(Path.GetFullPath(path), UriKind.Absolute, out target);
            }
            if (target == null)
            {
                target = new Uri("about:blank");
            }
        }
        url = target;
        document.Dom.Load(html);
        Invalidate();
        if (IsHandleCreated)
        {
            BeginInvoke(new Action(RaiseDocumentCompleted));
        }
        else
        {
            completedPending = true;
        }
    }

    /// <summary>
    /// Nothing loads in the background, so there is nothing to stop.
    /// </summary>
    public void Stop()
    {
    }

    private void RaiseDocumentCompleted()
    {
        if (DocumentCompleted != null)
        {
            DocumentCompleted(this, new WebBrowserDocumentCompletedEventArgs(url));
        }
    }

    protected override void OnHandleCreated(EventArgs e)
    {
        base.OnHandleCreated(e);
        if (completedPending)
        {
            completedPending = false;
            BeginInvoke(new Action(RaiseDocumentCompleted));
        }
    }

    protected override void OnPaint(PaintEventArgs e)
    {
        base.OnPaint(e);
        boxes.Clear();
        Point place = new Point(4, 4);
        int lineHeight = Font.Height;
        Layout(e.Graphics, document.Dom.Body, ref place, lineHeight);
        mshtml.IHTMLElement caret = ((mshtml.IHTMLTxtRange)document.Dom.createRange()).parentElement();
        foreach (KeyValuePair<Rectangle, mshtml.HTMLNode> box in boxes)
        {
            if (box.Value == caret && caret != document.Dom.Body)
            {
                e.Graphics.DrawRectangle(SystemPens.Highlight, box.Key);
            }
        }
    }

    /// <summary>
    /// Writes the text of the node's children line by line: a new line at br and around blocks
    /// and rows, cells side by side. Each text run, empty cell and image is kept as a box with the
    /// element it belongs to, so a click can find it.
    /// </summary>
    private void Layout(Graphics graphics, mshtml.HTMLNode node, ref Point place, int lineHeight)
    {
        foreach (mshtml.HTMLNode child in node.Children)
        {
            if (!child.IsElement)
            {
                string text = child.Text.Replace("\r", string.Empty).Replace("\n", " ");
                if (text.Trim().Length == 0)
                {
                    continue;
                }
                // Trailing spaces are measured too: the width of text and a dot, less the dot's.
                Size size = TextRenderer.MeasureText(graphics, text + ".", Font, Size.Empty, TextFormatFlags.NoPadding);
                size.Width -= TextRenderer.MeasureText(graphics, ".", Font, Size.Empty, TextFormatFlags.NoPadding).Width;
                if (place.X > 4 && place.X + size.Width > Width - 4)
                {
                    place = new Point(4, place.Y + lineHeight);
                }
                TextRenderer.DrawText(graphics, text, Font, place, ForeColor, TextFormatFlags.NoPadding);
                boxes.Add(new KeyValuePair<Rectangle, mshtml.HTMLNode>(new Rectangle(place, size), node));
                place.X += size.Width;
                continue;
            }
            string tag = child.Tag;
            bool block = tag == "p" || tag == "div" || tag == "tr" || tag == "li" || tag == "table" || tag == "ul" || tag == "ol" ||
                tag == "blockquote" || tag == "pre" || (tag.Length == 2 && tag[0] == 'h' && char.IsDigit(tag[1]));
            if (tag == "br" || (block && place.X > 4))
            {
                place = new Point(4, place.Y + lineHeight);
            }
            if (tag == "td" || tag == "th")
            {
                place.X += 12;
                Rectangle cell = new Rectangle(place.X - 4, place.Y, 24, lineHeight);
                boxes.Add(new KeyValuePair<Rectangle, mshtml.HTMLNode>(cell, child));
                int start = place.X;
                Layout(graphics, child, ref place, lineHeight);
                place.X = Math.Max(place.X, start + 16);
                continue;
            }
            if (tag == "img" || tag == "hr")
            {
                Rectangle mark = new Rectangle(place.X, place.Y + 2, 16, lineHeight - 4);
                graphics.DrawRectangle(SystemPens.GrayText, mark);
                boxes.Add(new KeyValuePair<Rectangle, mshtml.HTMLNode>(mark, node));
                place.X += 20;
                continue;
            }
            if (tag == "head" || tag == "script" || tag == "style")
            {
                continue;
            }
            Layout(graphics, child, ref place, lineHeight);
            if (block && place.X > 4)
            {
                place = new Point(4, place.Y + lineHeight);
            }
        }
    }

    /// <summary>
    /// A left click puts the caret at the start of the element whose text or cell is under the
    /// mouse (the end of the body elsewhere); a right click raises ContextMenuShowing.
    /// </summary>
    protected override void OnMouseDown(MouseEventArgs e)
    {
        base.OnMouseDown(e);
        Focus();
        if (e.Button == MouseButtons.Left)
        {
            mshtml.HTMLNode target = null;
            foreach (KeyValuePair<Rectangle, mshtml.HTMLNode> box in boxes)
            {
                if (box.Key.Contains(e.Location))
                {
                    target = box.Value;
                }
            }
            mshtml.IDisplayPointer pointer;
            document.Dom.CreateDisplayPointer(out pointer);
            if (target != null)
            {
                ((mshtml.IMarkupPointer2)pointer).MoveToContent(target, 1);
            }
            else
            {
                ((mshtml.IMarkupPointer2)pointer).MoveToContent(document.Dom.Body, 0);
            }
            document.Dom.MoveCaretToPointer(pointer, 1, mshtml._CARET_DIRECTION.CARET_DIRECTION_SAME);
            Invalidate();
        }
        else if (e.Button == MouseButtons.Right)
        {
            document.OnContextMenuShowing(this);
        }
    }
}

/// <summary>
/// The document of the stand-in WebBrowser, with the members HtmlEditor calls.
/// </summary>
public sealed class HtmlDocument
{
    internal readonly mshtml.HTMLDocumentClass Dom = new mshtml.HTMLDocumentClass();
    private readonly Element body;

    public event HtmlElementEventHandler ContextMenuShowing;

    public HtmlDocument()
    {
        body = new Element(Dom.Body);
    }

    /// <summary>
    /// The document as its mshtml interfaces (IHTMLDocument2 and the others).
    /// </summary>
    public object DomDocument
    {
        get { return Dom; }
    }

    public Element Body
    {
        get { return body; }
    }

    /// <summary>
    /// The elements with the given tag name, in document order.
    /// </summary>
    public List<Element> GetElementsByTagName(string tagName)
    {
        List<Element> list = new List<Element>();
        mshtml.IHTMLElementCollection all = Dom.all;
        for (int i = 0; i < all.length; i++)
        {
            mshtml.HTMLNode node = (mshtml.HTMLNode)all.item(i, i);
            if (string.Equals(node.tagName, tagName, StringComparison.OrdinalIgnoreCase))
            {
                list.Add(new Element(node));
            }
        }
        return list;
    }

    internal void OnContextMenuShowing(object sender)
    {
        if (ContextMenuShowing != null)
        {
            ContextMenuShowing(sender, new HtmlElementEventArgs());
        }
    }

    /// <summary>
    /// An element of the document.
    /// </summary>
    public sealed class Element
    {
        private readonly mshtml.HTMLNode node;

        /// <summary>
        /// Keys typed into the page; the stand-in takes no typing, so it is not raised.
        /// </summary>
        public event System.Windows.Forms.HtmlElementEventHandler KeyDown;

        internal Element(mshtml.HTMLNode node)
        {
            this.node = node;
        }

        /// <summary>
        /// The attribute's value, or an empty string when the element has none.
        /// </summary>
        public string GetAttribute(string attributeName)
        {
            return Convert.ToString(node.getAttribute(attributeName, 0));
        }
    }
}

/// <summary>
/// The event data of ContextMenuShowing; setting ReturnValue to false keeps a browser's own menu
/// away (the stand-in has none).
/// </summary>
public sealed class HtmlElementEventArgs : EventArgs
{
    public bool ReturnValue { get; set; }
}

public delegate void HtmlElementEventHandler(object sender, HtmlElementEventArgs e);
