/*
 * Uses MainForm connected to a wireless V1.1 master to test the Track Config tab. Each track mode
 * button is read back both as a mode and as a status. A device scan must list devices other than
 * the one paired on port 1 through the Wireless Port Config tab. WirelessPortConfigTests.Connect
 * opens the form and hands back the named tab's view.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using IOLW_Master_GUI;
using Xunit;

namespace IOLMasterTool.Tests
{
    // Jobs of the tab "Track Config" (wireless master, SMI V1.1) through MainForm.
    [Collection("GUI")]
    public class TrackConfigTests
    {
        [Fact]
        public void TrackModeSetIsReadBackAsModeAndStatus()
        {
            using (MainForm coForm = WirelessPortConfigTests.Connect("wireless-v11", "Track Config", out UserControl coView))
            {
                TextBox coMode = MainFormHarness.Find<TextBox>(coView, "TrackMode_textBox");
                MainFormHarness.Find<NumericUpDown>(coView, "TrackNumber_numericUpDown").Value = 2;
                MainFormHarness.Find<NumericUpDown>(coView, "TxPower_NumericUpDown").Value = 12;
                // Each entry holds a button name and the expected suffix, split at "|". The mode
                // box shows first the track mode, then the track status for that suffix. The loop
                // ends in cyclic mode.
                foreach (string strMode in new[] { "ModeStop_button|OFF", "ModeRoaming_button|ROAMING", "buttonServiceMode|SERVICE", "ModeCyclic_button|ON" })
                {
                    string[] astr = strMode.Split('|');
                    Assert.EndsWith("Done.\n", MainFormHarness.Press(coView, astr[0]));
                    MainFormHarness.Press(coView, "GetTrackMode_button");
                    Assert.Equal("IOLM_SMI_E_TRACK_" + astr[1], coMode.Text);
                    MainFormHarness.Press(coView, "buttonTrackStatus");
                    Assert.Equal("IOLM_SMI_E_TRACK_STATUS_" + astr[1], coMode.Text);
                }
                // 31 is set only in the box. GetTrackMode refills it with the 12 sent with the
                // modes, so the value comes from the master.
                MainFormHarness.Find<NumericUpDown>(coView, "TxPower_NumericUpDown").Value = 31;
                MainFormHarness.Press(coView, "GetTrackMode_button");
                Assert.Equal(12, MainFormHarness.Find<NumericUpDown>(coView, "TxPower_NumericUpDown").Value);
            }
        }

        [Fact]
        public void ScanDevicesListsTheUnpairedDevices()
        {
            using (MainForm coForm = WirelessPortConfigTests.Connect("wireless-v11", "Wireless Port Config", out UserControl coPortView))
            {
                // Port config, pairing and readback run in this order so UniqueID_textBox holds
                // the paired device's ID.
                MainFormHarness.Press(coPortView, "SetPortConfig_button");
                MainFormHarness.Press(coPortView, "PairingButton_button");
                MainFormHarness.Press(coPortView, "GetPortConfig_button");
                string strPaired = MainFormHarness.Find<TextBox>(coPortView, "UniqueID_textBox").Text;
                UserControl coView = (UserControl)MainFormHarness.View(coForm, "Track Config");

                MainFormHarness.Press(coView, "ModeScan_button");
                // The scan ends asynchronously, and this log line marks its end.
                MainFormHarness.Wait(() => MainFormHarness.Log(coForm).Contains("Scan for devices finished"));

                ListView coList = MainFormHarness.Find<ListView>(coView, "ScanResult_listView");
                string[] astrFound = coList.Items.Cast<ListViewItem>().Select(i => i.Text).ToArray();
                // Four devices must be found, each ID must start with the same prefix, the paired
                // one must be absent, and at least one row must show Double Slot in the second
                // column.
                Assert.Equal(4, astrFound.Length);
                Assert.All(astrFound, s => Assert.StartsWith("01 A0 03 00 0", s));
                Assert.DoesNotContain(strPaired, astrFound);
                Assert.Contains("Double Slot", coList.Items.Cast<ListViewItem>().Select(i => i.SubItems[1].Text));
            }
        }
    }
}
