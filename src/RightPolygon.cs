/*
 * Draws a stepped open line with a dot at its start, scaled from a 593 by 83 reference size, and
 * hosts a LeftShapeButton child that is resized and moved by the same factors. CalPath turns the
 * six reference points into ptArray and lays out the child. It runs on every invalidation and size
 * change, and OnPaint draws from the ptArray it leaves behind. The line color follows _state,
 * which the child's mouse handlers and this control's own mouse-leave set, each followed by
 * Invalidate.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.ComponentModel;

namespace ElreNor
{
    public class RightPolygon : UserControl
    {
        #region Designer部分


        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// CalPath divides the current size by this reference size to get the scale factors for the
        /// points and the button.
        /// </summary>
        private const int CtrlWidth = 593;  //初始状态下控件的宽度
        private const int CtrlHeight = 83;  //初始状态下控件的高度
        public LeftShapeButton leftShapeButton1;
        #region 成员变量定义

        //这些变量代表处于初始状态下的形状中的几个点的位置
        Point pt1 = new Point(0, 73);
        Point pt2 = new Point(218, 73);
        Point pt3 = new Point(193, 35);
        Point pt4 = new Point(298, 35);
        Point pt5 = new Point(307, 53);
        Point pt6 = new Point(596, 53);
        Point[] ptArray; //根据上面几个点构建的数组，用于在绘制过程中根据大小的变化来定义点位置
        /// <summary>
        /// Starting in MouseLeave means the outline is gray until the pointer enters the child
        /// button.
        /// </summary>
        State _state = State.MouseLeave; //默认情况下的状态

        /// <summary>
        /// Unscaled button bounds in reference coordinates, read only by CalPath. BtnPosY 0 keeps
        /// the button on the top edge at any height.
        /// </summary>
        int BtnWidth = 234;
        int BtnHeight = 41;
        int BtnPosX = 350;
        int BtnPosY = 0;

        Pen penGreenYellow = new Pen(Color.GreenYellow, 3.0F);
        Pen penGray = new Pen(Color.Gray, 3.0F);
        protected float widthScale; //长度变化系数
        protected float heightScale; //高度度变化系数

        int orgPointWidth = 8; //圆点的宽度
        int orgPointHeight = 8; //圆点的高度

        #endregion
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // The pens are per-instance, so they are disposed only on the managed path.
            if (disposing)
            {
                penGreenYellow.Dispose();
                penGray.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion


        #region 构造函数

        /// <summary>
        ///            创建一个RightPolygon用户控件
        /// </summary>
        public RightPolygon()
        {
            //
            // Required for Windows.Forms Class Composition Designer support
            //
            InitializeComponent();

            try
            {
                // SupportsTransparentBackColor must be set before BackColor becomes Transparent,
                // or the setter throws; UserPaint with AllPaintingInWmPaint lets OnPaint draw
                // without a separate background erase.
                this.SetStyle(ControlStyles.DoubleBuffer, true);//双缓冲
                this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);//防止擦除背景.
                this.SetStyle(ControlStyles.UserPaint, true);
                this.SetStyle(ControlStyles.SupportsTransparentBackColor, true);//透明背景支持
                this.SetStyle(ControlStyles.StandardDoubleClick, false);
                this.SetStyle(ControlStyles.Selectable, true);//能否获取焦点 
                this.ResizeRedraw = true;//控件大小发生变化时，是否强制重绘 
                this.BackColor = Color.Transparent;//背景色应该设为透明

            }
            catch
            {
            }
        }


        #endregion
        #region 属性

        /// <summary>
        /// 获取和设置形状控件的状态
        /// </summary>
        public State RightPolygonState
        {
            get { return _state; }
            set
            {
                // Setting the state does not invalidate, so the caller must call Invalidate for
                // the new color to appear.
                _state = value;
            }
        }
        #endregion



        #region 方法重载

        protected override void OnInvalidated(InvalidateEventArgs e)
        {
            // Runs before the base raises Invalidated, so ptArray and the child's bounds match the
            // current size before the queued repaint reads them.
            CalPath(); //根据当前控件的大小，计算形状中各个定义点的位置
            base.OnInvalidated(e);
        }
        /// <summary>
        /// 根据新的大小变化，设置绘制区域
        /// </summary>
        public void CalPath()
        {


            //初始状态下的坐标点的组成的数组
            // Starts from a fresh copy of the unscaled pt fields on each call, so repeated calls
            // never compound the scaling.
            ptArray = new Point[] { pt1, pt2, pt3, pt4, pt5, pt6 };

            //计算控件在垂直和水平方向上的变化比例
            //用变化后的绘制区域除以变化前的绘制区域
            //在长度，高度方向上的变化比例
            widthScale = (float)this.Width / CtrlWidth;
            // Example: at the designer size 642 by 150, widthScale is about 1.083 and heightScale
            // about 1.807, so pt2 (218,73) becomes (236,131) after truncation. A zero Width or
            // Height collapses every point onto an axis.
            heightScale = (float)this.Height / CtrlHeight;

            //根据新的大小变化按比例设置新的各个定义点
            for (int i = 0; i < ptArray.Length; i++)
            {
                // The int cast truncates. Example: with Height 166, heightScale is 2.0 and pt1
                // (0,73) becomes (0,146).
                ptArray[i] = new Point((int)(ptArray[i].X * widthScale), (int)(ptArray[i].Y * heightScale));
            }

            //计算按钮控件需要的长度
            leftShapeButton1.Width = (int)(BtnWidth * widthScale);
            leftShapeButton1.Height = (int)(BtnHeight * heightScale);
            // Example: with Width 1186, widthScale is 2.0, so the button moves to x 700 and
            // becomes 468 wide.
            leftShapeButton1.Location = new Point((int)(BtnPosX * widthScale), (int)(BtnPosY * heightScale));


        }

        /// <summary>
        /// Only repaints. The state stays as last set, since only the child's handlers move it out
        /// of MouseLeave.
        /// </summary>
        protected override void OnMouseEnter(EventArgs e)
        {
            this.Invalidate();
            base.OnMouseEnter(e);
        }


        protected override void OnMouseLeave(EventArgs e)
        {
            // Resets to gray whenever the pointer leaves this control's own area.
            _state = State.MouseLeave;
            this.Invalidate();
            base.OnMouseLeave(e);
        }


        protected override void OnMouseDown(MouseEventArgs e)
        {
            // For any non-left button this returns before base.OnMouseDown, so the MouseDown event
            // is not raised for those clicks.
            if ((e.Button & MouseButtons.Left) != MouseButtons.Left)
            {
                return;
            }

            this.Invalidate();
            base.OnMouseDown(e);
        }


        protected override void OnMouseUp(MouseEventArgs e)
        {

            // Unlike OnMouseDown, base.OnMouseUp runs for every button; only the repaint depends
            // on the left button.
            if ((e.Button & MouseButtons.Left) == MouseButtons.Left)
            {
                this.Invalidate();
            }
            base.OnMouseUp(e);
        }
        protected override void OnPaint(PaintEventArgs e)
        {
            // Relies on CalPath having run at least once to set ptArray.
            if (ptArray.Length > 0)
            {
                Graphics g = e.Graphics;
                g.PixelOffsetMode = System.Drawing.Drawing2D.PixelOffsetMode.HighQuality;
                //呈现平滑边缘
                g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
                // The 8 by 8 dot has its left edge on the first point and is centered on it
                // vertically. Example: at reference size the first point is (0,73), giving a
                // rectangle at (0,69).
                Rectangle rect = new Rectangle(ptArray[0].X, ptArray[0].Y - orgPointHeight / 2, orgPointWidth, orgPointHeight);
                // Only MouseLeave and Disable draw the line in gray, and Disable still fills the
                // dot green-yellow. A state with no case here paints nothing.
                switch (_state)
                {
                    case State.MouseEnter:
                        g.DrawLines(penGreenYellow, ptArray);
                        g.FillEllipse(Brushes.GreenYellow, rect);
                        break;
                    case State.MouseDown:
                        g.DrawLines(penGreenYellow, ptArray);
                        g.FillEllipse(Brushes.GreenYellow, rect);
                        break;
                    case State.MouseUp:
                        g.DrawLines(penGreenYellow, ptArray);
                        g.FillEllipse(Brushes.GreenYellow, rect);
                        break;
                    case State.MouseLeave:
                        g.DrawLines(penGray, ptArray);
                        g.FillEllipse(Brushes.Gray, rect);
                        break;
                    case State.Disable:
                        g.DrawLines(penGray, ptArray);
                        g.FillEllipse(Brushes.GreenYellow, rect);
                        break;
                    case State.Enable:
                        g.DrawLines(penGreenYellow, ptArray);
                        g.FillEllipse(Brushes.GreenYellow, rect);
                        break;
                }
            }
        }
        /// <summary>
        /// 窗体大小发生变化
        /// </summary>
        /// <param name="e"></param>
        protected override void OnSizeChanged(EventArgs e)
        {
            // Recomputes the geometry before the base raises SizeChanged.
            CalPath();
            base.OnSizeChanged(e);
        }

        #endregion

        /// <summary>
        /// The child handlers make the outline light up while the pointer is over or pressing the
        /// button, not over the rest of the control.
        /// </summary>
        private void leftShapeButton1_MouseEnter(object sender, System.EventArgs e)
        {
            _state = State.MouseEnter;
            this.Invalidate();
        }

        private void leftShapeButton1_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            _state = State.MouseDown;
            this.Invalidate();
        }

        private void leftShapeButton1_MouseLeave(object sender, System.EventArgs e)
        {
            _state = State.MouseLeave;
            this.Invalidate();
        }

        private void leftShapeButton1_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            _state = State.MouseUp;
            this.Invalidate();
        }

        /// <summary>
        /// AutoScaleMode None turns off font-based scaling, leaving CalPath as the only code that
        /// rescales. The child bounds set here are replaced on its first run.
        /// </summary>
        private void InitializeComponent()
        {
            this.leftShapeButton1 = new ElreNor.LeftShapeButton();
            this.SuspendLayout();
            // 
            // leftShapeButton1
            // 
            this.leftShapeButton1.BackColor = System.Drawing.Color.Transparent;
            this.leftShapeButton1.ForeColor = System.Drawing.Color.White;
            this.leftShapeButton1.LeftShapeButtonState = ElreNor.State.MouseLeave;
            this.leftShapeButton1.Location = new System.Drawing.Point(320, 27);
            this.leftShapeButton1.Name = "leftShapeButton1";
            this.leftShapeButton1.Size = new System.Drawing.Size(193, 43);
            this.leftShapeButton1.TabIndex = 2;
            this.leftShapeButton1.Text = "leftShapeButton1";
            this.leftShapeButton1.UseVisualStyleBackColor = false;
            this.leftShapeButton1.Visible = true;
            this.leftShapeButton1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.leftShapeButton1_MouseDown);
            this.leftShapeButton1.MouseEnter += new System.EventHandler(this.leftShapeButton1_MouseEnter);
            this.leftShapeButton1.MouseLeave += new System.EventHandler(this.leftShapeButton1_MouseLeave);
            this.leftShapeButton1.MouseUp += new System.Windows.Forms.MouseEventHandler(this.leftShapeButton1_MouseUp);
            // 
            // RightPolygon
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.leftShapeButton1);
            this.Name = "RightPolygon";
            this.Size = new System.Drawing.Size(642, 150);
            this.ResumeLayout(false);

        }
    }

}
