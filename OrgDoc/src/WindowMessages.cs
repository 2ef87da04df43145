using System;
using System.Runtime.InteropServices;

/// <summary>
/// Structures of the window messages the main window receives.
/// </summary>
internal static class WindowMessages
{
    /// <summary>
    /// The COPYDATASTRUCT of WM_COPYDATA; lpData is the path another instance sends.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
    public struct CopyDataPayload
    {
        public IntPtr dwData;
        public int cbData;
        [MarshalAs(UnmanagedType.LPWStr)]
        public string lpData;
    }
}
