/*
 * Draws a one-pixel border with rounded corners on top of a WinForms panel's normal painting.
 * After the base class handles each WM_PAINT, WndProc takes a Graphics for the window handle and
 * calls DrawBorder. DrawBorder strokes the outline that CreatePath builds from the chosen style
 * and radius. Setting BorderColor, Radius or RoundeStyle stores the value and invalidates the
 * panel, so the border is redrawn on the next paint.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
 
namespace UI_Lib
{
    public class RoundPanel : Panel
    {       
        /// <summary>
        /// Chooses which corners are rounded: All rounds four, Left, Right, Top and Bottom round
        /// the two corners on that side, and None draws a plain rectangle.
        /// </summary>
        public enum RoundStyle
        {
            None,
            All,
            Left,
            Right,
            Top,
            Bottom
        }
 
        public int m_intIndex;
        private RoundStyle _roundeStyle;
        /// <summary>
        /// This matches the DefaultValue attribute on BorderColor, so the designer treats this
        /// color as the default and does not serialize it.
        /// </summary>
        private Color _borderColor = Color.FromArgb(23, 169, 254);
        private int _radius = 10;
        private const int WM_PAINT = 0xF;
        private const int WM_MOUSEHOVER = 0x02A1;
 
        public RoundPanel()
        {
            this.m_intIndex = 0;
        }
 
        /// <summary>
        /// Create GraphicsPath
        /// </summary>
        /// <param name="rect">Rectangle</param> 
        private GraphicsPath CreatePath(Rectangle rect, int radius, RoundStyle style, bool correction)
        {
            GraphicsPath roundRect = new GraphicsPath();
            // When correction is true, the right and bottom edges move in by one pixel. DrawBorder
            // passes false, so extra is 0 there.
            int extra = correction ? 1 : 0;
 
            switch (style)
            {
                case RoundStyle.None:
                    roundRect.AddRectangle(rect);
                    break;
                case RoundStyle.All:
                    // Each arc's bounding square is radius pixels wide. With Radius 10, the corner
                    // curve spans 10 pixels, not 20. The angles run clockwise from the left side:
                    // 180 is top-left, 270 top-right, 0 bottom-right and 90 bottom-left.
                    roundRect.AddArc(rect.X, rect.Y, radius, radius, 180, 90);
                    roundRect.AddArc(rect.Right - radius - extra, rect.Y, radius, radius, 270, 90);
                    roundRect.AddArc(rect.Right - radius - extra, rect.Bottom - radius - extra, radius, radius, 0, 90);
                    roundRect.AddArc(rect.X, rect.Bottom - radius - extra, radius, radius, 90, 90);
                    break;
                case RoundStyle.Left:
                    roundRect.AddArc(rect.X, rect.Y, radius, radius, 180, 90);
                    // Only the rounded side gets arcs. GraphicsPath joins consecutive segments
                    // with straight lines, so this line and the automatic joins form the square
                    // side.
                    roundRect.AddLine(rect.Right - extra, rect.Y, rect.Right - extra, rect.Bottom - extra);
                    roundRect.AddArc(rect.X, rect.Bottom - radius - extra, radius, radius, 90, 90);
                    break;
                case RoundStyle.Right:
                    roundRect.AddArc(rect.Right - radius - extra, rect.Y, radius, radius, 270, 90);
                    roundRect.AddArc(rect.Right - radius - extra, rect.Bottom - radius - extra, radius, radius, 0, 90);
                    roundRect.AddLine(rect.X, rect.Bottom - extra, rect.X, rect.Y);
                    break;
                case RoundStyle.Top:
                    roundRect.AddArc(rect.X, rect.Y, radius, radius, 180, 90);
                    roundRect.AddArc(rect.Right - radius - extra, rect.Y, radius, radius, 270, 90);
                    roundRect.AddLine(rect.Right - extra, rect.Bottom - extra, rect.X, rect.Bottom - extra);
                    break;
                case RoundStyle.Bottom:                
                    roundRect.AddArc(rect.Right - radius - extra, rect.Bottom - radius - extra, radius, radius, 0, 90);
                    roundRect.AddArc(rect.X, rect.Bottom - radius - extra, radius, radius, 90, 90);
                    roundRect.AddLine(rect.X, rect.Y, rect.Right - extra, rect.Y);
                    break;
                default:
                    break;
            }
 
            // Closes the figure with a straight segment from the last point back to the first,
            // which completes the final edge.
            roundRect.CloseFigure();
            return roundRect;
        }
 
        #region Property
 
        /// <summary>
        /// Control border color
        /// </summary>
        [Description("控件边框颜色"), DefaultValue(typeof(Color), "23, 169, 254")]
        public Color BorderColor
        {
            // Invalidate requests a WM_PAINT, and WndProc redraws the border in the new color when
            // it handles that message.
            set { _borderColor = value; Invalidate(); }
            get { return _borderColor; }
        }
 
        /// <summary>
        /// Control radius size
        /// </summary>
        [Description("圆角弧度大小"), DefaultValue(typeof(int),"10")]
        public int Radius
        {
            set { _radius = value; Invalidate(); }
            get { return _radius; }
        }
 
        /// <summary>
        /// Control radius style
        /// </summary>
        public RoundStyle RoundeStyle
        {
            set { _roundeStyle = value; Invalidate(); }
            get { return _roundeStyle; }
        }

        #endregion 
 
        protected override void WndProc(ref Message m)
        {
            try
            {
                // The base call runs first, so the panel's own painting is done before the border
                // is stroked on top. In the reverse order, the panel would paint over the border.
                base.WndProc(ref m);
                if (m.Msg == WM_PAINT)
                {
                    // A Radius of 0 or less skips the border entirely, even for RoundStyle.None.
                    if (Radius > 0)
                    {
                        using (Graphics g = Graphics.FromHwnd(this.Handle))
                        {
                            // X and Y stay 0, so the border follows the control's outer size
                            // starting at the handle's origin.
                            Rectangle rect = new Rectangle();
                            rect.Width = this.Width;
                            rect.Height = this.Height;
                            this.DrawBorder(g, rect, RoundeStyle, Radius);
                        }
                    }
                } 
            }
            catch (Exception ex)
            {
                // Exceptions from message handling or drawing are shown to the user and not
                // rethrown.
                MessageBox.Show(ex.Message);
            }
        }

        private void DrawBorder(Graphics g, Rectangle rect,
                                RoundStyle roundStyle,
                                int radius)
        {
            // A 1-pixel pen stroking a rectangle of width W touches column W, one past the last
            // pixel. Shrinking by one keeps the edge visible: a 100-wide panel gets its right edge
            // at x=99.
            rect.Width -= 1;
            rect.Height -= 1;
            using (GraphicsPath rectPath = CreatePath(rect, radius, roundStyle, false))
            {
                using (Pen pen = new Pen(BorderColor))
                {
                    g.DrawPath(pen, rectPath);                                         
                }
            }
        }
 
    }
}
