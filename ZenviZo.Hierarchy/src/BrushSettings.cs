/*
 * Groups a primary and a secondary brush with a default offset.
 */
using ZenviZo.Hierarchy;

internal sealed class BrushSettings
{
    public HierarchyBrush PrimaryBrush;
    public HierarchyBrush SecondaryBrush;
    public int DefaultOffset = -10;
}
