/*
 * Computes and adjusts on-screen rectangles for a TreeView hierarchy drawn as a chart with one row
 * per tree level, and stores them in a shared dictionary keyed by each node's handle string.
 * ApplyLayout is the full pass. It sizes the chart from leaf count and depth, gives each node a
 * slot proportional to its leaves, sets visibility from expansion state, then compacts siblings
 * and recentres parents. FitChartToSize then offsets or scales the stored rectangles for the view,
 * and the refresh methods rerun either a full or an incremental pass. Every method reads and
 * writes the same NodeRects and ChartWidth, so a layout pass must fill NodeRects before any
 * adjustment looks nodes up.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;
using ZenviZo.Hierarchy;

internal sealed class HierarchyLayout
{
    /// <summary>
    /// Root collection saved by ApplyLayout; later calls such as ExpandAllSafely, ApplyResizeMode
    /// and updateHashTableInfo work on it, so ApplyLayout must first run with a non-empty
    /// collection.
    /// </summary>
    TreeNodeCollection tnc;
    /// <summary>
    /// Leaf count of the whole tree, the number of node-width columns in the initial layout.
    /// </summary>
    int chart_width;
    /// <summary>
    /// Number of rows: the deepest level plus one.
    /// </summary>
    int chart_height;
    /// <summary>
    /// Pixel width of the chart with margins; compaction shrinks or grows it, and FitChartToSize
    /// scaling resets it to the target size.
    /// </summary>
    public int ChartWidth;
    public int ChartHeight;
    int node_width;
    int node_height;
    int node_padding_x;
    int node_padding_y;
    int chart_margin_x;
    int chart_margin_y;
    public LargeOrganizationSettings Settings;
    /// <summary>
    /// Source of the render lock, expanded depth, orientation and data rebuild used below.
    /// </summary>
    HierarchyChart calculation;

    //用来判断是否已执行FitChartToSize
    public bool IsLayoutDone = false;

    /// <summary>
    /// Rectangle and Visible flag per node, keyed by TreeNode.Handle.ToString(); it is the caller's
    /// dictionary, cleared and refilled on each ApplyLayout.
    /// </summary>
    public Dictionary<string, HData> NodeRects;
    /// <summary>
    /// Only stores references; nothing is laid out until ApplyLayout runs.
    /// </summary>
    public HierarchyLayout(ref HierarchyChart cal, LargeOrganizationSettings pstdLargeOrganizationSettings)
    {
        calculation = cal;
        Settings = pstdLargeOrganizationSettings;
    }
    public void ApplyLayout(System.Windows.Forms.TreeNodeCollection pstdNodes, ref Dictionary<string, HData> pstdHashtable)
    {
        try
        {
            if (pstdNodes.Count == 0)
            {
                return;
            }
            // Waits at most two seconds for the render lock and carries on whether or not it was
            // signalled; the finally block signals it again.
            calculation.RenderLock.WaitOne(2000, true);
            // Locks the caller's dictionary so other code locking the same object does not see it
            // while it is being rebuilt.
            lock (pstdHashtable)
            {
                tnc = pstdNodes;
                NodeRects = pstdHashtable;
                node_width = Settings.Node_Size.Width;
                node_height = Settings.Node_Size.Height;
                node_padding_x = Settings.Node_Padding.Width;
                node_padding_y = Settings.Node_Padding.Height;
                chart_margin_x = Settings.Chart_MarginSize.Width;
                chart_margin_y = Settings.Chart_MarginSize.Height;

                // Always mode takes the expanded depth from the chart; other modes take the
                // deepest level of the whole tree, e.g. roots with grandchildren give Level 2 and
                // three rows.
                if (Settings.Chart_ResizeMode == ChartResizeType.Always)
                {
                    chart_height = calculation.GetMaxExpandedDepth(tnc) + 1;
                }
                else
                {
                    chart_height = getHeight(tnc) + 1;
                }

                chart_width = getNumChildren(tnc);
                // Example: 6 leaves, node_width 100 and margin 20 give 6*100+40 = 640; LayoutTree
                // later replaces this with the measured right edge.
                ChartWidth = (chart_width) * (node_width) + 2 * chart_margin_x; //改正水平大小初算误差
                ChartHeight = (chart_height) * (node_height) + 2 * chart_margin_y;
                // Must be emptied before doPosition, which uses Add and would throw on a handle
                // already present.
                NodeRects.Clear();

                // Order matters: rectangles must exist before expand sets Visible on them, and
                // width and pleft in the adjustment passes read both.
                doPosition(tnc, chart_margin_x);

                expand(tnc);
                doHPositionAjustment(tnc);
                LayoutTree(tnc);
                // Reset so the next FitChartToSize centres and scales the fresh rectangles again.
                IsLayoutDone = false;
            }
        }
        catch (Exception) { }
        finally
        {
            calculation.RenderLock.Set();
        }
    }
    public void FitChartToSize(int eWidth, int eHeight, int viewWidth, int viewHeight, int reserved)
    {
        try
        {
            // Centring runs once per layout because IsLayoutDone is set at the end; without that
            // check, each call would shift the nodes further.
            if (Settings.Chart_Center && !IsLayoutDone && Settings.Chart_SizingMode != ChartSizingType.ZoomToScreen)
            {
                int nOffsetX = 0;
                int nOffsetY = 0;
                if (ChartWidth < viewWidth)
                {
                    // Example: view 1000, chart 600, margin 20, padding 5 give (1000-600-40-10)/2
                    // = 175 pixels to the right.
                    nOffsetX = (viewWidth - ChartWidth - 2 * chart_margin_x - 2 * node_padding_x) / 2;
                }
                if (ChartHeight < viewHeight)
                {
                    nOffsetY = (viewHeight - ChartHeight - 2 * chart_margin_y - 2 * node_padding_y) / 2;
                }
                foreach (HData hd in NodeRects.Values)
                {
                    hd.Rect.X += nOffsetX;
                    hd.Rect.Y += nOffsetY;
                }
            }

            switch (Settings.Chart_SizingMode)
            {
                // Shrinks only an axis that exceeds the target and never enlarges a small chart.
                case ChartSizingType.FitToScreen:
                    if (ChartWidth > eWidth) // 要出现水平滚动条
                    {
                        // Example: a chart 2000 wide fitted into 1000 gives 0.5, so X 300 becomes
                        // 150 and width 90 becomes 45; Y is untouched.
                        float dScaleW = (float)eWidth / (float)ChartWidth;
                        foreach (HData hd in NodeRects.Values)
                        {
                            hd.Rect.X = (Convert.ToInt32(dScaleW * hd.Rect.Left));
                            hd.Rect.Width = (Convert.ToInt32(dScaleW * hd.Rect.Width));
                        }
                        ChartWidth = eWidth;
                    }
                    if (ChartHeight > eHeight) //要出现垂直滚动条
                    {
                        float dScaleH = (float)eHeight / (float)ChartHeight;
                        foreach (HData hd in NodeRects.Values)
                        {
                            hd.Rect.Y = (Convert.ToInt32(dScaleH * hd.Rect.Top));
                            hd.Rect.Height = (Convert.ToInt32(dScaleH * hd.Rect.Height));
                        }
                        ChartHeight = eHeight;
                    }
                    break;
                // Scales each axis independently to exactly eWidth by eHeight, which can stretch
                // nodes unevenly and also enlarge a small chart.
                case ChartSizingType.ZoomToScreen:
                    if (ChartWidth != eWidth || ChartHeight != eHeight)
                    {
                        float dScaleW = (float)eWidth / (float)ChartWidth;
                        float dScaleH = (float)eHeight / (float)ChartHeight;
                        foreach (HData hd in NodeRects.Values)  // 目标扩缩
                        {
                            hd.Rect.X = (Convert.ToInt32(dScaleW * hd.Rect.Left));
                            hd.Rect.Width = (Convert.ToInt32(dScaleW * hd.Rect.Width));
                            hd.Rect.Y = (Convert.ToInt32(dScaleH * hd.Rect.Top));
                            hd.Rect.Height = (Convert.ToInt32(dScaleH * hd.Rect.Height));
                        }
                        ChartWidth = eWidth;
                        ChartHeight = eHeight;
                    }
                    break;
            }
        }
        catch (Exception)
        {
            // On any failure the whole layout is rebuilt from tnc, and IsLayoutDone is still set
            // below.
            ApplyLayout(tnc, ref NodeRects);
        }
        IsLayoutDone = true;
    }

    /// <summary>
    /// Returns the largest TreeNode.Level anywhere below the collection, ignoring expansion; -1 for
    /// null and 0 for an empty collection. Example: root (0), child (1), grandchild (2) gives 2.
    /// </summary>
    int getHeight(System.Windows.Forms.TreeNodeCollection pstdNodes)
    {
        if (pstdNodes == null)
        {
            return -1;
        }
        int nMaxHeight = 0;
        foreach (System.Windows.Forms.TreeNode pstdNode in pstdNodes)
        {
            if (pstdNode.Nodes.Count != 0)
            {
                int nHeight = getHeight(pstdNode.Nodes);
                if (nHeight > nMaxHeight)
                {
                    nMaxHeight = nHeight;
                }
            }
            if (pstdNode.Level > nMaxHeight)
            {
                nMaxHeight = pstdNode.Level;
            }
        }
        return nMaxHeight;

    }

    /*
     * 计算在底层, 每个结点的X坐标   -> 生成Rect
     */
    void doPosition(System.Windows.Forms.TreeNodeCollection pstdNodes, int nX)
    {
        // Each node gets a horizontal slot of its leaf count times node_width (one width for a
        // leaf) starting at nX, is centred in that slot on row Level, and its children are laid
        // out inside the same slot from the same nX. Example: node_width 100, nX 20 and three
        // leaves give a 300 slot, centre 170 and left 120.
        if (pstdNodes.Count == 0)
        {
            return;
        }
        int nChildrenSize;

        Rectangle tgtRect;
        System.Windows.Forms.TreeNode pstdNode = null;

        foreach (System.Windows.Forms.TreeNode node in pstdNodes)
        {
            pstdNode = node;
            if ((nChildrenSize = getNumChildren(pstdNode.Nodes) * this.node_width) == 0)
            {
                nChildrenSize = this.node_width;
            }
            tgtRect = new Rectangle((int)(nX + nChildrenSize / 2) - node_width / 2, pstdNode.Level * node_height + chart_margin_y, node_width, node_height);
            // Negative inflation trims the padding from each side, so with padding 5 the X 120
            // rectangle becomes X 125, width 90, and neighbouring nodes end up 2*padding_x apart.
            tgtRect.Inflate(-node_padding_x, -node_padding_y);
            HData data = new HData(tgtRect, ref pstdNode, string.Empty);
            NodeRects.Add(pstdNode.Handle.ToString(), data);
            // Children of a checked node get no rectangle, though their leaves still widen the
            // parent's slot through getNumChildren.
            if (!pstdNode.Checked)
                doPosition(pstdNode.Nodes, nX);
            nX += nChildrenSize;
        }
    }
    /// <summary>
    /// Counts leaf nodes below every node in the collection, regardless of expansion; a leaf counts
    /// 1 and an empty collection gives 0.
    /// </summary>
    int getNumChildren(System.Windows.Forms.TreeNodeCollection pstdNodes)
    {
        System.Windows.Forms.TreeNode pstdNode = null;
        int height = 0;
        foreach (System.Windows.Forms.TreeNode node in pstdNodes)
        {
            pstdNode = node;
            if (pstdNode.Nodes.Count == 0)
            {
                height++;
                continue;
            }
            height += getNumChildren(pstdNode.Nodes);
        }
        return height;
    }
    /// <summary>
    /// -1 means measure: the right edge of the last root's subtree, via width, plus the right
    /// margin; any other value is stored as ChartWidth directly.
    /// </summary>
    void updateHashTableInfo(int newTaoWidth)
    {
        if (newTaoWidth == -1)
        {
            newTaoWidth = width(tnc[tnc.Count - 1]) + chart_margin_x;
        }
        ChartWidth = newTaoWidth;
    }

    /// <summary>
    /// Walks down expanded branches only and calls posAdjust on each leaf or collapsed node, which
    /// tightens that node's siblings and recentres its ancestors; ChartWidth is remeasured after
    /// each collection.
    /// </summary>
    void doHPositionAjustment(System.Windows.Forms.TreeNodeCollection node)
    {

        foreach (System.Windows.Forms.TreeNode childNode in node)
        {
            if (childNode.Nodes.Count == 0 || childNode.IsExpanded == false)
            {
                posAdjust(childNode);
                continue;
            }
            doHPositionAjustment(childNode.Nodes);
        }
        updateHashTableInfo(-1);

    }

    void posAdjust(TreeNode pstdNode)
    {
        // tChild holds the parent; first- and last-child tightening needs a parent with at least
        // two children.
        TreeNode tChild = pstdNode.Parent;
        int tChildLeft;
        int tpChildRight;
        if (tChild != null)
        {
            if (tChild.FirstNode != null && tChild.FirstNode.NextNode != null)
            {
                // A leaf or collapsed first child is pulled right toward the second child until
                // they are 2*padding_x apart. Example: padding 5, first Right 130, second Left
                // 230, gap 100, so it moves 90.
                if (tChild.FirstNode.Nodes.Count == 0 || tChild.FirstNode.IsExpanded == false)
                {
                    tChildLeft = NodeRects[tChild.FirstNode.NextNode.Handle.ToString()].Rect.Left;
                    tpChildRight = NodeRects[tChild.FirstNode.Handle.ToString()].Rect.Right;
                    int nGap = (tChildLeft - tpChildRight);
                    if (nGap > node_padding_x * 2)
                    {
                        NodeRects[tChild.FirstNode.Handle.ToString()].Rect.X += nGap - (2 * node_padding_x);
                    }
                }
            }
        }

        if (tChild != null && tChild.LastNode != null && tChild.LastNode.PrevNode != null)
        {
            // The same for a leaf or collapsed last child, pulled left toward the child before it.
            if (tChild.LastNode.Nodes.Count == 0 || tChild.LastNode.IsExpanded == false)
            {
                tChildLeft = NodeRects[tChild.LastNode.Handle.ToString()].Rect.Left;
                tpChildRight = NodeRects[tChild.LastNode.PrevNode.Handle.ToString()].Rect.Right;
                int gap = tChildLeft - tpChildRight;
                if (gap > (2 * node_padding_x))
                {
                    NodeRects[tChild.LastNode.Handle.ToString()].Rect.X -= (gap - (2 * node_padding_x));
                }
            }
        }


        // For a root, only its own children are compacted pairwise; otherwise each ancestor has
        // its children compacted and is then recentred.
        if (tChild == null)
        {
            for (int i = 0; i < pstdNode.Nodes.Count - 1; i++)//遍历结点
            {
                posAdjust(pstdNode.Nodes[i], pstdNode.Nodes[i + 1]);
            }
        }
        else
        {
            while (tChild != null)
            {
                for (int i = 0; i < tChild.Nodes.Count - 1; i++)//遍历结点
                {
                    posAdjust(tChild.Nodes[i], tChild.Nodes[i + 1]);
                }
                // Target X that centres the parent over its outer children: first Left 125, last
                // Right 375, node_width 100 and padding 5 give (125+375-100)/2+5 = 205, whose
                // padded width 90 spans 205..295 with centre 250.
                int pstnLeft = ((NodeRects[tChild.FirstNode.Handle.ToString()].Rect.Left) + (NodeRects[tChild.LastNode.Handle.ToString()].Rect.Right) - node_width) / 2 + node_padding_x;
                //刷新父结点的位置
                adjoustPos(tChild, pstnLeft);
                // Climbs one level each pass, so the whole ancestor chain is recentred.
                tChild = tChild.Parent;
            }
        }
    }

    /*
   * 位置自动调整
   */
    void adjoustPos(TreeNode node, int newX)
    {
        //if new X is less than node's left position then
        if (newX < NodeRects[node.Handle.ToString()].Rect.X)
        {
            // Moving left: a leaf or collapsed previous sibling is set to the left edge of this
            // node's subtree when that edge lies more than node_width right of newX.
            if (node.PrevNode != null)
            {
                if (node.PrevNode.IsExpanded == false || node.PrevNode.Nodes.Count == 0)
                {
                    int pstLeft = pleft(node);
                    if (pstLeft - newX > node_width)
                    {
                        NodeRects[node.PrevNode.Handle.ToString()].Rect.X = pstLeft;
                    }
                }
            }

            // The node moves only when newX stays more than 2*padding_x right of the previous
            // sibling's right edge, or when there is no previous sibling; otherwise it keeps its
            // X.
            if (node.PrevNode != null)
            {
                if (node.PrevNode != null && newX - NodeRects[node.PrevNode.Handle.ToString()].Rect.Right > 2 * node_padding_x)
                {
                    NodeRects[node.Handle.ToString()].Rect.X = newX;
                }
            }
            else
                NodeRects[node.Handle.ToString()].Rect.X = newX;
        }
        else
        {
            // Moving right or staying: a leaf or collapsed next sibling is set to X = this
            // subtree's right extent minus node_width when that lies past this node's right edge.
            if (node.NextNode != null)
            {
                if (node.NextNode.IsExpanded == false || node.NextNode.Nodes.Count == 0)
                {
                    int pstLeft = width(node) - node_width;
                    if (pstLeft > NodeRects[node.Handle.ToString()].Rect.Right)
                    {
                        NodeRects[node.NextNode.Handle.ToString()].Rect.X = pstLeft;
                    }
                }
            }
            // Moves only with no next sibling, or when more than 2*padding_x would separate
            // newX+node_width from the next sibling's left edge.
            if (node.NextNode == null || node.NextNode != null && NodeRects[node.NextNode.Handle.ToString()].Rect.Left - (newX + node_width) > 2 * node_padding_x)
            {
                NodeRects[node.Handle.ToString()].Rect.X = newX;
            }
        }
    }

    /// <summary>
    /// Compacts the collection horizontally: the first node against the left margin, then each
    /// adjacent pair, then the last node against ChartWidth, and finally remeasures ChartWidth;
    /// null or empty does nothing.
    /// </summary>
    public void LayoutTree(System.Windows.Forms.TreeNodeCollection nodes)
    {
        if (nodes == null || nodes.Count == 0)
            return;
        posAdjust(null, nodes[0]);     //相邻的兄弟结点的位置调整
        for (int i = 0; i < nodes.Count - 1; i++)//遍历结点
        {
            posAdjust(nodes[i], nodes[i + 1]);
        }
        posAdjust(nodes[nodes.Count - 1], null);
        updateHashTableInfo(-1);
    }

    void posAdjust(System.Windows.Forms.TreeNode prePosNode, System.Windows.Forms.TreeNode afterPosNode)
    {
        // Measures the free space between the right extent of prePosNode's subtree and the left
        // extent of afterPosNode's; null ends stand for the left margin and the chart's right
        // edge.
        int nPrePos;
        if (prePosNode == null)
        {
            nPrePos = chart_margin_x;
        }
        else
        {
            if (prePosNode.Nodes.Count == 0)
            {
                nPrePos = NodeRects[prePosNode.Handle.ToString()].Rect.Right;
            }
            else
            {
                nPrePos = width(prePosNode);
            }
        }

        int nAfterPos;
        if (afterPosNode == null)
        {
            nAfterPos = ChartWidth;
        }
        else
        {
            if (afterPosNode.Nodes.Count == 0)
            {
                nAfterPos = NodeRects[afterPosNode.Handle.ToString()].Rect.Left;
            }
            else
            {
                nAfterPos = pleft(afterPosNode);
                // For the first node, its next sibling's subtree is measured too, so the shift
                // cannot overrun whichever reaches further left.
                if (prePosNode == null && afterPosNode.NextNode != null)
                    nAfterPos = Math.Min(nAfterPos, pleft(afterPosNode.NextNode));
            }
        }

        int nDifference;
        // Only space beyond 3*padding_x is removed. Example: padding 5, pre 200, after 300 give
        // 100 > 15, so nDifference is 85: ChartWidth drops by 85, afterPosNode and each later
        // sibling move left 85 with their descendants, and ancestors are asked to move 42.
        if ((nAfterPos - nPrePos) > (3 * node_padding_x)) // 向左压缩
        {
            nDifference = nAfterPos - nPrePos - 3 * node_padding_x;
            updateHashTableInfo(ChartWidth - nDifference);
            // With no node after, only the chart width shrinks.
            if (afterPosNode == null) //改正最后一个儿子的错误 2007.1.14
                return;
            System.Windows.Forms.TreeNode pstdNode1 = afterPosNode;
            for (System.Windows.Forms.TreeNode pstdParentNode = pstdNode1.Parent; pstdParentNode != null; pstdParentNode = pstdParentNode.Parent)
            {
                // Half the shift with integer division, passed through adjoustPos, which may
                // refuse a move that would crowd a sibling.
                adjoustPos(pstdParentNode, NodeRects[pstdParentNode.Handle.ToString()].Rect.X - nDifference / 2);
            }
            for (; pstdNode1 != null; pstdNode1 = pstdNode1.NextNode)
            {
                NodeRects[pstdNode1.Handle.ToString()].Rect.X -= nDifference;
                add2ChildPos(pstdNode1.Nodes, nDifference);
            }
        }
    }
    /// <summary>
    /// Subtracts nAdd from the X of every node below, at all depths, so a subtree moves left with
    /// its root.
    /// </summary>
    void add2ChildPos(System.Windows.Forms.TreeNodeCollection nodes, int nAdd)
    {

        foreach (System.Windows.Forms.TreeNode pstdNode in nodes)
        {
            NodeRects[pstdNode.Handle.ToString()].Rect.X -= nAdd;
            add2ChildPos(pstdNode.Nodes, nAdd);
        }
    }

    int width(System.Windows.Forms.TreeNode pstdNode)
    {
        // Right extent of the visible subtree: a leaf or collapsed node gives its own Right;
        // otherwise the maximum over children, their last children and recursion, falling back to
        // the parent's Right for a hidden child. It is never less than the node's own Right.
        int nRight = 0;
        if (pstdNode.Nodes.Count == 0 || !pstdNode.IsExpanded)
        {
            nRight = NodeRects[pstdNode.Handle.ToString()].Rect.Right;
        }
        else
        {
            foreach (System.Windows.Forms.TreeNode node in pstdNode.Nodes)
            {

                if ((node.LastNode != null && NodeRects[node.LastNode.Handle.ToString()].Visible))
                {
                    if (NodeRects[node.LastNode.Handle.ToString()].Rect.Right > nRight)
                    {
                        nRight = NodeRects[node.LastNode.Handle.ToString()].Rect.Right;
                    }
                }
                else
                {
                    if (NodeRects[node.Handle.ToString()].Visible)
                    {
                        if (NodeRects[node.Handle.ToString()].Rect.Right > nRight)
                            nRight = NodeRects[node.Handle.ToString()].Rect.Right;
                    }
                    else if (NodeRects[node.Parent.Handle.ToString()].Visible)
                    {
                        if (NodeRects[node.Parent.Handle.ToString()].Rect.Right > nRight)
                        {
                            nRight = NodeRects[node.Parent.Handle.ToString()].Rect.Right;
                        }
                    }
                }
                int child_width = width(node);
                nRight = Math.Max(nRight, child_width);
            }
        }
        return Math.Max(nRight, NodeRects[pstdNode.Handle.ToString()].Rect.Right);
    }


    /**
     * 获得结点及其子树最左的横坐标
     */
    int pleft(System.Windows.Forms.TreeNode pstdNode)
    {

        // Mirror of width: the leftmost X of the visible subtree, starting from int.MaxValue and
        // never more than the node's own Left.
        int nLeft = int.MaxValue;
        if (pstdNode.Nodes.Count == 0 || !pstdNode.IsExpanded)
        {
            nLeft = NodeRects[pstdNode.Handle.ToString()].Rect.Left;
        }
        else
        {
            foreach (System.Windows.Forms.TreeNode node in pstdNode.Nodes)
            {

                if ((node.FirstNode != null && NodeRects[node.FirstNode.Handle.ToString()].Visible))
                {
                    if (NodeRects[node.FirstNode.Handle.ToString()].Rect.Left < nLeft)
                    {
                        nLeft = NodeRects[node.FirstNode.Handle.ToString()].Rect.Left;
                    }
                }
                else
                {
                    if (NodeRects[node.Handle.ToString()].Visible)
                    {
                        if (NodeRects[node.Handle.ToString()].Rect.Left < nLeft)
                            nLeft = NodeRects[node.Handle.ToString()].Rect.Left;
                    }
                    else if (NodeRects[node.Parent.Handle.ToString()].Visible)
                    {
                        if (NodeRects[node.Parent.Handle.ToString()].Rect.Left < nLeft)
                        {
                            nLeft = NodeRects[node.Parent.Handle.ToString()].Rect.Left;
                        }
                    }
                }
                int child_pos = pleft(node); //第三次修正左侧
                nLeft = Math.Min(nLeft, child_pos);
            }
        }
        return Math.Min(nLeft, NodeRects[pstdNode.Handle.ToString()].Rect.Left);
    }

    public void ExpandAllSafely()
    {

        // If visibility fails on a handle with no rectangle, every node below each root is
        // expanded and the layout rebuilt.
        try
        {
            expand(tnc);
        }
        catch (System.Collections.Generic.KeyNotFoundException)
        {
            foreach (TreeNode n in tnc)
            {
                n.ExpandAll();
            }
            ApplyLayout(tnc, ref NodeRects);
        }
    }
    void expand(System.Windows.Forms.TreeNodeCollection nodes)
    {
        // Sets Visible from expansion: a child is visible only while its parent is expanded, and
        // every descendant of a collapsed node is hidden; roots keep their flag.
        try
        {
            TreeNode node;
            foreach (System.Windows.Forms.TreeNode n in nodes)
            {
                node = n;
                if (node.Parent != null)
                {
                    if (NodeRects.ContainsKey(node.Handle.ToString()))
                    {
                        if (node.Parent.IsExpanded)
                        {
                            NodeRects[node.Handle.ToString()].Visible = true;
                        }
                        else
                        {
                            NodeRects[node.Handle.ToString()].Visible = false;
                            // The hidden node's whole subtree is hidden and the node is skipped.
                            expand1(node.Nodes);
                            continue;
                        }
                    }
                }
                if (node.Nodes.Count > 0)
                {
                    if (node.IsExpanded)
                    {
                        foreach (System.Windows.Forms.TreeNode parentNode in node.Nodes)
                        {
                            NodeRects[parentNode.Handle.ToString()].Visible = true;
                            // Each child is shown here; its own children are handled by the
                            // recursive call on its collection.
                            expand(parentNode.Nodes);
                        }
                    }
                    else
                    {
                        expand1(node.Nodes);
                    }
                }
            }
        }
        catch (Exception)
        {
            // On any failure the chart data is rebuilt and visibility applied again from the
            // roots.
            calculation.RebuildLargeOrgData();
            expand(tnc);
        }
    }
    void expand1(System.Windows.Forms.TreeNodeCollection nodes)
    {

        // Hides every node below, at all depths; null entries are skipped.
        foreach (System.Windows.Forms.TreeNode n in nodes)
        {
            if (n != null)
            {
                NodeRects[n.Handle.ToString()].Visible = false;
                expand1(n.Nodes);
            }
        }
    }
    public void RefreshNode(System.Windows.Forms.TreeNode pstdNode, bool isStretchToFirst)
    {
        // An expanded node gets a full relayout; a collapsed one goes through the resize-mode
        // rules.
        if (pstdNode.IsExpanded)
        {
            RefreshRootLayout(pstdNode);
            return;
        }
        ApplyResizeMode(pstdNode, isStretchToFirst);
    }
    /// <summary>
    /// Skips down through single-child levels to the first level with several siblings or to a
    /// lone leaf, then handles overlap only at its two outer edges.
    /// </summary>
    public void LayoutCompact(System.Windows.Forms.TreeNodeCollection nodes)
    {
        if (nodes.Count == 1)
        {
            // Example: root, one child, then three grandchildren stops at the three; a chain
            // ending in a leaf stops at that leaf.
            for (; nodes.Count == 1 && nodes[0].Nodes.Count > 0; nodes = nodes[0].Nodes) ;
        }
        // Unlike LayoutTree, only the outer edges are checked and inner pairs stay as they are.
        updatePosAdjustment(null, nodes[0]);     //相邻的兄弟结点的位置调整
        updatePosAdjustment(nodes[nodes.Count - 1], null);
        updateHashTableInfo(-1);
    }
    void updatePosAdjustment(System.Windows.Forms.TreeNode prePosNode, System.Windows.Forms.TreeNode afterPosNode)
    {
        // Counterpart of posAdjust that widens instead of tightening: when afterPosNode's subtree
        // starts left of prePosNode's right extent, the overlap is removed. Null ends stand for 0
        // and ChartWidth, so a subtree reaching X -30 moves right 30.
        int nPrePos;
        if (prePosNode == null)
            nPrePos = 0;
        else
            nPrePos = width(prePosNode);
        int nAfterPos;
        if (afterPosNode == null)
            nAfterPos = ChartWidth;
        else
            nAfterPos = pleft(afterPosNode);

        if (nAfterPos < nPrePos)
        {
            int nGap = nPrePos - nAfterPos;
            // The chart grows by the overlap; with no node after, only the width grows.
            updateHashTableInfo(ChartWidth + nGap);

            if (afterPosNode == null)
                return;
            System.Windows.Forms.TreeNode pstdNode1 = afterPosNode;
            for (System.Windows.Forms.TreeNode pstdParentNode = pstdNode1.Parent; pstdParentNode != null; pstdParentNode = pstdParentNode.Parent)
            {
                // Ancestors are asked to move right by half the overlap, through the same sibling
                // checks in adjoustPos.
                adjoustPos(pstdParentNode, NodeRects[pstdParentNode.Handle.ToString()].Rect.X + nGap / 2);
            }
            for (; pstdNode1 != null; pstdNode1 = pstdNode1.NextNode)
            {

                NodeRects[pstdNode1.Handle.ToString()].Rect.X += nGap;
                updateChildPos(pstdNode1.Nodes, nGap);
            }
        }
    }
    /// <summary>
    /// Adds nAdd to the X of every node below, at all depths.
    /// </summary>
    void updateChildPos(System.Windows.Forms.TreeNodeCollection nodes, int nAdd)
    {

        foreach (System.Windows.Forms.TreeNode pstdNode in nodes)
        {

            NodeRects[pstdNode.Handle.ToString()].Rect.X += nAdd;
            updateChildPos(pstdNode.Nodes, nAdd);
        }
    }
    public void ApplyResizeMode(TreeNode pstdNode, bool isStretchToFirst)
    {
        // None never reacts; OverflowNodes reacts only when isStretchToFirst is set; other modes
        // always react.
        if (Settings.Chart_ResizeMode == ChartResizeType.None)
            return;

        if (!isStretchToFirst)
            if (Settings.Chart_ResizeMode == ChartResizeType.OverflowNodes)
                return;
        expand(tnc);
        // Top-to-bottom charts outside Always mode keep their rectangles and are adjusted in
        // place: compact, re-tighten around leaves and collapsed nodes, compact again; everything
        // else is rebuilt.
        if (calculation.Orientation == OrientationType.TopToBottom && Settings.Chart_ResizeMode != ChartResizeType.Always)
        {
            LayoutTree(tnc);
            doHPositionAjustment(tnc);
            LayoutTree(tnc);
            return;
        }
        ApplyLayout(tnc, ref NodeRects);
    }
    public void RefreshRootLayout(TreeNode pstdNode)
    {
        // Visibility is refreshed on the old rectangles, then ApplyLayout clears, rebuilds and
        // applies visibility again.
        expand(tnc);
        ApplyLayout(tnc, ref NodeRects);
    }
}
