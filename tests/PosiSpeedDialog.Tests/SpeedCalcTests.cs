/*
 * Checks the speed calculation of one positioning entry, both through the dialog's buttons and
 * grids and by calling PosiSpeedCalc directly. Each dialog test opens the dialog on the default
 * input and types a distance and a time. It then clicks Calculate, Simulate or OK and compares
 * grid cells, label texts, enabled states and the lines returned by GetOutputData.
 * CalculationRules and CalcError give the calculator raw limits, times and distances and check the
 * result, or the error number and message it throws.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;
using Mileria.GXW3.Resource.StringTable.Managed;
using Mileria.GXW3.WorkWindow.Parameter.IntelliParameterDlg;
using Mileria.GXW3.WorkWindow.Parameter.IntelliParameterDlg.PosiSpeed;
using Xunit;
using static PosiSpeedDialogTests.DialogHost;

namespace PosiSpeedDialogTests
{
    public class SpeedCalcTests
    {
        // Entry 2 of axis 1: 10 mm in 1000 ms with acc 200 ms and dec 300 ms to 200000 mm/min
        // gives 0.0100075 mm/ms, 60045 in 0.01 mm/min.
        private static PosiSpeedDialog OpenAndCalculate(string posiNo = null)
        {
            // Entry 2 is selected on opening, and the typed 10000 is in um, the 10 mm of the trace
            // above.
            PosiSpeedDialog dialog = Open(Input());
            if (posiNo != null)
            {
                Find<NumericUpDown>(dialog, "numericUpDownPosiNo").Value = int.Parse(posiNo);
            }
            Find<TextBox>(dialog, "textBoxMovingDistance").Text = "10000";
            Find<TextBox>(dialog, "textBoxOperatingTime").Text = "1000";
            return dialog;
        }

        [Fact]
        public void CalculateShowsTheSpeed()
        {
            using (PosiSpeedDialog dialog = OpenAndCalculate())
            {
                Button calc = Find<Button>(dialog, "buttonSpeedCalc");
                Quietly(calc.PerformClick);
                C1FlexGrid posiGrid = Find<C1FlexGrid>(dialog, "SpeedResultPosiData");
                // The result grid keeps the entry's own address of 12345.6 um, not the typed
                // distance; only the speed cell takes the new value, 0.0100075 mm/ms times 60000 =
                // 600.45 mm/min.
                Assert.Equal(new object[] { "2", "1:CONT", "2:INC", "12345.6 um" }, Enumerable.Range(0, 4).Select(col => posiGrid[1, col]));
                Assert.Equal("600.45 mm/min", Find<C1FlexGrid>(dialog, "SpeedResultSpeedData")[1, 0]);
                Assert.True(Find<Button>(dialog, "buttonSpeedSimu").Enabled);
                // Calculate is off once a result is shown and comes back as soon as the time text
                // changes.
                Assert.False(calc.Enabled);

                Find<TextBox>(dialog, "textBoxOperatingTime").Text = "2000";
                Assert.True(calc.Enabled);
            }
        }

        [Fact]
        public void OkWritesTheResultOnlyAfterACalculation()
        {
            PosiSpeedDialog dialog = OpenAndCalculate();
            Button ok = Find<Button>(dialog, "buttonOk");
            // Without a calculation, OK raises one message captioned Speed Calculation and leaves
            // the dialog open.
            Assert.Equal(new[] { "Speed Calculation" }, Answering(ok.PerformClick, Click("OK")));
            Assert.True(dialog.Visible);

            Quietly(Find<Button>(dialog, "buttonSpeedCalc").PerformClick);
            Quietly(ok.PerformClick);
            Assert.False(dialog.Visible);
            // In the line for entry 2, the acc and dec indexes 1 and 2 and the address 123456 in
            // 0.1 um stay as read; only the speed becomes 60045.
            Assert.Contains("2,1,2,0,1,2,60045,123456,0,0,0,0", dialog.GetOutputData()["PosiData1"]);
        }

        [Fact]
        public void CalculateOnADefaultEntryCanFillIt()
        {
            // Entry 4 is not set: acc and dec 1000 ms each give 60181
            PosiSpeedDialog dialog = OpenAndCalculate("4");
            // Calculating on an unset entry asks once, and answering Yes fills it, so its pattern
            // shows 0:END.
            Assert.Equal(new[] { "Speed Calculation" }, Answering(Find<Button>(dialog, "buttonSpeedCalc").PerformClick, Click("Yes")));
            Assert.Equal("0:END", Find<C1FlexGrid>(dialog, "SpeedResultPosiData")[1, 1]);
            Quietly(Find<Button>(dialog, "buttonOk").PerformClick);
            // With Ta+Td = 2000 ms, V*1000 - 300*V^2 = 10 gives V = 0.01003018 mm/ms, or 60181;
            // the typed 10000 um is written as the address 100000 in 0.1 um.
            Assert.Equal("4,0,1,0,0,0,60181,100000,0,0,0,0", dialog.GetOutputData()["PosiData1"].Last());
        }

        [Fact]
        public void SimulationShowsThePhaseTimes()
        {
            using (PosiSpeedDialog dialog = OpenAndCalculate())
            {
                Quietly(Find<Button>(dialog, "buttonSpeedCalc").PerformClick);
                List<string> labels = new List<string>();
                Answering(Find<Button>(dialog, "buttonSpeedSimu").PerformClick, form =>
                {
                    labels.AddRange(new[] { "labelPosiNo", "labelAccTime", "labelConstTime", "labelDecTime", "labelTotalTime" }.Select(name => Find<Label>(form, name).Text));
                    form.Close();
                });
                // Acc time is V/Vlim*Ta = 0.0030022*200 = 0.6 ms and dec time is 0.0030022*300 =
                // 0.9 ms, so the constant part is 1000 - 0.6005 - 0.9007 = 998.5 ms.
                Assert.Equal(new[] { "No. 2", "Acc. time: 0.6 ms", "998.5 ms", "Dec. time: 0.9 ms", "Operating time: 1000 ms" }, labels);
            }
        }

        private static PosiSpeedCalcException CalcError(double speedLimit, ulong acc, ulong dec, ulong time, double distance)
        {
            PosiUnitData unitData = new PosiUnitData();
            unitData.InitializeUnitData(Input("Unit=0"));
            // Unit=0 sets axis 1 to um, and the limit, acc, dec, time and distance go to the
            // calculator in that order.
            PosiSpeedCalc calc = new PosiSpeedCalc(unitData, PosiCommon.SRCH_AXIS_NO.SRCH_AXIS_NO_1, speedLimit, acc, dec, time, distance, PosiSpeedCalc.TIME_UNIT.MINUTE);
            return Assert.Throws<PosiSpeedCalcException>(() => calc.Calc());
        }

        [Fact]
        public void CalculationRules()
        {
            // D = V*T - V^2*(Ta+Td)/(2*Vlim): the smaller root, and D/T without acc and dec
            Assert.Equal(0.1010205144, new PosiSpeedCalc(null, 0, 1, 100, 100, 1000, 100, PosiSpeedCalc.TIME_UNIT.MINUTE).Calc(), 9);
            Assert.Equal(0.1, new PosiSpeedCalc(null, 0, 1, 0, 0, 1000, 100, PosiSpeedCalc.TIME_UNIT.MINUTE).Calc(), 12);

            // With no acc and dec the speed is D/T = 0.1, twice the limit of 0.05.
            PosiSpeedCalcException error = CalcError(0.05, 0, 0, 1000, 100);
            Assert.Equal(PosiSpeedCalcException.ERROR_NO.EXCEED_SPEED_LIMIT, error.GetErrorNo());
            // This message is the table's text for its number, while the too-short message below
            // is built from the figures.
            Assert.Equal(StringResource.Instance.GetString((GXW3StringID)20002), error.GetErrorMessage());

            // 100 mm needs 200 ms at least; 100 ms reach 25 mm at most
            error = CalcError(1, 100, 100, 100, 100);
            Assert.Equal(PosiSpeedCalcException.ERROR_NO.DO_CHANGE_DISTANCE_OR_TIME, error.GetErrorNo());
            Assert.Equal("The operating time is too short for the travel distance. Set the operating time to 200 ms or more, or the travel distance to 25000.0 um or less.", error.GetErrorMessage());
            // 10000 ms reach 250000 mm, 2500000000 in 0.1 um: over Int32, shown whole
            Assert.Equal("The operating time is too short for the travel distance. Set the operating time to 10955 ms or more, or the travel distance to 250000000.0 um or less.", CalcError(1, 100, 100, 10000, 300000).GetErrorMessage());

            // Here T^2 = 2*2000*1e7/1e-9 = 4e19, so the least time of about 6.3e9 ms is past
            // Int32.MaxValue.
            error = CalcError(1e-9, 1000, 1000, 1000, 1e7);
            Assert.Equal(PosiSpeedCalcException.ERROR_NO.MIN_TIME_OVER_INT_MAX, error.GetErrorNo());
            Assert.Equal(StringResource.Instance.GetString((GXW3StringID)20015), error.GetErrorMessage());

            // A zero operating time ends in SPEED_IS_ZERO.
            error = CalcError(1, 100, 100, 0, 100);
            Assert.Equal(PosiSpeedCalcException.ERROR_NO.SPEED_IS_ZERO, error.GetErrorNo());
            Assert.Equal(StringResource.Instance.GetString((GXW3StringID)20003), error.GetErrorMessage());
        }
    }
}
