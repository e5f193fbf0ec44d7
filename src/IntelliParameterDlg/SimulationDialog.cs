/*
 * Shows the speed profile of one entry. SpeedSimulation stores the speed and limit, works out the
 * acceleration, constant and deceleration times into fields, fills the labels and repaints.
 * OnPaintProfile then draws only from those fields, scaling time and speed to the picture box.
 * PosiUnitData is used only for the axis's unit code and its speed unit text. SetPosiNo changes
 * only the entry label. Until SpeedSimulation has run, every time is 0 and painting just clears
 * the box.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using Mileria.GXW3.Resource.StringTable.Managed;
using StringResource = Mileria.GXW3.WorkWindow.Parameter.IntelliParameterDlg.PosiSpeed.StringResource;

namespace Mileria.GXW3.WorkWindow.Parameter.IntelliParameterDlg
{
    /// <summary>
    /// Speed simulation: the speed profile of one calculated entry over time, with its phase times.
    /// </summary>
    public class SimulationDialog : Form
    {
        #region Variables
        private PosiUnitData m_lpUnitData;
        private PosiCommon.SRCH_AXIS_NO m_iAxisNo;
        /// <summary>
        /// Units per ms. SpeedSimulation multiplies by 60000 or 1000 to show it per minute or per
        /// second.
        /// </summary>
        private double m_dSpeed;//units/ms
        private double m_dSpeedLimit;//units/ms
        private double m_dAccTime;//ms
        private double m_dConstTime;//ms
        private double m_dDecTime;//ms
        #endregion

        #region Controls
        private Label labelPosiNo;
        private Label labelSpeed;
        private PictureBox pictureBoxProfile;
        private Label labelAccTime;
        private Label labelConstTime;
        private Label labelDecTime;
        private Label labelTotalTime;
        private Button buttonClose;
        #endregion

        public SimulationDialog(PosiUnitData lpUnitData, PosiCommon.SRCH_AXIS_NO iAxisNo)
        {
            StringResource.Instance.ChangeFontInControl(this);
            InitializeComponent();
            m_lpUnitData = lpUnitData;
            m_iAxisNo = iAxisNo;
            Text = StringResource.Instance.GetString(GXW3StringID.IDS_ARCCALC_BTN_SIMU);
            buttonClose.Text = StringResource.Instance.GetString(GXW3StringID.IDS_ARCCALC_BTN_OK);
        }

        //Entry number shown; bRedraw repaints the profile at once
        public void SetPosiNo(int iPosiNo, bool bRedraw)
        {
            labelPosiNo.Text = StringResource.Instance.GetString(GXW3StringID.IDS_POSI_TABLE) + " " + iPosiNo;
            if (bRedraw)
            {
                pictureBoxProfile.Invalidate();
            }
        }

        //Works out the profile: speeds in units/ms, distance in units, acc and dec in ms from 0 to the limit
        public void SpeedSimulation(double dSpeed, double dDistance, int iAcc, int iDec, double dSpeedLimit)
        {
            m_dSpeed = dSpeed;
            m_dSpeedLimit = dSpeedLimit;
            // iAcc is the time from 0 to the limit, so the ramp to dSpeed takes that share of it.
            // For example, iAcc 100 ms, speed 2 and limit 8 give 25 ms.
            m_dAccTime = iAcc * dSpeed / dSpeedLimit;
            m_dDecTime = iDec * dSpeed / dSpeedLimit;
            // Each ramp covers half of speed × its time, so the rest of the distance runs at full
            // speed. For example, distance 100 at speed 2 takes 50 ms; with ramps of 25 and 25 ms,
            // the constant part is 50 − 25 = 25 ms. A move too short for both ramps gets 0 and is
            // drawn as a triangle.
            m_dConstTime = Math.Max(0, dDistance / dSpeed - (m_dAccTime + m_dDecTime) / 2);

            // Per minute, or per second for pulse, as the positioning data's speed is shown
            double dShownSpeed = dSpeed * (3 == m_lpUnitData.GetParaUnitData(m_iAxisNo) ? 1000 : 60000);
            labelSpeed.Text = StringResource.Instance.GetString(GXW3StringID.IDS_ARCCALC_SPEED) + ": "
                + dShownSpeed.ToString("0.###") + " " + m_lpUnitData.GetPosiSpeedUnitStr(m_iAxisNo);
            labelAccTime.Text = StringResource.Instance.GetString(GXW3StringID.IDS_ARCCALC_SPEED_EXPLANATION_5) + ": " + FormatTime(m_dAccTime);
            labelConstTime.Text = FormatTime(m_dConstTime);
            labelDecTime.Text = StringResource.Instance.GetString(GXW3StringID.IDS_ARCCALC_SPEED_EXPLANATION_7) + ": " + FormatTime(m_dDecTime);
            labelTotalTime.Text = StringResource.Instance.GetString(GXW3StringID.IDS_ARCCALC_SPEED_EXPLANATION_6) + ": "
                + FormatTime(m_dAccTime + m_dConstTime + m_dDecTime);
            pictureBoxProfile.Invalidate();
        }

        private static string FormatTime(double dTime)
        {
            return dTime.ToString("0.##") + " ms";
        }

        //Time and speed axes, the speed limit and the trapezoid (a triangle without a constant part)
        private void OnPaintProfile(object sender, PaintEventArgs e)
        {
            const int MARGIN_LEFT = 60, MARGIN_RIGHT = 40, MARGIN_TOP = 20, MARGIN_BOTTOM = 20;
            Graphics g = e.Graphics;
            g.Clear(Color.White);
            double dTotal = m_dAccTime + m_dConstTime + m_dDecTime;
            // Returns before dTotal or dMaxSpeed is used as a divisor below.
            if (dTotal <= 0 || m_dSpeed <= 0)
            {
                return;
            }
            float fLeft = MARGIN_LEFT;
            float fBottom = pictureBoxProfile.Height - MARGIN_BOTTOM;
            float fWidth = pictureBoxProfile.Width - MARGIN_LEFT - MARGIN_RIGHT;
            float fHeight = pictureBoxProfile.Height - MARGIN_TOP - MARGIN_BOTTOM;
            // Up to the speed limit, or to twice the speed when the limit lies far above it
            double dMaxSpeed = Math.Max(m_dSpeed, Math.Min(m_dSpeedLimit, 2 * m_dSpeed));
            Func<double, float> x = t => fLeft + (float)(t / dTotal * fWidth);
            // Maps 0 to dTotal onto the plot width. Speed is flipped because GDI+ y grows
            // downward, so speed 0 sits on the bottom edge.
            Func<double, float> y = v => fBottom - (float)(v / dMaxSpeed * fHeight);

            // The corners are: start, end of acceleration, end of the constant part, and end of
            // deceleration. With no constant part, the middle two coincide.
            PointF[] profile =
            {
                new PointF(x(0), y(0)),
                new PointF(x(m_dAccTime), y(m_dSpeed)),
                new PointF(x(m_dAccTime + m_dConstTime), y(m_dSpeed)),
                new PointF(x(dTotal), y(0)),
            };
            using (Brush fill = new SolidBrush(Color.FromArgb(206, 218, 240)))
            using (Pen line = new Pen(Color.FromArgb(41, 107, 203), 2))
            {
                g.FillPolygon(fill, profile);
                g.DrawLines(line, profile);
            }
            // Drawn only when the limit lies within the speed range of the plot.
            if (m_dSpeedLimit <= dMaxSpeed)
            {
                using (Pen limit = new Pen(Color.Red) { DashStyle = DashStyle.Dash })
                {
                    g.DrawLine(limit, fLeft, y(m_dSpeedLimit), fLeft + fWidth, y(m_dSpeedLimit));
                }
                // The label sits at the left edge, 7 pixels above the line.
                g.DrawString(StringResource.Instance.GetString(GXW3StringID.IDS_ARCCALC_SPEED_EXPLANATION_2), Font, Brushes.Red, 2, y(m_dSpeedLimit) - 7);
            }
            // The time axis runs 20 pixels past the plot, and the speed axis 10 pixels above the
            // top margin.
            g.DrawLine(Pens.Black, fLeft, fBottom, fLeft + fWidth + 20, fBottom);
            g.DrawLine(Pens.Black, fLeft, fBottom, fLeft, MARGIN_TOP - 10);
            g.DrawString(StringResource.Instance.GetString(GXW3StringID.IDS_ARCCALC_SPEED_EXPLANATION_1), Font, Brushes.Black, 2, 2);
            g.DrawString(StringResource.Instance.GetString(GXW3StringID.IDS_ARCCALC_SPEED_EXPLANATION_4), Font, Brushes.Black, fLeft + fWidth, fBottom + 2);
        }

        /// <summary>
        /// Lays out the labels, picture box and button, and hooks the picture box's Paint to
        /// OnPaintProfile. The close button is both AcceptButton and CancelButton with DialogResult
        /// OK, so Enter and Esc both close the dialog with OK.
        /// </summary>
        private void InitializeComponent()
        {
            this.labelPosiNo = new Label();
            this.labelSpeed = new Label();
            this.pictureBoxProfile = new PictureBox();
            this.labelAccTime = new Label();
            this.labelConstTime = new Label();
            this.labelDecTime = new Label();
            this.labelTotalTime = new Label();
            this.buttonClose = new Button();
            this.SuspendLayout();
            this.labelPosiNo.AutoSize = true;
            this.labelPosiNo.Location = new Point(10, 10);
            this.labelPosiNo.Name = "labelPosiNo";
            this.labelSpeed.AutoSize = true;
            this.labelSpeed.Location = new Point(200, 10);
            this.labelSpeed.Name = "labelSpeed";
            this.pictureBoxProfile.BorderStyle = BorderStyle.FixedSingle;
            this.pictureBoxProfile.Location = new Point(10, 35);
            this.pictureBoxProfile.Name = "pictureBoxProfile";
            this.pictureBoxProfile.Size = new Size(540, 260);
            this.pictureBoxProfile.Paint += new PaintEventHandler(this.OnPaintProfile);
            this.labelAccTime.AutoSize = true;
            this.labelAccTime.Location = new Point(10, 305);
            this.labelAccTime.Name = "labelAccTime";
            this.labelConstTime.AutoSize = true;
            this.labelConstTime.Location = new Point(240, 305);
            this.labelConstTime.Name = "labelConstTime";
            this.labelDecTime.AutoSize = true;
            this.labelDecTime.Location = new Point(380, 305);
            this.labelDecTime.Name = "labelDecTime";
            this.labelTotalTime.AutoSize = true;
            this.labelTotalTime.Location = new Point(10, 330);
            this.labelTotalTime.Name = "labelTotalTime";
            this.buttonClose.DialogResult = DialogResult.OK;
            this.buttonClose.Location = new Point(475, 355);
            this.buttonClose.Name = "buttonClose";
            this.buttonClose.Size = new Size(75, 23);
            this.AcceptButton = this.buttonClose;
            this.CancelButton = this.buttonClose;
            this.ClientSize = new Size(560, 390);
            this.Controls.Add(this.labelPosiNo);
            this.Controls.Add(this.labelSpeed);
            this.Controls.Add(this.pictureBoxProfile);
            this.Controls.Add(this.labelAccTime);
            this.Controls.Add(this.labelConstTime);
            this.Controls.Add(this.labelDecTime);
            this.Controls.Add(this.labelTotalTime);
            this.Controls.Add(this.buttonClose);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SimulationDialog";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
