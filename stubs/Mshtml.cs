// Stands in for IE's HTML engine as seen through the Microsoft.mshtml interop assembly (mshtml
// namespace), which is not on this machine: only the interfaces and members HtmlEditor,
// TableDialog2 and CellPropertiesDialog call, on a plain document tree that holds the HTML.
// Calls act on that tree where the act is plain (body innerHTML/innerText, inserting HTML at the
// caret, table rows and cells, attributes, markup pointers over the tree); editing commands by
// name are not carried out (only SelectAll), and nothing is laid out or rendered.
using System;
using System.Collections.Generic;
using System.Net;
using System.Text;

namespace mshtml
{
    /// <summary>
    /// Keeps an HTML page as a tree of HTMLNode objects owned by one HTMLDocumentClass, which also
    /// serves as its selection, caret, markup services and display services. HtmlParser turns HTML
    /// strings into detached nodes, and the innerHTML, outerHTML and pasteHTML setters and Load
    /// insert those nodes into the tree. A MarkupPointer is a place in the tree, stored as a
    /// container and a child index, and it serves as both a markup pointer and a display pointer.
    /// Insert, Detach and replacing children run the document's Changed callback.
    /// </summary>
    public enum _POINTER_GRAVITY
    {
        POINTER_GRAVITY_Right = 1
    }

    public enum _ELEMENT_ADJACENCY
    {
        ELEM_ADJ_BeforeBegin = 0,
        ELEM_ADJ_AfterEnd = 3
    }

    public enum _MARKUP_CONTEXT_TYPE
    {
        CONTEXT_TYPE_None = 0,
        CONTEXT_TYPE_Text = 1,
        CONTEXT_TYPE_EnterScope = 2,
        CONTEXT_TYPE_ExitScope = 3,
        CONTEXT_TYPE_NoScope = 4
    }

    public enum _CARET_DIRECTION
    {
        CARET_DIRECTION_SAME = 1
    }

    public interface IHTMLDocument2
    {
        IHTMLElementCollection all { get; }
        IHTMLElement body { get; }
        string designMode { get; set; }
        IHTMLSelectionObject selection { get; }
        bool execCommand(string cmdID, bool showUI, object value);
        object queryCommandValue(string cmdID);
        bool queryCommandEnabled(string cmdID);
        IHTMLElement createElement(string eTag);
    }

    public interface IHTMLElement
    {
        object getAttribute(string strAttributeName, int lFlags);
        void setAttribute(string strAttributeName, object AttributeValue, int lFlags);
        string innerHTML { get; set; }
        string innerText { get; set; }
        string outerHTML { get; set; }
        IHTMLElement parentElement { get; }
        string tagName { get; }
    }

    public interface IHTMLElementCollection
    {
        int length { get; }
        object item(object name, object index);
    }

    public interface IHTMLTable
    {
        object border { get; set; }
        object cellPadding { get; set; }
        object cellSpacing { get; set; }
        IHTMLElementCollection rows { get; }
        object insertRow(int index);
        void deleteRow(int index);
    }

    public interface IHTMLTable2
    {
    }

    public interface IHTMLTableRow
    {
        IHTMLElementCollection cells { get; }
        object insertCell(int index);
        void deleteCell(int index);
        int rowIndex { get; }
    }

    public interface IHTMLTableCell
    {
        string align { get; set; }
        string vAlign { get; set; }
        bool noWrap { get; set; }
        int colSpan { get; set; }
        int cellIndex { get; }
    }

    public interface IHTMLTxtRange
    {
        void collapse(bool Start);
        int moveStart(string Unit, int Count);
        int moveEnd(string Unit, int Count);
        IHTMLElement parentElement();
        void pasteHTML(string html);
        void select();
    }

    public interface IHTMLControlRange
    {
        IHTMLElement commonParentElement();
        bool execCommand(string cmdID, bool showUI, object value);
        IHTMLElement item(int index);
        int length { get; }
    }

    public interface IHTMLSelectionObject
    {
        object createRange();
        string type { get; }
    }

    public interface IHTMLDOMNode
    {
        IHTMLDOMNode removeNode(bool fDeep);
        IHTMLDOMNode replaceNode(IHTMLDOMNode replacement);
    }

    public interface IHTMLDOMNode2
    {
        object ownerDocument { get; }
    }

    public interface IMarkupContainer
    {
    }

    public interface IMarkupPointer
    {
        void IsEqualTo(IMarkupPointer pPointerThat, out int pfAreEqual);
        void IsLeftOf(IMarkupPointer pPointerThat, out int pfResult);
        void IsLeftOfOrEqualTo(IMarkupPointer pPointerThat, out int pfResult);
        void IsRightOf(IMarkupPointer pPointerThat, out int pfResult);
        void IsRightOfOrEqualTo(IMarkupPointer pPointerThat, out int pfResult);
        void CurrentScope(out IHTMLElement ppElemCurrent);
        void MoveAdjacentToElement(IHTMLElement pElement, _ELEMENT_ADJACENCY eAdj);
        void MoveToContainer(IMarkupContainer pContainer, int fAtStart);
        void SetGravity(_POINTER_GRAVITY Gravity);
        void right(int fMove, out _MARKUP_CONTEXT_TYPE pContext, out IHTMLElement ppElement, ref int pcch, out ushort pchText);
    }

