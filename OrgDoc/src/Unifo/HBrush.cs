/*
 * Serializable brush description: fill type, two colors each with its own transparency, gradient
 * orientation, hatch style and pen width.
 */
using System;
using System.Drawing;
using ZenviZo.Hierarchy;
using System.Windows;

namespace Unifo
{
    [Serializable]
    public class HBrush
    {
        public BrushType BrushType;
        public Color Color1;
        public int Color1Transparency;

        public Color Color2;
        public int Color2Transparency;

        public GradientModeType GradientOrientation;
        public HatchStyleType HatchStyle;
        public float PenWidth;
    }
}
