using System;
using System.Collections.Generic;

namespace Unifo
{
    /// <summary>
    /// Saved per-tag styles. GetConfig loads them and pushes them into the chart; SetConfig pulls
    /// them from the chart and saves them.
    /// </summary>
    [Serializable]
    public class UCConfigTags
    {
        const string sKey = "UCCTags";
        const ENConfigType cfgType = ENConfigType.General;

        public Dictionary<string, HNode> Tags;

        public UCConfigTags()
        {
        }

        internal static void GetConfig(SharedDataAccess DL, MainForm ParentForm1)
        {
            UCConfigTags O = ConfigHelper.GetStringValue<UCConfigTags>(sKey, cfgType, "", DL);
            UCConfigTags.SetHydata(ParentForm1, O);
        }

        /// <summary>
        /// Replaces the chart's tag styles with the stored ones; none stored leaves them as they are.
        /// </summary>
        internal static void SetHydata(MainForm ParentForm1, UCConfigTags O)
        {
            BitmapTools.LoadTagsFromDictionary(ref O.Tags, ParentForm1.HierarchyView.hpcData.Tags);
        }

        internal void SetConfig(SharedDataAccess DL, MainForm ParentForm1)
        {
            BitmapTools.SaveTagsToDictionary(ref this.Tags, ParentForm1.HierarchyView.hpcData.Tags);
            ConfigHelper.ResolveStringWithRef(sKey, this, cfgType, "", DL);
        }
    }
}