    public interface IMarkupPointer2 : IMarkupPointer
    {
        void MoveToContent(IHTMLElement pIElement, int fAtStart);
    }

    public interface IMarkupServices
    {
        void CreateMarkupPointer(out IMarkupPointer ppPointer);
        void MovePointersToRange(IHTMLTxtRange pIRange, IMarkupPointer pPointerStart, IMarkupPointer pPointerFinish);
        void MoveRangeToPointers(IMarkupPointer pPointerStart, IMarkupPointer pPointerFinish, IHTMLTxtRange pIRange);
    }

    public interface IDisplayPointer
    {
        void MoveToMarkupPointer(IMarkupPointer pPointer, IDisplayPointer pDispLineContext);
    }

    public interface IHTMLCaret
    {
        void MoveCaretToPointer(IDisplayPointer pDispPointer, int fScrollIntoView, _CARET_DIRECTION eDir);
        void MoveMarkupPointerToCaret(IMarkupPointer pIMarkupPointer);
        void Show(int fScrollIntoView);
    }

    public interface IDisplayServices
    {
        void CreateDisplayPointer(out IDisplayPointer ppDispPointer);
        void GetCaret(out IHTMLCaret ppCaret);
    }

    /// <summary>
    /// A node of the document tree: an element, or a text run when Tag is null.
    /// </summary>
    public sealed class HTMLNode : IHTMLElement, IHTMLTable, IHTMLTable2, IHTMLTableRow, IHTMLTableCell, IHTMLDOMNode, IHTMLDOMNode2
    {
        private static readonly HashSet<string> VoidTags = new HashSet<string>(StringComparer.OrdinalIgnoreCase)
        {
            "area", "base", "br", "col", "embed", "hr", "img", "input", "link", "meta", "param", "source", "wbr"
        };

        private static readonly HashSet<string> BlockTags = new HashSet<string>(StringComparer.OrdinalIgnoreCase)
        {
            "p", "div", "li", "tr", "h1", "h2", "h3", "h4", "h5", "h6", "blockquote", "table", "ul", "ol", "pre"
        };

        internal readonly HTMLDocumentClass Owner;
        internal readonly string Tag;
        internal string Text;
        internal HTMLNode Parent;
        internal readonly List<HTMLNode> Children = new List<HTMLNode>();
        internal readonly List<KeyValuePair<string, string>> Attributes = new List<KeyValuePair<string, string>>();

        internal HTMLNode(HTMLDocumentClass owner, string tag, string text)
        {
            Owner = owner;
            Tag = tag == null ? null : tag.ToLowerInvariant();
            Text = text;
        }

        internal bool IsElement
        {
            get { return Tag != null; }
        }

        internal bool IsVoid
        {
            get { return Tag != null && VoidTags.Contains(Tag); }
        }

        internal void Append(HTMLNode child)
        {
            Insert(Children.Count, child);
        }

        internal void Insert(int index, HTMLNode child)
        {
            child.Detach();
            child.Parent = this;
            Children.Insert(index, child);
            Owner.OnChanged();
        }

        internal void Detach()
        {
            if (Parent != null)
            {
                Parent.Children.Remove(this);
                Parent = null;
                Owner.OnChanged();
            }
        }

        internal int IndexInParent()
        {
            return Parent == null ? -1 : Parent.Children.IndexOf(this);
        }

        internal void Descendants(List<HTMLNode> list, Func<HTMLNode, bool> match, Func<HTMLNode, bool> descend)
        {
            foreach (HTMLNode child in Children)
            {
                if (match(child))
                {
                    list.Add(child);
                }
                if (descend(child))
                {
                    child.Descendants(list, match, descend);
                }
            }
        }

        /// <summary>
        /// The element's attribute, or null when it has none by that name.
        /// </summary>
        internal string Attribute(string name)
        {
            foreach (KeyValuePair<string, string> pair in Attributes)
            {
                if (string.Equals(pair.Key, name, StringComparison.OrdinalIgnoreCase))
                {
                    return pair.Value;
                }
            }
            return null;
        }

        internal void SetAttribute(string name, string value)
        {
            for (int i = 0; i < Attributes.Count; i++)
            {
                if (string.Equals(Attributes[i].Key, name, StringComparison.OrdinalIgnoreCase))
                {
                    if (value == null)
                    {
                        Attributes.RemoveAt(i);
                    }
                    else
                    {
                        Attributes[i] = new KeyValuePair<string, string>(Attributes[i].Key, value);
                    }
                    return;
                }
            }
            if (value != null)
            {
                Attributes.Add(new KeyValuePair<string, string>(name.ToLowerInvariant(), value));
            }
        }

        internal void Write(StringBuilder html)
        {
            if (!IsElement)
            {
                html.Append(Encode(Text, false));
                return;
            }
            html.Append('<').Append(Tag);
            foreach (KeyValuePair<string, string> pair in Attributes)
            {
                html.Append(' ').Append(pair.Key).Append("=\"").Append(Encode(pair.Value, true)).Append('"');
            }
            html.Append('>');
            if (IsVoid)
            {
                return;
            }
            foreach (HTMLNode child in Children)
            {
                child.Write(html);
            }
            html.Append("</").Append(Tag).Append('>');
        }

