/*
 * Loads an IODD file into the ISDU Request Data tab of a wired master and tests reading, writing
 * and refreshing parameters in its grid. xUnit builds a new instance for each test, so each test
 * gets its own form from the field initializer and constructor, and Dispose releases it. Value
 * finds a row by index with subindex 0 and returns its value cell. Click makes that row current
 * before pressing a button in the grid's parent.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using IOLW_Master_GUI;
using Xunit;

namespace IOLMasterTool.Tests
{
    // ISDU Request Data tab after "Read IODD" of the wired sensor for port 1 of a wired master.
    [Collection("GUI")]
    public class IsduParamTests : IDisposable
    {
        /// <summary>
        /// Field initializers run before the constructor body, so the form exists when the
        /// constructor loads the IODD.
        /// </summary>
        private readonly MainForm coForm_m = RequestDataTests.ConnectPort1("Std Port Config");
        private readonly DataGridView coGrid_m;

        public IsduParamTests()
        {
            // Queued before the click so the open dialog receives the XML file under Data in the
            // test's base directory.
            DialogAnswer.Next("Open", Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Data", "Wired-Sensor-IODD1.1.xml"));
            // PerformClick raises Click only when the button is visible and enabled, so this
            // button must be on the tab shown at this point.
            MainFormHarness.Find<Button>(coForm_m, "ReadIODD_button").PerformClick();
            TabControl coTabs = MainFormHarness.Find<TabControl>(coForm_m, "TabControl_Main");
            coTabs.SelectedTab = coTabs.TabPages.Cast<TabPage>().First(t => t.Text == "ISDU Request Data");
            coGrid_m = MainFormHarness.Find<DataGridView>(coForm_m, "Parameter_dataGridView");
        }

        public void Dispose()
        {
            coForm_m.Dispose();
        }

        private DataGridViewCell Value(int iIndex_p)
        {
            // Column 0 holds the index and column 1 the subindex. First throws if there is no such
            // row; cell 5 holds the value.
            return coGrid_m.Rows.Cast<DataGridViewRow>().First(r => Convert.ToInt32(r.Cells[0].Value) == iIndex_p && Convert.ToInt32(r.Cells[1].Value) == 0).Cells[5];
        }

        private void Click(string coButton_p, int iIndex_p)
        {
            coGrid_m.CurrentCell = Value(iIndex_p).OwningRow.Cells[0];
            MainFormHarness.Find<Button>(coGrid_m.Parent, coButton_p).PerformClick();
        }

        [Fact]
        public void ReadSelectedParameter()
        {
            Click("Read_button", 16);

            Assert.Equal("IOLinkSMI stand-in", Value(16).Value);
            Assert.Equal(System.Drawing.Color.LightGreen, Value(16).Style.BackColor);
            Assert.EndsWith("Read OK\n", MainFormHarness.Log(coForm_m));
        }

        [Fact]
        public void WriteSelectedParameter()
        {
            Value(2).Value = "128";     // system command: device reset
            Click("Write_button", 2);

            Assert.Equal(System.Drawing.Color.LightGreen, Value(2).Style.BackColor);
            Assert.EndsWith("Write OK\n", MainFormHarness.Log(coForm_m));
        }

        [Fact]
        public void UpdateListReadsTheReadableParameters()
        {
            MainFormHarness.Find<Button>(coGrid_m.Parent, "UpdateList_button").PerformClick();

            Assert.Equal("SIM-IOL-1", Value(18).Value);
            Assert.Equal(System.Drawing.Color.LightGreen, Value(18).Style.BackColor);
            Assert.Equal(System.Drawing.Color.Red, Value(64).Style.BackColor);    // the stand-in device lacks index 64
            // An empty BackColor means Update List left the write-only row uncoloured, unlike the
            // green and red rows above.
            Assert.True(Value(2).Style.BackColor.IsEmpty);                        // write only
        }

        [Fact]
        public void UpdateDeviceWritesTheChangedParameters()
        {
            NumericUpDown coPort = MainFormHarness.Find<NumericUpDown>(coGrid_m.Parent, "PortNumber_numericUpDown");
            coPort.Value = 2;           // browse to another port and back: the list is filled again
            coPort.Value = 1;
            Value(2).Value = "130";     // system command: restore factory settings
            string coLog = MainFormHarness.Log(coForm_m);
            MainFormHarness.Find<Button>(coGrid_m.Parent, "UpdateDevice_button").PerformClick();

            Assert.Equal(System.Drawing.Color.LightGreen, Value(2).Style.BackColor);
            // Comparing with the log taken before the press shows exactly one write, for the one
            // changed parameter.
            Assert.Equal(coLog + "Write OK\n", MainFormHarness.Log(coForm_m));
        }
    }
}
