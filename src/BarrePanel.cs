using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.ComponentModel;
using System.Windows.Forms;

namespace ElreNor
{
	/// <summary>
	/// Summary description for BarrePanel.
	/// </summary>
	public class BarrePanel : System.Windows.Forms.UserControl
	{
		private System.ComponentModel.IContainer components = null;

        private State _state = State.MouseLeave;
        private string strDarkImg = "ElreNor.Image.FormCtrlImg.BarrePanel.png";
        private string strLightImg = "ElreNor.Image.FormCtrlImg.BarrePanel.png";
        /// <summary>
        /// Both bitmaps are loaded from the same resource name, so every state paints the same
        /// background.
        /// </summary>
        public Bitmap BtnNormalStateBgImg = ImageObject.GetResBitmap("ElreNor.Image.FormCtrlImg.BarrePanel.png");
        public Bitmap BtnLightStateBgImg = ImageObject.GetResBitmap("ElreNor.Image.FormCtrlImg.BarrePanel.png");
		private bool m_IsCheck;
        private string labelTxt1 = "";
        private string labelTxt2 = "";

		public BarrePanel()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();

            // UserPaint, AllPaintingInWmPaint and OptimizedDoubleBuffer make OnPaint draw
            // everything into an off-screen buffer, which avoids flicker.
            // SupportsTransparentBackColor allows a BackColor with alpha. Any failure here is
            // swallowed, leaving default styles.
            try
            {
                this.SetStyle(ControlStyles.UserPaint, true);
                this.SetStyle(ControlStyles.DoubleBuffer, true);
                this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
                this.SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
                this.SetStyle(ControlStyles.SupportsTransparentBackColor, true);

                this.ForeColor = Color.WhiteSmoke;
            }
            catch
            { }
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.SuspendLayout();
            // 
            // BarrePanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = Color.Gray;
            this.Name = "BarrePanel";
            this.Size = new System.Drawing.Size(132, 96);
            this.ResumeLayout(false);
		}
		#endregion

		/// <summary>
		/// The setter invalidates so the 5-pixel green frame appears or disappears on the next
		/// paint.
		/// </summary>
		public bool IsCheck
		{
			set {
				m_IsCheck = value;
				this.Invalidate();
			}
			get {
				return m_IsCheck;
			}
		}

        /// <summary>
        /// Drawn centred in the upper half on the next paint.
        /// </summary>
        public string LableText1
        {
            set
            {
                this.labelTxt1 = value;
            }
            get 
            {
                return this.labelTxt1;
            }
        }
        public string LableText2
        {
            set
            {
                this.labelTxt2 = value;
            }
            get
            {
                return this.labelTxt2;
            }
        }

		protected override void OnPaint(PaintEventArgs e)
		{
            this.SuspendLayout();
            try
            {
                Graphics g = e.Graphics;

                // Clearing first removes the previous frame before the background image is
                // stretched over the client area.
                g.Clear(Color.Gray);

                g.SmoothingMode = SmoothingMode.HighQuality;
                g.PixelOffsetMode = PixelOffsetMode.HighQuality;

                Rectangle destRect = new Rectangle(0, 0, this.Width, this.Height);

                // A zero-sized control gives an empty rectangle, and the rest of the drawing is
                // skipped.
                if (destRect == Rectangle.Empty)
                {
                    return;
                }

                // MouseEnter, MouseDown and MouseUp use the light bitmap. The other states use the
                // normal one.
                switch (this._state)
                {
                    case State.MouseEnter:
                        g.DrawImage(this.BtnLightStateBgImg, destRect);
                        break;
                    case State.MouseDown:
                        g.DrawImage(this.BtnLightStateBgImg, destRect);
                        break;
                    case State.MouseLeave:
                        g.DrawImage(this.BtnNormalStateBgImg, destRect);
                        break;
                    case State.MouseUp:
                        g.DrawImage(this.BtnLightStateBgImg, destRect);
                        break;
                    case State.Enable:
                        g.DrawImage(this.BtnNormalStateBgImg, destRect);
                        break;
                    case State.Disable:
                        g.DrawImage(this.BtnNormalStateBgImg, destRect);
                        break;

                }

                // The divider runs from 1/6 to 5/6 of the width at mid-height. At the default
                // 132x96 it runs from (22,48) to (110,48).
                Point leftPoint = new Point(this.Width/6, this.Height/2);
                Point rightPoint = new Point(this.Width * 5 / 6, this.Height / 2);
                g.DrawLine(Pens.WhiteSmoke, leftPoint, rightPoint);

                StringFormat centred = new StringFormat();
                centred.Alignment = StringAlignment.Center;
                centred.LineAlignment = StringAlignment.Center;
                SolidBrush textBrush = new SolidBrush(this.ForeColor);
                g.DrawString(labelTxt1, this.Font, textBrush, new RectangleF(0, 0, this.Width, this.Height / 2), centred);
                // The lower band starts at Height/2 and takes Height - Height/2. For an odd height
                // such as 97, the bands are 48 and 49 rows, so no row is lost.
                g.DrawString(labelTxt2, this.Font, textBrush, new RectangleF(0, this.Height / 2, this.Width, this.Height - this.Height / 2), centred);
                textBrush.Dispose();
                centred.Dispose();

                // A 5-pixel pen is centred on the rectangle edge. The left edge therefore covers
                // about x = -2.5..2.5, and the right and bottom edges fall partly outside the
                // control.
                Pen activeLinePen = new Pen(Color.FromArgb(77, 151, 1), 5);
                if (IsCheck)
                {
                    g.DrawRectangle(activeLinePen, destRect);
                   
                }
                activeLinePen.Dispose();
                				
            }
            catch
            { }

            this.ResumeLayout(false);

		}

        /// <summary>
        /// Divider, text bands and frame all scale with the size, so a resize must repaint.
        /// </summary>
        protected override void OnSizeChanged(EventArgs e)
        {
            this.Invalidate();
            base.OnSizeChanged(e);
        }
	}
}