        private void WriteText(StringBuilder text)
        {
            if (!IsElement)
            {
                text.Append(Text);
                return;
            }
            if (Tag == "br")
            {
                text.Append("\r\n");
                return;
            }
            if (Tag == "td" || Tag == "th")
            {
                if (IndexInParent() > 0)
                {
                    text.Append('\t');
                }
            }
            foreach (HTMLNode child in Children)
            {
                child.WriteText(text);
            }
            if (BlockTags.Contains(Tag) && text.Length > 0 && !EndsWithNewLine(text))
            {
                text.Append("\r\n");
            }
        }

        private static bool EndsWithNewLine(StringBuilder text)
        {
            return text[text.Length - 1] == '\n';
        }

        private static string Encode(string text, bool attribute)
        {
            text = (text ?? string.Empty).Replace("&", "&amp;").Replace("<", "&lt;").Replace(">", "&gt;").Replace("\u00A0", "&nbsp;");
            return attribute ? text.Replace("\"", "&quot;") : text;
        }

        private void ReplaceChildren(IEnumerable<HTMLNode> nodes)
        {
            foreach (HTMLNode child in Children)
            {
                child.Parent = null;
            }
            Children.Clear();
            Owner.OnChanged();
            foreach (HTMLNode node in new List<HTMLNode>(nodes))
            {
                Append(node);
            }
        }

        private HTMLNode Table()
        {
            HTMLNode node = Parent;
            while (node != null && node.Tag != "table")
            {
                node = node.Parent;
            }
            return node;
        }

        private List<HTMLNode> Rows()
        {
            List<HTMLNode> rows = new List<HTMLNode>();
            Descendants(rows, n => n.Tag == "tr", n => n.IsElement && n.Tag != "table");
            return rows;
        }

        private List<HTMLNode> Cells()
        {
            return Children.FindAll(n => n.Tag == "td" || n.Tag == "th");
        }

        /// <summary>
        /// Takes the node at index out of the tree; -1 is the last node, and an index out of range
        /// does nothing.
        /// </summary>
        private static void RemoveAt(List<HTMLNode> list, int index)
        {
            if (index == -1)
            {
                index = list.Count - 1;
            }
            if (index >= 0 && index < list.Count)
            {
                list[index].Detach();
            }
        }

        public object getAttribute(string strAttributeName, int lFlags)
        {
            return Attribute(strAttributeName);
        }

        public void setAttribute(string strAttributeName, object AttributeValue, int lFlags)
        {
            SetAttribute(strAttributeName, AttributeValue == null ? null : Convert.ToString(AttributeValue));
        }

        public string innerHTML
        {
            get
            {
                StringBuilder html = new StringBuilder();
                foreach (HTMLNode child in Children)
                {
                    child.Write(html);
                }
                return html.ToString();
            }
            set { ReplaceChildren(HtmlParser.Parse(Owner, value)); }
        }

        public string innerText
        {
            get
            {
                StringBuilder text = new StringBuilder();
                foreach (HTMLNode child in Children)
                {
                    child.WriteText(text);
                }
                return text.ToString().TrimEnd('\r', '\n');
            }
            set
            {
                List<HTMLNode> nodes = new List<HTMLNode>();
                string[] lines = (value ?? string.Empty).Replace("\r\n", "\n").Split('\n');
                for (int i = 0; i < lines.Length; i++)
                {
                    if (i > 0)
                    {
                        nodes.Add(new HTMLNode(Owner, "br", null));
                    }
                    if (lines[i].Length > 0)
                    {
                        nodes.Add(new HTMLNode(Owner, null, lines[i]));
                    }
                }
                ReplaceChildren(nodes);
            }
        }

        public string outerHTML
        {
            get
            {
                StringBuilder html = new StringBuilder();
                Write(html);
                return html.ToString();
            }
            set
            {
                HTMLNode parent = Parent;
                if (parent == null)
                {
                    return;
                }
                int index = IndexInParent();
                Detach();
                foreach (HTMLNode node in HtmlParser.Parse(Owner, value))
                {
                    parent.Insert(index++, node);
                }
            }
        }

        public IHTMLElement parentElement
        {
            get { return Parent != null && Parent.IsElement ? Parent : null; }
        }

        public string tagName
        {
            get { return IsElement ? Tag.ToUpperInvariant() : string.Empty; }
        }

        public object border
        {
            get { return Attribute("border") ?? string.Empty; }
            set { SetAttribute("border", Convert.ToString(value)); }
        }

        public object cellPadding
        {
            get { return Attribute("cellpadding") ?? string.Empty; }
            set { SetAttribute("cellpadding", Convert.ToString(value)); }
        }

        public object cellSpacing
        {
            get { return Attribute("cellspacing") ?? string.Empty; }
            set { SetAttribute("cellspacing", Convert.ToString(value)); }
        }

        public IHTMLElementCollection rows
        {
            get { return new HTMLNodeList(Rows()); }
        }

