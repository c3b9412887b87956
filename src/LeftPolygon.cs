/*
 * Draws a six-point bent line ending in a dot around a child LeftShapeButton. The line is green
 * while the button is hovered or pressed and gray otherwise. The points and button bounds are
 * written for a 413 by 90 design size, and CalPath scales them to the current size on every resize
 * and every invalidation. Mouse events from the child button set the drawing state and invalidate
 * the control, and OnPaint picks the pen and dot colours from that state.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace ElreNor
{
    public partial class LeftPolygon : UserControl
    {
        /// <summary>
        /// Design size in which the point and button constants below are measured; each scale
        /// factor is the current size divided by these values.
        /// </summary>
        private const int CtrlWidth = 413;
        private const int CtrlHeight = 90;

        /// <summary>
        /// Unscaled design-space vertices of the line, in drawing order. CalPath copies them on
        /// each call, so these originals are never modified.
        /// </summary>
        private Point pt1 = new Point(0, 37);
        private Point pt2 = new Point(268 + 6, 37);
        private Point pt3 = new Point(268 + 20, 37 + 21);
        private Point pt4 = new Point(348 + 7, 37 + 21);
        private Point pt5 = new Point(268 + 62, 10);
        private Point pt6 = new Point(415 - 14, 10);

        private Point[] ptArray;
        protected float _widthScale;
        protected float _heightScale;

        private State _state = State.MouseLeave;

        private int BtnWidth = 234;
        private int BtnHeight = 41;
        private int BtnPosX = 3;
        private int BtnPosY = 44;

        private Pen penGreenYellow = new Pen(Color.FromArgb(135, 221, 2), 3);
        private Pen penGray = new Pen(Color.Gray, 3);

        int orgPointWidth = 8;
        int orgPointHeight = 8;

        public LeftPolygon()
        {
            InitializeComponent();
            try
            {
                this.SetStyle(ControlStyles.UserPaint, true);
                this.SetStyle(ControlStyles.DoubleBuffer, true);
                this.SetStyle(ControlStyles.ResizeRedraw, true);
                this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
                this.SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
                this.SetStyle(ControlStyles.SupportsTransparentBackColor, true);//若无此句：报错


                this.BackColor = Color.Transparent;
            }
            catch
            { }
        }

        /// <summary>
        /// Setting the state does not invalidate, so the new colours appear only at the next
        /// repaint.
        /// </summary>
        public State PolygonState
        {
            get
            {
                return _state;
            }
            set
            {
                _state = value;
            }
        }

        protected override void OnInvalidated(InvalidateEventArgs e)
        {
            CalPath();
            base.OnInvalidated(e);
        }

        /// <summary>
        /// 设置窗体非客户区
        /// </summary>
        public virtual void CalPath()
        {
            #region 绘制客户区（GDI）

            // The array is rebuilt from the unscaled points on every call, so repeated
            // invalidations scale from the design values instead of compounding the previous
            // scale.
            ptArray = new Point[]{pt1,
                pt2,
                pt3,
                pt4,
                pt5,
                pt6
                };

            // For the designer size of 352 by 150, the factors are about 0.852 and 1.667, so pt2
            // at (274, 37) becomes (233, 61) after the truncating casts.
            _widthScale = (float)this.Width / CtrlWidth;
            _heightScale = (float)this.Height / CtrlHeight;

            for (int i = 0; i < ptArray.Length; i++)
            {
                this.ptArray[i] = new Point((int)(this.ptArray[i].X * this._widthScale), (int)(this.ptArray[i].Y * this._heightScale));
            }

            //按钮宽高和位置也应该缩放
            leftShapeButton1.Width = (int)(BtnWidth * this._widthScale);
            leftShapeButton1.Height = (int)(BtnHeight * this._heightScale);
            // At the same 352 by 150 size the button becomes 199 by 68 at (2, 73), so it stays
            // aligned with the line when the control is stretched.
            leftShapeButton1.Location = new Point((int)(BtnPosX * this._widthScale), (int)(BtnPosY * this._heightScale));

            #endregion
        }

        /// <summary>
        /// Entering the control itself only repaints. The state changes only through the child
        /// button's handlers or OnMouseLeave.
        /// </summary>
        protected override void OnMouseEnter(EventArgs e)
        {
            this.Invalidate();
            base.OnMouseEnter(e);
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            // Leaving the control resets the state to gray, even if the button had set a green
            // state.
            this._state = State.MouseLeave;
            this.Invalidate();
            base.OnMouseLeave(e);
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            // Presses without the left button return before base.OnMouseDown, so MouseDown
            // subscribers do not receive them.
            if ((e.Button & MouseButtons.Left) != MouseButtons.Left)
            {
                return;
            }

            this.Invalidate();
            base.OnMouseDown(e);
        }


        protected override void OnMouseUp(MouseEventArgs e)
        {
            // Unlike OnMouseDown, base.OnMouseUp runs for every button; only left-button releases
            // repaint.
            if ((e.Button & MouseButtons.Left) == MouseButtons.Left)
            {
                this.Invalidate();
            }
            base.OnMouseUp(e);
        } 


        /// <summary>
        /// 设置窗体客户区
        /// </summary>
        /// <param name="e"></param>
        protected override void OnPaint(PaintEventArgs e)
        {
            this.SuspendLayout();
            
            // An 8 by 8 dot centred on the last vertex marks the end of the line.
            Rectangle recPoint = new Rectangle(ptArray[5].X - orgPointWidth / 2, ptArray[5].Y - orgPointHeight / 2, orgPointWidth, orgPointHeight);

            if (ptArray.Length > 0)
            {
                Graphics g = e.Graphics;

                g.SmoothingMode = SmoothingMode.AntiAlias;
                g.PixelOffsetMode = PixelOffsetMode.HighQuality;

                // MouseEnter, MouseDown, MouseUp and Enable draw a green line and dot. MouseLeave
                // draws both in gray, and Disable draws a gray line with a green dot. DrawLines
                // leaves the shape open between the last and first points.
                switch (_state)
                {
                    case State.MouseEnter:
                        g.DrawLines(penGreenYellow, ptArray);
                        g.FillEllipse(Brushes.GreenYellow, recPoint);
                        break;
                    case State.MouseDown:
                        g.DrawLines(penGreenYellow, ptArray);
                        g.FillEllipse(Brushes.GreenYellow, recPoint);
                        break;
                    case State.MouseUp:
                        g.DrawLines(penGreenYellow, ptArray);
                        g.FillEllipse(Brushes.GreenYellow, recPoint);
                        break;
                    case State.MouseLeave:
                        g.DrawLines(penGray, ptArray);
                        g.FillEllipse(Brushes.Gray, recPoint);
                        break;

                    case State.Disable:
                        g.DrawLines(penGray, ptArray);
                        g.FillEllipse(Brushes.GreenYellow, recPoint);
                        break;
                    case State.Enable:
                        g.DrawLines(penGreenYellow, ptArray);
                        g.FillEllipse(Brushes.GreenYellow, recPoint);
                        break;
                }

            }
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Recomputing here keeps the points and button matched to the new size before the
        /// ResizeRedraw repaint.
        /// </summary>
        protected override void OnSizeChanged(EventArgs e)
        {
            CalPath();
            base.OnSizeChanged(e);
        }

        /// <summary>
        /// The child button drives the state: entering, pressing and releasing it turn the line
        /// green, and leaving it turns the line gray.
        /// </summary>
        private void leftShapeButton1_MouseEnter(object sender, EventArgs e)
        {
            _state = State.MouseEnter;
            this.Invalidate();
        }

        private void leftShapeButton1_MouseDown(object sender, MouseEventArgs e)
        {
            _state = State.MouseDown;
            this.Invalidate();
        }

        private void leftShapeButton1_MouseLeave(object sender, EventArgs e)
        {
            _state = State.MouseLeave;
            this.Invalidate();
        }

        private void leftShapeButton1_MouseUp(object sender, MouseEventArgs e)
        {
            _state = State.MouseUp;
            this.Invalidate();
        }
    }
}
