/*
 * These xUnit tests drive the wireless port configuration tabs of MainForm through
 * MainFormHarness, exercising the form the way a user would. Each test connects a form to a master
 * of one kind and takes the tab's view. It then sets controls found by name, presses buttons and
 * checks both the text each press returns and the values the form writes back into its controls.
 * The Theories run once for each row of Kinds, so the V11 tab and the V113 tab face the same
 * checks. The Facts cover behaviour that only the V113 tab is tested for: auto pairing, link
 * quality, the locator commands and aborting a pairing. The "GUI" collection groups these tests
 * with the other classes in that collection, so xUnit does not run them in parallel.
 */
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

        /// <summary>
        /// Each row holds a master kind and the title of the tab to open. MemberData passes the row
        /// as the two Theory arguments.
        /// </summary>
        public static readonly object[][] Kinds = { new object[] { "wireless-v11", "Wireless Port Config" }, new object[] { "wireless-v113", "Wireless Port Config V113" } };

        // MainForm connected to the master of kind coKind_p, showing the tab coTab_p
        public static MainForm Connect(string coKind_p, string coTab_p, out UserControl coView_p)
        {
            // The form is connected first, and the named tab's view is then taken from it. The
            // cast throws InvalidCastException if that view is not a UserControl.
            MainForm coForm = MainFormHarness.Connect(coKind_p);
            coView_p = (UserControl)MainFormHarness.View(coForm, coTab_p);
            return coForm;
        }

        /// <summary>
        /// Only the mode, unique ID, track 1 and slot 3 are filled here. Port, retry, vendor and
        /// device fields keep whatever they held, so callers set those themselves.
        /// </summary>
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
                // a port that nothing configured reads back with its own track
                foreach (int iPort in new[] { 9, 1 })
                {
                    // Port 1 comes last, so the writes that follow go to port 1.
                    MainFormHarness.Find<NumericUpDown>(coView, "PortNumber_numericUpDown").Value = iPort;
                    MainFormHarness.Press(coView, "GetPortConfig_button");
                    // The expected track is (port + 7) / 8 in integer division. Port 9 gives 16 /
                    // 8 = 2, and port 1 gives 8 / 8 = 1.
                    Assert.Equal((iPort + 7) / 8, MainFormHarness.Find<NumericUpDown>(coView, "TrackNumber_numericUpDown").Value);
                }
                Configure(coView, "ROAMING");
                MainFormHarness.Find<NumericUpDown>(coView, "MaxRetry_numericUpDown").Value = 5;
                MainFormHarness.Find<NumericUpDown>(coView, "numericUpDownVendorID").Value = 0x1A0;
                Assert.EndsWith("Done.\n", MainFormHarness.Press(coView, "SetPortConfig_button"));
                // Every field is overwritten with other values before the read. The asserts can
                // then pass only if the read fills the controls from the master, not if it leaves
                // the typed values in place.
                Configure(coView, "DEACTIVATED");
                MainFormHarness.Find<TextBox>(coView, "UniqueID_textBox").Text = "";
                MainFormHarness.Find<NumericUpDown>(coView, "SlotNumber_numericUpDown").Value = 0;
                MainFormHarness.Find<NumericUpDown>(coView, "MaxRetry_numericUpDown").Value = 0;
                MainFormHarness.Find<NumericUpDown>(coView, "numericUpDownVendorID").Value = 0;

                MainFormHarness.Press(coView, "GetPortConfig_button");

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
                MainFormHarness.Find<NumericUpDown>(coView, "numericUpDownVendorID").Value = 0x1A0;
                MainFormHarness.Find<NumericUpDown>(coView, "numericUpDownDeviceID").Value = 0x030003;   // not the device's, validation NO_CHECK
                MainFormHarness.Press(coView, "SetPortConfig_button");
                // The configured device ID does not match the device, so before any pairing the
                // port reports no device.
                Assert.Contains("NO_DEVICE", MainFormHarness.Press(coView, "GetPortStatus_button"));

                Assert.EndsWith("Done.\n", MainFormHarness.Press(coView, "PairingUnique_button"));
                string strStatus = MainFormHarness.Press(coView, "GetPortStatus_button");
                Assert.Contains("OPERATE", strStatus);
                // 196610 is 0x030002, the device in strUniqueID_m, and not the 0x030003 that was
                // configured. The status therefore reports the paired device's own ID.
                Assert.Contains("Device ID:         196610", strStatus);
                MainFormHarness.Find<ComboBox>(coView, "comboBoxInspection").Text = "TYPE_COMP_V11";
                // The config is written again with only the inspection level changed. The status
                // that follows must then contain that exact text.
                MainFormHarness.Press(coView, "SetPortConfig_button");
                Assert.Contains("-> 0x1803", MainFormHarness.Press(coView, "GetPortStatus_button"));

                Assert.EndsWith("Done.\n", MainFormHarness.Press(coView, "unpairing_button"));
                Assert.Contains("NO_DEVICE", MainFormHarness.Press(coView, "GetPortStatus_button"));
            }
        }

        [Theory, MemberData(nameof(Kinds))]
        public void PairingButtonPairsADevice(string coKind_p, string coTab_p)
        {
            using (MainForm coForm = Connect(coKind_p, coTab_p, out UserControl coView))
            {
                // The config is written with whatever defaults the freshly opened tab shows.
                MainFormHarness.Press(coView, "SetPortConfig_button");

                Assert.EndsWith("Done.\n", MainFormHarness.Press(coView, "PairingButton_button"));
                Assert.Contains("OPERATE", MainFormHarness.Press(coView, "GetPortStatus_button"));
                MainFormHarness.Press(coView, "GetPortConfig_button");
                // Only the vendor bytes and the first device byte are checked. Reading the config
                // after pairing must fill in the unique ID of the device that was paired.
                Assert.StartsWith("01 A0 03 00 ", MainFormHarness.Find<TextBox>(coView, "UniqueID_textBox").Text);
            }
        }

        [Fact]
        public void AutoPairedDeviceShowsQualityTakesLocatorCommandsAndUnpairEndsAutoPairing()
        {
            using (MainForm coForm = Connect("wireless-v113", "Wireless Port Config V113", out UserControl coView))
            {
                Configure(coView, "CYCLIC_AUTO");
                MainFormHarness.Press(coView, "SetPortConfig_button");

                MainFormHarness.Press(coView, "GetPortQuality_button");
                // Select keeps the order of the label names, and Assert.Equal compares the two
                // sequences element by element.
                Assert.Equal(new[] { "-54", "-54", "92", "92" }, new[] { "labelRSSI_M", "labelRSSI_D", "labelLQI_M", "labelLQI_D" }.Select(s => MainFormHarness.Find<Label>(coView, s).Text));
                // Concatenating the enum value puts its name into the text.
                string strOk = " completed with " + IOL_EErrorType.IOL_NO_ERROR + "\n";
                Assert.EndsWith(strOk, MainFormHarness.Press(coView, "winkOn"));
                Assert.EndsWith(strOk, MainFormHarness.Press(coView, "winkOff"));
                // Changing the port number alone, with no button pressed, must reset the quality
                // label to "----".
                MainFormHarness.Find<NumericUpDown>(coView, "PortNumber_numericUpDown").Value = 2;
                Assert.Equal("----", MainFormHarness.Find<Label>(coView, "labelRSSI_M").Text);

                // Port 1 is selected again so that the unpairing targets the auto-paired port.
                // Afterwards the mode must read CYCLIC, which means auto pairing has ended.
                MainFormHarness.Find<NumericUpDown>(coView, "PortNumber_numericUpDown").Value = 1;
                Assert.EndsWith("Done.\n", MainFormHarness.Press(coView, "unpairing_button"));
                Assert.Equal("CYCLIC", MainFormHarness.Find<ComboBox>(coView, "PortMode_comboBox").Text);
            }
        }

        [Fact]
        public void PairingAbortIsDone()
        {
            using (MainForm coForm = Connect("wireless-v113", "Wireless Port Config V113", out UserControl coView))
            {
                // The match includes the leading space and uses Contains, so this check accepts
                // text after the final line.
                Assert.Contains(" Done.\n", MainFormHarness.Press(coView, "pairAbort_button"));
            }
        }
    }
}
