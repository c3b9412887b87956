/*
 * Builds one black test form holding each ElreNor control at fixed bounds, plus two plain buttons
 * that each open a fresh dialog, then hands the form to the message loop. Clicking the BarrePanel
 * flips its IsCheck flag, RightLine starts in the Enable state, and RightPolygonButton's SetReion
 * is put off until the form's Shown event.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using ElreNor;

namespace Example
{
    /// <summary>
    /// Shows every ElreNor control on one form, with buttons that open both dialogs.
    /// </summary>
    public static class Program
    {
        /// <summary>
        /// Windows Forms needs the UI thread to run in a single-threaded apartment.
        /// </summary>
        [STAThread]
        public static void Main()
        {
            Form form = new Form();
            form.Text = "ElreNor example";
            form.BackColor = Color.Black;
            form.ClientSize = new Size(620, 520);

            BarrePanel barrePanel = new BarrePanel();
            barrePanel.Location = new Point(10, 10);
            barrePanel.LableText1 = "Upper";
            barrePanel.LableText2 = "Lower";
            // Nothing else here sets IsCheck, so each click alternates it between true and false.
            barrePanel.Click += delegate
            {
                barrePanel.IsCheck = !barrePanel.IsCheck;
            };

            LeftPolygon leftPolygon = new LeftPolygon();
            leftPolygon.Bounds = new Rectangle(10, 120, 413, 90);

            RightPolygon rightPolygon = new RightPolygon();
            rightPolygon.Bounds = new Rectangle(10, 220, 593, 83);

            RightLine rightLine = new RightLine();
            rightLine.Bounds = new Rectangle(10, 310, 525, 90);
            rightLine.RightLineState = State.Enable;

            RightPolygonButton rightPolygonButton = new RightPolygonButton();
            rightPolygonButton.Bounds = new Rectangle(10, 410, 593, 83);
            // Shown fires once, the first time the form is displayed, so SetReion runs a single
            // time.
            form.Shown += delegate
            {
                rightPolygonButton.SetReion();
            };

            Button warningButton = new Button();
            warningButton.Text = "FrmWarning";
            warningButton.BackColor = Color.White;
            warningButton.Bounds = new Rectangle(160, 10, 120, 30);
            warningButton.Click += delegate
            {
                // Show is modeless, so each click opens another instance alongside any already
                // open.
                new FrmWarning().Show();
            };

            Button settingButton = new Button();
            settingButton.Text = "SettingCtrl2";
            settingButton.BackColor = Color.White;
            settingButton.Bounds = new Rectangle(160, 50, 120, 30);
            settingButton.Click += delegate
            {
                new SettingCtrl2().Show();
            };

            form.Controls.AddRange(new Control[] { barrePanel, leftPolygon, rightPolygon, rightLine, rightPolygonButton, warningButton, settingButton });
            // Blocks until the form is closed.
            Application.Run(form);
        }
    }
}