        /// <summary>
        /// Inserts an empty row before the row at index, or after the last row for -1 or the row
        /// count; a table with no rows gets a tbody to hold it.
        /// </summary>
        public object insertRow(int index)
        {
            List<HTMLNode> list = Rows();
            if (index < -1 || index > list.Count)
            {
                throw new ArgumentOutOfRangeException("index");
            }
            HTMLNode row = new HTMLNode(Owner, "tr", null);
            if (index >= 0 && index < list.Count)
            {
                list[index].Parent.Insert(list[index].IndexInParent(), row);
            }
            else if (list.Count > 0)
            {
                HTMLNode last = list[list.Count - 1];
                last.Parent.Insert(last.IndexInParent() + 1, row);
            }
            else
            {
                HTMLNode body = Children.Find(n => n.Tag == "tbody");
                if (body == null)
                {
                    body = new HTMLNode(Owner, "tbody", null);
                    Append(body);
                }
                body.Append(row);
            }
            return row;
        }

        /// <summary>
        /// Removes the row at index; -1 removes the last row.
        /// </summary>
        public void deleteRow(int index)
        {
            RemoveAt(Rows(), index);
        }

        public IHTMLElementCollection cells
        {
            get { return new HTMLNodeList(Cells()); }
        }

        /// <summary>
        /// Inserts an empty td before the cell at index, or at the end for -1 or the cell count.
        /// </summary>
        public object insertCell(int index)
        {
            List<HTMLNode> list = Cells();
            if (index < -1 || index > list.Count)
            {
                throw new ArgumentOutOfRangeException("index");
            }
            HTMLNode cell = new HTMLNode(Owner, "td", null);
            if (index >= 0 && index < list.Count)
            {
                Insert(list[index].IndexInParent(), cell);
            }
            else
            {
                Append(cell);
            }
            return cell;
        }

        /// <summary>
        /// Removes the cell at index; -1 removes the last cell.
        /// </summary>
        public void deleteCell(int index)
        {
            RemoveAt(Cells(), index);
        }

        /// <summary>
        /// The row's index among all rows of its table.
        /// </summary>
        public int rowIndex
        {
            get
            {
                HTMLNode table = Table();
                return table == null ? -1 : table.Rows().IndexOf(this);
            }
        }

        public string align
        {
            get { return Attribute("align") ?? string.Empty; }
            set { SetAttribute("align", value); }
        }

        public string vAlign
        {
            get { return Attribute("valign") ?? string.Empty; }
            set { SetAttribute("valign", value); }
        }

        public bool noWrap
        {
            get { return Attribute("nowrap") != null; }
            set { SetAttribute("nowrap", value ? "nowrap" : null); }
        }

        public int colSpan
        {
            get
            {
                int span;
                return int.TryParse(Attribute("colspan"), out span) && span > 0 ? span : 1;
            }
            set { SetAttribute("colspan", value.ToString()); }
        }

        /// <summary>
        /// The cell's index among its row's cells.
        /// </summary>
        public int cellIndex
        {
            get { return Parent == null ? -1 : Parent.Cells().IndexOf(this); }
        }

        /// <summary>
        /// Takes the node out of the tree; without fDeep its children stay in its place.
        /// </summary>
        public IHTMLDOMNode removeNode(bool fDeep)
        {
            HTMLNode parent = Parent;
            if (parent != null)
            {
                int index = IndexInParent();
                Detach();
                if (!fDeep)
                {
                    foreach (HTMLNode child in new List<HTMLNode>(Children))
                    {
                        parent.Insert(index++, child);
                    }
                }
            }
            return this;
        }

        /// <summary>
        /// Puts the replacement in this node's place and returns this node.
        /// </summary>
        public IHTMLDOMNode replaceNode(IHTMLDOMNode replacement)
        {
            HTMLNode node = (HTMLNode)replacement;
            HTMLNode parent = Parent;
            if (parent != null)
            {
                int index = IndexInParent();
                Detach();
                parent.Insert(index, node);
            }
            return this;
        }

        public object ownerDocument
        {
            get { return Owner; }
        }
    }

    /// <summary>
    /// A list of nodes seen as an element collection.
    /// </summary>
    public sealed class HTMLNodeList : IHTMLElementCollection
    {
        private readonly List<HTMLNode> nodes;

        internal HTMLNodeList(List<HTMLNode> nodes)
        {
            this.nodes = nodes;
        }

        public int length
        {
            get { return nodes.Count; }
        }

        /// <summary>
        /// The node at the index given as name (a number); null when out of range.
        /// </summary>
        public object item(object name, object index)
        {
            // Only a number given as name is read, and index is ignored. The library also takes an
            // id or name string there and uses index to pick among several matches; here a
            // non-numeric string makes Convert.ToInt32 throw.
            int i = Convert.ToInt32(name);
            return i >= 0 && i < nodes.Count ? nodes[i] : null;
        }
    }

    /// <summary>
    /// A place in the tree: before child Index of Container. Markup and display pointers.
    /// </summary>
    public sealed class MarkupPointer : IMarkupPointer2, IDisplayPointer
    {
        internal HTMLNode Container;
        internal int Index;

        internal MarkupPointer(HTMLNode container, int index)
        {
            Container = container;
            Index = index;
        }

        internal void MoveTo(MarkupPointer other)
        {
            Container = other.Container;
            Index = other.Index;
        }

