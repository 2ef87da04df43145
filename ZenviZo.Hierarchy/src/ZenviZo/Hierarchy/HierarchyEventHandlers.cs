namespace ZenviZo.Hierarchy
{
    /// <summary>
    /// Handles a chart event on a node (click, expand, collapse).
    /// </summary>
    public delegate void HierarchyEventHandler(object sender, HierarchyEventArgs e);

    /// <summary>
    /// Handles the start of a node drag onto another node; setting cancel stops the drop.
    /// </summary>
    public delegate void NodeDragDropStartHandler(object sender, HierarchyEventArgs source, HierarchyEventArgs target, ref bool cancel);

    /// <summary>
    /// Handles a completed node drop, given the moved node's tag and name.
    /// </summary>
    public delegate void NodeDragDropCompletedHandler(object sender, string tag, string name);
}
