using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace SOLROLIN.Tests
{
    /// <summary>Reads back what a control's X window shows, to see that frames were drawn into it.</summary>
    static class Screen
    {
        [DllImport("libX11.so.6")] static extern IntPtr XOpenDisplay(string name);
        [DllImport("libX11.so.6")] static extern IntPtr XGetImage(IntPtr display, IntPtr window, int x, int y, uint width, uint height, UIntPtr planes, int format);
        [DllImport("libX11.so.6")] static extern UIntPtr XGetPixel(IntPtr image, int x, int y);
        [DllImport("libX11.so.6")] static extern int XCloseDisplay(IntPtr display);

        /// <summary>True when the middle of the control shows more than a plain background.</summary>
        public static bool Drawn(Control control)
        {
            IntPtr display = XOpenDisplay(null);
            int w = control.Width / 2, h = control.Height / 2;
            IntPtr image = XGetImage(display, control.Handle, w / 2, h / 2, (uint)w, (uint)h, new UIntPtr(ulong.MaxValue), 2);
            HashSet<ulong> colours = new HashSet<ulong>();
            for (int y = 0; image != IntPtr.Zero && y < h; y += 8)
            {
                for (int x = 0; x < w; x += 8)
                {
                    colours.Add(XGetPixel(image, x, y).ToUInt64());
                }
            }
            XCloseDisplay(display);
            return colours.Count > 4;
        }
    }
}
