/*
 * Holds the bookkeeping for one drag: whether it is active, its start point, source, target and
 * origin.
 */
using System.Drawing;
using System.Windows.Forms;

internal sealed partial class DragHelpers
{
    private sealed class DragState
    {
        public bool isDragging;
        public Point startPoint;
        public Control sourceControl;
        public Control targetControl;
        public DragOrigin origin;
    }
}
