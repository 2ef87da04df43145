using System;
using System.Runtime.InteropServices;

/// <summary>
/// The user32/gdi32 calls LayeredOverlayForm makes to draw its bitmap as a layered window.
/// </summary>
internal static class NativeMethods
{
    /// <summary>
    /// GetDC: the device context of a window, or of the screen for IntPtr.Zero.
    /// </summary>
    [DllImport("user32.dll", EntryPoint = "GetDC")]
    public static extern IntPtr GetDC(IntPtr hWnd);

    /// <summary>
    /// SelectObject: selects a GDI object into a device context and returns the one it replaces.
    /// </summary>
    [DllImport("gdi32.dll", EntryPoint = "SelectObject")]
    public static extern IntPtr SelectObject(IntPtr hdc, IntPtr hObject);

    /// <summary>
    /// CreateCompatibleDC: a memory device context compatible with the given one.
    /// </summary>
    [DllImport("gdi32.dll", EntryPoint = "CreateCompatibleDC")]
    public static extern IntPtr CreateCompatibleDC(IntPtr hdc);

    /// <summary>
    /// ReleaseDC: releases a device context got with GetDC.
    /// </summary>
    [DllImport("user32.dll", EntryPoint = "ReleaseDC")]
    public static extern int ReleaseDC(IntPtr hWnd, IntPtr hdc);

    /// <summary>
    /// UpdateLayeredWindow: puts the source bitmap on the layered window with the given blend.
    /// </summary>
    [DllImport("user32.dll", EntryPoint = "UpdateLayeredWindow")]
    public static extern bool UpdateLayeredWindow(IntPtr hwnd, IntPtr hdcDst, ref NativePoint pptDst, ref NativeSize psize, IntPtr hdcSrc, ref NativePoint pptSrc, int crKey, ref NativeBlendFunction pblend, int dwFlags);

    /// <summary>
    /// DeleteDC: deletes a memory device context.
    /// </summary>
    [DllImport("gdi32.dll", EntryPoint = "DeleteDC")]
    public static extern bool DeleteDC(IntPtr hdc);

    /// <summary>
    /// DeleteObject: deletes a GDI object.
    /// </summary>
    [DllImport("gdi32.dll", EntryPoint = "DeleteObject")]
    public static extern bool DeleteObject(IntPtr hObject);

    /// <summary>
    /// A width and height (SIZE).
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct NativeSize
    {
        public int cx;
        public int cy;

        public NativeSize(int cx, int cy)
        {
            this.cx = cx;
            this.cy = cy;
        }
    }

    /// <summary>
    /// A point (POINT).
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct NativePoint
    {
        public int x;
        public int y;

        public NativePoint(int x, int y)
        {
            this.x = x;
            this.y = y;
        }
    }

    /// <summary>
    /// BLENDFUNCTION.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct NativeBlendFunction
    {
        public byte BlendOp;
        public byte BlendFlags;
        public byte SourceConstantAlpha;
        public byte AlphaFormat;
    }
}
