/*
 * Tests the Process Data and FS Process Data tabs. Operate sets port 1's mode on Std Port Config
 * and then shows the data tab. Write types output hex, ticks the given box and presses Write.
 * AutoWrite also starts the 50 ms auto read before writing. Each test then reads, or waits for,
 * the value it wrote on the input side.
 */
using System.Windows.Forms;
using IOLW_Master_GUI;
using Xunit;

namespace IOLMasterTool.Tests
{
    // Process Data tab (all masters) and FS Process Data tab (safety master); the stand-in's devices
    // return their last valid outputs as inputs.
    [Collection("GUI")]
    public class ProcessDataTests
    {
        // port 1 in IOL_Auto (no ID check) through the Std Port Config tab, then the tab of T
        private static T Operate<T>(MainForm coForm_p, int iPortMode_p) where T : Control
        {
            PortConfigStd_View coCfg = TabView.Show<PortConfigStd_View>(coForm_p);
            MainFormHarness.Find<ComboBox>(coCfg, "PortMode_comboBox").SelectedIndex = iPortMode_p;
            // Set is pressed before switching tabs, so the port runs in the chosen mode before any
            // data is written.
            MainFormHarness.Press(coCfg, "SetPortConfig_button");
            return TabView.Show<T>(coForm_p);
        }

        // the user types coHex_p as output data, ticks coBox_p (OE or Set SD) and presses Write
        private static void Write(Control coView_p, string coHex_p, string coBox_p)
        {
            MainFormHarness.Find<RichTextBox>(coView_p, "PdOut_richTextBox").Text = coHex_p;
            // Ticked before Write is pressed, so the write carries it.
            Box(coView_p, coBox_p).Checked = true;
            MainFormHarness.Press(coView_p, "PdWrite_button");
        }

        // Auto (50 ms) ticked, then outputs written
        private static T AutoWrite<T>(MainForm coForm_p, int iPortMode_p, string coHex_p, string coBox_p) where T : Control
        {
            T coView = Operate<T>(coForm_p, iPortMode_p);
            // The interval is set before Auto is ticked, so it is already in place when auto
            // reading begins.
            TabView.Set(coView, "AutoTime_numericUpDown", 50);
            Box(coView, "Auto_checkBox").Checked = true;
            Write(coView, coHex_p, coBox_p);
            return coView;
        }

        private static string Text(Control coView_p, string coName_p)
        {
            return MainFormHarness.Find<RichTextBox>(coView_p, coName_p).Text;
        }

        private static CheckBox Box(Control coView_p, string coName_p)
        {
            return MainFormHarness.Find<CheckBox>(coView_p, coName_p);
        }

        [Fact]
        public void WrittenOutputsAreReadBack()
        {
            using (MainForm coForm = MainFormHarness.Connect("wired"))
            {
                ProcessData_View coView = Operate<ProcessData_View>(coForm, 2);
                Write(coView, "5A", "OE_checkBox");
                Assert.EndsWith("Process Data written\n", MainFormHarness.Log(coForm));

                // Cleared so the assert below proves that Read refills the output field.
                MainFormHarness.Find<RichTextBox>(coView, "PdOut_richTextBox").Text = "";
                MainFormHarness.Press(coView, "PdRead_button");
                Assert.EndsWith("Process data read\n", MainFormHarness.Log(coForm));
                Assert.Equal("5A", Text(coView, "PdIn_richTextBox"));
                Assert.Equal("5A", Text(coView, "PdOut_richTextBox"));
                // Both status boxes are set by the read along with the data.
                Assert.True(Box(coView, "PQ_checkBox").Checked && Box(coView, "DevCom_checkBox").Checked);
            }
        }

        [Fact]
        public void AutoReadFollowsTheInputsAndStopsOnError()
        {
            using (MainForm coForm = MainFormHarness.Connect("wired"))
            {
                ProcessData_View coView = AutoWrite<ProcessData_View>(coForm, 2, "C3", "OE_checkBox");
                // Wait pumps the UI so the auto timer's reads can run; it returns true once C3
                // shows within 5 s.
                Assert.True(MainFormHarness.Wait(() => Text(coView, "PdIn_richTextBox") == "C3"));

                // Switching to port 8 makes the next auto read fail, after which the view unticks
                // Auto and logs the error.
                TabView.Set(coView, "PdPort_numericUpDown", 8);
                Assert.True(MainFormHarness.Wait(() => !Box(coView, "Auto_checkBox").Checked));
                Assert.Contains("Read Process data failed with error", MainFormHarness.Log(coForm));
            }
        }

        [Fact]
        public void IqOutputIsReadBack()
        {
            using (MainForm coForm = MainFormHarness.Connect("wired"))
            {
                ProcessData_View coView = TabView.Show<ProcessData_View>(coForm);
                // Ticking the box writes at once: the log is asserted without any button press.
                Box(coView, "PdIQWrite_checkBox").Checked = true;
                Assert.EndsWith("Process Data IQ written\n", MainFormHarness.Log(coForm));
                MainFormHarness.Press(coView, "PdIQRead_button");
                Assert.True(Box(coView, "PdIQRead_checkBox").Checked);
            }
        }

        [Fact]
        public void SafetyOutputsAreReadBackAndDumped()
        {
            using (MainForm coForm = MainFormHarness.Connect("safety"))
            {
                FS_ProcessData_View coView = Operate<FS_ProcessData_View>(coForm, 5);
                Write(coView, "A5", "SetSD_checkBox");
                Assert.EndsWith("FS process Data written\n", MainFormHarness.Log(coForm));

                MainFormHarness.Press(coView, "PdRead_button");
                // The FS view writes each byte with a leading space, unlike the standard view's
                // "5A".
                Assert.Equal(" A5", Text(coView, "PdIn_richTextBox"));
                Assert.True(Box(coView, "SDset_checkBox").Checked);

                MainFormHarness.Press(coView, "PdInOut_button");
                Assert.EndsWith("PDIn:\n  PQI = A0\n  Data =\n    A5 \n\nPDOut:\n OE = 0\n  Data =\n    A5 \n\n", MainFormHarness.Log(coForm));
            }
        }

        [Fact]
        public void SafetyAutoReadFollowsTheInputs()
        {
            using (MainForm coForm = MainFormHarness.Connect("safety"))
            {
                FS_ProcessData_View coView = AutoWrite<FS_ProcessData_View>(coForm, 5, "3C", "SetSD_checkBox");
                // The same leading space as in the manual read of the FS view.
                Assert.True(MainFormHarness.Wait(() => Text(coView, "PdIn_richTextBox") == " 3C"));
            }
        }
    }
}
