/*
 * A serializable bag of chart view settings: expansion state, layout and connector type, view and
 * interaction flags, and a size scale that defaults to 1.0.
 */
using System;

namespace ZenviZo.Hierarchy
{
    [Serializable]
    internal sealed class WebData
    {
        public bool m_bAllExpanded;
        public bool m_bAllCollapsed;
        public ChartLayoutType m_enChartLayoutType;
        public ConnectorLineType m_enConnector_Type;
        public bool m_bWideView;
        public bool m_bShowTTNode;
        public bool m_bMovable;
        public bool m_bResizable;
        public float m_fSizePercent = 1.0F;
    }
}
