<%@ Page Language="C#" %>
<%@ Register TagPrefix="zh" Namespace="" Assembly="ZenviZo_Hierarchy_Win" %>
<script runat="server">
    void Page_Load(object sender, EventArgs e)
    {
        Chart1.AddLoadHandler(Chart1_Load);
        // The render handler titles the chart.
        Chart1.AddRenderHandler(Chart1_Render);
    }

    // Called by the control when it needs its data: a small tree, each node's Value naming it.
    void Chart1_Load(object sender, EventArgs e)
    {
        TreeNode ceo = new TreeNode("Chief executive", "ceo");
        ceo.ChildNodes.Add(new TreeNode("Engineering", "eng"));
        ceo.ChildNodes.Add(new TreeNode("Finance", "fin"));
        TreeView tree = new TreeView();
        tree.Nodes.Add(ceo);
        Chart1.SetTreeView(tree);
    }

    void Chart1_Render(object sender, EventArgs e)
    {
        Chart1.hpTitleText = "Organization";
    }
</script>
<html>
<body>
    <form id="form1" runat="server">
        <zh:HierarchyWeb ID="Chart1" runat="server" Width="600" Height="400" />
    </form>
</body>
</html>
