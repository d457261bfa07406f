using System;
using System.Linq;
using System.Threading;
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
                foreach (string strMode in new[] { "ModeStop_button|OFF", "ModeRoaming_button|ROAMING", "buttonServiceMode|SERVICE", "ModeCyclic_button|ON" })
                {
                    string[] astr = strMode.Split('|');
                    Assert.EndsWith("Done.\n", WirelessPortConfigTests.Click(coForm, coView, astr[0]));
                    WirelessPortConfigTests.Click(coForm, coView, "GetTrackMode_button");
                    Assert.Equal("IOLM_SMI_E_TRACK_" + astr[1], coMode.Text);
                    WirelessPortConfigTests.Click(coForm, coView, "buttonTrackStatus");
                    Assert.Equal("IOLM_SMI_E_TRACK_STATUS_" + astr[1], coMode.Text);
                }
                MainFormHarness.Find<NumericUpDown>(coView, "TxPower_NumericUpDown").Value = 31;
                WirelessPortConfigTests.Click(coForm, coView, "GetTrackMode_button");
                Assert.Equal(12, MainFormHarness.Find<NumericUpDown>(coView, "TxPower_NumericUpDown").Value);
            }
        }

        [Fact]
        public void ScanDevicesListsTheUnpairedDevices()
        {
            using (MainForm coForm = WirelessPortConfigTests.Connect("wireless-v11", "Wireless Port Config", out UserControl coPortView))
            {
                WirelessPortConfigTests.Click(coForm, coPortView, "SetPortConfig_button");
                WirelessPortConfigTests.Click(coForm, coPortView, "PairingButton_button");
                WirelessPortConfigTests.Click(coForm, coPortView, "GetPortConfig_button");
                string strPaired = MainFormHarness.Find<TextBox>(coPortView, "UniqueID_textBox").Text;
                UserControl coView = WirelessPortConfigTests.View(coForm, "Track Config");

                WirelessPortConfigTests.Click(coForm, coView, "ModeScan_button");
                for (int i = 0; i < 200 && !MainFormHarness.Log(coForm).Contains("Scan for devices finished"); i++)
                {
                    Application.DoEvents();
                    Thread.Sleep(10);
                }

                ListView coList = MainFormHarness.Find<ListView>(coView, "ScanResult_listView");
                string[] astrFound = coList.Items.Cast<ListViewItem>().Select(i => i.Text).ToArray();
                Assert.Equal(4, astrFound.Length);
                Assert.All(astrFound, s => Assert.StartsWith("01 A0 03 00 0", s));
                Assert.DoesNotContain(strPaired, astrFound);
                Assert.Contains("Double Slot", coList.Items.Cast<ListViewItem>().Select(i => i.SubItems[1].Text));
            }
        }
    }
}