        /// <summary>
        /// Compares places in document order: negative when this one is left of the other.
        /// </summary>
        internal int Compare(MarkupPointer other)
        {
            List<int> a = Path();
            List<int> b = other.Path();
            for (int i = 0; i < Math.Min(a.Count, b.Count); i++)
            {
                if (a[i] != b[i])
                {
                    return a[i] < b[i] ? -1 : 1;
                }
            }
            return a.Count == b.Count ? 0 : (a.Count < b.Count ? -1 : 1);
        }

        private List<int> Path()
        {
            List<int> path = new List<int> { Index };
            HTMLNode node = Container;
            while (node.Parent != null)
            {
                path.Insert(0, node.IndexInParent());
                node = node.Parent;
            }
            return path;
        }

        private static int Bool(bool value)
        {
            return value ? 1 : 0;
        }

        public void IsEqualTo(IMarkupPointer pPointerThat, out int pfAreEqual)
        {
            pfAreEqual = Bool(Compare((MarkupPointer)pPointerThat) == 0);
        }

        public void IsLeftOf(IMarkupPointer pPointerThat, out int pfResult)
        {
            pfResult = Bool(Compare((MarkupPointer)pPointerThat) < 0);
        }

        public void IsLeftOfOrEqualTo(IMarkupPointer pPointerThat, out int pfResult)
        {
            pfResult = Bool(Compare((MarkupPointer)pPointerThat) <= 0);
        }

        public void IsRightOf(IMarkupPointer pPointerThat, out int pfResult)
        {
            pfResult = Bool(Compare((MarkupPointer)pPointerThat) > 0);
        }

        public void IsRightOfOrEqualTo(IMarkupPointer pPointerThat, out int pfResult)
        {
            pfResult = Bool(Compare((MarkupPointer)pPointerThat) >= 0);
        }

        public void CurrentScope(out IHTMLElement ppElemCurrent)
        {
            ppElemCurrent = Container.IsElement ? Container : null;
        }

        /// <summary>
        /// Moves just before (BeforeBegin) or just after (AfterEnd) the element.
        /// </summary>
        public void MoveAdjacentToElement(IHTMLElement pElement, _ELEMENT_ADJACENCY eAdj)
        {
            HTMLNode node = (HTMLNode)pElement;
            Container = node.Parent;
            Index = node.IndexInParent() + (eAdj == _ELEMENT_ADJACENCY.ELEM_ADJ_AfterEnd ? 1 : 0);
        }

        public void MoveToContainer(IMarkupContainer pContainer, int fAtStart)
        {
            HTMLNode root = ((HTMLDocumentClass)pContainer).Root;
            Container = root;
            Index = fAtStart != 0 ? 0 : root.Children.Count;
        }

        /// <summary>
        /// Gravity is ignored here. MSHTML uses it to decide which side of content inserted at the
        /// pointer's place the pointer ends up on. Here a pointer only keeps its child index, so
        /// content inserted earlier in its container shifts what it points before.
        /// </summary>
        public void SetGravity(_POINTER_GRAVITY Gravity)
        {
        }

        /// <summary>
        /// Looks at (and with fMove passes) what is right of this place: entering an element, a
        /// text run, an empty element, or leaving the container.
        /// </summary>
        public void right(int fMove, out _MARKUP_CONTEXT_TYPE pContext, out IHTMLElement ppElement, ref int pcch, out ushort pchText)
        {
            // pchText always comes back 0, and pcch is set to the whole text run's length whatever
            // was passed in; a move passes the whole run. MSHTML reads pcch as the most characters
            // to pass and fills pchText with the text itself.
            pchText = 0;
            if (Index < Container.Children.Count)
            {
                HTMLNode next = Container.Children[Index];
                if (!next.IsElement)
                {
                    pContext = _MARKUP_CONTEXT_TYPE.CONTEXT_TYPE_Text;
                    ppElement = null;
                    pcch = next.Text.Length;
                    if (fMove != 0)
                    {
                        Index++;
                    }
                }
                else if (next.IsVoid)
                {
                    pContext = _MARKUP_CONTEXT_TYPE.CONTEXT_TYPE_NoScope;
                    ppElement = next;
                    if (fMove != 0)
                    {
                        Index++;
                    }
                }
                else
                {
                    pContext = _MARKUP_CONTEXT_TYPE.CONTEXT_TYPE_EnterScope;
                    ppElement = next;
                    if (fMove != 0)
                    {
                        Container = next;
                        Index = 0;
                    }
                }
            }
            else if (Container.Parent != null)
            {
                pContext = _MARKUP_CONTEXT_TYPE.CONTEXT_TYPE_ExitScope;
                ppElement = Container.IsElement ? Container : null;
                if (fMove != 0)
                {
                    Index = Container.IndexInParent() + 1;
                    Container = Container.Parent;
                }
            }
            else
            {
                pContext = _MARKUP_CONTEXT_TYPE.CONTEXT_TYPE_None;
                ppElement = null;
                if (fMove != 0)
                {
                    Index = Container.Children.Count + 1;
                }
            }
        }

