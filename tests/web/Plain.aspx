<%@ Page Language="C#" %>
<%@ Register TagPrefix="zh" Namespace="" Assembly="ZenviZo_Hierarchy_Win" %>
<html>
<body>
    <form id="form1" runat="server">
        <zh:HierarchyWeb ID="Chart1" runat="server" Width="600" Height="400" />
    </form>
</body>
</html>
