/*
 * Opens the dialog on the default input and checks what it shows before any change: the title from
 * the string table, entry 2 with its control method and distance, and acc and dec lists whose
 * selection comes from the entry. A second test checks the code page taken from the table's
 * culture.
 */
using System.Linq;
using System.Windows.Forms;
using Mileria.GXW3.Resource.StringTable.Managed;
using Mileria.GXW3.WorkWindow.Parameter.IntelliParameterDlg.PosiSpeed;
using Xunit;
using static PosiSpeedDialogTests.DialogHost;

namespace PosiSpeedDialogTests
{
    public class StartTests
    {
        [Fact]
        public void OpeningShowsTheSelectedEntry()
        {
            using (Form dialog = Open(Input()))
            {
                Assert.Equal(StringResource.Instance.GetString(GXW3StringID.IDS_CALC_SPEED_TITLE), dialog.Text);
                Assert.Equal("Speed Calculation of Positioning Data", dialog.Text);
                Assert.Equal("2", Find<NumericUpDown>(dialog, "numericUpDownPosiNo").Text);
                Assert.Equal("2:INC", Find<Label>(dialog, "labelCtrlMethod").Text);
                Assert.Equal("12345.6", Find<TextBox>(dialog, "textBoxMovingDistance").Text);
                ComboBox acc = Find<ComboBox>(dialog, "comboBoxAccTime");
                // Each item joins the index and its time in ms, and entry 2 selects acc 1 (200 ms)
                // and dec 2 (300 ms).
                Assert.Equal(new object[] { "0: 1000", "1: 200", "2: 300", "3: 500" }, acc.Items.Cast<object>());
                Assert.Equal(1, acc.SelectedIndex);
                Assert.Equal(2, Find<ComboBox>(dialog, "comboBoxDecTime").SelectedIndex);
            }
        }

        [Fact]
        public void CodePageIsThatOfTheTablesCulture()
        {
            Assert.Equal(1252, StringResource.Instance.GetCodePage());
        }
    }
}
