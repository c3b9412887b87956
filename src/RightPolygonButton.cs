/*
 * Subclasses the scaled outline control and, on request, clips its window to a ten-corner polygon
 * derived from the same 593 by 83 reference size. SetReion computes the polygon from the size at
 * its first call and keeps it, so later calls reapply that shape without rescaling. The control
 * should therefore be sized before the first call. The inherited CalPath still runs on each
 * invalidation and size change.
 */
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.ComponentModel;

namespace ElreNor
{
    /// <summary>
    /// 一个右 自定义立体几何图形的控件
    /// </summary>
    public class RightPolygonButton : RightPolygon
    {
        #region Public Const Value
        /// <summary>
        /// 窗口宽130
        /// </summary>
        public const int FormWidth = 130;
        /// <summary>
        /// 窗口高36
        /// </summary>
        public const int FormHeight = 36;
        #endregion
        /// <summary>
        /// Fill mode passed to CreatePolygonRgn; in GDI, 2 selects WINDING rather than ALTERNATE
        /// (1).
        /// </summary>
        private const int Winding = 2;


        #region Private Const Value

        private const int CtrlBgWidth = 593; //对话框的初始长度
        private const int CtrlBgHeight = 83; //对话框的初始高度

        #endregion

        #region 控件中需要的成员变量

        private Point[] _ptArray;

        private float _widthScale;
        private float _heightScale;
        #endregion

        private readonly GraphicsPath _path = new GraphicsPath();
        /// <summary>
        /// Cleared by the first SetReion call, after which _ptArray and _path are never rebuilt.
        /// </summary>
        private bool _mBIsFirstSetReion = true;
        #region Designer部分

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        #endregion
        #region 构造函数
        /// <summary>
        /// 创建一个RightPolygonButton用户控件
        /// </summary>
        public RightPolygonButton()
        {
            //
            // Required for Windows.Forms Class Composition Designer support
            //
            InitializeComponent();

            try
            {
                this.SetStyle(ControlStyles.DoubleBuffer, true);//双缓冲
                this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);//防止擦除背景.
                this.SetStyle(ControlStyles.UserPaint, true);
                this.SetStyle(ControlStyles.SupportsTransparentBackColor, true);//透明背景支持
                this.SetStyle(ControlStyles.StandardDoubleClick, false);
                this.ResizeRedraw = true;//控件大小发生变化时，是否强制重绘 
                this.BackColor = Color.Transparent;//背景色应该设为透明

            }
            catch
            {
            }
        }

        #endregion

        #region 方法重载

        /// <summary>
        /// invalidate时，触发此事件
        /// </summary>
        /// <param name="e"></param>
        protected override void OnInvalidated(InvalidateEventArgs e)
        {
            // Still reaches RightPolygon.OnInvalidated, so CalPath runs on every invalidation here
            // too.
            base.OnInvalidated(e);
        }


        #endregion


        /// <summary>
        /// 设置窗体区域
        /// </summary>
        public void SetReion()
        {
            if (this._mBIsFirstSetReion == true)
            {
                //查看当前窗体和控件的使用大小与其在IDE中的初始大小之间的比例
                //这些比例用于计算当前窗体中控件的位置和大小
                //计算控件在垂直和水平方向上的变化比例
                //用变化后的绘制区域除以变化前的绘制区域
                this._widthScale = (float)this.Width / CtrlBgWidth;//水平方向上的比例
                // Example: at 1138 by 150 the ratios are about 1.919 and 1.807, so corner B
                // (233,60) becomes (447,108).
                this._heightScale = (float)this.Height / CtrlBgHeight;//垂直方向上的比例

                this._ptArray = new Point[]{
						                          new Point((int)(0 * _widthScale),(int)(60 * _heightScale)), //A				
							                      new Point((int)(233 * _widthScale),(int)(60 * _heightScale)), //B							

						                          new Point((int)(233 * _widthScale),(int)(26 * _heightScale)), //C						
							                      new Point((int)(350 * _widthScale),(int)(26 * _heightScale)), //D							

						                          new Point((int)(350 * _widthScale),(int)(0 * _heightScale)), //E						
							                      new Point((int)(700 * _widthScale),(int)(0 * _heightScale)), //F							

						                          new Point((int)(700 * _widthScale),(int)(60 * _heightScale)), //G					

							                      new Point((int)(280 * _widthScale),(int)(60 * _heightScale)), //H

						                          new Point((int)(280 * _widthScale),(int)(83 * _heightScale)), //I						
						                          new Point((int)(0 * _widthScale),(int)(83 * _heightScale)), //J						
						                    };

                // Appended only on the first call, so the path holds a single polygon.
                _path.AddPolygon(this._ptArray);
                this._mBIsFirstSetReion = false;
            }


            // Reading Handle creates the window handle if needed. After a successful SetWindowRgn
            // the system owns the region, so the handle must not be deleted here.
            int hRgn = Win32.CreatePolygonRgn(this._ptArray, this._ptArray.Length, Winding);
            Win32.SetWindowRgn(this.Handle, hRgn, true);


        }

        #region Dispose描述
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            if (disposing)
            {
                // The pens belong to the base and are disposed by base.Dispose.
                _path.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        /// <summary>
        /// Runs after the base constructor has created leftShapeButton1, so only its bounds change
        /// here, and CalPath overwrites them on the first size change.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // leftShapeButton1
            // 
            this.leftShapeButton1.Location = new System.Drawing.Point(671, 0);
            this.leftShapeButton1.Size = new System.Drawing.Size(449, 74);
            // 
            // RightPolygonButton
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Name = "RightPolygonButton";
            this.Size = new System.Drawing.Size(1138, 150);
            this.ResumeLayout(false);

        }
    }
}
