/*
 * xUnit tests that build each control, give it a size, and check either pixels sampled from an
 * offscreen rendering or the size and Region a dialog has after being shown. Draw stands in for
 * the screen, Raise for the mouse, and CountBright counts light pixels in a band of rows. Tests
 * run one at a time, so nothing that uses Win32's shared static region table does so from two
 * threads at once.
 */
using System;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace ElreNor.Tests
{
    public class ControlTests
    {
        /// <summary>
        /// Renders the whole control offscreen without showing it, and the caller gets the bitmap.
        /// </summary>
        private static Bitmap Draw(Control control)
        {
            Bitmap bitmap = new Bitmap(control.Width, control.Height);
            control.DrawToBitmap(bitmap, new Rectangle(0, 0, control.Width, control.Height));
            return bitmap;
        }

        private static void Raise(Control control, string handler)
        {
            // Calls a protected Control handler such as OnMouseEnter by name with EventArgs.Empty
            // to simulate input without a real mouse; GetMethod finds it only while that name has
            // a single overload on Control.
            typeof(Control).GetMethod(handler, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(control, new object[] { EventArgs.Empty });
        }

        [Fact]
        public void SettingCtrl2IsClippedToItsOutline()
        {
            using (SettingCtrl2 form = new SettingCtrl2())
            {
                // Show creates the handle, and Invalidate followed by DoEvents lets the form
                // handle the resulting messages before its Region is read.
                form.Show();
                form.Invalidate();
                Application.DoEvents();

                Assert.Equal(new Size(500, 434), form.Size);
                // A point near the top-left corner falls outside the outline, while one further
                // along the top edge falls inside.
                Assert.False(form.Region.IsVisible(10, 10));
                Assert.True(form.Region.IsVisible(100, 10));
            }
        }

        [Fact]
        public void FrmWarningTakesItsFixedSizeAndRegion()
        {
            using (FrmWarning form = new FrmWarning())
            {
                form.Show();
                form.Invalidate();
                Application.DoEvents();

                Assert.Equal(new Size(360, 250), form.Size);
                Assert.NotNull(form.Region);
            }
        }

        [Fact]
        public void RightPolygonButtonRegionFollowsItsPolygon()
        {
            using (RightPolygonButton button = new RightPolygonButton())
            {
                // The control gets the 593 by 83 size used in the example before SetReion is
                // called, with no parent or shown window involved.
                button.Size = new Size(593, 83);
                button.SetReion();

                Assert.True(button.Region.IsVisible(10, 70));
                Assert.False(button.Region.IsVisible(10, 10));
            }
        }

        [Fact]
        public void RightLineIsGreenWhenEnabledAndGreyAfterLeave()
        {
            using (RightLine line = new RightLine())
            {
                // Twice the 525 by 90 used in the example; each state change is checked on a fresh
                // rendering sampled at (200, 74).
                line.Size = new Size(1050, 180);
                line.RightLineState = State.Enable;
                Assert.Equal(Color.GreenYellow.ToArgb(), Draw(line).GetPixel(200, 74).ToArgb());

                line.RightLineState = State.MouseLeave;
                Assert.Equal(Color.Gray.ToArgb(), Draw(line).GetPixel(200, 74).ToArgb());
            }
        }

        [Fact]
        public void LeftPolygonIsGreenWhenEnabledAndGreyAfterLeave()
        {
            using (LeftPolygon polygon = new LeftPolygon())
            {
                polygon.Size = new Size(826, 180);
                polygon.PolygonState = State.Enable;
                // The enabled fill is the RGB green (135, 221, 2), not the GreenYellow that
                // RightLine and RightPolygon expect.
                Assert.Equal(Color.FromArgb(135, 221, 2).ToArgb(), Draw(polygon).GetPixel(200, 74).ToArgb());

                polygon.PolygonState = State.MouseLeave;
                Assert.Equal(Color.Gray.ToArgb(), Draw(polygon).GetPixel(200, 74).ToArgb());
            }
        }

        [Fact]
        public void RightPolygonIsGreenWhenEnabledAndGreyAfterLeave()
        {
            using (RightPolygon polygon = new RightPolygon())
            {
                polygon.Size = new Size(1186, 166);
                polygon.RightPolygonState = State.Enable;
                // RightPolygon is sampled lower, at y 146 of 166.
                Assert.Equal(Color.GreenYellow.ToArgb(), Draw(polygon).GetPixel(200, 146).ToArgb());

                polygon.RightPolygonState = State.MouseLeave;
                Assert.Equal(Color.Gray.ToArgb(), Draw(polygon).GetPixel(200, 146).ToArgb());
            }
        }

        [Fact]
        public void LeftPolygonFollowsItsButton()
        {
            using (LeftPolygon polygon = new LeftPolygon())
            {
                polygon.Size = new Size(826, 180);
                // At 826 by 180 the embedded button spans x 6 to 474 and y 88 to 170, so (100,
                // 120) lands on it rather than on the polygon.
                Assert.Equal(new Rectangle(6, 88, 468, 82), polygon.leftShapeButton1.Bounds);
                Assert.Same(polygon.leftShapeButton1, polygon.GetChildAtPoint(new Point(100, 120), GetChildAtPointSkip.Invisible));

                // Mouse events raised on the child button, not on the polygon, are expected to set
                // the polygon's state.
                Raise(polygon.leftShapeButton1, "OnMouseEnter");
                Assert.Equal(State.MouseEnter, polygon.PolygonState);
                Raise(polygon.leftShapeButton1, "OnMouseLeave");
                Assert.Equal(State.MouseLeave, polygon.PolygonState);
            }
        }

        [Fact]
        public void RightPolygonFollowsItsButton()
        {
            using (RightPolygon polygon = new RightPolygon())
            {
                polygon.Size = new Size(1186, 166);
                Assert.Equal(new Rectangle(700, 0, 468, 82), polygon.leftShapeButton1.Bounds);
                // The button spans x 700 to 1168 and y 0 to 82, so (800, 40) hits it.
                Assert.Same(polygon.leftShapeButton1, polygon.GetChildAtPoint(new Point(800, 40), GetChildAtPointSkip.Invisible));

                Raise(polygon.leftShapeButton1, "OnMouseEnter");
                Assert.Equal(State.MouseEnter, polygon.RightPolygonState);
                Raise(polygon.leftShapeButton1, "OnMouseLeave");
                Assert.Equal(State.MouseLeave, polygon.RightPolygonState);
            }
        }

        [Fact]
        public void BarrePanelDrawsItsGreenFrameOnlyWhenChecked()
        {
            using (BarrePanel panel = new BarrePanel())
            {
                panel.IsCheck = true;
                // Pixel (1, 20) on the left edge takes the frame colour only while IsCheck is
                // true.
                Assert.Equal(Color.FromArgb(77, 151, 1).ToArgb(), Draw(panel).GetPixel(1, 20).ToArgb());

                panel.IsCheck = false;
                Assert.NotEqual(Color.FromArgb(77, 151, 1).ToArgb(), Draw(panel).GetPixel(1, 20).ToArgb());
            }
        }

        [Fact]
        public void BarrePanelShowsEachTextInItsHalf()
        {
            using (BarrePanel panel = new BarrePanel())
            {
                panel.LableText1 = "Upper";
                panel.LableText2 = "Lower";
                Bitmap both = Draw(panel);
                // Rows 0 to 43 and 52 to 95 are read as the upper and lower halves; rows 44 to 51
                // belong to neither.
                Assert.True(CountBright(both, 0, 44) > 0);
                Assert.True(CountBright(both, 52, 96) > 0);

                // With the upper text empty, no pixel in the upper band may be bright, while the
                // lower text still shows.
                panel.LableText1 = "";
                Bitmap lowerOnly = Draw(panel);
                Assert.Equal(0, CountBright(lowerOnly, 0, 44));
                Assert.True(CountBright(lowerOnly, 52, 96) > 0);
            }
        }

        /// <summary>
        /// Counts pixels with red above 160 over the full width, from row top up to but not
        /// including bottom; an empty range gives 0.
        /// </summary>
        private static int CountBright(Bitmap bitmap, int top, int bottom)
        {
            int count = 0;
            for (int y = top; y < bottom; y++)
            {
                for (int x = 0; x < bitmap.Width; x++)
                {
                    if (bitmap.GetPixel(x, y).R > 160)
                    {
                        count++;
                    }
                }
            }
            return count;
        }
    }
}