        public void MoveToContent(IHTMLElement pIElement, int fAtStart)
        {
            Container = (HTMLNode)pIElement;
            Index = fAtStart != 0 ? 0 : Container.Children.Count;
        }

        public void MoveToMarkupPointer(IMarkupPointer pPointer, IDisplayPointer pDispLineContext)
        {
            MoveTo((MarkupPointer)pPointer);
        }
    }

    /// <summary>
    /// A text range between two places of the document.
    /// </summary>
    public sealed class TxtRange : IHTMLTxtRange
    {
        private readonly HTMLDocumentClass document;
        internal readonly MarkupPointer Start;
        internal readonly MarkupPointer End;

        internal TxtRange(HTMLDocumentClass document, MarkupPointer start, MarkupPointer end)
        {
            this.document = document;
            Start = new MarkupPointer(start.Container, start.Index);
            End = new MarkupPointer(end.Container, end.Index);
        }

        public void collapse(bool Start)
        {
            if (Start)
            {
                End.MoveTo(this.Start);
            }
            else
            {
                this.Start.MoveTo(End);
            }
        }

        /// <summary>
        /// Moves by characters are not carried out: the tree keeps no character places.
        /// </summary>
        public int moveStart(string Unit, int Count)
        {
            return 0;
        }

        public int moveEnd(string Unit, int Count)
        {
            return 0;
        }

        /// <summary>
        /// The innermost element holding both ends.
        /// </summary>
        public IHTMLElement parentElement()
        {
            HTMLNode node = Start.Container;
            while (node != null)
            {
                HTMLNode other = End.Container;
                while (other != null && other != node)
                {
                    other = other.Parent;
                }
                if (other == node)
                {
                    break;
                }
                node = node.Parent;
            }
            return node != null && node.IsElement ? node : document.Body;
        }

        /// <summary>
        /// Replaces what the range spans within one container by the parsed HTML, and leaves the
        /// range collapsed after it.
        /// </summary>
        public void pasteHTML(string html)
        {
            document.Normalize(Start);
            document.Normalize(End);
            HTMLNode container = Start.Container;
            int index = Start.Index;
            if (End.Container == container && End.Index > index)
            {
                container.Children.GetRange(index, End.Index - index).ForEach(n => n.Detach());
            }
            foreach (HTMLNode node in HtmlParser.Parse(document, html))
            {
                container.Insert(index++, node);
            }
            Start.Container = End.Container = container;
            Start.Index = End.Index = index;
        }

        /// <summary>
        /// Makes the range the document's selection.
        /// </summary>
        public void select()
        {
            document.SelectionStart.MoveTo(Start);
            document.SelectionEnd.MoveTo(End);
        }
    }

    /// <summary>
    /// The document: a tree with an html element holding the body, a selection (empty: the
    /// caret), and the markup and display services over the tree.
    /// </summary>
    public sealed class HTMLDocumentClass : IHTMLDocument2, IHTMLSelectionObject, IMarkupServices, IMarkupContainer, IDisplayServices, IHTMLCaret
    {
        internal readonly HTMLNode Root;
        internal readonly HTMLNode Body;
        internal readonly MarkupPointer SelectionStart;
        internal readonly MarkupPointer SelectionEnd;
        private string mode = "Inherit";

        /// <summary>
        /// Called after each change of the tree, so a view can show it again.
        /// </summary>
        internal Action Changed;

        public HTMLDocumentClass()
        {
            Root = new HTMLNode(this, null, null);
            Root.Text = string.Empty;
            HTMLNode html = new HTMLNode(this, "html", null);
            Root.Children.Add(html);
            html.Parent = Root;
            Body = new HTMLNode(this, "body", null);
            html.Append(Body);
            SelectionStart = new MarkupPointer(Body, 0);
            SelectionEnd = new MarkupPointer(Body, 0);
        }

        internal void OnChanged()
        {
            if (Changed != null)
            {
                Changed();
            }
        }

        /// <summary>
        /// Replaces the body's content by the body of the given page (or all of it when it has no
        /// body element), and puts the caret at the end.
        /// </summary>
        internal void Load(string html)
        {
            List<HTMLNode> nodes = HtmlParser.Parse(this, html);
            HTMLNode found = null;
            Queue<HTMLNode> queue = new Queue<HTMLNode>(nodes);
            while (queue.Count > 0 && found == null)
            {
                HTMLNode node = queue.Dequeue();
                if (node.Tag == "body")
                {
                    found = node;
                }
                node.Children.ForEach(queue.Enqueue);
            }
            if (found == null)
            {
                HTMLNode wrapper = nodes.Find(n => n.Tag == "html");
                found = new HTMLNode(this, "body", null);
                foreach (HTMLNode node in wrapper != null ? wrapper.Children : nodes)
                {
                    if (node.Tag != "head")
                    {
                        found.Children.Add(node);
                    }
                }
            }
            Body.Attributes.Clear();
            Body.Attributes.AddRange(found.Attributes);
            Body.innerHTML = string.Empty;
            foreach (HTMLNode node in new List<HTMLNode>(found.Children))
            {
                Body.Append(node);
            }
            SelectionStart.Container = SelectionEnd.Container = Body;
            SelectionStart.Index = SelectionEnd.Index = Body.Children.Count;
        }

