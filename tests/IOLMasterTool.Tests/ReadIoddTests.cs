/*
 * Drives the "Read IODD" button of three port configuration views with IODD files from the Data
 * folder of the test output. It then checks the view's identity and safety fields, the rows of the
 * ISDU parameter view and the text in the log box. ReadIodd wires a view by reflection, queues the
 * file choice, clicks and returns the grid rows as strings. Field finds one named child control
 * anywhere under a control. The tests share the GUI collection, so xUnit runs them one after
 * another.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using IOLM_SMI;
using IOLW_Master_GUI;
using Xunit;

namespace IOLMasterTool.Tests
{
    // Job "Read IODD": a port configuration view's button, the user picks an IODD file, the port form and the ISDU tab fill.
    [Collection("GUI")]
    public class ReadIoddTests
    {
        /// <summary>
        /// xUnit builds a new instance of the class for each test, so every test starts with an
        /// empty log and a fresh ISDU view.
        /// </summary>
        private readonly RichTextBox coLog_m = new RichTextBox();
        /// <summary>
        /// Handed to the view through SetIsduParamView; the IODD read fills its
        /// Parameter_dataGridView.
        /// </summary>
        private readonly IsduParam_View coIsduView_m = new IsduParam_View();

        // Links the view as MainForm does, clicks "Read IODD" and picks coFile_p; returns the ISDU tab rows.
        private string[] ReadIodd(UserControl coView_p, string coFile_p)
        {
            // GetField without binding flags finds only public instance fields, so a missing or
            // non-public coLib_m returns null and SetValue then throws NullReferenceException. The
            // library and the log are set before the click so the button handler has both.
            coView_p.GetType().GetField("coLib_m").SetValue(coView_p, new SMILib());
            coView_p.GetType().GetField("log_richTextBox_m").SetValue(coView_p, coLog_m);
            coView_p.GetType().GetMethod("SetIsduParamView").Invoke(coView_p, new object[] { coIsduView_m });
            // The answer for the "Open" dialog is queued before the click, because the click is
            // what asks for the file.
            DialogAnswer.Next("Open", Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Data", coFile_p));
            Field<Button>(coView_p, "ReadIODD_button").PerformClick();
            // Each row becomes its cell values joined by "|". An empty cell joins as nothing, so a
            // row without a value ends in "|", e.g. "2|0|V_SystemCommand|W|UIntegerT|".
            return Field<DataGridView>(coIsduView_m, "Parameter_dataGridView").Rows.Cast<DataGridViewRow>()
                .Select(r => string.Join("|", r.Cells.Cast<DataGridViewCell>().Select(c => c.Value))).ToArray();
        }

        private static T Field<T>(Control coView_p, string coName_p) where T : Control
        {
            // Find with true searches all nested controls. Single throws unless exactly one
            // control has the name, and the cast throws if that control is not a T.
            return (T)coView_p.Controls.Find(coName_p, true).Single();
        }

        [Fact]
        public void WiredIoddFillsStdPortConfigAndIsduTab()
        {
            PortConfigStd_View coView = new PortConfigStd_View();
            string[] acoRows = ReadIodd(coView, "Wired-Sensor-IODD1.1.xml");

            Assert.Equal(2069, Field<NumericUpDown>(coView, "VendorID_numericUpDown").Value);
            Assert.Equal(1193046, Field<NumericUpDown>(coView, "DeviceID_numericUpDown").Value);
            // A record gives one row for itself with an empty value, then one row per subindex, as
            // index 66 with 66|1 and 66|2.
            Assert.Equal(new[] {
                "0|0|V_DirectParameters_1|R|UIntegerT|", "2|0|V_SystemCommand|W|UIntegerT|",
                "16|0|V_VendorName|R|StringT|Example Sensors", "18|0|V_ProductName|R|StringT|EX-100",
                "64|0|V_Setpoint|R/W|UIntegerT|100", "65|0|V_Tag|R/W|StringT|line 1",
                "66|0|V_Limits|R/W|RecordT|", "66|1|TN_LowLimit|R/W|UIntegerT|10", "66|2|TN_HighLimit|R/W|IntegerT|-5",
                "67|0|V_Temperature|R|IntegerT|", "68|0|V_Teach|W|BooleanT|" }, acoRows);
            Assert.Contains("VendorName: Example Sensors", coLog_m.Text);
            // The log layout is matched exactly, including the newline and the space padding
            // before BitLength.
            Assert.Contains("ProcessDataIn:\n          BitLength: 16", coLog_m.Text);
            Assert.Contains("ProcessDataOut:\n         BitLength: 8", coLog_m.Text);
            Assert.Contains("MinCycleTime: 2300", coLog_m.Text);
        }

        [Fact]
        public void WirelessIoddFillsWirelessV113PortConfigAndIsduTab()
        {
            PortConfigWirelessV113_View coView = new PortConfigWirelessV113_View();
            string[] acoRows = ReadIodd(coView, "Wireless-Sensor-IODD1.1.xml");

            Assert.Equal(1911, Field<NumericUpDown>(coView, "numericUpDownVendorID").Value);
            Assert.Equal(2000001, Field<NumericUpDown>(coView, "numericUpDownDeviceID").Value);
            // Both flags of the wireless port are set from the file alone, so both boxes must end
            // up checked.
            Assert.True(Field<CheckBox>(coView, "LowPowerDevice_checkBox").Checked);
            Assert.True(Field<CheckBox>(coView, "DoubleSlot_checkBox").Checked);
            Assert.Equal(-10 + 21, Field<NumericUpDown>(coView, "DeviceTxPower_numericUpDown").Value);
            Assert.Equal(0x40 | 2, Field<NumericUpDown>(coView, "PortCycleTimePDOut_numericUpDown").Value);
            Assert.Equal(0x40 | 4, Field<NumericUpDown>(coView, "PortCycleTimePDIn_numericUpDown").Value);
            Assert.Equal(new[] {
                "16|0|V_VendorName|R|StringT|Example Radio", "80|0|V_Counts|R|ArrayT|",
                "80|1|DT_Counts|R|UIntegerT|", "80|2|DT_Counts|R|UIntegerT|" }, acoRows);
            Assert.Contains("ProcessDataIn:\n          BitLength: 32", coLog_m.Text);
            Assert.Contains("ProcessDataOut:\n         BitLength: 16", coLog_m.Text);
        }

        [Fact]
        public void SafetyIoddFillsTheSafetyParameters()
        {
            PortConfigStd_View coView = new PortConfigStd_View();
            string[] acoRows = ReadIodd(coView, "Safety-Sensor-IODD1.1.xml");

            // Values above the int range such as 4000000000 fit because NumericUpDown.Value is
            // decimal.
            Assert.Equal(4000000000, Field<NumericUpDown>(coView, "Auth1_numericUpDown").Value);
            Assert.Equal(3000000000, Field<NumericUpDown>(coView, "Auth2_numericUpDown").Value);
            Assert.Equal(3500000000, Field<NumericUpDown>(coView, "TechParCRC_numericUpDown").Value);
            Assert.Equal(1, Field<NumericUpDown>(coView, "InInt16_numericUpDown").Value);
            Assert.Equal(1, Field<NumericUpDown>(coView, "OutInt32_numericUpDown").Value);
            Assert.Equal(8, Field<NumericUpDown>(coView, "SPDUInLength_numericUpDown").Value);
            Assert.Equal(10, Field<NumericUpDown>(coView, "SPDUOutLength_numericUpDown").Value);
            // The array at index 81 is listed down to subindex 255, the last row of the grid.
            Assert.Equal("81|255|DT_Log|R|UIntegerT|", acoRows.Last());
            DataGridView coGrid = Field<DataGridView>(coIsduView_m, "Parameter_dataGridView");
            // The first row whose index cell is "81" becomes the current cell, so Read acts on it.
            coGrid.CurrentCell = coGrid.Rows.Cast<DataGridViewRow>().First(r => r.Cells[0].Value.ToString() == "81").Cells[0];
            Field<Button>(coIsduView_m, "Read_button").PerformClick();      // no master: the read of the array fails and ends
            // EndsWith shows that the failure line is the last output, so nothing is logged after
            // it.
            Assert.EndsWith("Read Request data failed with error IOL_E_INVALID_PARAMETER\n", coLog_m.Text);
        }

        [Fact]
        public void WiredIoddInWirelessViewLogsProfileMismatchAndKeepsIdentity()
        {
            PortConfigWireless_View coView = new PortConfigWireless_View();
            ReadIodd(coView, "Wired-Sensor-IODD1.1.xml");

            // The hint is logged for the wired file, yet the vendor ID from the file is still
            // filled in.
            Assert.Contains("probably an IODD of a wired device?", coLog_m.Text);
            Assert.Equal(2069, Field<NumericUpDown>(coView, "numericUpDownVendorID").Value);
        }
    }
}
