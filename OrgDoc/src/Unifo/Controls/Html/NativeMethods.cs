namespace Unifo.Controls.Html.Code.PInvoke
{
    /// <summary>
    /// The BOOL values passed to the HTML engine's interfaces.
    /// </summary>
    internal static class NativeMethods
    {
        public const int TRUE = 1;
        public const int FALSE = 0;
    }
}