        /// <summary>
        /// Puts a place that has left the tree, or points past its container's end, at the end of
        /// the body.
        /// </summary>
        internal void Normalize(MarkupPointer pointer)
        {
            HTMLNode node = pointer.Container;
            while (node != null && node != Root)
            {
                node = node.Parent;
            }
            if (node == null || pointer.Index > pointer.Container.Children.Count)
            {
                pointer.Container = Body;
                pointer.Index = Body.Children.Count;
            }
        }

        public IHTMLElementCollection all
        {
            get
            {
                List<HTMLNode> list = new List<HTMLNode>();
                Root.Descendants(list, n => n.IsElement, n => n.IsElement);
                return new HTMLNodeList(list);
            }
        }

        public IHTMLElement body
        {
            get { return Body; }
        }

        public string designMode
        {
            get { return mode; }
            set { mode = value; }
        }

        public IHTMLSelectionObject selection
        {
            get { return this; }
        }

        /// <summary>
        /// Carries out SelectAll; other commands are not carried out, and false is returned.
        /// </summary>
        public bool execCommand(string cmdID, bool showUI, object value)
        {
            if (string.Equals(cmdID, "SelectAll", StringComparison.OrdinalIgnoreCase))
            {
                SelectionStart.Container = SelectionEnd.Container = Body;
                SelectionStart.Index = 0;
                SelectionEnd.Index = Body.Children.Count;
                return true;
            }
            return false;
        }

        /// <summary>
        /// Command states are not kept: null.
        /// </summary>
        public object queryCommandValue(string cmdID)
        {
            return null;
        }

        /// <summary>
        /// Always false here, while MSHTML reports whether the command can be carried out in the
        /// current state.
        /// </summary>
        public bool queryCommandEnabled(string cmdID)
        {
            return false;
        }

        /// <summary>
        /// A new element from a tag name, or from an opening tag with its attributes.
        /// </summary>
        public IHTMLElement createElement(string eTag)
        {
            if (eTag.TrimStart().StartsWith("<", StringComparison.Ordinal))
            {
                List<HTMLNode> nodes = HtmlParser.Parse(this, eTag);
                if (nodes.Count > 0 && nodes[0].IsElement)
                {
                    return nodes[0];
                }
            }
            return new HTMLNode(this, eTag, null);
        }

        /// <summary>
        /// A text range over the selection.
        /// </summary>
        public object createRange()
        {
            Normalize(SelectionStart);
            Normalize(SelectionEnd);
            return new TxtRange(this, SelectionStart, SelectionEnd);
        }

        /// <summary>
        /// "None" for a caret, "Text" for a selection that spans something.
        /// </summary>
        public string type
        {
            // Never gives "Control", which MSHTML gives when an object such as an image or table
            // is selected. createRange here always gives a TxtRange, never an IHTMLControlRange.
            get { return SelectionStart.Compare(SelectionEnd) == 0 ? "None" : "Text"; }
        }

        public void CreateMarkupPointer(out IMarkupPointer ppPointer)
        {
            // The new pointer starts at the start of the body, while MSHTML leaves a new pointer
            // unpositioned until it is moved.
            ppPointer = new MarkupPointer(Body, 0);
        }

        public void MovePointersToRange(IHTMLTxtRange pIRange, IMarkupPointer pPointerStart, IMarkupPointer pPointerFinish)
        {
            TxtRange range = (TxtRange)pIRange;
            ((MarkupPointer)pPointerStart).MoveTo(range.Start);
            ((MarkupPointer)pPointerFinish).MoveTo(range.End);
        }

        public void MoveRangeToPointers(IMarkupPointer pPointerStart, IMarkupPointer pPointerFinish, IHTMLTxtRange pIRange)
        {
            TxtRange range = (TxtRange)pIRange;
            range.Start.MoveTo((MarkupPointer)pPointerStart);
            range.End.MoveTo((MarkupPointer)pPointerFinish);
        }

        public void CreateDisplayPointer(out IDisplayPointer ppDispPointer)
        {
            ppDispPointer = new MarkupPointer(Body, 0);
        }

        public void GetCaret(out IHTMLCaret ppCaret)
        {
            ppCaret = this;
        }

        /// <summary>
        /// Moves the caret, leaving nothing selected.
        /// </summary>
        public void MoveCaretToPointer(IDisplayPointer pDispPointer, int fScrollIntoView, _CARET_DIRECTION eDir)
        {
            // fScrollIntoView and eDir are ignored, so nothing scrolls.
            SelectionStart.MoveTo((MarkupPointer)pDispPointer);
            SelectionEnd.MoveTo((MarkupPointer)pDispPointer);
        }

        public void MoveMarkupPointerToCaret(IMarkupPointer pIMarkupPointer)
        {
            Normalize(SelectionEnd);
            ((MarkupPointer)pIMarkupPointer).MoveTo(SelectionEnd);
        }

        /// <summary>
        /// Empty here: nothing is drawn, while MSHTML makes the caret visible.
        /// </summary>
        public void Show(int fScrollIntoView)
        {
        }
    }

