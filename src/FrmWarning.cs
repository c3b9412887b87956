/*
 * Shows a fixed-size window whose whole surface is painted from a background bitmap. Every
 * invalidation runs SetReion, which forces the size back to the constants and clips the window to
 * a rounded rectangle. OnPaint then stretches the bitmap over the whole form. WndProc answers
 * several non-client messages itself instead of passing them to the base form. Exceptions during
 * construction, painting and message handling are swallowed.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;


namespace ElreNor
{
    public partial class FrmWarning : Form
    {


        /// <summary>
        /// Polygon fill mode; in GDI, 2 is WINDING.
        /// </summary>
        const int winding = 2;

        /// <summary>
        /// Drawn stretched across the whole form in OnPaint, and disposed together with path when
        /// the form is disposed.
        /// </summary>
        protected readonly Bitmap BgImg = ImageObject.GetResBitmap("ElreNor.Image.FormCtrlImg.FrmPanel.png");

        /// <summary>
        /// 界面宽度
        /// </summary>
        protected const int FORM_WIDTH = 360;

        /// <summary>
        /// 界面高度
        /// </summary>
        protected const int FORM_HEIGHT = 250;

        private float widthScale;
        private float heightScale;

        private GraphicsPath path = new GraphicsPath();
        private bool m_bIsFirstSetReion = true;

        /// <summary>
        /// 从左到右
        /// </summary>
        public const int AW_HOR_POSITIVE = 0x00000001;

        /// <summary>
        /// 从右到左
        /// </summary>
        public const int AW_HOR_NEGATIVE = 0x00000002;

        /// <summary>
        /// 从上到下
        /// </summary>
        public const int AW_VER_POSITIVE = 0x00000004;

        /// <summary>
        /// 从下到上
        /// </summary>
        public const int AW_VER_NEGATIVE = 0x00000008;

        public const int AW_CENTER = 0x00000010;

        /// <summary>
        /// 隐藏
        /// </summary>
        public const int AW_HIDE = 0x00010000;

        /// <summary>
        /// 激活窗口
        /// </summary>
        public const int AW_ACTIVATE = 0x00020000;

        /// <summary>
        /// 滑动
        /// </summary>
        public const int AW_SLIDE = 0x00040000;

        /// <summary>
        /// 淡入淡出
        /// </summary>
        public const int AW_BLEND = 0x00080000;

        private System.Drawing.Point[] ptArray;

        public FrmWarning()
        {
            InitializeComponent();
            try
            {
                // User painting with double buffering and ResizeRedraw sends every repaint through
                // OnPaint into an off-screen buffer, which avoids flicker when the bitmap is
                // redrawn.
                this.SetStyle(ControlStyles.UserPaint, true);
                this.SetStyle(ControlStyles.DoubleBuffer, true);
                this.SetStyle(ControlStyles.ResizeRedraw, true);
                this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
                this.SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
                this.SetStyle(ControlStyles.SupportsTransparentBackColor, true);//若无此句：报错

                // Only pixels whose colour equals Color.Transparent become transparent in the
                // bitmap. Any failure here or in SetStyle is ignored, and the form still opens.
                BgImg.MakeTransparent(Color.Transparent);
            }
            catch
            { }
        }

        /// <summary>
        /// Every Invalidate, including those raised by ResizeRedraw during a resize, reapplies the
        /// size and region before the base class raises Invalidated.
        /// </summary>
        protected override void OnInvalidated(InvalidateEventArgs e)
        {
            SetReion();
            base.OnInvalidated(e);
        }

        /// <summary>
        /// 设置窗体非客户区
        /// </summary>
        protected void SetReion()
        {
            // Width and height are reset to the constants on each call, so the designer size and
            // any outside resize are overridden.
            this.Width = FORM_WIDTH;
            this.Height = FORM_HEIGHT;

            // The region spans the client rectangle inset by _RegionSpace on every side, with
            // corner ellipses of _RgnRadius. With 0 and 2 it covers the full client area with
            // barely rounded corners, and the true argument makes Windows redraw the window after
            // the change.
            int hRgn = Win32.CreateRoundRectRgn(_RegionSpace, _RegionSpace, this.ClientRectangle.Width - _RegionSpace, this.ClientRectangle.Height - _RegionSpace, _RgnRadius, _RgnRadius);
            Win32.SetWindowRgn(this.Handle, hRgn, true);
        }
        int _RgnRadius = 2;
        int _RegionSpace = 0;
        /// <summary>
        /// 设置窗体客户区
        /// </summary>
        /// <param name="e"></param>
        protected override void OnPaint(PaintEventArgs e)
        {
            this.SuspendLayout();
            try
            {
                Graphics g = e.Graphics;

                g.SmoothingMode = SmoothingMode.AntiAlias;
                g.PixelOffsetMode = PixelOffsetMode.HighQuality;
                // The bitmap is stretched to the whole form size rather than the client rectangle,
                // so its proportions follow the fixed 360 by 250 size.
                Rectangle rectImg = new Rectangle(0, 0, this.Width, this.Height);
                g.DrawImage(this.BgImg, rectImg);
            }
            catch
            {
            }
            this.ResumeLayout(false);
        }


        protected override void WndProc(ref Message m)
        {
            try
            {
                // Messages handled in the cases below never reach base.WndProc, so the default
                // processing for them does not run.
                switch (m.Msg)
                {
                    case 0x0085: break;
                    // >处理非客户区消息 
                    case 0x0086:
                        {
                            // When WParam is zero the result is set to 1; otherwise the result is
                            // left as it arrived.
                            if (m.WParam == (IntPtr)0)//如果为假，wParam为0
                            {
                                m.Result = (IntPtr)1;//则结果为1
                            }
                            break;
                        }
                    case 0x0083: break;
                    //WM_NCHITTEST不让Windows处理，不然会自动绘制非客户区的 
                    case 0x0084:
                        {
                            // Every hit test answers 2 whatever the cursor position, instead of
                            // letting the base form classify the point.
                            m.Result = (IntPtr)2;//result为2
                            break;
                        }
                    default:
                        {
                            base.WndProc(ref m);//否则调用基部件的处理方程
                            break;
                        }
                }
            }
            catch { }
        }

        private void FormCtrl_Load(object sender, EventArgs e)
        {
            
        }
    }
}
