/*
 * Covers how the dialog loads and checks one entry, and how PosiUnitData turns values between
 * shown text and stored integers. Changing the number reloads the method, distance and times and
 * turns the inputs on or off. Leaving the distance box checks and trims its text, and Cancel
 * returns the input unchanged. ConversionsFollowTheUnit builds four axes, one per unit code, and
 * runs the same kind of value through each conversion.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Mileria.GXW3.WorkWindow.Parameter.IntelliParameterDlg;
using Xunit;
using static PosiSpeedDialogTests.DialogHost;

namespace PosiSpeedDialogTests
{
    public class UnitDataTests
    {
        [Fact]
        public void ChoosingANumberLoadsThatEntry()
        {
            using (Form dialog = Open(Input()))
            {
                NumericUpDown number = Find<NumericUpDown>(dialog, "numericUpDownPosiNo");
                number.Value = 1;
                Assert.Equal("1:ABS", Find<Label>(dialog, "labelCtrlMethod").Text);
                Assert.Equal("50000.0", Find<TextBox>(dialog, "textBoxMovingDistance").Text);
                Assert.Equal(0, Find<ComboBox>(dialog, "comboBoxAccTime").SelectedIndex);
                Assert.Equal(0, Find<ComboBox>(dialog, "comboBoxDecTime").SelectedIndex);
                Assert.True(Find<Button>(dialog, "buttonSpeedCalc").Enabled);

                // Control method 5 allows no calculation
                number.Value = 3;
                Assert.Equal("5", Find<Label>(dialog, "labelCtrlMethod").Text);
                Assert.False(Find<Button>(dialog, "buttonSpeedCalc").Enabled);
                Assert.False(Find<TextBox>(dialog, "textBoxMovingDistance").Enabled);
                Assert.False(Find<ComboBox>(dialog, "comboBoxAccTime").Enabled);
            }
        }

        [Fact]
        public void LeavingTheDistanceChecksIt()
        {
            using (Form dialog = Open(Input()))
            {
                TextBox distance = Find<TextBox>(dialog, "textBoxMovingDistance");
                TextBox time = Find<TextBox>(dialog, "textBoxOperatingTime");
                distance.Focus();
                // A distance of 0.01 is refused with one message.
                distance.Text = "0.01";
                // The distance is checked once focus moves to the time box and pending messages
                // are handled.
                List<string> captions = Answering(() => { time.Focus(); Application.DoEvents(); }, Click("OK"));
                Assert.Equal(new[] { "Speed Calculation" }, captions);

                distance.Focus();
                // A distance of 12.34 raises no message and is only cut to one decimal.
                distance.Text = "12.34";
                Quietly(() => { time.Focus(); Application.DoEvents(); });
                Assert.Equal("12.3", distance.Text);
            }
        }

        [Fact]
        public void CancelGivesTheInputBack()
        {
            // A second Input() call builds an equal but separate dictionary, so the check compares
            // contents; the typed 99 never reaches the output.
            Dictionary<string, List<string>> input = Input();
            PosiSpeedDialog dialog = Open(Input());
            Find<TextBox>(dialog, "textBoxMovingDistance").Text = "99";
            Find<Button>(dialog, "buttonCancel").PerformClick();
            Assert.False(dialog.Visible);
            Assert.Equal(input, dialog.GetOutputData());
        }

        [Fact]
        public void ConversionsFollowTheUnit()
        {
            // One axis for each unit code: um, inch, degree (10 times), pulse
            PosiUnitData unitData = new PosiUnitData();
            // Unit codes 0 to 3 go to axes 1 to 4, and only the third axis has Degree10Times=1.
            unitData.InitializeUnitData(Input("Unit=0|Unit=1|Unit=2|Unit=3|Degree10Times=0|Degree10Times=0|Degree10Times=1|Degree10Times=0"));
            string[] shown = { "12.3", "0.00123", "359.99999", "123" };
            // Stored integers count 0.1 um, 0.00001 inch, 0.00001 degree and one pulse, so 12.3 um
            // and 0.00123 inch both become 123.
            double[] inner = { 123, 123, 35999999, 123 };
            string[] units = { "um", "inch", "degree", "pulse" };
            string[] speeds = { "123.45 mm/min", "12.345 inch/min", "123.45 degree/min", "12345 pulse/s" };
            for (int axis = 0; axis < 4; axis++)
            {
                PosiCommon.SRCH_AXIS_NO axisNo = (PosiCommon.SRCH_AXIS_NO)axis;
                string errMsg = "";
                Assert.Equal(inner[axis], unitData.ConvBuffValue(shown[axis], axisNo, 1));
                Assert.Equal(shown[axis], unitData.GetDWORDValueStr((int)inner[axis], axisNo, 1));
                // One digit past the allowed ones is dropped, not rounded: 12.39 gives 12.3, and
                // the pulse text 123.9 gives 123.
                Assert.Equal(shown[axis], unitData.ChangeEffectiveDigitStr(shown[axis] + (axis == 3 ? ".9" : "9"), axisNo, 1, ref errMsg));
                Assert.Equal(units[axis], unitData.GetPosiAddrUnitStr(axisNo, 1));
                // The speed 12345 reads as 0.01 mm/min, 0.001 inch/min, 0.01 degree/min and whole
                // pulse/s.
                Assert.Equal(speeds[axis], unitData.GetPosiSpeedDispStr(axisNo, 12345));
            }
            Assert.Equal(12.3, unitData.ConvertAddrToDispData(PosiCommon.SRCH_AXIS_NO.SRCH_AXIS_NO_1, 1, 123));
            // A text that is too short is padded to the um axis's one decimal.
            Assert.Equal("12.0", unitData.ChangeEffectiveDigitStr("12", PosiCommon.SRCH_AXIS_NO.SRCH_AXIS_NO_1, 1, ref shown[0]));
            // Only digits with at most one point pass; a sign or an exponent fails.
            Assert.True(unitData.IsNumericFormat("12.5"));
            Assert.False(unitData.IsNumericFormat("-1"));
            Assert.False(unitData.IsNumericFormat("1.2.3"));
            Assert.False(unitData.IsNumericFormat("1e3"));
        }
    }
}
