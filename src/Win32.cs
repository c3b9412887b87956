using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace ElreNor
{
    /// <summary>
    /// Window outline calls in the form of the Windows region API, written over System.Drawing
    /// and Windows Forms so that they work where the Windows DLLs are missing. A handle stands
    /// for a Region kept in a table until SetWindowRgn hands it to a window.
    /// </summary>
    public static class Win32
    {
        private static readonly Dictionary<int, Region> regions = new Dictionary<int, Region>();
        private static int lastHandle;

        /// <summary>
        /// Rectangle from (x1, y1) to (x2, y2) whose corners are arcs of a cx by cy ellipse.
        /// </summary>
        public static int CreateRoundRectRgn(int x1, int y1, int x2, int y2, int cx, int cy)
        {
            GraphicsPath path = new GraphicsPath();
            path.AddArc(x1, y1, cx, cy, 180, 90);
            path.AddArc(x2 - cx, y1, cx, cy, 270, 90);
            path.AddArc(x2 - cx, y2 - cy, cx, cy, 0, 90);
            path.AddArc(x1, y2 - cy, cx, cy, 90, 90);
            path.CloseFigure();
            return Keep(new Region(path));
        }

        /// <summary>
        /// Polygon through the first count points; fill mode 2 is winding, any other alternate.
        /// </summary>
        public static int CreatePolygonRgn(Point[] points, int count, int fillMode)
        {
            Point[] corners = new Point[count];
            Array.Copy(points, corners, count);
            GraphicsPath path = new GraphicsPath(fillMode == 2 ? FillMode.Winding : FillMode.Alternate);
            path.AddPolygon(corners);
            return Keep(new Region(path));
        }

        /// <summary>
        /// Gives the region to the window, which owns it from then on. It never invalidates, as
        /// the dialogs call it from inside OnInvalidated.
        /// </summary>
        public static int SetWindowRgn(IntPtr hWnd, int hRgn, bool redraw)
        {
            Region region = regions[hRgn];
            regions.Remove(hRgn);
            Control.FromHandle(hWnd).Region = region;
            return 1;
        }

        private static int Keep(Region region)
        {
            lastHandle++;
            regions.Add(lastHandle, region);
            return lastHandle;
        }
    }
}
