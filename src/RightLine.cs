/*
 * Draws a six-point polyline on a transparent user control, scaled from a fixed 525 by 90 design
 * frame to the control's current size. CalPath rebuilds the scaled points into ptArray on every
 * resize and invalidation. OnPaint strokes them with a 3-pixel pen whose colour follows the shared
 * state field: green-yellow for enter, down, up and enable, and gray for leave and disable.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace ElreNor
{
    public class RightLine : UserControl
    {
        #region Property

        /// <summary>
        /// 控件宽度
        /// </summary>
        private const int CtrlWidth = 525;

        /// <summary>
        /// 控件高度
        /// </summary>
        private const int CtrlHeight = 90;

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// These are design-frame vertices. CalPath reads them but does not change them, so each
        /// rescale starts from the unscaled values.
        /// </summary>
        Point pt1 = new Point(0, 37);

        Point pt2 = new Point(224, 37);//直线2开始向下的点

        Point pt3 = new Point(238, 58);

        Point pt4 = new Point(305, 58);

        Point pt5 = new Point(280, 10);

        Point pt6 = new Point(600, 10);

        Point[] ptArray;

        /// <summary>
        /// The state starts as MouseLeave, so a new control paints gray.
        /// </summary>
        State _state = State.MouseLeave;

        /// <summary>
        /// This property and PolygonState read and write the same _state field. Neither setter
        /// invalidates, so a new colour appears only on the next repaint.
        /// </summary>
        public State RightLineState
        {
            get { return _state; }
            set { _state = value; }
        }

        public State PolygonState
        {
            get { return _state; }
            set { _state = value; }
        }

        int BtnWidth = 234;//按钮宽度
        int BtnHeight = 41;//按钮高度
        int BtnPosX = 3;//按钮X坐标
        int BtnPosY = 44;//按钮Y坐标
        Pen penGreenYellow = new Pen(Color.GreenYellow, 3);
        Pen penGray = new Pen(Color.Gray, 3);

        /// <summary>
        /// 宽度的缩放系数
        /// </summary>
        protected float _widthScale;

        /// <summary>
        /// 高度的缩放系数
        /// </summary>
        protected float _heightScale;

        #endregion

        public RightLine()
        {
            InitializeComponent();

            // Any exception from these style and colour assignments is caught and ignored.
            try
            {
                SetStyle(ControlStyles.DoubleBuffer, true);//使用双缓冲区
                SetStyle(ControlStyles.AllPaintingInWmPaint, true);//忽略Window消息中的WM_ERASEBKGND消息
                SetStyle(ControlStyles.UserPaint, true);//用户绘制
                SetStyle(ControlStyles.SupportsTransparentBackColor, true);//支持透明色背景
                SetStyle(ControlStyles.StandardDoubleClick, false);//不支持双击事件
                ResizeRedraw = true;//触发大小改变事件时绘制控件

                BackColor = Color.Transparent;
            }
            catch
            {
            }
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.None;
            this.BackColor = Color.Transparent;
            this.Name = "RightLine";
            this.Size = new Size(268, 99);
            this.ResumeLayout(false);
        }

        /// <summary>
        /// 置无效事件
        /// </summary>
        /// <param name="e"></param>
        protected override void OnInvalidated(InvalidateEventArgs e)
        {
            // Recomputing here keeps ptArray matched to the current Width and Height for the paint
            // that follows.
            CalPath();
            base.OnInvalidated(e);
        }

        /// <summary>
        /// The method is virtual, so a subclass can supply another path. The scale factors are
        /// protected so such subclasses can read them.
        /// </summary>
        public virtual void CalPath()
        {
            #region 更新路径

            // A fresh array is built from pt1 to pt6 on each call, so repeated resizes scale the
            // design points and not already scaled ones.
            ptArray = new Point[]
			    {  
                    pt1,
                    pt2,
                    pt3,
                    pt4,
                    pt5,
                    pt6
			    };


            // At the default 268 by 99 size, widthScale = 268/525 ≈ 0.5105 and heightScale = 99/90
            // = 1.1. The float cast avoids integer division, which would give 0 and 1.
            _widthScale = (float)this.Width / RightLine.CtrlWidth;
            _heightScale = (float)this.Height / RightLine.CtrlHeight;
            for (int i = 0; i < ptArray.Length; i++)
            {
                // The int cast truncates, so pt2 (224, 37) becomes (114, 40) at that size.
                ptArray[i] = new Point((int)(ptArray[i].X * _widthScale), (int)(ptArray[i].Y * _heightScale));
            }

            #endregion 更新路径
        }

        /// <summary>
        /// 绘图事件
        /// </summary>
        /// <param name="e"></param>
        protected override void OnPaint(PaintEventArgs e)
        {
            // CalPath always produces six points, so this guard only skips an empty array.
            if (ptArray.Length > 0)
            {
                Graphics g = e.Graphics;
                g.SmoothingMode = SmoothingMode.AntiAlias;

                // There is no default branch, so a State value not listed here draws nothing.
                switch (_state)
                {
                    case State.MouseEnter:
                        g.DrawLines(penGreenYellow, ptArray);
                        break;
                    case State.MouseDown:
                        g.DrawLines(penGreenYellow, ptArray);
                        break;
                    case State.MouseUp:
                        g.DrawLines(penGreenYellow, ptArray);
                        break;
                    case State.MouseLeave:
                        g.DrawLines(penGray, ptArray);
                        break;
                    case State.Disable:
                        g.DrawLines(penGray, ptArray);
                        break;
                    case State.Enable:
                        g.DrawLines(penGreenYellow, ptArray);
                        break;
                }

            }
        }

        /// <summary>
        /// 清除内存
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // The pens are released only on explicit disposal.
            if (disposing)
            {
                penGreenYellow.Dispose();
                penGray.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The path is recomputed before base raises SizeChanged. ResizeRedraw then repaints with
        /// the new points.
        /// </summary>
        protected override void OnSizeChanged(EventArgs e)
        {
            CalPath();
            base.OnSizeChanged(e);
        }
    }
}
