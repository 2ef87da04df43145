/*
 * Renders a hierarchy chart for ASP.NET as an image with an HTML image map, and keeps the chart's
 * state between requests in the session. A page supplies nodes through SetTreeView, SetTreeNodes
 * or a load handler. RecreateNode copies each ASP.NET node into a WinForms node for the chart
 * engine and into a serializable UCTree mirror. RenderContents renders the bitmap, stores its JPEG
 * under a fresh id, and writes markup whose image source points back at the page with that id;
 * OnPreRender answers that second request from the session. On postback, RaisePostBackEvent
 * restores the mirror and settings, applies the posted action and saves them again.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using ZenviZo.Hierarchy;

// The scripts and images the control names through StringResolver.xx; their blank placeholders
// are in ZenviZo.Hierarchy/web (the library's csproj says under which names they are embedded).
[assembly: WebResource("584155370|584155370", "text/javascript")]
[assembly: WebResource("584159228|584159228", "text/javascript")]
[assembly: WebResource("584168873|584168873", "text/javascript")]
[assembly: WebResource("584159101|584159101", "image/gif")]
[assembly: WebResource("584167583|584167583", "image/gif")]
[assembly: WebResource("584169118|584169118", "image/gif")]

#region internal type HierarchyWeb
/// <summary>
/// Web control that renders the hierarchy chart as an image with a clickable image map.
/// </summary>
[LicenseProvider(typeof(RuntimeLicenseProvider))]
[DefaultEvent("ItemClicked")]
[DefaultProperty("Image")]
[PropertyTab(typeof(ExtensionPropertiesTab), PropertyTabScope.Component)]
[ToolboxData("<{0}:HierarchyWeb runat=server></{0}:HierarchyWeb>")]
[Guid("DF2C1388-AD52-4407-A0FA-BAAF65D65A30"), ToolboxBitmap(typeof(HierarchyWeb), "pic.hchart.bmp")]
public sealed class HierarchyWeb : WebControl, IPostBackEventHandler
{
    /// <summary>
    /// The chart engine that holds the nodes and nearly every layout and drawing setting. Most
    /// getters and setters below only forward to it, and the data and tools objects are built on it
    /// by reference.
    /// </summary>
    private HierarchyChart m_helper;
    private HierarchyData m_data;
    private HierarchyTools m_tool;
    /// <summary>
    /// Holds the drill-down mode and several strings under reused field names: sourceName is the
    /// drill-down URL, keyword the link target, categoryName the node tile URL and defaultValue the
    /// alternate text. It also carries the WebData snapshot saved at the end of each request.
    /// </summary>
    private ChartQueryState m_cview;
    /// <summary>
    /// Set once OnPreRender has written image bytes or a 304 status to the response. Render and
    /// RenderContents then return at once, so no HTML is added to the image response.
    /// </summary>
    private bool m_imageWritten;

    /// <summary>
    /// Makes DoAdjustings run at most once per request, although CreateChildControls,
    /// RenderContents and RaisePostBackEvent can each call it.
    /// </summary>
    private bool m_initialized;
    private License m_License;
    /// <summary>
    /// Set by the expand-all and collapse-all postbacks and cleared by single-node actions. They
    /// mark the matching menu entries in RenderScripts and are carried between requests through
    /// WebData.
    /// </summary>
    internal bool allExpanded, allCollapsed;

    /// <summary>
    /// When true, RenderContents calls the load handler and re-renders on every request, even when
    /// root nodes already exist.
    /// </summary>
    private bool m_blRefresh;
    /// <summary>
    /// m_sReload_State is the prefix for every session key this control writes through
    /// LoadViewState. SaveControlState creates it and control state carries it back, so each
    /// postback finds the same entries. m_id is the id of the cached chart image.
    /// </summary>
    private string m_id, m_sReload_State;

    /// <summary>
    /// Filled from NodeDataByHandle after each render. Each HData gives a node's rectangle and
    /// visibility, which the tile strip and the image map both use.
    /// </summary>
    internal Dictionary<string, HData> nodeDataMap;
    /// <summary>
    /// Passed to ComputeNodeConnectors when the expand and toggle button areas are computed.
    /// </summary>
    internal int nodeSpacing;
    /// <summary>
    /// The node whose name came as the postback argument. Click and node-action handlers receive
    /// it.
    /// </summary>
    private System.Windows.Forms.TreeNode m_lastSelNode;

    /// <summary>
    /// Serializable mirror of the node tree: name, text, tooltip, tag string, image index, state
    /// image key and expanded flag. It is stored in the session between requests, and the WinForms
    /// nodes are rebuilt from it on every postback.
    /// </summary>
    internal UCTree<UCNodeWeb> rootTree;

    protected string postBackReference;
    /// <summary>
    /// True when the query string carries the image-request key. In that case OnInit skips
    /// control-state and postback registration.
    /// </summary>
    private bool _bIsCallback;

    /// <summary>
    /// Scratch bitmap written by RenderChart and RenderNodeImage. SaveRequestedImage sets it to
    /// null on a render error, and RenderContents checks for null when it picks its fallback
    /// message.
    /// </summary>
    private Bitmap m_bmp;

    /// <summary>
    /// Backing fields for the handlers attached through the Add and Remove methods below; each is
    /// null while no handler is attached.
    /// </summary>
    private HierarchyEventHandler _itemClicked;
    private HierarchyEventHandler _itemExpanded;
    private LoadHandler _imgDataLoad;
    private LoadHandler _imgRender;
    private ExportHandler _imgSave;

    /// <summary>
    /// Suffix for generated node names. It is reset to 0 at each rebuild, so generated names
    /// restart with every new node set.
    /// </summary>
    private int m_nCounter;
    /// <summary>
    /// Read from two posted form fields rather than from the RaisePostBackEvent parameter. The
    /// source selects the action, and the argument holds a node name, sizes or a percent.
    /// </summary>
    private string _LastPostBackEventSource;
    private string _LastPostBackEventArg;
    /// <summary>
    /// The stored-tree entry of the drill-down node. PrepareTreeNodes captures it during a
    /// collapse-all pass, so RaisePostBackEvent can mark that node's ancestors expanded.
    /// </summary>
    private UCTree<UCNodeWeb> m_uctDDrillSrc;

    #region private variables for serialiable properties
    /// <summary>
    /// True by default. A node click and the two DrawRoots and DrawLeaves toggles set it to false,
    /// so RenderContents reuses the HTML stored in the session instead of rendering again.
    /// </summary>
    private bool m_isReload_Required = true;
    private bool _picShowTitle = true;
    private string _picTitleText = StringResolver.xx(584162894);
    /// <summary>
    /// Subtracted from Height before rendering and added to node tops in the image map. GetImageMap
    /// sets it to 0 when the title is hidden.
    /// </summary>
    private int _picTitleHeight = 25;
    private string _picTitleHtml = string.Empty;
    private string _picLoadingHtml = StringResolver.xx(584162900);
    private Color _picBackColor = Color.LightBlue;
    /// <summary>
    /// Scale factor for the rendered image, where 1 means 100 percent. SetSizePercent(150) makes it
    /// 1.5, so an 800 by 600 control with a 25 pixel title renders a 1200 by 862 bitmap.
    /// </summary>
    internal float sizePercentValue = 1f;
    #endregion

    /// <summary>
    /// Initializes a new instance of the <see cref="HierarchyWeb"/> class.
    /// </summary>
    public HierarchyWeb()
    {
        // The chart runs in its web mode and reports its node map back to this control. The
        // licence comes from the provider named on the class; when it refuses or fails, m_License
        // stays null and the control shows its refusal.
        m_helper = new HierarchyChart(ChartMode.SubChart);
        m_helper.SubChartHost = this;
        // The settings object is built on the same helper, passed by reference, and then applied
        // to it.
        m_helper.ApplySettings(new HierarchySettings(ref m_helper));
        m_data = new HierarchyData(ref m_helper);
        m_tool = new HierarchyTools(ref m_helper);
        m_cview = new ChartQueryState();
        try
        {
            m_License = LicenseManager.Validate(typeof(HierarchyWeb), this);
        }
        catch (Exception)
        {
        }
    }

    #region access functions

    /// whether the current request only asks for the chart image
    public bool IsExportRequest()
    {
        // Stays false before OnInit runs and in design mode, because OnInit returns before it sets
        // the flag.
        return _bIsCallback;
    }

    /// the main event handler on load
    protected override void OnInit(EventArgs e)
    {
        // In design mode nothing is registered and base.OnInit is not called.
        if (DesignMode)
            return;

        //if image-url which results in plain image is requested, then we don't process anything here
        _bIsCallback = (Page.Request.QueryString[StringResolver.xx(584163237)] != null);
        // An image request returns before the registrations and before base.OnInit, so no control
        // state is loaded and no postback event is raised for it.
        if (_bIsCallback)
            return;

        postBackReference = this.Page.ClientScript.GetPostBackEventReference(this, StringResolver.xx(584163252));

        //register for viewstate
        this.Page.RegisterRequiresControlState(this);
        // Control state carries the session key prefix across postbacks.
        // RegisterRequiresRaiseEvent makes the page call RaisePostBackEvent on this control, which
        // then reads its source and argument from the form itself.
        this.Page.RegisterRequiresRaiseEvent(this);

        base.OnInit(e);
    }

    protected override void CreateChildControls()
    {
        try
        {
            this.BackColor = _picBackColor;
            if (Site == null || !Site.DesignMode)
            {
                // Either drawing mode sets one style entry and fills two more style entries only
                // if the page left them empty. RaisePostBackEvent later overwrites those two
                // entries from posted values.
                if (m_helper.DrawLeaves || m_helper.DrawRoots)
                {
                    this.Style[StringResolver.xx(584163208)] = StringResolver.xx(584163231);
                    if (this.Style[StringResolver.xx(584163310)] == null)
                        this.Style[StringResolver.xx(584163310)] = StringResolver.xx(584163296);
                    if (this.Style[StringResolver.xx(584163316)] == null)
                        this.Style[StringResolver.xx(584163316)] = StringResolver.xx(584163279);

                    // If both flags are set, the second assignment wins and the DrawRoots class is
                    // used.
                    if (m_helper.DrawLeaves)
                        this.CssClass = StringResolver.xx(584163266);
                    if (m_helper.DrawRoots)
                        this.CssClass = StringResolver.xx(584163283);
                }
                else
                {
                    this.Style[StringResolver.xx(584163208)] = StringResolver.xx(584163122);
                }

            }

            //check for any exception in licensing/initialization
            if (m_License == null)
                return;

            //load node history from the web data - related to round-trip
            if (_LastPostBackEventSource != null && _LastPostBackEventSource != StringResolver.xx(584163073))
            {
                DoAdjustings();
            }

        }
        catch (Exception)
        {
            // On any failure the control's stored session entries are cleared and the root nodes
            // dropped, so the next render reloads the data.
            Clear_Session();
            m_helper.RootNodes = null;
            if (_imgRender != null)
                _imgRender(this, new EventArgs());
        }

        // Runs even after the catch block above, so child controls are still created when setup
        // fails.
        base.CreateChildControls();
    }

    /// renders the chart image and stores it in the session
    /// <param name="id">requested image id</param>
    /// <returns>has exception message</returns>
    private string SaveRequestedImage(string id)
    {
        int height;
        Bitmap bmpMerge = null;
        string sErr = string.Empty;
        try
        {
            try
            {
                // Worked example: a Height of 600 with a 25 pixel title and a scale of 1.5 gives
                // (int)(575 * 1.5) = 862 as the chart height. A Width of 800 gives 1200.
                height = (int)Height.Value;
                if (_picShowTitle)
                    height = height - _picTitleHeight;

                sErr = m_helper.RenderChart((int)(Width.Value * sizePercentValue), (int)(height * sizePercentValue), out m_bmp);
                // The node map is taken before the error check, so after a failed render it holds
                // whatever the chart engine kept.
                nodeDataMap = m_helper.NodeDataByHandle;
                // A non-empty error returns with m_bmp set to null. RenderContents relies on that
                // null to choose its fallback text.
                if (sErr != string.Empty)
                {
                    m_bmp = null;
                    return sErr;
                }

                // The JPEG is stored under the bare id, not under the prefix. OnPreRender serves
                // it for the matching image request and then removes it.
                MemoryStream msCachedData = new MemoryStream();
                m_bmp.Save(msCachedData, ImageFormat.Jpeg);
                Put_Session(id, msCachedData);

                Graphics g;
                // Interactive mode also builds a strip of 200 by 200 tiles. Its width is reserved
                // for every node, but only visible nodes are drawn, from left to right. For
                // example, 5 nodes with 3 visible give a 1000 by 200 bitmap with tiles at x = 0,
                // 200 and 400. GetImageMap walks the same dictionary with the same visibility
                // test, so its nodeIndex - 1 names the matching tile.
                if (m_helper.IsInteractive)
                {
                    System.Windows.Forms.TreeNode cNode;
                    int iLeftCoordinate = 0;
                    bmpMerge = new Bitmap(200 * nodeDataMap.Count, 200);
                    g = Graphics.FromImage(bmpMerge);
                    foreach (HData hData in nodeDataMap.Values)
                    {
                        if (hData.Visible)
                        {
                            cNode = hData.Node;
                            m_helper.RenderNodeImage(out m_bmp, 200, 200, ref cNode);
                            g.DrawImage(m_bmp, new Rectangle(iLeftCoordinate, 0, 200, 200));
                            iLeftCoordinate += 200;
                        }
                    }
                    m_bmp.Dispose();

                    MemoryStream msCachedData_Touch = new MemoryStream();
                    bmpMerge.Save(msCachedData_Touch, ImageFormat.Jpeg);
                    // The strip is stored under the image id plus a fixed suffix, beside the main
                    // image.
                    this.Put_Session(id + StringResolver.xx(584163097), msCachedData_Touch);
                }
            }
            catch (Exception)
            {
            }
        }
        finally
        {
            // Both bitmaps are released on every path, including the early error return.
            if (bmpMerge != null)
                bmpMerge.Dispose();
            if (m_bmp != null)
                m_bmp.Dispose();
        }
        return sErr;
    }

    /// load control state for the object form
    /// <param name="savedState">object saved earlier</param>
    protected override void LoadControlState(object savedState)
    {
        // savedState is the two-element array built by SaveControlState: index 0 holds the base
        // state and index 1 the session key prefix.
        object[] b = (object[])savedState;
        base.LoadControlState(b[0]);
        m_sReload_State = b[1] as string;
    }

    /// saves the control states at the end of processing; the second entry is the session key prefix
    protected override object SaveControlState()
    {
        object[] obj = new object[2];
        obj[0] = base.SaveControlState();
        // The prefix is made on the first save from UniqueID and the current time, then restored
        // by LoadControlState on each postback. It therefore stays fixed for the life of the page
        // across round trips.
        if (m_sReload_State == null)
            m_sReload_State = this.UniqueID + DateTime.Now.ToString(StringResolver.xx(584163090));
        obj[1] = m_sReload_State;
        return obj;
    }

    /// attach a handler for a node click
    public void AddHierarchyClicked(HierarchyEventHandler e)
    {
        // Lock-free add: combine the snapshot with the new handler and publish it only if the
        // field still equals the snapshot. Otherwise retry with the value CompareExchange
        // returned. The other five Add and Remove methods follow the same loop.
        HierarchyEventHandler itemClick = _itemClicked;
        HierarchyEventHandler comparisonItem;
        do
        {
            comparisonItem = itemClick;
            HierarchyEventHandler newItem = (HierarchyEventHandler)Delegate.Combine(comparisonItem, e);
            itemClick = Interlocked.CompareExchange<HierarchyEventHandler>(ref _itemClicked, newItem, comparisonItem);
        } while (itemClick != comparisonItem);
    }

    /// detach a handler for a node click
    public void RemoveHierarchyClicked(HierarchyEventHandler e)
    {
        HierarchyEventHandler itemClick = _itemClicked;
        HierarchyEventHandler comparisonItem;
        do
        {
            comparisonItem = itemClick;
            // Delegate.Remove drops the last matching occurrence and leaves the list unchanged
            // when the handler is absent. Removing the only handler leaves the field null.
            HierarchyEventHandler newItem = (HierarchyEventHandler)Delegate.Remove(comparisonItem, e);
            itemClick = Interlocked.CompareExchange<HierarchyEventHandler>(ref _itemClicked, newItem, comparisonItem);
        } while (itemClick != comparisonItem);
    }

    /// attach a handler for expand/collapse/drill-down actions on a node
    public void AddNodeAction(HierarchyEventHandler e)
    {
        HierarchyEventHandler current = _itemExpanded;
        HierarchyEventHandler comparisonItem;
        do
        {
            comparisonItem = current;
            HierarchyEventHandler newItem = (HierarchyEventHandler)Delegate.Combine(comparisonItem, e);
            current = Interlocked.CompareExchange<HierarchyEventHandler>(ref _itemExpanded, newItem, comparisonItem);
        } while (current != comparisonItem);
    }

    /// detach a handler for node actions
    public void RemoveNodeAction(HierarchyEventHandler e)
    {
        HierarchyEventHandler current = _itemExpanded;
        HierarchyEventHandler comparisonItem;
        do
        {
            comparisonItem = current;
            HierarchyEventHandler newItem = (HierarchyEventHandler)Delegate.Remove(comparisonItem, e);
            current = Interlocked.CompareExchange<HierarchyEventHandler>(ref _itemExpanded, newItem, comparisonItem);
        } while (current != comparisonItem);
    }

    /// attach a handler that loads the chart data
    public void AddLoadHandler(LoadHandler e)
    {
        LoadHandler imgDataLoad = _imgDataLoad;
        LoadHandler comparisonItem;
        do
        {
            comparisonItem = imgDataLoad;
            LoadHandler newItem = (LoadHandler)Delegate.Combine(comparisonItem, e);
            imgDataLoad = Interlocked.CompareExchange<LoadHandler>(ref _imgDataLoad, newItem, comparisonItem);
        } while (imgDataLoad != comparisonItem);
    }

    /// detach a data load handler
    public void RemoveLoadHandler(LoadHandler e)
    {
        LoadHandler imgDataLoad = _imgDataLoad;
        LoadHandler comparisonItem;
        do
        {
            comparisonItem = imgDataLoad;
            LoadHandler newItem = (LoadHandler)Delegate.Remove(comparisonItem, e);
            imgDataLoad = Interlocked.CompareExchange<LoadHandler>(ref _imgDataLoad, newItem, comparisonItem);
        } while (imgDataLoad != comparisonItem);
    }

    /// attach a handler that runs before rendering
    public void AddRenderHandler(LoadHandler e)
    {
        LoadHandler imgRender = _imgRender;
        LoadHandler comparisonItem;
        do
        {
            comparisonItem = imgRender;
            LoadHandler newItem = (LoadHandler)Delegate.Combine(comparisonItem, e);
            imgRender = Interlocked.CompareExchange<LoadHandler>(ref _imgRender, newItem, comparisonItem);
        } while (imgRender != comparisonItem);
    }

    /// detach a render handler
    public void RemoveRenderHandler(LoadHandler e)
    {
        LoadHandler imgRender = _imgRender;
        LoadHandler comparisonItem;
        do
        {
            comparisonItem = imgRender;
            LoadHandler newItem = (LoadHandler)Delegate.Remove(comparisonItem, e);
            imgRender = Interlocked.CompareExchange<LoadHandler>(ref _imgRender, newItem, comparisonItem);
        } while (imgRender != comparisonItem);
    }

    /// attach a handler for exporting the chart
    public void AddExportHandler(ExportHandler e)
    {
        ExportHandler imgSave = _imgSave;
        ExportHandler comparisonItem;
        do
        {
            comparisonItem = imgSave;
            ExportHandler newItem = (ExportHandler)Delegate.Combine(comparisonItem, e);
            imgSave = Interlocked.CompareExchange<ExportHandler>(ref _imgSave, newItem, comparisonItem);
        } while (imgSave != comparisonItem);
    }

    /// detach an export handler
    public void RemoveExportHandler(ExportHandler e)
    {
        ExportHandler imgSave = _imgSave;
        ExportHandler comparisonItem;
        do
        {
            comparisonItem = imgSave;
            ExportHandler newItem = (ExportHandler)Delegate.Remove(comparisonItem, e);
            imgSave = Interlocked.CompareExchange<ExportHandler>(ref _imgSave, newItem, comparisonItem);
        } while (imgSave != comparisonItem);
    }

    /// settings
    public HierarchySettings GetHierarchySettings()
    {
        // Returns the helper's own settings object, so changes made by the caller apply to the
        // chart directly.
        return m_helper.Settings;
    }

    /// large organization settings
    public LargeOrganizationSettings GetLargeOrganizationSettings()
    {
        return m_helper.GetLargeOrgLayout().Settings;
    }

    /// hierarchy data
    public HierarchyData GetHierarchyData()
    {
        return m_data;
    }

    /// hierarchy tools
    public HierarchyTools GetHierarchyTools()
    {
        return m_tool;
    }

    /// the tree view that holds the chart data; each node's "Value" identifies the node
    public TreeView GetTreeView()
    {
        return m_helper.WebTreeView;
    }

    /// accepts a treeview. each node should have a "Value" which may be useful
    /// for you to identify the node behind the scene like a database ID, URL, etc.
    public void SetTreeView(TreeView value)
    {
        // A null value installs an empty TreeView and leaves the existing root nodes untouched.
        if (value == null)
        {
            m_helper.WebTreeView = new TreeView();
            return;
        }

        // The view is adopted only while no root nodes exist. In that case the WinForms nodes and
        // the stored mirror are rebuilt, and the layout depth is saved in the session.
        if (m_helper.RootNodes == null)
        {
            m_helper.WebTreeView = value;
            RecreateCache(m_helper.WebTreeView.Nodes, ref rootTree);
            LoadViewState(StringResolver.xx(584163192), m_helper.LayoutDepth);
            return;
        }

        // Once root nodes exist, the passed view is not used; only the layout depth is read back
        // from the session entry saved by an earlier call.
        m_helper.LayoutDepth = int.Parse(LoadViewState(StringResolver.xx(584163192)).ToString());
    }

    /// serialized xml content of the chart data
    public string GetSerializedData()
    {
        // ChartTitle doubles as the holder of the serialized XML. When a tree view control is
        // present, it is refreshed from that control before being returned.
        if (m_helper.TreeViewControl != null)
        {
            m_helper.ChartTitle = m_data.ExportXml(m_helper.TreeViewControl);
        }

        return m_helper.ChartTitle;
    }

    /// loads the chart data from xml content
    public void SetXmlContent(string value)
    {
        // ChartTitle takes the new XML only when the loader returns an empty error string.
        string sErr = m_data.LoadFromXmlContent(value);
        if (sErr.Length == 0)
            m_helper.ChartTitle = value;
    }

    /// <summary>
    /// returns the available node collection
    /// </summary>
    public TreeNodeCollection GetTreeNodes()
    {
        // Creates the tree view lazily, so callers always get a collection they can add to.
        if (m_helper.WebTreeView == null)
            m_helper.WebTreeView = new TreeView();
        return m_helper.WebTreeView.Nodes;
    }

    /// set the nodes to the chart
    /// <param name="nodes">treenodecollection to load</param>
    public void SetTreeNodes(TreeNodeCollection nodes)
    {
        // A null collection is ignored and the current nodes stay.
        if (nodes == null)
            return;
        RecreateCache(nodes, ref rootTree);
    }

    /// recreate the cache of expanded nodes for round trip
    /// <param name="nodeCollection">treenodecollection to init the recreation</param>
    private void RecreateCache(TreeNodeCollection nodeCollection, ref UCTree<UCNodeWeb> uctree)
    {
        // The previous root collection is cleared before a new one is taken from a fresh WinForms
        // TreeView.
        if (m_helper.RootNodes != null)
            m_helper.RootNodes.Clear();

        m_helper.RootNodes = new System.Windows.Forms.TreeView().Nodes;

        // Callers pass rootTree by reference, so this assignment replaces the field before
        // RecreateNode runs. IsNameInUse therefore searches only the tree being built now.
        uctree = new UCTree<UCNodeWeb>(new UCNodeWeb(), null);
        m_nCounter = 0;

        foreach (TreeNode node in nodeCollection)
        {
            System.Windows.Forms.TreeNode curNode = RecreateNode(node, uctree);

            // An ASP.NET node whose Expanded value was never set counts as expanded.
            if (node.Expanded == null || (bool)node.Expanded == true)
                curNode.Expand();
            else
                curNode.Collapse();

            m_helper.RootNodes.Add(curNode);
        }
        // Cached layout data in the engine is dropped, because every node object was just
        // replaced.
        m_helper.ResetCaches();

    }

    /// recreate a given node with its child nodes
    /// <param name="node">the node to recreate</param>
    /// <returns></returns>
    private System.Windows.Forms.TreeNode RecreateNode(TreeNode node, UCTree<UCNodeWeb> uctree)
    {
        System.Windows.Forms.TreeNode curNode = new System.Windows.Forms.TreeNode(node.Text);
        // The node name is what postbacks send back and what Find matches on. It is the value,
        // trimmed, with spaces turned into underscores; for example, " Sales Team " becomes
        // "Sales_Team".
        curNode.Name = node.Value.Trim().Replace(' ', '_');

        // The stored tree already holds every node added earlier in this rebuild. The generated
        // name replaces the value only when it is empty, equals that fixed value, or is already
        // carried by an earlier node.
        if (curNode.Name.Length == 0 || curNode.Name == StringResolver.xx(584163185) ||
            IsNameInUse(rootTree, curNode.Name))
        {
            // Generated names use a fixed prefix plus the counter. The check runs before this node
            // is added to the mirror, so only earlier nodes count as duplicates.
            curNode.Name = StringResolver.xx(584161528) + m_nCounter.ToString();
            m_nCounter++;
        }

        // DataItem goes to Tag, and NavigateUrl goes to StateImageKey. GetImageMap later reads
        // StateImageKey as the link target in Navigate mode.
        curNode.Tag = node.DataItem;
        curNode.StateImageKey = node.NavigateUrl;
        curNode.ToolTipText = node.ToolTip;
        if (node.Expanded == null || (bool)node.Expanded)
            curNode.Expand();
        else
            curNode.Collapse();

        // AddChild returns a key, and GetChild with that key gives the subtree into which this
        // node's children are mirrored.
        int iCurNodeUS_key = uctree.AddChild(new UCNodeWeb(curNode.Name, curNode.Text, curNode.ToolTipText
            , curNode.Tag == null ? string.Empty : curNode.Tag.ToString(), curNode.ImageIndex, curNode.StateImageKey, curNode.IsExpanded));

        foreach (TreeNode child in node.ChildNodes)
        {
            // Each child sets its own expansion in RecreateNode.
            curNode.Nodes.Add(RecreateNode(child, uctree.GetChild(iCurNodeUS_key)));
        }

        return curNode;
    }


    /// whether a node in the stored tree already carries the name
    private static bool IsNameInUse(UCTree<UCNodeWeb> uctree, string name)
    {
        // Depth-first search over the children. The root entry is a blank placeholder and is not
        // checked. Each call walks the whole mirror built so far.
        for (int i = 0; i < uctree.children.Count; i++)
        {
            if (uctree.children[i].data.m_sName == name || IsNameInUse(uctree.children[i], name))
                return true;
        }
        return false;
    }

    /// try recreating the node history recursively
    private void RecreateCache(System.Windows.Forms.TreeNodeCollection nodeCollection, UCTree<UCNodeWeb> uctree)
    {
        // Builds the mirror from existing WinForms nodes, in the same field order as RecreateNode.
        // RenderContents uses it when no mirror exists yet. A null collection adds nothing.
        if (nodeCollection == null)
            return;

        foreach (System.Windows.Forms.TreeNode node in nodeCollection)
        {
            int iCurNodeUS_key = uctree.AddChild(new UCNodeWeb(node.Name, node.Text, node.ToolTipText

            , node.Tag == null ? string.Empty : node.Tag.ToString(), node.ImageIndex, node.StateImageKey, node.IsExpanded));

            if (node.Nodes.Count > 0)
                RecreateCache(node.Nodes, uctree.GetChild(iCurNodeUS_key));
        }
    }

    /// alternate text
    public string GetAltText()
    {
        return m_cview.defaultValue;
    }

    /// alternate text
    [Description("Alternate text.")]
    [ParenthesizePropertyName(true)]
    [PropertyVisibility(true)]
    [Category("Hierarchy_Appearance")]
    [Localizable(true)]
    [DefaultValue("Hierarchy Chart")]
    public string hpAltText
    {
        set
        {
            // Write-only property; GetAltText reads the value back. It is used as the image
            // alternate text and in the design-time placeholder.
            m_cview.defaultValue = value;
        }
    }

    /// default background color
    public Color GetBackColor()
    {
        return _picBackColor;
    }

    /// optional, you may leave it as its default value i.e Color.LightBlue;
    [Localizable(true)]
    [ParenthesizePropertyName(true)]
    [Category("Hierarchy_Appearance")]
    [Description("Background color of the control.")]
    public Color hpBackColor
    {
        set { _picBackColor = value; }
    }

    /// default drilldown mode
    public DrillDownModeType GetDrillDownMode()
    {
        return m_cview.drillDownMode;
    }

    /// Use Raise PostBack, Navigate URL, JavaScript, Inactive property to allow drilldown action.
    [Localizable(true)]
    [DefaultValue("Inactive")]
    [Category("Hierarchy_DrillDown")]
    [Description("Action to happen on node-click.")]
    [ParenthesizePropertyName(true)]
    public DrillDownModeType hpDrillDownMode
    {
        set { m_cview.drillDownMode = value; }
    }

    /// default url to navigate on node-click
    public string GetDrillDownUrl()
    {
        return m_cview.sourceName;
    }

    /// base url to navigate on node-click
    [Description("Base URL to navigate on node-click.")]
    [DefaultValue("")]
    [Localizable(true)]
    [ParenthesizePropertyName(true)]
    [Category("Hierarchy_DrillDown")]
    public string hpDrillDownURL
    {
        set
        {
            m_cview.sourceName = value;

            // Unless the URL already ends with a fixed token, one of two fixed suffixes is
            // appended, chosen by whether the URL contains a second token. In NavigateNode mode,
            // GetImageMap writes the node name right after this URL.
            if (!m_cview.sourceName.EndsWith(StringResolver.xx(584161712)))
            {
                if (m_cview.sourceName.Contains(StringResolver.xx(584163136)))
                {
                    m_cview.sourceName = m_cview.sourceName + StringResolver.xx(584163160);
                    return;
                }
                m_cview.sourceName = m_cview.sourceName + StringResolver.xx(584155308);
            }
        }
    }

    /// default target window to navigate on node-click
    public string GetDrillDownTarget()
    {
        return m_cview.keyword;
    }

    /// target window of the navigate url on node-click
    [Localizable(true)]
    [Description("Target of navigate URL on node-click.")]
    [DefaultValue("")]
    [Category("Hierarchy_DrillDown")]
    [ParenthesizePropertyName(true)]
    public string hpDrillDownTarget
    {
        set { m_cview.keyword = value; }
    }

    /// whether the chart data is reloaded at drilldown
    public bool GetRefreshNeeded()
    {
        return m_blRefresh;
    }

    /// optional, reload chart at drilldown
    [Localizable(true)]
    [ParenthesizePropertyName(true)]
    [Description("Whether to reload data of the chart on a drill-down (node-click).")]
    [Category("Hierarchy_DrillDown")]
    [DefaultValue("")]
    public bool hpRefreshNeeded
    {
        set { m_blRefresh = value; }
    }

    /// whether the nodes are rendered as interactive tiles
    public bool GetShowTooltipNodes()
    {
        // Stored in the helper's IsInteractive flag. That flag turns on the tile strip in
        // SaveRequestedImage and the per-node tile styles in GetImageMap.
        return m_helper.IsInteractive;
    }

    public void SetShowTooltipNodes(bool value)
    {
        m_helper.IsInteractive = value;
    }

    /// url used for the node tiles
    public string GetNodeUrl()
    {
        return m_cview.categoryName;
    }

    public void SetNodeUrl(string value)
    {
        m_cview.categoryName = value;
        // Applies the same suffix rule as hpDrillDownURL. GetImageMap writes the node name after
        // this URL in each tile's style.
        if (!m_cview.categoryName.EndsWith(StringResolver.xx(584161712)))
        {
            if (m_cview.categoryName.Contains(StringResolver.xx(584163136)))
            {
                m_cview.categoryName = m_cview.categoryName + StringResolver.xx(584163160);
                return;
            }
            m_cview.categoryName = m_cview.categoryName + StringResolver.xx(584155308);
        }
    }

    /// whether the client side menu script is used
    public bool GetUseClientScript()
    {
        // Stored in the helper's AllowDrag flag. When set, RenderScripts writes the context menu,
        // and RenderContents saves state for postbacks.
        return m_helper.AllowDrag;
    }

    public void SetUseClientScript(bool value)
    {
        m_helper.AllowDrag = value;
    }

    /// is tooltip on the nodes shown
    public bool GetShowTooltips()
    {
        // Stored in the helper's IsReady flag. When false, GetImageMap writes empty tooltips.
        return m_helper.IsReady;
    }

    public void SetShowTooltips(bool value)
    {
        m_helper.IsReady = value;
    }

    /// are the titles shown or hidden; default is true - titles are shown
    public bool GetShowTitle()
    {
        return _picShowTitle;
    }

    public void SetShowTitle(bool value)
    {
        _picShowTitle = value;
    }

    /// default title text
    public string GetTitleText()
    {
        return _picTitleText;
    }

    /// title text of the chart
    [Localizable(true)]
    [Description("Title text for the chart.")]
    [DefaultValue("Hierarchy Chart")]
    [PropertyVisibility(true)]
    [Category("Hierarchy_Appearance")]
    [ParenthesizePropertyName(true)]
    public string hpTitleText
    {
        set
        {
            _picTitleText = value;
        }
    }

    /// default html text of the title
    public string GetTitleHtml()
    {
        return _picTitleHtml;
    }

    /// custom html of the title
    [PropertyVisibility(true)]
    [DefaultValue("Hierarchy Chart")]
    [Localizable(true)]
    [Description("Custom html for the chart title, in case hpTitleText is not specified.")]
    [ParenthesizePropertyName(true)]
    [Category("Hierarchy_Appearance")]
    public string hpTitleHtml
    {
        set
        {
            _picTitleHtml = value;
        }
    }

    /// html shown while the chart is loading
    public string GetLoadingHtml()
    {
        return _picLoadingHtml;
    }

    /// html shown while the chart is loading
    [ParenthesizePropertyName(true)]
    [Category("Hierarchy_Appearance")]
    [PropertyVisibility(true)]
    [Localizable(true)]
    [Description("Html or text to display while chart is loading from the server.")]
    [DefaultValue("Loading...")]
    public string hpLoadingHtml
    {
        set
        {
            _picLoadingHtml = value;
        }
    }

    /// default title height
    public int GetTitleHeight()
    {
        return _picTitleHeight;
    }

    /// title height
    [DefaultValue(25)]
    [PropertyVisibility(true)]
    [Localizable(true)]
    [Category("Hierarchy_Appearance")]
    [ParenthesizePropertyName(true)]
    [Description("Height for title of the chart.")]
    public int hpTitleHeight
    {
        set
        {
            _picTitleHeight = value;
        }
    }

    /// whether the overview control is shown
    public bool GetShowOverview()
    {
        // Stored in the helper's EnableZoom flag. Together with EnableScroll, it decides whether
        // RenderScripts writes the zoom block.
        return m_helper.EnableZoom;
    }

    public void SetShowOverview(bool value)
    {
        m_helper.EnableZoom = value;
    }

    /// whether the zoom control is shown
    public bool GetShowZoom()
    {
        return m_helper.EnableScroll;
    }

    public void SetShowZoom(bool value)
    {
        m_helper.EnableScroll = value;
    }

    /// maximum size percent
    public int GetMaxSizePercent()
    {
        // Stored in the helper's MaximumWidth. SetSizePercent and the zoom postback both use it as
        // their upper bound.
        return m_helper.MaximumWidth;
    }

    public void SetMaxSizePercent(int value)
    {
        // Accepts 100 to 500. When ValidateRange returns false, the old value stays.
        if (!HierarchyChart.ValidateRange(StringResolver.xx(584155296), value, 100, 500))
            return;

        m_helper.MaximumWidth = value;
    }

    /// current size percent
    public int GetSizePercent()
    {
        // Stored in the helper's MinimumHeight. The scale actually used for rendering is
        // sizePercentValue.
        return m_helper.MinimumHeight;
    }

    public void SetSizePercent(int value)
    {
        // The upper bound is the current maximum, so set the maximum first. With a maximum of 200,
        // a value of 150 gives a scale of 1.5 and 250 is rejected.
        if (!HierarchyChart.ValidateRange(StringResolver.xx(584155276), value, 100, m_helper.MaximumWidth))
            return;

        m_helper.MinimumHeight = value;
        sizePercentValue = value / 100f;
    }

    /// registers the client script and serves the cached chart image when it is requested
    /// <param name="e"></param>
    protected override void OnPreRender(EventArgs e)
    {
        ClientScriptManager cs = this.Page.ClientScript;

        Type csType = this.GetType();
        // Two distinct values of this query key mark image requests. For any other value,
        // including none, the script include is registered once under its key.
        string url = this.Page.Request.QueryString[StringResolver.xx(584163237)];

        if (url != StringResolver.xx(584161523))
        {
            if (url != StringResolver.xx(584155294) && !cs.IsClientScriptBlockRegistered(StringResolver.xx(584155286)))
            {
                cs.RegisterClientScriptInclude(csType, StringResolver.xx(584155286),
                cs.GetWebResourceUrl(csType, StringResolver.xx(584155370)));
            }
        }

        base.OnPreRender(e);

        try
        {
            // In the designer, the chart is rendered at the control's size and written straight to
            // the response as a JPEG.
            if (this.Site != null && this.Site.DesignMode)
            {
                this.Page.Response.ContentType = StringResolver.xx(584155331);
                Bitmap designImage;
                m_helper.RenderChart((int)Width.Value, (int)Height.Value, out designImage);
                nodeDataMap = m_helper.NodeDataByHandle;
                designImage.Save(this.Page.Response.OutputStream, ImageFormat.Jpeg);
                return;
            }

            m_id = this.Page.Request.QueryString[StringResolver.xx(584155180)];

            // Serves the cached JPEG for this id with private caching for a day and no server
            // caching, then removes it. A repeat request for the same id finds nothing and gets an
            // empty 304 response.
            if (url == StringResolver.xx(584161523) || url == StringResolver.xx(584155294))
            {
                this.Page.Response.ContentType = StringResolver.xx(584155331);
                MemoryStream msCachedData = Get_Session(m_id) as MemoryStream;
                if (msCachedData != null)
                {
                    this.Page.Response.Cache.SetCacheability(HttpCacheability.Private);
                    this.Page.Response.Cache.SetExpires(DateTime.Now.AddDays(1d));
                    this.Page.Response.Cache.SetMaxAge(TimeSpan.FromDays(1d));
                    this.Page.Response.Cache.SetNoServerCaching();
                    msCachedData.WriteTo(this.Page.Response.OutputStream);
                    //Clear the Content from the Session on the Image load
                    Clear_Session(m_id);
                }
                else
                {
                    this.Page.Response.ClearContent();
                    this.Page.Response.StatusCode = 304;
                    this.Page.Response.SuppressContent = true;
                }

                // Set even after a 304, so Render adds no markup to the response.
                m_imageWritten = true;
            }
        }
        catch (Exception)
        {
        }
    }

    /// renders the control and prepares the response for an export request
    /// <param name="writer"></param>
    protected override void Render(HtmlTextWriter writer)
    {
        if (m_imageWritten)
            return;

        // Runs CreateChildControls if it has not run yet, which applies the style setup and the
        // once-only adjustments before any markup is written.
        this.EnsureChildControls();

        base.Render(writer);

        if (this.Site != null && this.Site.DesignMode)
            return;

        #region exports

        //export chart to a specific format if export pattern contains it
        string exp_fmt_value = this.Page.Request.QueryString[StringResolver.xx(584155173)];
        string exp_path_value = this.Page.Request.QueryString[StringResolver.xx(584155194)];

        HierarchyExportEventArgs arg = new HierarchyExportEventArgs();
        ChartExportOptions opt = new ChartExportOptions() { ExportFormat = ChartExportType.page };
        if (exp_fmt_value != null)
            opt.ExportFormat = m_helper.ParseEnum<ChartExportType>(exp_fmt_value);

        opt.FilePath = exp_path_value;

        arg.ExportOptions = opt;

        if (_imgSave != null)
            _imgSave(this, arg);

        // The page format ends here with the normal HTML. Any other format clears the path.
        if (arg.ExportOptions.ExportFormat == ChartExportType.page)
            return;

        arg.ExportOptions.FilePath = string.Empty;

        // Response.Clear drops the buffered HTML written above, and the content type is set for
        // the chosen format.
        if (arg.ExportOptions.ExportFormat == ChartExportType.pdf)
        {
            this.Page.Response.Clear();
            this.Page.Response.ContentType = StringResolver.xx(584155151);
        }
        else
        {
            string hdr = StringResolver.xx(584155157);
            // For formats not listed here, the default header suffix set just above is used.
            switch (arg.ExportOptions.ExportFormat)
            {
                case ChartExportType.png:
                    hdr = StringResolver.xx(584155240);
                    break;
                case ChartExportType.gif:
                    hdr = StringResolver.xx(584155234);
                    break;
                case ChartExportType.bmp:
                    hdr = StringResolver.xx(584155252);
                    break;
                default:
                    break;
            }

            arg.ExportOptions.HeaderAsWatermarkPdf = arg.ExportOptions.FooterAsWatermarkPdf = true;

            this.Page.Response.Clear();
            this.Page.Response.ContentType = StringResolver.xx(584155214) + hdr;
        }
        #endregion
    }

    /// where the whole chart image map is generated for usage
    /// this is displayed on the web page as a combination of header + image + imagemap + styles
    /// <param name="writer"></param>
    protected override void RenderContents(HtmlTextWriter writer)
    {
        string sChart;
        try
        {
            if (m_imageWritten)
                return;

            // In the designer, a failed design-time license check clears the child controls and
            // writes nothing. Otherwise a static placeholder with the ID and alternate text is
            // written.
            if (this.Site != null && this.Site.DesignMode)
            {
                string licenseText;
                if (LicenseManager.UsageMode == LicenseUsageMode.Designtime &&
                    !HierarchyChart.CheckLicense(out licenseText))
                {
                    this.Controls.Clear();
                    return;
                }

                writer.Write(string.Concat(new string[] { StringResolver.xx(584155529), this.ID,
                    StringResolver.xx(584155588), m_cview.defaultValue, StringResolver.xx(584155610) }));
                writer.Write(StringResolver.xx(584155428));
                return;
            }

            //if data is not yet loaded, or a refresh is required then reload the whole data again
            if (m_isReload_Required || m_blRefresh)
            {
                // A failed license check in the constructor shows up here as a fixed message
                // instead of the chart.
                if (m_License == null)
                {
                    writer.Write(StringResolver.xx(584155680));
                    return;
                }

                // Data is pulled from the load handler when no root nodes exist or a refresh is
                // asked for. The handler receives null event arguments. Node images it left on the
                // helper are saved so DoAdjustings can restore them on a later request.
                if (m_helper.RootNodes == null || m_blRefresh)
                {
                    if (_imgDataLoad != null)
                    {
                        _imgDataLoad(this, null);
                        if (m_helper.NodeImageByKey != null)
                            LoadViewState(StringResolver.xx(584156071), HierarchyChart.SerializeToBytes(m_helper.NodeImageByKey));
                    }
                    else
                    {
                        // Without a load handler and without nodes, a fixed message is written and
                        // nothing is rendered.
                        writer.Write(StringResolver.xx(584156080));
                        return;
                    }
                }

                // Here the adjustments run only for a page that attached a render handler.
                if (_imgRender != null)
                    DoAdjustings();

                // Each render gets a fresh image id, built like the session prefix. The markup
                // written below refers to it, and the image request that follows asks for it.
                m_id = this.UniqueID + DateTime.Now.ToString(StringResolver.xx(584163090));

                string sErr = SaveRequestedImage(m_id);

                // With ShowErrors set, the raw error text is written. Otherwise the fallback
                // message appears when m_bmp is null, as SaveRequestedImage leaves it after an
                // error. The stored entries are then cleared, so the next request starts over.
                if (sErr.Length != 0)
                {
                    if (HierarchyChart.ShowErrors)
                        writer.Write(sErr);
                    else if (m_bmp == null)
                        writer.Write(StringResolver.xx(584156106));
                    // A render error also clears the control's stored session entries.
                    Clear_Session();
                    return;
                }

                GetImageMap(out sChart, m_id);
            }
            else
            {
                // A click postback reuses the markup saved under the prefix by an earlier render.
                // If that entry is missing, the exception is caught below and its message is
                // written.
                sChart = LoadViewState(StringResolver.xx(584155981)).ToString();
            }

            writer.Write(sChart);
            RenderScripts(ref writer);
            writer.Write(string.Format(StringResolver.xx(584155969), HierarchyChart.GetVersionText()));

            // State is saved only when some feature posts back: expand buttons, side toggles,
            // PostBack drill-down or the menu. RaisePostBackEvent needs these entries to rebuild
            // the tree.
            if (m_helper.ShowExpandButtons || m_helper.ShowLeftToggle ||
                m_cview.drillDownMode == DrillDownModeType.PostBack || m_helper.AllowDrag)
            {
                // rootTree is null when no ASP.NET rebuild ran in this request and no postback
                // restored it. It is then built from the helper's current nodes, and the layout
                // depth is saved with it.
                if (rootTree == null)
                {
                    rootTree = new UCTree<UCNodeWeb>(new UCNodeWeb(), null);
                    RecreateCache(m_helper.RootNodes, rootTree);
                    LoadViewState(StringResolver.xx(584163192), m_helper.LayoutDepth);
                }

                LoadViewState(StringResolver.xx(584156387), HierarchyChart.SerializeToBytes(rootTree));
                LoadViewState(StringResolver.xx(584155981), sChart);
                // Saves the current settings snapshot last, after the mirror and the markup.
                DoPostImageReload();
            }
        }
        catch (Exception ex)
        {
            writer.Write(ex.Message);
            return;
        }

    }

    /// builds the html of the chart image and its clickable map
    /// <param name="sChart">resulting html or the exception message</param>
    /// <param name="id">id of the cached chart image</param>
    private void GetImageMap(out string sChart, string id)
    {
        System.Text.StringBuilder sb;
        object[] FormatArgs;
        try
        {
            sb = new System.Text.StringBuilder(StringResolver.xx(584156406));
            if (_picShowTitle)
            {
                sb.AppendFormat(StringResolver.xx(584156219), _picTitleHeight, Width);
                // The custom title HTML wins whenever it is non-empty; the plain title text is
                // used only when it is empty.
                if (this._picTitleHtml.Length == 0)
                {
                    sb.AppendFormat(StringResolver.xx(584156270), _picTitleHeight, this._picTitleText);
                }
                else
                {
                    sb.Append(this._picTitleHtml);
                }
                sb.Append(StringResolver.xx(584156565));
            }
            else
            {
                // Without a title the offset becomes 0, so node tops in the styles and the chart
                // height are not shifted.
                _picTitleHeight = 0;
            }

            // Arguments of the loading overlay. For an 800 by 600 control with a 25 pixel title,
            // they are 300, 385, the loading HTML, 800 and 575.
            FormatArgs = new object[] { Height.Value / 2, (Width.Value - 30) / 2, _picLoadingHtml, Width.Value, Height.Value - _picTitleHeight };
            sb.AppendFormat(string.Format(StringResolver.xx(584156650), FormatArgs));
            if (m_helper.IsInteractive)
            {
                // The image source is built from the request path and the image id, so the browser
                // requests this page again and OnPreRender answers from the session.
                FormatArgs = new object[] { this.UniqueID, this.Page.Request.Path, id, m_cview.defaultValue };
                sb.AppendFormat(StringResolver.xx(584156858), FormatArgs);
            }
            else
            {
                FormatArgs = new object[] { this.UniqueID, this.Page.Request.Path, id, m_cview.defaultValue };
                sb.AppendFormat(StringResolver.xx(584157106), FormatArgs);
            }

            sb.AppendFormat(StringResolver.xx(584156992), this.UniqueID);

            int nodeIndex = 0;
            // An empty drill-down URL becomes the bare fixed suffix, so NavigateNode links still
            // get a usable prefix.
            if (m_cview.sourceName.Length == 0)
                m_cview.sourceName = StringResolver.xx(584155308);

            // One map area per visible node. nodeIndex counts visible nodes only, in the same
            // order as the tiles in SaveRequestedImage.
            foreach (HData hData in nodeDataMap.Values)
            {
                if (hData.Visible)
                {
                    nodeIndex++;
                    Rectangle rect = hData.Rect;
                    sb.Append(StringResolver.xx(584157360));

                    // The drill-down mode picks the link. PostBack, NavigateNode and JavaScript
                    // use the node name, with NavigateNode putting the base URL before it.
                    // Navigate uses StateImageKey, which holds the ASP.NET NavigateUrl. Any other
                    // mode writes a fixed inert link.
                    if (m_cview.drillDownMode == DrillDownModeType.PostBack)
                        sb.AppendFormat(StringResolver.xx(584157317), hData.Node.Name);
                    else if (m_cview.drillDownMode == DrillDownModeType.Navigate)
                        sb.AppendFormat(StringResolver.xx(584157395), hData.Node.StateImageKey);
                    else if (m_cview.drillDownMode == DrillDownModeType.NavigateNode)
                        sb.AppendFormat(StringResolver.xx(584157244), m_cview.sourceName, hData.Node.Name);
                    else if (m_cview.drillDownMode == DrillDownModeType.JavaScript)
                        sb.AppendFormat(StringResolver.xx(584157192), hData.Node.Name);
                    else
                        sb.Append(StringResolver.xx(584157299));

                    if (m_helper.IsInteractive || m_helper.DrawConnectors)
                    {
                        string sStyle = string.Empty;
                        string sClass = string.Empty;
                        if (m_helper.DrawConnectors)
                        {
                            BorderShapeType shape;
                            // The shape comes from the node's level. A level beyond the list falls
                            // back to the first shape; with 3 shapes, a level-4 node uses
                            // shapes[0].
                            if (hData.Node.Level < m_helper.BorderShapes.Count)
                                shape = m_helper.BorderShapes[hData.Node.Level];
                            else
                                shape = m_helper.BorderShapes[0];

                            // Worked example with ChartStyle non-zero: a 100 by 50 rectangle with
                            // a ShadowDepthRatio of 0.1 and a ShearOffset of 0.2 gives 10, then 2
                            // * (int)(5 - 12.5 * 0.2) = 4, then a shear of -20. When ChartStyle is
                            // 0, all three are 0. Tops are shifted down by the title height.
                            FormatArgs = new object[] { rect.Left, rect.Top + _picTitleHeight, rect.Width, rect.Height,
                                shape == BorderShapeType.Circle ? 0 : 1,
                                m_helper.ChartStyle == 0 ? 0 : (int)(m_helper.ShadowDepthRatio * rect.Width),
                                m_helper.ChartStyle == 0 ? 0 : 2 * (int)(m_helper.ShadowDepthRatio * rect.Height - rect.Width / 8d * m_helper.ShearOffset),
                                m_helper.ChartStyle == 0 ? 0f : m_helper.ShearOffset * -100f };
                            sStyle = string.Format(StringResolver.xx(584157248), FormatArgs);
                            sClass = StringResolver.xx(584157693);
                        }
                        if (m_helper.IsInteractive)
                        {
                            // Without a node URL, the tile style points at the tile strip through
                            // nodeIndex - 1 together with the page path and image id. Otherwise it
                            // points at the node URL followed by the node name.
                            if (m_cview.categoryName == string.Empty)
                                sStyle += string.Format(StringResolver.xx(584157479), nodeIndex - 1, this.Page.Request.Path, id);
                            else
                                sStyle += string.Format(StringResolver.xx(584157467), m_cview.categoryName, hData.Node.Name);
                            sClass += StringResolver.xx(584157538);
                        }
                        sb.AppendFormat(StringResolver.xx(584157553), sStyle, sClass);
                    }

                    // The tooltip is empty when IsReady is false. Otherwise it is the node's
                    // tooltip, or, when that is empty, the node text with a fixed replacement
                    // applied. The link target comes from keyword.
                    sb.AppendFormat(StringResolver.xx(584157867),
                          hData.Node.Text, !m_helper.IsReady ? string.Empty : (hData.Node.ToolTipText.Length == 0
                            ? hData.Node.Text.Replace(StringResolver.xx(584159552), StringResolver.xx(584159577)) : hData.Node.ToolTipText),
                          rect.Left, rect.Top, rect.Right, rect.Bottom, m_cview.keyword);

                    if (m_helper.ShowExpandButtons || m_helper.ShowLeftToggle)
                    {
                        Rectangle leftRect, rightRect;
                        // The rectangle returned here replaces the node rectangle and serves as
                        // the expand button's area. The two out rectangles are the side toggles.
                        rect = m_helper.ComputeNodeConnectors(rect, nodeSpacing, out leftRect, out rightRect);
                        if (m_helper.ShowExpandButtons)
                        {
                            sb.AppendFormat(StringResolver.xx(584157941), hData.Node.Name, rect.Left, rect.Top, rect.Right, rect.Bottom);
                        }
                        if (m_helper.ShowLeftToggle)
                        {
                            sb.AppendFormat(StringResolver.xx(584157789), hData.Node.Name, rightRect.Left, rightRect.Top, rightRect.Right, rightRect.Bottom);
                            sb.AppendFormat(StringResolver.xx(584157988), hData.Node.Name, leftRect.Left, leftRect.Top, leftRect.Right, leftRect.Bottom);
                        }
                    }
                }
            }

            sb.Append(StringResolver.xx(584158387));

            // At run time, once the warning period has passed, a notice naming the request host is
            // appended after the map.
            if (LicenseManager.UsageMode == LicenseUsageMode.Runtime && HierarchyChart.IsPastWarning())
            {
                sb.Append(StringResolver.xx(584158337));
                sb.AppendFormat(StringResolver.xx(584158232), this.Page.Request.Url.Host);
            }

            sChart = sb.ToString();
        }
        catch (Exception ex)
        {
            // On failure, the exception message takes the place of the chart markup and is written
            // to the page.
            sChart = ex.Message;
        }
    }

    /// writes the client scripts, the context menu and the zoom controls
    private void RenderScripts(ref HtmlTextWriter writer)
    {
        ClientScriptManager cs = this.Page.ClientScript;
        Type csType = this.GetType();

        writer.Write(string.Format(StringResolver.xx(584158621), Width));

        // The menu needs one script and two images from the web resources. Its template takes 22
        // arguments, mostly pairs of checked and active markers. Only the entries that match the
        // current state get them, so exactly one layout and one connector style are marked.
        if (m_helper.AllowDrag)
        {
            writer.Write(string.Concat(new string[] {
                StringResolver.xx(584158682), cs.GetWebResourceUrl(csType, StringResolver.xx(584159228)),
                StringResolver.xx(584159185), cs.GetWebResourceUrl(csType, StringResolver.xx(584159101)),
                StringResolver.xx(584167599), cs.GetWebResourceUrl(csType, StringResolver.xx(584167583)),
                StringResolver.xx(584167667) }));

            string sChecked = StringResolver.xx(584167448);
            string sActive = StringResolver.xx(584167550);
            string sMenu = StringResolver.xx(584167518) + cs.GetWebResourceUrl(csType, StringResolver.xx(584167583)) + StringResolver.xx(584167922);

            object[] FormatArgs = new object[22];
            FormatArgs[0] = allExpanded ? sChecked : string.Empty;
            FormatArgs[1] = allExpanded ? sActive : string.Empty;
            FormatArgs[2] = allCollapsed ? sChecked : string.Empty;
            FormatArgs[3] = allCollapsed ? sActive : string.Empty;
            FormatArgs[4] = m_helper.LayoutType == ChartLayoutType.DirectDraw ? sChecked : string.Empty;
            FormatArgs[5] = m_helper.LayoutType == ChartLayoutType.DirectDraw ? sActive : string.Empty;
            FormatArgs[6] = m_helper.LayoutType == ChartLayoutType.FlexiDraw ? sChecked : string.Empty;
            FormatArgs[7] = m_helper.LayoutType == ChartLayoutType.FlexiDraw ? sActive : string.Empty;
            FormatArgs[8] = m_helper.LayoutType == ChartLayoutType.FlexiExtended ? sChecked : string.Empty;
            FormatArgs[9] = m_helper.LayoutType == ChartLayoutType.FlexiExtended ? sActive : string.Empty;
            FormatArgs[10] = m_helper.UseFlatLayout ? sActive : string.Empty;
            FormatArgs[11] = m_helper.ConnectorLineStyle == ConnectorLineType.Branch ? sChecked : string.Empty;
            FormatArgs[12] = m_helper.ConnectorLineStyle == ConnectorLineType.Branch ? sActive : string.Empty;
            FormatArgs[13] = m_helper.ConnectorLineStyle == ConnectorLineType.Direct ? sChecked : string.Empty;
            FormatArgs[14] = m_helper.ConnectorLineStyle == ConnectorLineType.Direct ? sActive : string.Empty;
            FormatArgs[15] = m_helper.ConnectorLineStyle == ConnectorLineType.Hook ? sChecked : string.Empty;
            FormatArgs[16] = m_helper.ConnectorLineStyle == ConnectorLineType.Hook ? sActive : string.Empty;
            FormatArgs[17] = m_helper.IsInteractive ? sActive : string.Empty;
            FormatArgs[18] = m_helper.DrawRoots ? sActive : string.Empty;
            FormatArgs[19] = m_helper.DrawLeaves ? sActive : string.Empty;
            FormatArgs[20] = m_helper.LayoutType == ChartLayoutType.LargeOrganization ? sChecked : string.Empty;
            FormatArgs[21] = m_helper.LayoutType == ChartLayoutType.LargeOrganization ? sActive : string.Empty;
            writer.Write(string.Format(sMenu, FormatArgs));
        }

        // The zoom block gets its flags as 1 or 0 and the scale as a percent; a scale of 1.5 is
        // written as 150.
        if (m_helper.EnableZoom || m_helper.EnableScroll)
        {
            writer.Write(StringResolver.xx(584168306) + cs.GetWebResourceUrl(csType, StringResolver.xx(584168873)) + StringResolver.xx(584168862));
            writer.Write(string.Concat(new string[] {
                StringResolver.xx(584168734),
                string.Format(StringResolver.xx(584168779), m_helper.EnableZoom ? 1 : 0, m_helper.EnableScroll ? 1 : 0, sizePercentValue * 100f),
                StringResolver.xx(584169144),
                cs.GetWebResourceUrl(csType, StringResolver.xx(584169118)),
                StringResolver.xx(584169207) }));
        }

        writer.Write(StringResolver.xx(584169000));

        if (m_helper.DrawRoots)
        {
            writer.Write(StringResolver.xx(584169021));
        }

        if (m_helper.DrawLeaves)
        {
            writer.Write(StringResolver.xx(584169260));
            // The range values are written only when range settings exist.
            if (m_helper.RangeSettings != null)
            {
                if (m_helper.DrawRoots || m_helper.DrawLeaves)
                {
                    writer.Write(string.Concat(new string[] {
                        StringResolver.xx(584169889), m_helper.RangeSettings.MinimumWidthValue.ToString(),
                        StringResolver.xx(584169954), m_helper.RangeSettings.MinimumHeightValue.ToString(),
                        StringResolver.xx(584169923), m_helper.RangeSettings.MinimumLeftValue.ToString(),
                        StringResolver.xx(584169762), m_helper.RangeSettings.MinimumTopValue.ToString(),
                        StringResolver.xx(584169728), m_helper.RangeSettings.MaximumLeftValue.ToString(),
                        StringResolver.xx(584169831), m_helper.RangeSettings.MaximumTopValue.ToString(),
                        StringResolver.xx(584169797) }));
                }
            }
        }
    }

    /// handle the round-trip event of the control from the browser
    /// <param name="eventArgument"></param>
    public void RaisePostBackEvent(string eventArgument)
    {
        string[] para;
        try
        {
            // Runs before the snapshot is restored, so the render handler sees the settings as
            // they were built in this request.
            DoAdjustings();
            this.Page.ClientScript.RegisterClientScriptBlock(this.GetType(), StringResolver.xx(584169808), StringResolver.xx(584170149), true);
            // Restores the saved settings before the action runs, so the toggle sources below flip
            // the previous request's value.
            DoPostImageLoad();

            _LastPostBackEventSource = this.Page.Request.Form[StringResolver.xx(584170125)];
            _LastPostBackEventArg = this.Page.Request.Form[StringResolver.xx(584170137)];

            // Node arguments may carry two style values after '&'. For example, "N3&10px&20px"
            // sets the two style entries and leaves "N3" as the argument. The resize source is
            // skipped because it parses its own four parts below.
            if (_LastPostBackEventArg.Contains(StringResolver.xx(584170215)))
            {
                if (_LastPostBackEventSource != StringResolver.xx(584170239))
                {
                    para = _LastPostBackEventArg.Split('&');

                    this.Style[StringResolver.xx(584163316)] = para[1];
                    this.Style[StringResolver.xx(584163310)] = para[2];

                    this._LastPostBackEventArg = para[0];
                }
            }

            // Non-null only for expand-all (true) and collapse-all (false). PrepareTreeNodes
            // applies it to every node.
            bool? expandState = null;
            if (_LastPostBackEventSource == StringResolver.xx(584170189))
            {
                expandState = true;
                this.allExpanded = true;
                this.allCollapsed = false;
            }
            else if (_LastPostBackEventSource == StringResolver.xx(584170177))
            {
                expandState = false;
                this.allCollapsed = true;
                this.allExpanded = false;
            }

            // Without a stored mirror, no nodes are rebuilt. If the helper also has no root nodes,
            // the method stops before any action or save.
            rootTree = HierarchyChart.DeserializeFromBytes<UCTree<UCNodeWeb>>(LoadViewState(StringResolver.xx(584156387)));
            if (rootTree != null)
            {
                m_helper.LayoutDepth = int.Parse(LoadViewState(StringResolver.xx(584163192)).ToString());
                m_helper.RootNodes = new System.Windows.Forms.TreeView().Nodes;

                // Drill-down rebuilds everything collapsed. That pass also captures the drill-down
                // node's mirror entry. The chosen node's ancestors are then expanded, both in the
                // WinForms nodes and in the mirror, so the next postback keeps the path open.
                if (_LastPostBackEventSource == StringResolver.xx(584170197))
                {
                    PrepareTreeNodes(rootTree, m_helper.RootNodes, false);
                    m_lastSelNode = m_helper.RootNodes.Find(_LastPostBackEventArg, true)[0];
                    for (System.Windows.Forms.TreeNode parent = m_lastSelNode.Parent; parent != null; parent = parent.Parent)
                    {
                        IntPtr handle = parent.Handle;
                        parent.Expand();
                    }
                    for (UCTree<UCNodeWeb> parent = m_uctDDrillSrc.parent; parent != null; parent = parent.parent)
                        parent.data.m_bIsexpanded = true;
                }
                else
                {
                    PrepareTreeNodes(rootTree, m_helper.RootNodes, expandState);
                }
            }

            if (m_helper.RootNodes == null)
                return;

            if (_LastPostBackEventSource == StringResolver.xx(584163073) ||
                _LastPostBackEventSource == StringResolver.xx(584170030) ||
                _LastPostBackEventSource == StringResolver.xx(584170023))
            {
                // Find searches all levels by name and returns matches in an array. The first
                // match is used.
                m_lastSelNode = m_helper.RootNodes.Find(_LastPostBackEventArg, true)[0];
            }

            string source = _LastPostBackEventSource;
            if (source != null)
            {
                // A click keeps the stored markup, so no new render happens, and raises the click
                // handlers.
                if (source == StringResolver.xx(584163073))
                {
                    m_isReload_Required = false;
                    if (_itemClicked != null && m_lastSelNode != null)
                        _itemClicked(this, new HierarchyEventArgs(m_lastSelNode));
                }
                else if (source == StringResolver.xx(584170030) ||
                    source == StringResolver.xx(584170023) ||
                    source == StringResolver.xx(584170197))
                {
                    // Toggle, expand and drill-down actions raise the node-action handlers and
                    // clear both all-expanded and all-collapsed flags.
                    if (_itemExpanded != null)
                        _itemExpanded(this, new HierarchyEventArgs(m_lastSelNode));
                    this.allExpanded = false;
                    this.allCollapsed = false;
                }
                else if (source == StringResolver.xx(584170040))
                {
                    m_helper.LayoutType = ChartLayoutType.DirectDraw;
                }
                else if (source == StringResolver.xx(584169997))
                {
                    m_helper.LayoutType = ChartLayoutType.FlexiDraw;
                }
                else if (source == StringResolver.xx(584169986))
                {
                    m_helper.LayoutType = ChartLayoutType.FlexiExtended;
                }
                else if (source == StringResolver.xx(584170007))
                {
                    m_helper.LayoutType = ChartLayoutType.LargeOrganization;
                }
                else if (source == StringResolver.xx(584170084))
                {
                    m_helper.UseFlatLayout = !m_helper.UseFlatLayout;
                }
                else if (source == StringResolver.xx(584170105))
                {
                    m_helper.IsInteractive = !m_helper.IsInteractive;
                }
                else if (source == StringResolver.xx(584170063))
                {
                    // These two toggles also keep the stored markup, unlike the layout and
                    // connector choices, which render again.
                    m_helper.DrawRoots = !m_helper.DrawRoots;
                    m_isReload_Required = false;
                }
                else if (source == StringResolver.xx(584170076))
                {
                    m_helper.DrawLeaves = !m_helper.DrawLeaves;
                    m_isReload_Required = false;
                }
                else if (source == StringResolver.xx(584170065))
                {
                    m_helper.ConnectorLineStyle = ConnectorLineType.Branch;
                }
                else if (source == StringResolver.xx(584170402))
                {
                    m_helper.ConnectorLineStyle = ConnectorLineType.Direct;
                }
                else if (source == StringResolver.xx(584170419))
                {
                    m_helper.ConnectorLineStyle = ConnectorLineType.Hook;
                }
                else if (source == StringResolver.xx(584170239))
                {
                    // Resize arguments have four parts: width, height and the two style values,
                    // for example "800px&600px&10px&20px".
                    para = _LastPostBackEventArg.Split('&');
                    Width = new Unit(para[0]);
                    Height = new Unit(para[1]);
                    this.Style[StringResolver.xx(584163316)] = para[2];
                    this.Style[StringResolver.xx(584163310)] = para[3];
                }
                else if (source == StringResolver.xx(584170370))
                {
                    // The percent arrives as an integer: "150" becomes 1.5. Values outside the
                    // range used by SetSizePercent are ignored.
                    int percent = int.Parse(_LastPostBackEventArg);
                    if (percent >= 100 && percent <= m_helper.MaximumWidth)
                        sizePercentValue = percent / 100f;
                }
            }

            // Saves the updated settings for the next request, which RenderContents also does
            // after a full render.
            DoPostImageReload();
        }
        catch (Exception)
        {
        }
    }

    /// in postback re-create the tree nodes
    /// <param name="uctree"></param>
    /// <param name="MyNodes"></param>
    private void PrepareTreeNodes(UCTree<UCNodeWeb> uctree, System.Windows.Forms.TreeNodeCollection MyNodes, bool? startExpansState)
    {
        for (int i = 0; i < uctree.children.Count; i++)
        {
            // Each child starts with its parent's forced state. Only the expand-one action changes
            // it below, and the change applies to that node's subtree.
            System.Nullable<bool> curStatus = startExpansState;

            UCTree<UCNodeWeb> cuc = uctree.children[i];
            UCNodeWeb cun = cuc.data;

            System.Windows.Forms.TreeNode node = new System.Windows.Forms.TreeNode(cun.m_sText);
            node.Name = cun.m_sName;
            node.ToolTipText = cun.m_sToolTipText;
            node.Tag = cun.m_sTag;
            node.ImageIndex = cun.m_iImageIndex;
            node.StateImageKey = cun.m_sStateImageKey;

            // Expand-all and collapse-all override the stored flags and write the new state back
            // into the mirror, which is saved again after rendering.
            if (startExpansState != null && (bool)startExpansState)
            {
                node.Expand();
                cuc.data.m_bIsexpanded = true;
            }
            else if (startExpansState != null && !(bool)startExpansState)
            {
                node.Collapse();
                cuc.data.m_bIsexpanded = false;
                if (this._LastPostBackEventSource == StringResolver.xx(584170197) && cun.m_sName == _LastPostBackEventArg)
                    this.m_uctDDrillSrc = cuc;
            }
            else if (cun.m_sName == this._LastPostBackEventArg)
            {

                if (this._LastPostBackEventSource == StringResolver.xx(584170030))
                {
                    if (cuc.data.m_bIsexpanded)
                    {
                        node.Collapse();
                    }
                    else
                    {
                        node.Expand();
                    }

                    cuc.data.m_bIsexpanded = !cuc.data.m_bIsexpanded;
                }
                else if (this._LastPostBackEventSource == StringResolver.xx(584170023))
                {
                    node.Expand();
                    curStatus = true;
                    cuc.data.m_bIsexpanded = true;
                }
            }
            else if (cuc.data.m_bIsexpanded)
            {
                node.Expand();
            }
            else
            {
                node.Collapse();
            }

            MyNodes.Add(node);
            // Descendants inherit curStatus. It stays null for ordinary nodes, so their subtrees
            // keep their stored states.
            this.PrepareTreeNodes(cuc, node.Nodes, curStatus);
        }
    }

    /// restores cached node images and raises the render handler once per request
    private void DoAdjustings()
    {
        if (m_initialized)
            return;

        // The flag is set before the check, so a request that needs no reload also skips any later
        // call.
        m_initialized = true;
        if (m_isReload_Required)
        {
            // Node images are restored from the session only when the helper has none yet, so
            // images a load handler set in this request take priority.
            if (LoadViewState(StringResolver.xx(584156071)) != null && m_helper.NodeImageByKey == null)
                m_helper.NodeImageByKey = HierarchyChart.DeserializeFromBytes<Dictionary<string, System.Drawing.Image>>(LoadViewState(StringResolver.xx(584156071)));
            // A page need not attach a render handler.
            if (_imgRender != null)
                _imgRender(this, new EventArgs());
        }
    }

    /// saves the explicitly set state variables to the session
    private void DoPostImageReload()
    {
        m_cview.webData = new WebData();

        m_cview.webData.m_bAllExpanded = allExpanded;
        m_cview.webData.m_bAllCollapsed = allCollapsed;

        // DrawRoots is saved in the movable field and DrawLeaves in the resizable field.
        // DoPostImageLoad reads them back the same way.
        m_cview.webData.m_bMovable = m_helper.DrawRoots;
        m_cview.webData.m_bResizable = m_helper.DrawLeaves;
        m_cview.webData.m_enChartLayoutType = m_helper.LayoutType;
        m_cview.webData.m_enConnector_Type = m_helper.ConnectorLineStyle;
        m_cview.webData.m_bWideView = m_helper.UseFlatLayout;
        m_cview.webData.m_bShowTTNode = m_helper.IsInteractive;
        m_cview.webData.m_fSizePercent = sizePercentValue;

        LoadViewState(StringResolver.xx(584170388), m_cview.webData);
    }

    /// restores the explicitly set state variables from the session
    private void DoPostImageLoad()
    {
        // A missing entry leaves every setting as it is. Otherwise the all-expanded flag also goes
        // to the helper.
        m_cview.webData = LoadViewState(StringResolver.xx(584170388)) as WebData;

        if (m_cview.webData != null)
        {
            bool isexpanded = m_cview.webData.m_bAllExpanded;
            this.allExpanded = isexpanded;
            m_helper.AllExpanded = isexpanded;
            this.allCollapsed = m_cview.webData.m_bAllCollapsed;

            m_helper.DrawRoots = m_cview.webData.m_bMovable;
            m_helper.DrawLeaves = m_cview.webData.m_bResizable;
            m_helper.LayoutType = m_cview.webData.m_enChartLayoutType;
            m_helper.ConnectorLineStyle = m_cview.webData.m_enConnector_Type;
            m_helper.UseFlatLayout = m_cview.webData.m_bWideView;
            m_helper.IsInteractive = m_cview.webData.m_bShowTTNode;
            sizePercentValue = m_cview.webData.m_fSizePercent;
        }
    }

    /// stores a value in the session under the control's key prefix
    private void LoadViewState(string key, object value)
    {
        // Despite its name, this writes to the session under the prefix plus the key. While the
        // prefix is still null, the concatenation yields the key alone.
        Page.Session[m_sReload_State + key] = value;
    }

    /// reads a value stored under the control's key prefix
    private object LoadViewState(string key)
    {
        return Page.Session[m_sReload_State + key];
    }

    /// <summary>
    /// Unprefixed access, used for the cached images, which are keyed by their own ids.
    /// </summary>
    private void Put_Session(string key, object value)
    {
        Page.Session[key] = value;
    }

    private object Get_Session(string key)
    {
        return Page.Session[key];
    }

    private void Clear_Session()
    {
        // This removes only the entries this control stored under its key prefix.
        Page.Session.Remove(m_sReload_State + StringResolver.xx(584163192));
        // These keys are the layout depth, node images, chart markup, stored mirror and settings
        // snapshot, each written through LoadViewState(key, value).
        Page.Session.Remove(m_sReload_State + StringResolver.xx(584156071));
        Page.Session.Remove(m_sReload_State + StringResolver.xx(584155981));
        Page.Session.Remove(m_sReload_State + StringResolver.xx(584156387));
        Page.Session.Remove(m_sReload_State + StringResolver.xx(584170388));
    }

    private void Clear_Session(string key)
    {
        Page.Session.Remove(key);
    }

    #endregion

    /// <summary>
    /// The export handler may change ExportOptions on the arguments. Render reads the format
    /// afterwards to decide the response type.
    /// </summary>
    public delegate void ExportHandler(object sender, HierarchyExportEventArgs e);

    /// <summary>
    /// Used for both data loading and rendering. The data load handler receives null event
    /// arguments, and the render handler receives a new EventArgs.
    /// </summary>
    public delegate void LoadHandler(object sender, EventArgs e);
}
#endregion
