namespace ZenviZo
{
    /// <summary>
    /// Names used when data is read by position.
    /// </summary>
    internal static class Comprehension
    {
        /// <summary>
        /// Column names of the table HierarchyData.LoadFromArray fills, in column order: id, parent
        /// id, text, name, tooltip, photo, state image key (url), tag.
        /// </summary>
        internal static class TN
        {
            public const string ID = "ID";
            public const string ParentID = "ParentID";
            public const string Text = "Text";
            public const string Name = "Name";
            public const string ToolTip = "ToolTip";
            public const string Photo = "Photo";
            public const string Url = "Url";
            public const string Tag = "Tag";
        }
    }
}
