/*
 * Gives a form a fixed non-rectangular outline and paints a resource bitmap across it. Each
 * invalidation calls SetReion, which forces the window to 500 by 434. On its first call it builds
 * the 17-vertex outline and its GraphicsPath. On every call it turns those vertices into a
 * winding-mode polygon region that becomes the window's shape. OnPaint stretches the bitmap over
 * the whole window rectangle, and the form releases the bitmap and path in Dispose.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Drawing2D;

namespace ElreNor
{
    public class SettingCtrl2 : Form
    {
        /// <summary>
        /// Polygon fill mode; in GDI, 2 is WINDING.
        /// </summary>
        private const int winding = 2;

        /// <summary>
        /// 窗口宽度
        /// </summary>
        protected const int FORM_WIDTH = 500;

        /// <summary>
        /// 窗口高度
        /// </summary>
        protected const int FORM_HEIGHT = 434;

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 加载背景图
        /// </summary>
        protected readonly Bitmap BgImg = ImageObject.GetResBitmap("ElreNor.Image.FormCtrlImg.SettingCtrl2.png");

        /// <summary>
        /// This GraphicsPath holds the outline. SetReion adds to it once, and Dispose releases it.
        /// </summary>
        GraphicsPath path = new GraphicsPath();

        private Point[] ptArray;

        private float widthScale;
        private float heightScale;

        /// <summary>
        /// The flag stays true until the first SetReion call and guards the one-time vertex and
        /// path setup.
        /// </summary>
        private bool m_bIsFirstSetReion = true;

        public SettingCtrl2()
        {
            InitializeComponent();

            try
            {
                SetStyle(ControlStyles.UserPaint, true);
                SetStyle(ControlStyles.DoubleBuffer, true);
                SetStyle(ControlStyles.ResizeRedraw, true);
                SetStyle(ControlStyles.AllPaintingInWmPaint, true);
                SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
                SetStyle(ControlStyles.SupportsTransparentBackColor, true);
                // Pixels whose colour exactly equals Color.Transparent's ARGB value become
                // transparent in the bitmap. Any exception here or from SetStyle is caught and
                // ignored.
                BgImg.MakeTransparent(Color.Transparent);
            }
            catch
            { }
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
            // BgImg and path are disposed only when disposing is true.
            if (disposing)
            {
                BgImg.Dispose();
                path.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// ClientSize here is only the starting size, because SetReion later forces the whole
        /// window size.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.None;
            this.ClientSize = new Size(464, 386);
            this.DoubleBuffered = true;
            this.Name = "SettingCtrl2";
            this.Text = "SettingCtrl2";
            this.Load += new EventHandler(this.SettingCtrl2_Load);
            this.ResumeLayout(false);
        }

        /// <summary>
        /// 置无效事件
        /// </summary>
        /// <param name="e"></param>
        protected override void OnInvalidated(InvalidateEventArgs e)
        {
            // Reapplying on each invalidation keeps the forced size and the window shape in place.
            SetReion();
            base.OnInvalidated(e);
        }

        protected void SetReion()
        {
            // Width and Height set the outer window size, including any border, on every call.
            this.Width = FORM_WIDTH;
            this.Height = FORM_HEIGHT;
            if (m_bIsFirstSetReion)
            {
                // These ratios are overwritten with 1.0 just below, so each vertex keeps its
                // literal coordinates; for example, (499, 435) stays (499, 435).
                widthScale = (float)this.Width / BgImg.Width;
                heightScale = (float)this.Height / BgImg.Height;
                widthScale = 1.0f;
                heightScale = 1.0f;

                // Traced clockwise, a tab from x 59 to 174 rises above the top edge at y 27, and
                // the right side runs down to y 435. The bottom steps diagonally from x 228 up to
                // y 425. The left edge is inset to x 5 between y 149 and 290 and juts out to x 12
                // at y 66.
                this.ptArray = new Point[]
				    {  
                        new Point((int)( 59*widthScale),(int)(0*heightScale)),//0
                        new Point((int)( 174*widthScale),(int)(0*heightScale)),
                        new Point((int)(174*widthScale),(int)(27*heightScale)),
                        new Point((int)(499*widthScale),(int)(27*heightScale)),
                        new Point((int)(499*widthScale),(int)(435*heightScale)),
                        new Point((int)(228*widthScale),(int)(435*heightScale)),
                        new Point((int)(218*widthScale),(int)(425*heightScale)),
                        new Point((int)(0*widthScale),(int)(425*heightScale)),
                        new Point((int)(0*widthScale),(int)(290*heightScale)),
                        new Point((int)(5*widthScale),(int)(290*heightScale)),
                        new Point((int)(5*widthScale),(int)(149*heightScale)),
                        new Point((int)(0*widthScale),(int)(149*heightScale)),
                        new Point((int)(0*widthScale),(int)(77*heightScale)),
                        new Point((int)(12*widthScale),(int)(66*heightScale)),
                        new Point((int)(0*widthScale),(int)(51*heightScale)),
                        new Point((int)(0*widthScale),(int)(27*heightScale)),
                        new Point((int)(59*widthScale),(int)(27*heightScale))
				    };

                // Adding the polygon only on the first call keeps the path from collecting
                // duplicate figures.
                path.AddPolygon(this.ptArray);

                m_bIsFirstSetReion = false;
            }

            // A new region is built from the stored vertices on every call, even though the
            // vertices stop changing after the first.
            int hRgn = Win32.CreatePolygonRgn(ptArray, ptArray.Length, winding);
            // The final argument asks for a redraw after the shape is applied.
            Win32.SetWindowRgn(this.Handle, hRgn, true);

        }

        /// <summary>
        /// 绘图事件
        /// </summary>
        /// <param name="e"></param>
        protected override void OnPaint(PaintEventArgs e)
        {
            // ResumeLayout comes after the catch, so layout resumes even if drawing throws.
            this.SuspendLayout();
            try
            {
                Graphics g = e.Graphics;
                g.SmoothingMode = SmoothingMode.AntiAlias;
                g.PixelOffsetMode = PixelOffsetMode.HighQuality;
                // Drawing into the full window rectangle stretches the bitmap to the window size,
                // whatever the bitmap's own size.
                Rectangle rect = new Rectangle(0, 0, this.Width, this.Height);
                g.DrawImage(BgImg, rect);
            }
            catch
            { }
            this.ResumeLayout();
        }

        /// <summary>
        /// This handler is attached to Load in InitializeComponent and has an empty body.
        /// </summary>
        private void SettingCtrl2_Load(object sender, EventArgs e)
        {

        }
    }
}
