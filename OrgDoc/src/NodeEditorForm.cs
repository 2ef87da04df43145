/*
 * Lets the user edit the hierarchy's data tree in a separate window. The tree view owned by
 * HierarchyWin is borrowed into the left panel, and the right panel edits the selected node's text
 * and tag and adds or removes nodes. The text boxes are bound to one node at a time through
 * selectedNode: UpdateNodeSelectionFromDataTree saves the boxes to the previous node before
 * loading the newly selected one, and closing saves once more. Drag and drop reorders nodes: each
 * DragOver turns the cursor position into an index path string and draws a temporary marker, and
 * DragDrop replays the last stored path. Every change is followed by a refresh of HierarchyWin so
 * the chart tracks the tree.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Text;
using System.Linq;
using ZenviZo.Hierarchy;
using System.ComponentModel;

public sealed class NodeEditorForm : HelpableForm
{
    #region Fields
    /// <summary>
    /// Node whose text and tag the text boxes currently show; it lags behind dataTree.SelectedNode
    /// until UpdateNodeSelectionFromDataTree runs, which is how edits are saved to the right node.
    /// </summary>
    TreeNode selectedNode;
    MainForm mainForm;
    HierarchyWin hierarchyWin;
    /// <summary>
    /// The same TreeView instance as hierarchyWin.hpDataTree, so every edit made here changes the
    /// hierarchy's data directly.
    /// </summary>
    TreeView dataTree;
    /// <summary>
    /// Reused buffer for the drop position that Cont_tree builds on each DragOver.
    /// </summary>
    StringBuilder dropPosition = new StringBuilder(128);
    /// <summary>
    /// Last drop position accepted by DragOver: null until one is computed, empty when the target
    /// lies inside the dragged node's subtree, otherwise the index path that DragDrop replays.
    /// </summary>
    string previousDropPosition;
    Brush markerBrush = Brushes.OrangeRed;
    Color markerColor = Color.OrangeRed;
    private IContainer components;
    private FlatButton closeButton;
    private Panel rightPanel;
    internal SingleBorderTextBox tagTextBox;
    internal SingleBorderTextBox nameTextBox;
    private System.Windows.Forms.Label tagLabel;

    #endregion

    private System.Windows.Forms.Label hintLabel;
    private CollapsibleSplitter splitter;
    private System.Windows.Forms.Panel treePanel;
    private System.Windows.Forms.Label infoLabel;
    private BorderedPanel nodeGroupBox;
    private Label textLabel;
    private BorderedPanel nodesGroupBox;
    private FlatButton removeButton;
    private FlatButton newChildButton;
    private FlatButton newRootButton;

    #region Methods

    public NodeEditorForm()
    {
        this.InitializeComponent();
        // Records this form in MessageHelper.NodeEditor; OnFormClosing resets it to null.
        MessageHelper.NodeEditor = this;
        this.Icon = ImageResources.AppIcon();
        HelpAnchor(ResourceStrings.GetString(152840057));
        BottomPanel.Visible = false;
    }

    /// <summary>
    /// Moves hierarchyWin.hpDataTree into treePanel for the life of the form; its handlers and size
    /// adjustments are undone in OnFormClosing.
    /// </summary>
    public NodeEditorForm(MainForm mainForm, HierarchyWin hierarchyWin)
        : this()
    {
        this.mainForm = mainForm;
        this.hierarchyWin = hierarchyWin;
        dataTree = hierarchyWin.hpDataTree;
        dataTree.Dock = DockStyle.Fill;
        this.treePanel.Controls.Add(hierarchyWin.hpDataTree);
        dataTree.AllowDrop = true;
        // The width of image 0 in this list also sets the horizontal step used by the drag markers
        // and by the outdent test in OnTreeViewDragOver, so the list must keep at least one image.
        ImageList imageList = new ImageList();
        imageList.Images.Add(ImageResources.YellowImage());
        imageList.Images.Add(ImageResources.BlueImage());
        dataTree.ImageList = imageList;
        dataTree.HideSelection = false;
        // These +3 adjustments are subtracted again on closing; changing one side without the
        // other leaves the shared tree resized.
        dataTree.ItemHeight += 3;
        dataTree.Indent += 3;
        dataTree.MouseDown += new MouseEventHandler(OnTreeViewMouseDown);
        dataTree.AfterCollapse += new TreeViewEventHandler(OnTreeViewAfterCollapseOrExpand);
        dataTree.AfterExpand += new TreeViewEventHandler(OnTreeViewAfterCollapseOrExpand);
        dataTree.ItemDrag += new ItemDragEventHandler(OnTreeViewItemDrag);
        dataTree.DragEnter += new DragEventHandler(OnTreeViewDragEnter);
        dataTree.DragOver += new DragEventHandler(OnTreeViewDragOver);
        dataTree.DragDrop += new DragEventHandler(OnTreeViewDragDrop);
    }

    private void OnCloseButtonClick(Object sender, EventArgs e)
    {
        this.Close();
    }

    /// <summary>
    /// Saves any pending edit first, then detaches the tree. Handlers are removed with fresh
    /// delegates, which still unsubscribes because delegates for the same method and target compare
    /// equal.
    /// </summary>
    private void OnFormClosing(Object sender, FormClosingEventArgs e)
    {
        // Save the text and tag
        if (selectedNode != null)
        {
            selectedNode.Text = nameTextBox.Text.Trim();
            mainForm.UpdateChartTitle(null, false);

            string tag = tagTextBox.Text.Trim();
            // An empty or whitespace-only tag is stored as null rather than as an empty string,
            // the same rule UpdateNodeSelectionFromDataTree applies.
            selectedNode.Tag = tag == string.Empty ? null : tag;
        }
        // Remove all the handlers
        dataTree.MouseDown -= new MouseEventHandler(OnTreeViewMouseDown);
        dataTree.AfterCollapse -= new TreeViewEventHandler(OnTreeViewAfterCollapseOrExpand);
        dataTree.AfterExpand -= new TreeViewEventHandler(OnTreeViewAfterCollapseOrExpand);
        dataTree.ItemDrag -= new ItemDragEventHandler(OnTreeViewItemDrag);
        dataTree.DragEnter -= new DragEventHandler(OnTreeViewDragEnter);
        dataTree.DragOver -= new DragEventHandler(OnTreeViewDragOver);
        dataTree.DragDrop -= new DragEventHandler(OnTreeViewDragDrop);
        dataTree.ItemHeight -= 3;
        dataTree.Indent -= 3;
        // Clearing the panel takes the borrowed tree out of this form.
        treePanel.Controls.Clear();
        MessageHelper.NodeEditor = null;
    }

    /// <summary>
    /// Entering either box first syncs the editor with the tree's current selection, so typing
    /// always targets the node highlighted in the tree.
    /// </summary>
    private void OnTextBoxTextEnter(Object sender, EventArgs e)
    {
        UpdateNodeSelectionFromDataTree();
    }

    private void OnTagBoxTagEnter(Object sender, EventArgs e)
    {
        UpdateNodeSelectionFromDataTree();
    }

    /// <summary>
    /// Saving on leave lets the chart show the new text without waiting for another selection
    /// change.
    /// </summary>
    private void OnTextBoxTextLeave(Object sender, EventArgs e)
    {
        if (selectedNode != null)
        {
            // save text change
            selectedNode.Text = nameTextBox.Text.Trim();
            mainForm.UpdateChartTitle(null, false);
            hierarchyWin.Refresh();
        }
    }

    private void OnTagBoxTagLeave(Object sender, EventArgs e)
    {
        if (selectedNode != null)
        {
            // save tag change
            string tag = tagTextBox.Text.Trim();
            selectedNode.Tag = tag == string.Empty ? null : tag;
            hierarchyWin.Refresh();
        }
    }

    private void OnNewRootButtonClick(Object sender, EventArgs e)
    {
        // Name gets a fresh key from KeyFactory, while the visible text comes from the resource
        // strings.
        TreeNode node = new TreeNode(ResourceStrings.GetString(152839827));
        node.Name = KeyFactory.NewKey();
        hierarchyWin.hpDataNodeCollection.Add(node);
        // Selecting the new node before UpdateNodeSelectionFromDataTree both saves the previous
        // node's edits and loads the new node into the boxes.
        dataTree.SelectedNode = node;
        UpdateNodeSelectionFromDataTree();
        hierarchyWin.Refresh();
        dataTree.SelectedNode.EnsureVisible();
    }

    /// <summary>
    /// Adds the new node as a child of the selected node and expands that node so the child is
    /// visible; with nothing selected, the new node becomes a root.
    /// </summary>
    private void OnNewPeerBelowButtonClick(Object sender, EventArgs e)
    {
        TreeNode node = new TreeNode(ResourceStrings.GetString(152839827));
        node.Name = KeyFactory.NewKey();
        if (dataTree.SelectedNode == null)
        {
            hierarchyWin.hpDataNodeCollection.Add(node);
        }
        else
        {
            dataTree.SelectedNode.Nodes.Add(node);
            dataTree.SelectedNode.Expand();
        }
        dataTree.SelectedNode = node;
        UpdateNodeSelectionFromDataTree();
        hierarchyWin.Refresh();
        dataTree.SelectedNode.EnsureVisible();
    }

    /// <summary>
    /// Asks for confirmation, moves the selection to the parent, then removes the node. For a root
    /// node the parent is null, so the selection ends up empty and the edit panel is disabled.
    /// </summary>
    private void OnButtonRemoveClick(Object sender, EventArgs e)
    {
        if (dataTree.SelectedNode != null)
        {
            string text = dataTree.SelectedNode.Text;
            // For multi-line text, only the part before the first line break, with a resource
            // suffix appended, goes into the confirmation message.
            if (text.Contains('\n'))
                text = text.Substring(0, text.IndexOf('\n') - 1) + ResourceStrings.GetString(152853661);
            string message = ResourceStrings.GetString(152839839);
            if (MessageHelper.ShowConfirmation(
                message, new object[] { text }) != DialogResult.Yes)
            {
                return;
            }
            TreeNode node = dataTree.SelectedNode;
            // The selection moves before node.Remove so that UpdateNodeSelectionFromDataTree saves
            // into the node while it is still in the tree, and selectedNode no longer refers to
            // the removed node afterwards.
            mainForm.SelectNode(node.Parent, false);
            dataTree.SelectedNode = node.Parent;
            UpdateNodeSelectionFromDataTree();
            node.Remove();
            hierarchyWin.Refresh();
            // Processes pending window messages so the tree and chart repaint before EnsureVisible
            // scrolls.
            Application.DoEvents();
            // no node selected after delete
            if (dataTree.SelectedNode != null)
            {
                dataTree.SelectedNode.EnsureVisible();
            }
        }
    }

    private void OnTreeViewAfterCollapseOrExpand(object sender, TreeViewEventArgs e)
    {
        hierarchyWin.Refresh();
    }

    private void OnTreeViewMouseDown(Object sender, MouseEventArgs e)
    {
        // GetNodeAt returns null for empty space, which clears the selection and disables the edit
        // panel.
        dataTree.SelectedNode = dataTree.GetNodeAt(e.X, e.Y);
        UpdateNodeSelectionFromDataTree();
        hierarchyWin.Refresh();
        hierarchyWin.ScrollToSelectedNode();
    }

    /// <summary>
    /// Lets other windows drive the selection; it saves edits to the previous node just as a click
    /// in the tree does.
    /// </summary>
    public void SelectNode(TreeNode treenode)
    {
        dataTree.SelectedNode = treenode;
        UpdateNodeSelectionFromDataTree();
    }

    /// <summary>
    /// The order matters: the boxes are written into the old selectedNode before they are
    /// overwritten with the new node's values, and selectedNode is updated last. Reversing these
    /// steps would copy one node's text onto another.
    /// </summary>
    private void UpdateNodeSelectionFromDataTree()
    {
        // save new modified text & tag to Node object
        if (selectedNode != null)
        {
            // save text and tag changes made from previous treenode
            selectedNode.Text = nameTextBox.Text.Trim();
            string tag = tagTextBox.Text.Trim();
            selectedNode.Tag = tag == string.Empty ? null : tag;
            hierarchyWin.Refresh();
        }
        if (dataTree.SelectedNode != null)
        {
            nameTextBox.Text = dataTree.SelectedNode.Text;
            // A null tag shows as an empty box; saving maps an empty box back to null.
            tagTextBox.Text = dataTree.SelectedNode.Tag == null ? string.Empty : dataTree.SelectedNode.Tag.ToString();
            nodeGroupBox.Enabled = true;
        }
        else
        {
            nameTextBox.Text = tagTextBox.Text = string.Empty;
            nodeGroupBox.Enabled = false;
        }
        selectedNode = dataTree.SelectedNode;
    }

    private void OnTreeViewItemDrag(object sender, ItemDragEventArgs e)
    {
        // Passes the TreeNode itself as drag data; DragOver and DragDrop read it back under the
        // resource format name.
        DoDragDrop(e.Item, DragDropEffects.Move);
    }

    private void OnTreeViewDragEnter(object sender, DragEventArgs e)
    {
        e.Effect = DragDropEffects.Move;
    }

    /// <summary>
    /// Replays the path stored by the last DragOver. Every element but the last indexes down from
    /// the roots to the target collection, and the last element is the insertion index; a null or
    /// empty stored position cancels the drop.
    /// </summary>
    private void OnTreeViewDragDrop(object sender, DragEventArgs e)
    {
        if (previousDropPosition == null)
        {
            return;
        }
        if (e.Data.GetDataPresent(ResourceStrings.GetString(152839857), false) && previousDropPosition != string.Empty)
        {
            TreeNode srcNode = (TreeNode)e.Data.GetData(ResourceStrings.GetString(152839857));
            string[] path = previousDropPosition.Split('|');
            TreeNodeCollection nodes = dataTree.Nodes;
            TreeNode parent = null;
            for (int i = 0; i < path.Length - 1; i++)
            {
                parent = nodes[int.Parse(path[i])];
                nodes = parent.Nodes;
            }
            if (nodes != null)
            {
                // Example: under one parent holding [A, B, C], dragging A to index 2 finds Index 0
                // < 2, so index becomes 1. After A is removed the list is [B, C], and inserting at
                // 1 gives [B, A, C], right after B as the marker showed.
                int index = int.Parse(path[path.Length - 1]);
                // moving a node down within the same parent shifts the target index
                if (srcNode.Parent == parent && srcNode.Index < index)
                {
                    index--;
                }
                srcNode.Remove();
                nodes.Insert(index, srcNode);
                dataTree.SelectedNode = srcNode;
                hierarchyWin.Refresh();
            }
        }
    }

    /// <summary>
    /// Picks a drop position from where the cursor sits within the row under it, splitting the row
    /// into thirds or halves of Bounds.Height. With height 18, the top third ends at yDistance 6,
    /// the half at 9, and the bottom third starts after 12. Each case checks for cycles, stores the
    /// path through Cont_tree, and redraws the marker only when the path changed.
    /// </summary>
    private void OnTreeViewDragOver(object sender, DragEventArgs e)
    {
        TreeNode destNode = dataTree.GetNodeAt(dataTree.PointToClient(Cursor.Position));
        TreeNode srcNode = (TreeNode)e.Data.GetData(ResourceStrings.GetString(152839857));
        if (null == destNode)
        {
            return;
        }

        // Hovering over the dragged node itself is considered only when that node is the last
        // child of a parent, where the outdent case below can move it up a level.
        if (destNode != srcNode || (destNode.Parent != null &&
            destNode.Index == destNode.Parent.Nodes.Count - 1))
        {
            Point dragPoint = dataTree.PointToClient(Cursor.Position);
            // Calculate the distance from the upper edge
            int yDistance = dragPoint.Y - destNode.Bounds.Top;

            Size imageSize = dataTree.ImageList.Images[0].Size;
            int depthOffset = imageSize.Width;

            // Parents, roots, and last children in their outer thirds are handled by halves: the
            // upper half inserts before the node and the lower half inserts after it.
            if (destNode.Nodes.Count > 0 || destNode.Parent == null ||
                (destNode.Index == destNode.Parent.Nodes.Count - 1 &&
                (yDistance < destNode.Bounds.Height / 3 || yDistance > 2 * destNode.Bounds.Height / 3)))
            {
                if (yDistance < destNode.Bounds.Height / 2)
                {
                    // Check cyclic link
                    for (TreeNode node = destNode; node.Parent != null; node = node.Parent)
                    {
                        // The loop walks up from the target; if any ancestor is the dragged node,
                        // the target is inside its subtree, so the stored position is emptied and
                        // DragDrop will ignore the drop.
                        if (node.Parent == srcNode)
                        {
                            previousDropPosition = string.Empty;
                            return;
                        }
                    }
                    // false stores the node's own index, which means inserting before it.
                    Cont_tree(destNode, false);
                    // Returning early when the path is unchanged avoids repainting and redrawing
                    // the marker on every mouse move.
                    if (CompareCurrentNodeAndColorWithPrevious())
                    {
                        return;
                    }
                    // The marker is drawn straight onto the control, so this repaint is what
                    // erases the previous marker.
                    this.Refresh();
                    DrawLine(destNode);
                    return;
                }

                // Check cyclic link
                for (TreeNode node = destNode; node.Parent != null; node = node.Parent)
                {
                    if (node.Parent == srcNode)
                    {
                        previousDropPosition = string.Empty;
                        return;
                    }
                }
                // color and index change happens together
                TreeNode tn = null;
                // On a last child, dragging left of its text outdents the drop. Past the node's
                // left edge it targets the position after the parent; more than one image width
                // left of the parent's edge, it targets the position after the grandparent, if
                // there is one.
                if (destNode.Parent != null && destNode.Index == destNode.Parent.Nodes.Count - 1)
                {
                    int dragX = dataTree.PointToClient(Cursor.Position).X;
                    if (dragX < destNode.Bounds.Left)
                    {
                        // left from the node
                        tn = destNode.Parent;
                        if (dragX < tn.Bounds.Left - depthOffset)
                        {
                            if (tn.Parent != null)
                            {
                                // tn's parent
                                tn = tn.Parent;
                            }
                        }
                    }
                }
                // true stores the chosen node's index plus one, so the drop lands right after that
                // node at its level.
                Cont_tree(tn != null ? tn : destNode, true);
                if (CompareCurrentNodeAndColorWithPrevious())
                {
                    return;
                }
                this.Refresh();
                DrawLine(destNode, tn);
                return;
            }

            // when destNode on the upper side of current mouse position
            if (yDistance < destNode.Bounds.Height / 3)
            {
                // Check cyclic link
                for (TreeNode node = destNode; node.Parent != null; node = node.Parent)
                {
                    if (node.Parent == srcNode)
                    {
                        previousDropPosition = string.Empty;
                        return;
                    }
                }
                // Here the node is a leaf that is not a last child, and the top third of its row
                // inserts before it.
                Cont_tree(destNode, false);
                if (CompareCurrentNodeAndColorWithPrevious())
                {
                    return;
                }
                this.Refresh();
                DrawLine_above(destNode);
                return;
            }
            // On a first child that has later siblings, the bottom third of the row inserts after
            // it.
            if (destNode.Parent != null && destNode.Index == 0 &&
                yDistance > destNode.Bounds.Height - destNode.Bounds.Height / 3)
            {
                // Check cyclic link
                for (TreeNode node = destNode; node.Parent != null; node = node.Parent)
                {
                    if (node.Parent == srcNode)
                    {
                        previousDropPosition = string.Empty;
                        return;
                    }
                }
                Cont_tree(destNode, true);
                if (CompareCurrentNodeAndColorWithPrevious())
                {
                    return;
                }
                this.Refresh();
                DrawLine(destNode, null);
                return;
            }

            if (destNode.Nodes.Count > 0)
            {
                destNode.Expand();
                return;
            }

            // can not merge with the same node
            if (destNode == srcNode)
            {
                return;
            }

            // Check cyclic link
            for (TreeNode node = destNode; node.Parent != null; node = node.Parent)
            {
                if (node.Parent == srcNode)
                {
                    previousDropPosition = string.Empty;
                    return;
                }
            }
            // The remaining case is the middle band of a leaf, meaning a drop onto the node
            // itself. The appended resource marker makes this position differ from an insertion at
            // the same index, so switching between the line and the triangle still counts as a
            // change.
            Cont_tree(destNode, false);
            // append a marker so that it is different from DrawLine
            dropPosition.Insert(dropPosition.Length, ResourceStrings.GetString(152839893));
            if (CompareCurrentNodeAndColorWithPrevious())
            {
                return;
            }
            this.Refresh();
            DrawCircle(destNode);
        }
    }

    // Draw a left-triangle to indicate a new position
    private void DrawLine(TreeNode node)
    {
        // Create a drawing graphics object
        Graphics g = dataTree.CreateGraphics();

        Size imageSize = dataTree.ImageList.Images[0].Size;

        // One icon offset
        int depthOffset = imageSize.Width + 8;
        // Draws arrowheads at both ends and a 2 px line along the node's top edge. The line starts
        // one image width plus 8 px left of the node and ends 4 px inside the tree's right edge.
        int x1 = node.Bounds.Left - depthOffset;
        int x2 = dataTree.Width - 4;

        // set the points of the polygon
        Point[] letfArrow = new Point[]
			{new Point(x1,node.Bounds.Top-4),
			 new Point(x1,node.Bounds.Top+4),
			 new Point(x1+4,node.Bounds.Y),
			 new Point(x1+4,node.Bounds.Top-1),
			 new Point(x1,node.Bounds.Top-5)};
        Point[] rigthArrow = new Point[]
			{new Point(x2,node.Bounds.Top-4),
			 new Point(x2,node.Bounds.Top+4),
			 new Point(x2-4,node.Bounds.Y),
			 new Point(x2-4,node.Bounds.Top-1),
			 new Point(x2,node.Bounds.Top-5)};
        // draw the polygon using it's vertices
        g.FillPolygon(markerBrush, letfArrow);
        g.FillPolygon(markerBrush, rigthArrow);
        // Draw the insertion line 
        g.DrawLine(new Pen(markerColor, 2f), new Point(x1, node.Bounds.Top), new Point(x2, node.Bounds.Top));
        g.Dispose();
    }

    // first = to be removed
    // second = new location
    // if both are not null then first and second are on the same depth level
    private void DrawLine(TreeNode first, TreeNode second)
    {
        Graphics g = dataTree.CreateGraphics();
        Size imageSize = dataTree.ImageList.Images[0].Size;
        int depthOffset = imageSize.Width + 8;
        // When second is given, the line is indented to second's level to show an outdented drop,
        // but it is still drawn at first's bottom edge.
        int x1;
        if (second != null)
            x1 = second.Bounds.Left - (dataTree.ImageList.Images[0].Size.Width + 8);
        else
            x1 = first.Bounds.Left - depthOffset;

        int x2 = dataTree.Width - 4;
        Point[] leftArrow = new Point[]
			{new Point(x1,first.Bounds.Bottom-4),
			 new Point(x1,first.Bounds.Bottom+4),
			 new Point(x1+4,first.Bounds.Bottom),
			 new Point(x1+4,first.Bounds.Bottom-1),
			 new Point(x1,first.Bounds.Bottom-5)};
        Point[] rightArrow = new Point[]
			{new Point(x2,first.Bounds.Bottom-4),
			 new Point(x2,first.Bounds.Bottom+4),
			 new Point(x2-4,first.Bounds.Bottom),
			 new Point(x2-4,first.Bounds.Bottom-1),
			 new Point(x2,first.Bounds.Bottom-5)};
        g.FillPolygon(markerBrush, leftArrow); // left-triangle
        g.FillPolygon(markerBrush, rightArrow);
        g.DrawLine(new Pen(markerColor, 2f), new Point(x1, first.Bounds.Bottom), new Point(x2, first.Bounds.Bottom));
        g.Dispose();
    }

    /// <summary>
    /// Draws the same top-edge line and arrowheads as DrawLine(TreeNode); OnTreeViewDragOver uses
    /// it for the insert-before case on leaves that are not last children.
    /// </summary>
    private void DrawLine_above(TreeNode node)
    {
        Graphics g = dataTree.CreateGraphics();
        Size imageSize = dataTree.ImageList.Images[0].Size;
        int depthOffset = imageSize.Width + 8;
        int x1 = node.Bounds.Left - depthOffset;
        int x2 = dataTree.Width - 4;

        Point[] letfArrow = new Point[]
			{new Point(x1,node.Bounds.Top-4),
			 new Point(x1,node.Bounds.Top+4),
			 new Point(x1+4,node.Bounds.Y),
			 new Point(x1+4,node.Bounds.Top-1),
			 new Point(x1,node.Bounds.Top-5)};
        Point[] rigthArrow = new Point[]
			{new Point(x2,node.Bounds.Top-4),
			 new Point(x2,node.Bounds.Top+4),
			 new Point(x2-4,node.Bounds.Y),
			 new Point(x2-4,node.Bounds.Top-1),
			 new Point(x2,node.Bounds.Top-5)};
        g.FillPolygon(markerBrush, letfArrow);
        g.FillPolygon(markerBrush, rigthArrow);
        // Draw the insertion line
        g.DrawLine(new Pen(markerColor, 2f), new Point(x1, node.Bounds.Top), new Point(x2, node.Bounds.Top));
        g.Dispose();
    }

    // Draw a right-triangle to indicate a new position
    private void DrawCircle(TreeNode node)
    {
        Graphics g = dataTree.CreateGraphics();
        // Places the marker 6 px right of the node's text, centred vertically on the row.
        int CircleOffset = node.Bounds.Right + 6;
        // Draw a right-arrow with the center at node.Bounds
        Point[] RightArrow =					
			{new Point(CircleOffset, node.Bounds.Y + node.Bounds.Height / 2 + 4), // left bottom
			 new Point(CircleOffset, node.Bounds.Y + node.Bounds.Height / 2 + 4), // orb
			 new Point(CircleOffset - 4,node.Bounds.Y + node.Bounds.Height / 2), // right
			 new Point(CircleOffset - 4,node.Bounds.Y + node.Bounds.Height / 2 - 1), // orb
			 new Point(CircleOffset, node.Bounds.Y + node.Bounds.Height / 2 - 5)}; // left upper
        // Repaints again before filling, so no earlier line marker stays behind.
        this.Refresh();
        g.FillPolygon(markerBrush, RightArrow);
        g.Dispose();
    }

    /// <summary>
    /// For DragOver:
    /// store the current drop position in a string
    /// </summary>
    private void Cont_tree(TreeNode node, bool add)
    {
        // Clears the reused buffer, then builds the path from the roots down to node. The node's
        // index comes last, plus one when add is true, and each ancestor's index is put in front
        // followed by a separator string from the resources. Example: a node at index 1 under root
        // 2 gives 2, separator, 1 (or 2, separator, 2 with add).
        dropPosition.Length = 0; // initialize
        if (add)
        {
            // highlight below node
            dropPosition.Insert(0, node.Index + 1);
        }
        else
        {
            // highlight node itself
            dropPosition.Insert(0, node.Index);
        }

        // Walks up to the root, inserting each ancestor's index at the front so the string reads
        // root first.
        TreeNode loopNode = node;
        while (loopNode.Parent != null)
        {
            // one level above, up to root
            loopNode = loopNode.Parent;
            // highlight below node
            if (dropPosition.Length == 0 && add != false)
            {
                dropPosition.Insert(0, (loopNode.Index + 1) + ResourceStrings.GetString(152862593));
            }
            else
            {
                dropPosition.Insert(0, loopNode.Index + ResourceStrings.GetString(152862593));
            }
        }
    }

    /// <summary>
    /// Returns true when the newly built position equals the stored one; otherwise it stores the
    /// new position and returns false, so callers redraw only when the position changed.
    /// </summary>
    private bool CompareCurrentNodeAndColorWithPrevious()
    {
        if (dropPosition.ToString() == previousDropPosition)
        {
            return true;
        }
        previousDropPosition = dropPosition.ToString();
        return false;
    }

    private void OnFormShown(Object sender, EventArgs e)
    {
        // Keeps the inherited toolbar above the docked panels once the form is shown.
        this.Toolbar.BringToFront();
    }

    protected override void Dispose(bool disposing)
    {
        if (disposing && components != null)
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    #endregion

    #region RightTableBuilder

    /// <summary>
    /// Builds the right-hand panel with the node group (the text and tag boxes, disabled until a
    /// node is selected) and the nodes group (the add and remove buttons). The splitter collapses
    /// that panel, and the final SetChildIndex calls leave treePanel at index 0, so the fill-docked
    /// tree panel is laid out last and takes the remaining space.
    /// </summary>
    private void InitializeComponent()
    {
        this.rightPanel = new System.Windows.Forms.Panel();
        this.nodesGroupBox = new BorderedPanel();
        this.removeButton = new FlatButton();
        this.newChildButton = new FlatButton();
        this.newRootButton = new FlatButton();
        this.infoLabel = new System.Windows.Forms.Label();
        this.nodeGroupBox = new BorderedPanel();
        this.textLabel = new System.Windows.Forms.Label();
        this.nameTextBox = new SingleBorderTextBox();
        this.tagTextBox = new SingleBorderTextBox();
        this.hintLabel = new System.Windows.Forms.Label();
        this.tagLabel = new System.Windows.Forms.Label();
        this.closeButton = new FlatButton();
        this.treePanel = new System.Windows.Forms.Panel();
        this.splitter = new CollapsibleSplitter();
        ((System.ComponentModel.ISupportInitialize)(this.Errors)).BeginInit();
        this.rightPanel.SuspendLayout();
        this.nodesGroupBox.SuspendLayout();
        this.nodeGroupBox.SuspendLayout();
        this.SuspendLayout();
        // 
        // BottomPanel
        // 
        this.BottomPanel.Location = new System.Drawing.Point(0, 422);
        this.BottomPanel.Size = new System.Drawing.Size(277, 52);
        // 
        // rightPanel
        // 
        this.rightPanel.Controls.Add(this.nodesGroupBox);
        this.rightPanel.Controls.Add(this.nodeGroupBox);
        this.rightPanel.Controls.Add(this.closeButton);
        this.rightPanel.Dock = System.Windows.Forms.DockStyle.Right;
        this.rightPanel.Location = new System.Drawing.Point(277, 0);
        this.rightPanel.Name = ResourceStrings.GetString(152839900);
        this.rightPanel.Size = new System.Drawing.Size(324, 474);
        this.rightPanel.TabIndex = 10;
        // 
        // nodesGroupBox
        // 
        this.nodesGroupBox.ColorFillSolid = System.Drawing.SystemColors.Control;
        this.nodesGroupBox.ColorFillSolidInner = System.Drawing.Color.White;
        this.nodesGroupBox.ColorMode = BorderedPanel.PanelBorderStyle.Professional;
        this.nodesGroupBox.ColorShadowOuter = System.Drawing.Color.Black;
        this.nodesGroupBox.ColorTransparency = 1f;
        this.nodesGroupBox.Controls.Add(this.removeButton);
        this.nodesGroupBox.Controls.Add(this.newChildButton);
        this.nodesGroupBox.Controls.Add(this.newRootButton);
        this.nodesGroupBox.Controls.Add(this.infoLabel);
        this.nodesGroupBox.FillColor = System.Drawing.Color.White;
        this.nodesGroupBox.FillTexture = null;
        this.nodesGroupBox.GroupBoxText = ResourceStrings.GetString(152839883);
        this.nodesGroupBox.Location = new System.Drawing.Point(17, 275);
        this.nodesGroupBox.Name = ResourceStrings.GetString(152839927);
        this.nodesGroupBox.Padding = new System.Windows.Forms.Padding(20);
        this.nodesGroupBox.PaintGroupBox = false;
        this.nodesGroupBox.ShadowSize = 10;
        this.nodesGroupBox.TopBarColor = System.Drawing.Color.DarkGray;
        this.nodesGroupBox.TopBarColorAutoGenerate = false;
        this.nodesGroupBox.TopBarHeight = 3;
        this.nodesGroupBox.Size = new System.Drawing.Size(280, 146);
        this.nodesGroupBox.TabIndex = 85;
        // 
        // removeButton
        // 
        this.removeButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
        this.removeButton.Location = new System.Drawing.Point(192, 37);
        this.removeButton.Name = ResourceStrings.GetString(152839912);
        this.removeButton.Size = new System.Drawing.Size(72, 23);
        this.removeButton.TabIndex = 4;
        this.removeButton.Text = ResourceStrings.GetString(152867985);
        this.removeButton.Click += new System.EventHandler(this.OnButtonRemoveClick);
        // 
        // newChildButton
        // 
        this.newChildButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
        this.newChildButton.Location = new System.Drawing.Point(105, 37);
        this.newChildButton.Name = ResourceStrings.GetString(152839704);
        this.newChildButton.Size = new System.Drawing.Size(72, 23);
        this.newChildButton.TabIndex = 4;
        this.newChildButton.Text = ResourceStrings.GetString(152839690);
        this.newChildButton.Click += new System.EventHandler(this.OnNewPeerBelowButtonClick);
        // 
        // newRootButton
        // 
        this.newRootButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
        this.newRootButton.Location = new System.Drawing.Point(19, 37);
        this.newRootButton.Name = ResourceStrings.GetString(152839738);
        this.newRootButton.Size = new System.Drawing.Size(72, 23);
        this.newRootButton.TabIndex = 4;
        this.newRootButton.Text = ResourceStrings.GetString(152839725);
        this.newRootButton.Click += new System.EventHandler(this.OnNewRootButtonClick);
        // 
        // infoLabel
        // 
        this.infoLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
        this.infoLabel.Location = new System.Drawing.Point(17, 86);
        this.infoLabel.Name = ResourceStrings.GetString(152876898);
        this.infoLabel.Size = new System.Drawing.Size(246, 49);
        this.infoLabel.TabIndex = 82;
        this.infoLabel.Text = ResourceStrings.GetString(152839770);
        // 
        // nodeGroupBox
        // 
        this.nodeGroupBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                                | System.Windows.Forms.AnchorStyles.Right)));
        this.nodeGroupBox.ColorFillSolid = System.Drawing.SystemColors.Control;
        this.nodeGroupBox.ColorFillSolidInner = System.Drawing.Color.White;
        this.nodeGroupBox.ColorMode = BorderedPanel.PanelBorderStyle.Professional;
        this.nodeGroupBox.ColorShadowOuter = System.Drawing.Color.Black;
        this.nodeGroupBox.ColorTransparency = 1f;
        this.nodeGroupBox.Controls.Add(this.textLabel);
        this.nodeGroupBox.Controls.Add(this.nameTextBox);
        this.nodeGroupBox.Controls.Add(this.tagTextBox);
        this.nodeGroupBox.Controls.Add(this.hintLabel);
        this.nodeGroupBox.Controls.Add(this.tagLabel);
        this.nodeGroupBox.FillColor = System.Drawing.Color.White;
        this.nodeGroupBox.Enabled = false;
        this.nodeGroupBox.FillTexture = null;
        this.nodeGroupBox.GroupBoxText = ResourceStrings.GetString(152843748);
        this.nodeGroupBox.Location = new System.Drawing.Point(17, 12);
        this.nodeGroupBox.Name = ResourceStrings.GetString(152843538);
        this.nodeGroupBox.Padding = new System.Windows.Forms.Padding(20);
        this.nodeGroupBox.PaintGroupBox = false;
        this.nodeGroupBox.ShadowSize = 10;
        this.nodeGroupBox.TopBarColor = System.Drawing.Color.DarkGray;
        this.nodeGroupBox.TopBarColorAutoGenerate = false;
        this.nodeGroupBox.TopBarHeight = 3;
        this.nodeGroupBox.Size = new System.Drawing.Size(280, 245);
        this.nodeGroupBox.TabIndex = 85;
        // 
        // textLabel
        // 
        this.textLabel.AutoSize = true;
        this.textLabel.Location = new System.Drawing.Point(17, 32);
        this.textLabel.Name = ResourceStrings.GetString(152843613);
        this.textLabel.Size = new System.Drawing.Size(28, 13);
        this.textLabel.TabIndex = 3;
        this.textLabel.Text = ResourceStrings.GetString(152875881);
        // 
        // nameTextBox
        // 
        this.nameTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                                | System.Windows.Forms.AnchorStyles.Right)));
        this.nameTextBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
        this.nameTextBox.Location = new System.Drawing.Point(19, 48);
        this.nameTextBox.Multiline = true;
        this.nameTextBox.Name = ResourceStrings.GetString(152843562);
        this.nameTextBox.Size = new System.Drawing.Size(244, 116);
        this.nameTextBox.TabIndex = 84;
        this.nameTextBox.Enter += new System.EventHandler(this.OnTextBoxTextEnter);
        this.nameTextBox.Leave += new System.EventHandler(this.OnTextBoxTextLeave);
        // 
        // tagTextBox
        // 
        this.tagTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                                | System.Windows.Forms.AnchorStyles.Right)));
        this.tagTextBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
        this.tagTextBox.Location = new System.Drawing.Point(20, 196);
        this.tagTextBox.Name = ResourceStrings.GetString(152843579);
        this.tagTextBox.Size = new System.Drawing.Size(244, 20);
        this.tagTextBox.TabIndex = 83;
        this.tagTextBox.Enter += new System.EventHandler(this.OnTagBoxTagEnter);
        this.tagTextBox.Leave += new System.EventHandler(this.OnTagBoxTagLeave);
        // 
        // hintLabel
        // 
        this.hintLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
        this.hintLabel.AutoSize = true;
        this.hintLabel.Location = new System.Drawing.Point(157, 32);
        this.hintLabel.Name = ResourceStrings.GetString(152876689);
        this.hintLabel.Size = new System.Drawing.Size(106, 13);
        this.hintLabel.TabIndex = 82;
        this.hintLabel.Text = ResourceStrings.GetString(152843638);
        // 
        // tagLabel
        // 
        this.tagLabel.AutoSize = true;
        this.tagLabel.Location = new System.Drawing.Point(17, 180);
        this.tagLabel.Name = ResourceStrings.GetString(152843595);
        this.tagLabel.Size = new System.Drawing.Size(26, 13);
        this.tagLabel.TabIndex = 81;
        this.tagLabel.Text = ResourceStrings.GetString(152846197);
        // 
        // closeButton
        // 
        this.closeButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
        this.closeButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
        this.closeButton.Location = new System.Drawing.Point(193, 439);
        this.closeButton.Name = ResourceStrings.GetString(152856775);
        this.closeButton.Size = new System.Drawing.Size(104, 23);
        this.closeButton.TabIndex = 4;
        this.closeButton.Text = ResourceStrings.GetString(152862223);
        this.closeButton.Click += new System.EventHandler(this.OnCloseButtonClick);
        // 
        // treePanel
        // 
        this.treePanel.Dock = System.Windows.Forms.DockStyle.Fill;
        this.treePanel.Location = new System.Drawing.Point(0, 0);
        this.treePanel.Name = ResourceStrings.GetString(152876975);
        this.treePanel.Size = new System.Drawing.Size(269, 422);
        this.treePanel.TabIndex = 12;
        // 
        // splitter
        // 
        this.splitter.AnimationDelay = 20;
        this.splitter.AnimationStep = 20;
        this.splitter.BorderStyle3D = System.Windows.Forms.Border3DStyle.Flat;
        this.splitter.ControlToHide = this.rightPanel;
        this.splitter.Dock = System.Windows.Forms.DockStyle.Right;
        this.splitter.ExpandParentForm = false;
        this.splitter.Location = new System.Drawing.Point(269, 0);
        this.splitter.Name = ResourceStrings.GetString(152856870);
        this.splitter.TabIndex = 11;
        this.splitter.TabStop = false;
        this.splitter.UseAnimations = false;
        this.splitter.VisualStyle = PanelBorderStyle.Default;
        // 
        // NodeEditorForm
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.ClientSize = new System.Drawing.Size(601, 474);
        this.Controls.Add(this.treePanel);
        this.Controls.Add(this.splitter);
        this.Controls.Add(this.rightPanel);
        this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Sizable;
        this.Name = ResourceStrings.GetString(152836571);
        this.Text = ResourceStrings.GetString(152836556);
        this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.OnFormClosing);
        this.Shown += new System.EventHandler(this.OnFormShown);
        this.Controls.SetChildIndex(this.rightPanel, 0);
        this.Controls.SetChildIndex(this.BottomPanel, 0);
        this.Controls.SetChildIndex(this.splitter, 0);
        this.Controls.SetChildIndex(this.treePanel, 0);
        ((System.ComponentModel.ISupportInitialize)(this.Errors)).EndInit();
        this.rightPanel.ResumeLayout(false);
        this.nodesGroupBox.ResumeLayout(false);
        this.nodeGroupBox.ResumeLayout(false);
        this.nodeGroupBox.PerformLayout();
        this.ResumeLayout(false);
    }

    #endregion
}
