namespace Unifo.Controls.Html
{
    /// <summary>
    /// The settings of one HTML editor: the store the table dialogs keep their last choices in.
    /// </summary>
    public sealed class EditorSettings
    {
        private readonly EditorContext tableSettings = new EditorContext();

        /// <summary>
        /// The store of the table dialogs' choices.
        /// </summary>
        public EditorContext GetTableSettings()
        {
            return tableSettings;
        }
    }
}
