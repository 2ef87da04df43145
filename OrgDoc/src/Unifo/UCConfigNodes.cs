using System;
using System.Collections.Generic;

namespace Unifo
{
    /// <summary>
    /// Saved per-node styles. GetConfig loads them and pushes them into the chart; SetConfig pulls
    /// them from the chart and saves them.
    /// </summary>
    [Serializable]
    public class UCConfigNodes
    {
        const string sKey = "UCCNodes";
        const ENConfigType cfgType = ENConfigType.General;

        public Dictionary<string, HNode> Nodes;

        public UCConfigNodes()
        {
        }

        internal static void GetConfig(SharedDataAccess DL, MainForm ParentForm1)
        {
            UCConfigNodes O = ConfigHelper.GetStringValue<UCConfigNodes>(sKey, cfgType, "", DL);
            UCConfigNodes.SetHydata(ParentForm1, O);
        }

        /// <summary>
        /// Replaces the chart's node styles with the stored ones; none stored leaves them as they are.
        /// </summary>
        internal static void SetHydata(MainForm ParentForm1, UCConfigNodes O)
        {
            BitmapTools.LoadNodesFromDictionary(ref O.Nodes, ParentForm1.HierarchyView.hpcData.Nodes);
        }

        internal void SetConfig(SharedDataAccess DL, MainForm ParentForm1)
        {
            BitmapTools.SaveNodesToDictionary(ref this.Nodes, ParentForm1.HierarchyView.hpcData.Nodes);
            ConfigHelper.ResolveStringWithRef(sKey, this, cfgType, "", DL);
        }
    }
}
