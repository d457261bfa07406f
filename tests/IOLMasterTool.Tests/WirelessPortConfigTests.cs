using System;
using System.Linq;
using System.Windows.Forms;
using IOLM_SMI;
using IOLW_Master_GUI;
using Xunit;

namespace IOLMasterTool.Tests
{
    // Jobs of the tabs "Wireless Port Config" (SMI V1.1) and "Wireless Port Config V113" through MainForm.
    [Collection("GUI")]
    public class WirelessPortConfigTests
    {
        // unique ID of the stand-in's second wireless device (vendor 01A0, device 030002)
        private const string strUniqueID_m = "01 A0 03 00 02 00 00 00 02 ";

        // the view on the tab coTab_p of a connected MainForm
        public static UserControl View(MainForm coForm_p, string coTab_p)
        {
            TabControl coTabs = MainFormHarness.Find<TabControl>(coForm_p, "TabControl_Main");
            coTabs.SelectedTab = coTabs.TabPages.Cast<TabPage>().Single(t => t.Text == coTab_p);
            Application.DoEvents();
            return (UserControl)coTabs.SelectedTab.Controls[0];
        }

        public static readonly object[][] Kinds = { new object[] { "wireless-v11", "Wireless Port Config" }, new object[] { "wireless-v113", "Wireless Port Config V113" } };

        // MainForm connected to the master of kind coKind_p, showing the tab coTab_p
        public static MainForm Connect(string coKind_p, string coTab_p, out UserControl coView_p)
        {
            MainForm coForm = MainFormHarness.Connect(coKind_p);
            coView_p = View(coForm, coTab_p);
            return coForm;
        }

        public static string Click(MainForm coForm_p, Control coView_p, string coButton_p)
        {
            int iFrom = MainFormHarness.Log(coForm_p).Length;
            MainFormHarness.Find<Button>(coView_p, coButton_p).PerformClick();
            return MainFormHarness.Log(coForm_p).Substring(iFrom);
        }

        private static void Configure(Control coView_p, string coMode_p)
        {
            MainFormHarness.Find<ComboBox>(coView_p, "PortMode_comboBox").Text = coMode_p;
            MainFormHarness.Find<TextBox>(coView_p, "UniqueID_textBox").Text = strUniqueID_m;
            MainFormHarness.Find<NumericUpDown>(coView_p, "TrackNumber_numericUpDown").Value = 1;
            MainFormHarness.Find<NumericUpDown>(coView_p, "SlotNumber_numericUpDown").Value = 3;
        }

        [Theory, MemberData(nameof(Kinds))]
        public void PortConfigSetIsReadBack(string coKind_p, string coTab_p)
        {
            using (MainForm coForm = Connect(coKind_p, coTab_p, out UserControl coView))
            {
                Configure(coView, "ROAMING");
                MainFormHarness.Find<NumericUpDown>(coView, "MaxRetry_numericUpDown").Value = 5;
                MainFormHarness.Find<NumericUpDown>(coView, "numericUpDownVendorID").Value = 0x1A0;
                Assert.EndsWith("Done.\n", Click(coForm, coView, "SetPortConfig_button"));
                Configure(coView, "DEACTIVATED");
                MainFormHarness.Find<TextBox>(coView, "UniqueID_textBox").Text = "";
                MainFormHarness.Find<NumericUpDown>(coView, "SlotNumber_numericUpDown").Value = 0;
                MainFormHarness.Find<NumericUpDown>(coView, "MaxRetry_numericUpDown").Value = 0;
                MainFormHarness.Find<NumericUpDown>(coView, "numericUpDownVendorID").Value = 0;

                Click(coForm, coView, "GetPortConfig_button");

                Assert.Equal("ROAMING", MainFormHarness.Find<ComboBox>(coView, "PortMode_comboBox").Text);
                Assert.Equal(strUniqueID_m, MainFormHarness.Find<TextBox>(coView, "UniqueID_textBox").Text);
                Assert.Equal(3, MainFormHarness.Find<NumericUpDown>(coView, "SlotNumber_numericUpDown").Value);
                Assert.Equal(5, MainFormHarness.Find<NumericUpDown>(coView, "MaxRetry_numericUpDown").Value);
                Assert.Equal(0x1A0, MainFormHarness.Find<NumericUpDown>(coView, "numericUpDownVendorID").Value);
            }
        }

