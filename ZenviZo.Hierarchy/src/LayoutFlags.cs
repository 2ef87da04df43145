/// <summary>
/// Two flags recording whether a layout pass or a redraw is still pending.
/// </summary>
internal sealed class LayoutFlags
{
    public bool isLayoutPending;
    public bool isRedrawPending;
}
