/*
 * A sealed path renderer that passes its render context to the base class and stays out of the
 * designer toolbox.
 */
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

[System.ComponentModel.ToolboxItem(false)]
public sealed class GraphicsPathRenderer : PathRendererBase
{
    public GraphicsPathRenderer(RenderContext t)
        : base(t)
    {
    }

    public override void RenderPath(GraphicsPath g, Rectangle r)
    {
    }
}