        [Theory, MemberData(nameof(Kinds))]
        public void PairedByUniqueIdOperatesUntilUnpaired(string coKind_p, string coTab_p)
        {
            using (MainForm coForm = Connect(coKind_p, coTab_p, out UserControl coView))
            {
                Configure(coView, "CYCLIC");
                Click(coForm, coView, "SetPortConfig_button");
                Assert.Contains("NO_DEVICE", Click(coForm, coView, "GetPortStatus_button"));

                Assert.EndsWith("Done.\n", Click(coForm, coView, "PairingUnique_button"));
                string strStatus = Click(coForm, coView, "GetPortStatus_button");
                Assert.Contains("OPERATE", strStatus);
                Assert.Contains("Device ID:         196610", strStatus);

                Assert.EndsWith("Done.\n", Click(coForm, coView, "unpairing_button"));
                Assert.Contains("NO_DEVICE", Click(coForm, coView, "GetPortStatus_button"));
            }
        }

        [Theory, MemberData(nameof(Kinds))]
        public void PairingButtonPairsADevice(string coKind_p, string coTab_p)
        {
            using (MainForm coForm = Connect(coKind_p, coTab_p, out UserControl coView))
            {
                Click(coForm, coView, "SetPortConfig_button");

                Assert.EndsWith("Done.\n", Click(coForm, coView, "PairingButton_button"));
                Assert.Contains("OPERATE", Click(coForm, coView, "GetPortStatus_button"));
                Click(coForm, coView, "GetPortConfig_button");
                Assert.StartsWith("01 A0 03 00 ", MainFormHarness.Find<TextBox>(coView, "UniqueID_textBox").Text);
            }
        }

        [Fact]
        public void AutoPairedDeviceShowsQualityTakesLocatorCommandsAndUnpairEndsAutoPairing()
        {
            using (MainForm coForm = Connect("wireless-v113", "Wireless Port Config V113", out UserControl coView))
            {
                Configure(coView, "CYCLIC_AUTO");
                Click(coForm, coView, "SetPortConfig_button");

                Click(coForm, coView, "GetPortQuality_button");
                Assert.Equal(new[] { "-54", "-54", "92", "92" }, new[] { "labelRSSI_M", "labelRSSI_D", "labelLQI_M", "labelLQI_D" }.Select(s => MainFormHarness.Find<Label>(coView, s).Text));
                string strOk = " completed with " + IOL_EErrorType.IOL_NO_ERROR + "\n";
                Assert.EndsWith(strOk, Click(coForm, coView, "winkOn"));
                Assert.EndsWith(strOk, Click(coForm, coView, "winkOff"));
                MainFormHarness.Find<NumericUpDown>(coView, "PortNumber_numericUpDown").Value = 2;
                Assert.Equal("----", MainFormHarness.Find<Label>(coView, "labelRSSI_M").Text);

                MainFormHarness.Find<NumericUpDown>(coView, "PortNumber_numericUpDown").Value = 1;
                Assert.EndsWith("Done.\n", Click(coForm, coView, "unpairing_button"));
                Assert.Equal("CYCLIC", MainFormHarness.Find<ComboBox>(coView, "PortMode_comboBox").Text);
            }
        }

        [Fact]
        public void PairingAbortIsDone()
        {
            using (MainForm coForm = Connect("wireless-v113", "Wireless Port Config V113", out UserControl coView))
            {
                Assert.Contains(" Done.\n", Click(coForm, coView, "pairAbort_button"));
            }
        }
    }
}
