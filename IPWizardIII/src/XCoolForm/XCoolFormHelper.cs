/*
 * Static drawing helpers for the form skin: one builds a rectangle outline with a separately sized
 * rounded corner at each corner, and the other turns exactly five colors into a ColorBlend with
 * fixed stop positions for a gradient brush. Both return new objects and keep no state.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace XCoolForm
{
    class XCoolFormHelper
    {
        #region Drawing.Helper Function
        /// <summary>
        /// Corner radii go clockwise from the top-left: r1 top-left, r2 top-right, r3 bottom-right,
        /// r4 bottom-left; each corner is a cubic Bezier whose control points sit on the
        /// rectangle's corner, so a radius of 0 gives a square corner, and the returned path
        /// belongs to the caller.
        /// </summary>
        public static GraphicsPath RoundRect(RectangleF r, float r1, float r2, float r3, float r4)
        {
            float x = r.X, y = r.Y, width = r.Width, height = r.Height;
            GraphicsPath path = new GraphicsPath();
            path.AddBezier(x, y + r1, x, y, x + r1, y, x + r1, y);
            path.AddLine(x + r1, y, x + width - r2, y);
            path.AddBezier(x + width - r2, y, x + width, y, x + width, y + r2, x + width, y + r2);
            path.AddLine(x + width, y + r2, x + width, y + height - r3);
            path.AddBezier(x + width, y + height - r3, x + width, y + height, x + width - r3, y + height, x + width - r3, y + height);
            path.AddLine(x + width - r3, y + height, x + r4, y + height);
            path.AddBezier(x + r4, y + height, x, y + height, x, y + height - r4, x, y + height - r4);
            path.AddLine(x, y + height - r4, x, y + r1);
            return path;
        }
        public static ColorBlend ColorMix(List<Color> clrMix, bool bTitleBar)
        {
            if(clrMix.Count != 5)
            {
                throw new System.ArgumentException("The number of colors must be equal to 5.");
            }

            ColorBlend cb = new ColorBlend();
            int iIdx = 0;
            cb.Colors = new Color[clrMix.Count];
            // For a title bar the second stop sits at 3%, so the first color only fills a thin
            // band at the top; otherwise the stops are at 20%, 80% and 90%.
            if(bTitleBar == true)
            {
                cb.Positions = new float[] { 0.0f, 0.03f, 0.4f, 0.6f, 1.0f };
            }
            else
            {
                cb.Positions = new float[] { 0.0f, 0.2f, 0.8f, 0.9f, 1.0f };
            }
            
            // Colors are copied in list order, so the color at list index i is matched with
            // Positions[i].
            foreach (Color clr in clrMix)
            {
                cb.Colors[iIdx] = clr;
                ++iIdx;
            }
            return cb;
        }
        #endregion
    }
}
