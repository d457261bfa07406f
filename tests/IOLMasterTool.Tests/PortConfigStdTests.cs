/*
 * Tests the Std Port Config tab of wired and safety masters through TabView, which finds a tab by
 * the type of view it holds. Most tests follow one pattern. Setup picks the port mode by combo
 * index and fills in the vendor and device IDs, and Set sends them. Setup then overwrites the
 * fields, and Get must restore them. The log lines that the button handlers write are asserted
 * too. Safety adds the FSCP authenticity on top of Setup for the safety-mode tests.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using IOLW_Master_GUI;
using Xunit;

namespace IOLMasterTool.Tests
{
    // A tab's view inside MainForm, its tab selected as the user clicks it.
    public static class TabView
    {
        /// <summary>
        /// Picks the first tab page with a direct child of type T, so First throws when the
        /// connected master has no such tab. DoEvents lets the selection events run before the view
        /// is returned.
        /// </summary>
        public static T Show<T>(MainForm coForm_p) where T : Control
        {
            TabControl coTabs = MainFormHarness.Find<TabControl>(coForm_p, "TabControl_Main");
            TabPage coPage = coTabs.TabPages.Cast<TabPage>().First(p => p.Controls.OfType<T>().Any());
            coTabs.SelectedTab = coPage;
            Application.DoEvents();
            return coPage.Controls.OfType<T>().First();
        }

        /// <summary>
        /// NumericUpDown.Value throws ArgumentOutOfRangeException outside the control's Minimum and
        /// Maximum, so test values must fit the ranges the view sets.
        /// </summary>
        public static void Set(Control coView_p, string coName_p, decimal dValue_p)
        {
            MainFormHarness.Find<NumericUpDown>(coView_p, coName_p).Value = dValue_p;
        }

        public static decimal Value(Control coView_p, string coName_p)
        {
            return MainFormHarness.Find<NumericUpDown>(coView_p, coName_p).Value;
        }
    }

    // Std Port Config tab (wired and safety masters).
    [Collection("GUI")]
    public class PortConfigStdTests
    {
        /// <summary>
        /// The port mode is chosen by list index, so the tests depend on the order of the combo's
        /// items.
        /// </summary>
        private static PortConfigStd_View Setup(MainForm coForm_p, int iPortMode_p, int iVendor_p, int iDevice_p)
        {
            PortConfigStd_View coView = TabView.Show<PortConfigStd_View>(coForm_p);
            MainFormHarness.Find<ComboBox>(coView, "PortMode_comboBox").SelectedIndex = iPortMode_p;
            TabView.Set(coView, "VendorID_numericUpDown", iVendor_p);
            TabView.Set(coView, "DeviceID_numericUpDown", iDevice_p);
            return coView;
        }

        // a safety port mode with the FSCP authenticity 0x12345678 / 0x9ABCDEF0
        private static PortConfigStd_View Safety(MainForm coForm_p)
        {
            PortConfigStd_View coView = Setup(coForm_p, 5, 0, 0);
            TabView.Set(coView, "Auth1_numericUpDown", 0x12345678);
            TabView.Set(coView, "Auth2_numericUpDown", 0x9ABCDEF0);
            return coView;
        }

        [Fact]
        public void SetPortConfigIsReadBack()
        {
            using (MainForm coForm = MainFormHarness.Connect("wired"))
            {
                PortConfigStd_View coView = Setup(coForm, 2, 0x1A0, 0x10001);
                MainFormHarness.Find<ComboBox>(coView, "ValidationBackup_comboBox").SelectedIndex = 3;
                // 0x17 is 23, which the log shows below as 23 together with 2.3 ms.
                TabView.Set(coView, "PortCycleTime_numericUpDown", 0x17);
                MainFormHarness.Press(coView, "SetPortConfig_button");
                // The log must end with exactly these two lines, so the press may log nothing
                // after them.
                Assert.EndsWith("Set Port Configuration ... \nDone.\n", MainFormHarness.Log(coForm));

                // Resets the mode and IDs to 0 on the same view, so the asserts below pass only if
                // Get reads the set values back.
                Setup(coForm, 0, 0, 0);
                MainFormHarness.Press(coView, "GetPortConfig_button");
                Assert.Equal(2, MainFormHarness.Find<ComboBox>(coView, "PortMode_comboBox").SelectedIndex);
                Assert.Equal(3, MainFormHarness.Find<ComboBox>(coView, "ValidationBackup_comboBox").SelectedIndex);
                Assert.Equal(0x10001, TabView.Value(coView, "DeviceID_numericUpDown"));
                Assert.Contains("Port Cycle time:   23(2.3 ms)", MainFormHarness.Log(coForm));
            }
        }

        [Fact]
        public void SafetyPortConfigIsReadBackWithItsFSCPAuthenticity()
        {
            using (MainForm coForm = MainFormHarness.Connect("safety"))
            {
                PortConfigStd_View coView = Safety(coForm);
                TabView.Set(coView, "WDTimeout_numericUpDown", 100);
                TabView.Set(coView, "FSPTime2Ready_numericUpDown", 2000);
                MainFormHarness.Press(coView, "SetPortConfig_button");
                Assert.EndsWith("Set FS Port Configuration ... \nDone.\n", MainFormHarness.Log(coForm));

                // 2596069104 is 0x9ABCDEF0 in decimal; the log prints both forms, the hex in lower
                // case.
                MainFormHarness.Press(coView, "GetFSCPAuthenticity_button");
                Assert.Contains("FSCP-Authenticity2: 2596069104 (0x9abcdef0)", MainFormHarness.Log(coForm));

                // Each field checked below is first given a different value, so Get must restore
                // every one of them.
                Setup(coForm, 1, 0, 0);
                TabView.Set(coView, "WDTimeout_numericUpDown", 1);
                TabView.Set(coView, "FSPTime2Ready_numericUpDown", 0);
                MainFormHarness.Press(coView, "GetPortConfig_button");
                Assert.Equal(5, MainFormHarness.Find<ComboBox>(coView, "PortMode_comboBox").SelectedIndex);
                Assert.Equal(0x12345678, TabView.Value(coView, "Auth1_numericUpDown"));
                Assert.Equal(100, TabView.Value(coView, "WDTimeout_numericUpDown"));
                Assert.Equal(2000, TabView.Value(coView, "FSPTime2Ready_numericUpDown"));
            }
        }

        [Fact]
        public void PortStatusShowsTheWrongDeviceIdDiagnosis()
        {
            using (MainForm coForm = MainFormHarness.Connect("wired"))
            {
                // Device ID 0x10002 is configured, while the log reports the device's 65537
                // (0x10001). The event code 6147 is 0x1803 in hex.
                PortConfigStd_View coView = Setup(coForm, 1, 0x1A0, 0x10002);
                MainFormHarness.Press(coView, "SetPortConfig_button");
                MainFormHarness.Press(coView, "GetPortStatus_button");
                string coLog = MainFormHarness.Log(coForm);
                Assert.Contains("Port Status:       IOLM_SMI_PORT_STATUS_PORT_DIAG", coLog);
                Assert.Contains("Device ID:         65537   (0x10001 )", coLog);
                Assert.Contains("EventCode = 6147 -> 0x1803", coLog);
            }
        }

        [Fact]
        public void PortPowerOffLosesTheDeviceUntilPowerOn()
        {
            using (MainForm coForm = MainFormHarness.Connect("wired"))
            {
                PortConfigStd_View coView = Setup(coForm, 2, 0, 0);
                MainFormHarness.Press(coView, "SetPortConfig_button");
                ComboBox coMode = MainFormHarness.Find<ComboBox>(coView, "PortPowerMode_comboBox");
                // Power mode index 1 leaves the port without a device; index 2 below brings it
                // back to operate.
                coMode.SelectedIndex = 1;
                MainFormHarness.Press(coView, "PortPowerOffOn_button");
                MainFormHarness.Press(coView, "GetPortStatus_button");
                Assert.Contains("Port Status:       IOLM_SMI_PORT_STATUS_NO_DEVICE", MainFormHarness.Log(coForm));

                coMode.SelectedIndex = 2;
                MainFormHarness.Press(coView, "PortPowerOffOn_button");
                MainFormHarness.Press(coView, "GetPortStatus_button");
                Assert.Contains("Port Status:       IOLM_SMI_PORT_STATUS_OPERATE", MainFormHarness.Log(coForm));
            }
        }

        [Fact]
        public void DataStorageIsBackedUpAndRestored()
        {
            using (MainForm coForm = MainFormHarness.Connect("wired"))
            {
                PortConfigStd_View coView = Setup(coForm, 2, 0, 0);
                MainFormHarness.Press(coView, "SetPortConfig_button");
                // The backup is logged as dash-separated hex bytes, and only its leading bytes are
                // compared.
                MainFormHarness.Press(coView, "button_readDS");
                Assert.Contains("DS Backup to ParServ done:\n00-0C-00-02-00-00-00-18-00-03-2A-2A-2A-00-19-", MainFormHarness.Log(coForm));
                MainFormHarness.Press(coView, "button_writeDS");
                Assert.EndsWith("DS Restore from ParServ done.\n", MainFormHarness.Log(coForm));
            }
        }

        // expected CRCs: the records divided by x^16 + 0x4EAB (computed apart from the program)
        [Fact]
        public void SafetyCrcsAreCalculated()
        {
            using (MainForm coForm = MainFormHarness.Connect("safety"))
            {
                PortConfigStd_View coView = Safety(coForm);
                TabView.Set(coView, "AuthPort_numericUpDown", 3);
                // The auth CRC is calculated from port 3 together with the authenticity set by
                // Safety.
                MainFormHarness.Press(coView, "CalcAuthCRC_button");
                Assert.Equal(0x60F0, TabView.Value(coView, "AuthCRC_numericUpDown"));

                TabView.Set(coView, "FSProtMode_numericUpDown", 2);
                TabView.Set(coView, "WDTimeout_numericUpDown", 100);
                TabView.Set(coView, "IOStructCRC_numericUpDown", 0xBEEF);
                TabView.Set(coView, "TechParCRC_numericUpDown", 0x11223344);
                // Each Calc button reads the fields set just before it.
                MainFormHarness.Press(coView, "CalcProtParCRC_button");
                Assert.Equal(0x8D96, TabView.Value(coView, "ProtParCRC_numericUpDown"));

                TabView.Set(coView, "SPDUInLength_numericUpDown", 4);
                TabView.Set(coView, "InBits_numericUpDown", 8);
                TabView.Set(coView, "InOctets_numericUpDown", 1);
                TabView.Set(coView, "SPDUOutLength_numericUpDown", 3);
                TabView.Set(coView, "OutBits_numericUpDown", 2);
                MainFormHarness.Press(coView, "CalcIOStructCRC_button");
                // This CRC is shown as text in a TextBox, so it is compared as the string "5128".
                Assert.Equal("5128", MainFormHarness.Find<TextBox>(coView, "IOStructCRCcalc_textBox").Text);
            }
        }
    }
}
