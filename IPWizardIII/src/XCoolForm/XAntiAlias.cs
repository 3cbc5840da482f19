/*
 * Turns on anti-aliased drawing for a Graphics within a using block and restores the smoothing
 * mode it found when disposed.
 */
using System;
using System.Drawing.Drawing2D;
using System.Drawing;

namespace XCoolForm
{
    /// <summary>
    /// XAntiAlias function:using in using(XAntiAlias antiAlias = new XAntiAlias(g));
    /// </summary>
    class XAntiAlias : IDisposable
    {
        private Graphics m_g;
        private SmoothingMode m_eMode;
        public XAntiAlias(Graphics g)
        {
            m_g = g;
            m_eMode = g.SmoothingMode;
            m_g.SmoothingMode = SmoothingMode.AntiAlias;
        }
        public void Dispose()
        {
            m_g.SmoothingMode = m_eMode;
        }
    }
}