    /// <summary>
    /// Reads HTML into nodes: tags with attributes, text with entities decoded, comments and
    /// declarations dropped; open cells, rows, list items and paragraphs close as HTML closes
    /// them.
    /// </summary>
    internal static class HtmlParser
    {
        public static List<HTMLNode> Parse(HTMLDocumentClass owner, string html)
        {
            HTMLNode root = new HTMLNode(owner, "#fragment", null);
            List<HTMLNode> open = new List<HTMLNode> { root };
            html = html ?? string.Empty;
            int i = 0;
            while (i < html.Length)
            {
                int lt = html.IndexOf('<', i);
                if (lt < 0 || lt + 1 >= html.Length)
                {
                    AddText(owner, open, html.Substring(i));
                    break;
                }
                char next = html[lt + 1];
                if (!(char.IsLetter(next) || next == '/' || next == '!' || next == '?'))
                {
                    AddText(owner, open, html.Substring(i, lt + 1 - i));
                    i = lt + 1;
                    continue;
                }
                AddText(owner, open, html.Substring(i, lt - i));
                if (string.CompareOrdinal(html, lt, "<!--", 0, 4) == 0)
                {
                    int endComment = html.IndexOf("-->", lt + 4, StringComparison.Ordinal);
                    i = endComment < 0 ? html.Length : endComment + 3;
                    continue;
                }
                int gt = html.IndexOf('>', lt);
                if (gt < 0)
                {
                    AddText(owner, open, html.Substring(lt));
                    break;
                }
                i = gt + 1;
                if (next == '!' || next == '?')
                {
                    continue;
                }
                if (next == '/')
                {
                    string closing = html.Substring(lt + 2, gt - lt - 2).Trim().ToLowerInvariant();
                    int at = open.FindLastIndex(n => n.Tag == closing);
                    if (at > 0)
                    {
                        open.RemoveRange(at, open.Count - at);
                    }
                    continue;
                }
                HTMLNode element = ParseTag(owner, html.Substring(lt + 1, gt - lt - 1));
                CloseImplied(open, element.Tag);
                open[open.Count - 1].Append(element);
                bool selfClosed = html[gt - 1] == '/';
                if (!element.IsVoid && !selfClosed)
                {
                    open.Add(element);
                    if (element.Tag == "script" || element.Tag == "style")
                    {
                        int end = html.IndexOf("</" + element.Tag, i, StringComparison.OrdinalIgnoreCase);
                        end = end < 0 ? html.Length : end;
                        element.Append(new HTMLNode(owner, null, html.Substring(i, end - i)));
                        i = end;
                    }
                }
            }
            List<HTMLNode> nodes = new List<HTMLNode>(root.Children);
            nodes.ForEach(n => n.Parent = null);
            return nodes;
        }

        private static void AddText(HTMLDocumentClass owner, List<HTMLNode> open, string text)
        {
            if (text.Length > 0)
            {
                open[open.Count - 1].Append(new HTMLNode(owner, null, WebUtility.HtmlDecode(text)));
            }
        }

        private static void CloseImplied(List<HTMLNode> open, string tag)
        {
            string[] closes;
            switch (tag)
            {
                case "td":
                case "th":
                    closes = new[] { "td", "th" };
                    break;
                case "tr":
                    closes = new[] { "td", "th", "tr" };
                    break;
                case "li":
                    closes = new[] { "li" };
                    break;
                case "p":
                    closes = new[] { "p" };
                    break;
                default:
                    return;
            }
            while (open.Count > 1 && Array.IndexOf(closes, open[open.Count - 1].Tag) >= 0)
            {
                open.RemoveAt(open.Count - 1);
            }
        }

        private static HTMLNode ParseTag(HTMLDocumentClass owner, string text)
        {
            text = text.TrimEnd('/');
            int i = 0;
            while (i < text.Length && !char.IsWhiteSpace(text[i]))
            {
                i++;
            }
            HTMLNode element = new HTMLNode(owner, text.Substring(0, i), null);
            while (i < text.Length)
            {
                while (i < text.Length && (char.IsWhiteSpace(text[i]) || text[i] == '/'))
                {
                    i++;
                }
                int nameStart = i;
                while (i < text.Length && !char.IsWhiteSpace(text[i]) && text[i] != '=')
                {
                    i++;
                }
                string name = text.Substring(nameStart, i - nameStart);
                while (i < text.Length && char.IsWhiteSpace(text[i]))
                {
                    i++;
                }
                string value = string.Empty;
                if (i < text.Length && text[i] == '=')
                {
                    i++;
                    while (i < text.Length && char.IsWhiteSpace(text[i]))
                    {
                        i++;
                    }
                    if (i < text.Length && (text[i] == '"' || text[i] == '\''))
                    {
                        char quote = text[i++];
                        int end = text.IndexOf(quote, i);
                        end = end < 0 ? text.Length : end;
                        value = text.Substring(i, end - i);
                        i = Math.Min(text.Length, end + 1);
                    }
                    else
                    {
                        int valueStart = i;
                        while (i < text.Length && !char.IsWhiteSpace(text[i]))
                        {
                            i++;
                        }
                        value = text.Substring(valueStart, i - valueStart);
                    }
                }
                if (name.Length > 0)
                {
                    element.SetAttribute(name, WebUtility.HtmlDecode(value));
                }
            }
            return element;
        }
    }
}
