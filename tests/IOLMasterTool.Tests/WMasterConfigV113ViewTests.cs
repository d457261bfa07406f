/*
 * Tests WMasterConfigV113_View against a wireless V1.1.3 master without MainForm. A configuration
 * set through one view is read back into a second view, and a scan fills the view's list through
 * its ScanStatus callback. Each test opens its own SMILib and shows a host form. NewView gives
 * each view the library, its own log box and an empty print delegate, then places the view on that
 * form.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using IOLM_SMI;
using IOLW_Master_GUI;
using Xunit;

namespace IOLMasterTool.Tests
{
    /// <summary>The tab "W-Master Config and Scan" against the stand-in's V1.1.3 wireless master</summary>
    [Collection("IOLinkSMI stand-in")]
    public class WMasterConfigV113ViewTests : IDisposable
    {
        /// <summary>
        /// Opened in a field initializer, so every test instance connects before the constructor
        /// runs; Dispose closes the connection.
        /// </summary>
        private readonly SMILib coLib_m = StandInMasterTests.Open("wireless-v113");
        private readonly Form coForm_m = new Form();

        public WMasterConfigV113ViewTests()
        {
            // Shown at construction, so every view from NewView is placed on a visible form.
            coForm_m.Show();
        }

        public void Dispose()
        {
            coLib_m.Close();
            coForm_m.Dispose();
        }

        private WMasterConfigV113_View NewView()
        {
            WMasterConfigV113_View coView = new WMasterConfigV113_View();
            coView.coLib_m = coLib_m;
            coView.log_richTextBox_m = new RichTextBox();
            // The empty delegate drops any argument block the view would print.
            coView.printArgBlock_m = delegate (ArgBlock coArgBlock_p) { };
            coForm_m.Controls.Add(coView);
            return coView;
        }

        [Fact]
        public void ConfigSetThroughTheViewIsReadBackIntoItsControls()
        {
            WMasterConfigV113_View coSet = NewView();
            MainFormHarness.Find<NumericUpDown>(coSet, "MasterID_numericUpDown").Value = 7;
            // The block list is entered as hex bytes separated by spaces.
            MainFormHarness.Find<TextBox>(coSet, "BlockList_textBox").Text = "40 00 11 00 00 00 00 22 00 02";
            MainFormHarness.Find<NumericUpDown>(coSet, "AdvConnectivity_numericUpDown").Value = 0x0102;
            MainFormHarness.Find<NumericUpDown>(coSet, "PairingTimeout_numericUpDown").Value = 9;
            MainFormHarness.Find<NumericUpDown>(coSet, "ServiceTrack_numericUpDown").Value = 2;
            MainFormHarness.Find<ComboBox>(coSet, "ServiceTrackMode_comboBox").SelectedIndex = 1;
            MainFormHarness.Find<NumericUpDown>(coSet, "NumberOfTracks_numericUpDown").Value = 2;
            MainFormHarness.Find<NumericUpDown>(coSet, "Track2TxPower_numericUpDown").Value = 12;
            MainFormHarness.Find<Button>(coSet, "SetMasterConfig_button").PerformClick();
            Assert.EndsWith("Done.\n", coSet.log_richTextBox_m.Text);

            // A second view reads the configuration from the master, so its controls cannot just
            // mirror the first view's.
            WMasterConfigV113_View coGet = NewView();
            coGet.UpdateMasterConfigView();

            Assert.Equal(7, MainFormHarness.Find<NumericUpDown>(coGet, "MasterID_numericUpDown").Value);
            // The block list comes back with a trailing space after the last byte.
            Assert.Equal("40 00 11 00 00 00 00 22 00 02 ", MainFormHarness.Find<TextBox>(coGet, "BlockList_textBox").Text);
            Assert.Equal(0x0102, MainFormHarness.Find<NumericUpDown>(coGet, "AdvConnectivity_numericUpDown").Value);
            Assert.Equal(9, MainFormHarness.Find<NumericUpDown>(coGet, "PairingTimeout_numericUpDown").Value);
            Assert.Equal(2, MainFormHarness.Find<NumericUpDown>(coGet, "ServiceTrack_numericUpDown").Value);
            Assert.Equal(1, MainFormHarness.Find<ComboBox>(coGet, "ServiceTrackMode_comboBox").SelectedIndex);
            Assert.Equal(2, MainFormHarness.Find<NumericUpDown>(coGet, "NumberOfTracks_numericUpDown").Value);
            Assert.Equal(12, MainFormHarness.Find<NumericUpDown>(coGet, "Track2TxPower_numericUpDown").Value);
        }

        [Fact]
        public void ScanFillsTheListThroughScanStatus()
        {
            WMasterConfigV113_View coView = NewView();
            // ScanStatus is registered before the click so the list is filled from the callback.
            coLib_m.SetScanStatusCallback(coView.ScanStatus);
            ListView coList = MainFormHarness.Find<ListView>(coView, "ScanStatus_listView");

            MainFormHarness.Find<Button>(coView, "Scan_button").PerformClick();
            MainFormHarness.Wait(() => coList.Items.Count > 0);

            ArgBlock coStatus;
            Assert.Equal(IOL_EErrorType.IOL_NO_ERROR, coLib_m.WScanStatus(out coStatus));
            byte[] au8Status = coStatus.GetByteArray();
            // Byte 3 of the scan status must be non-zero and equal the list's row count.
            Assert.NotEqual(0, au8Status[3]);
            Assert.Equal(au8Status[3], coList.Items.Count);
            for (int i = 0; i < coList.Items.Count; i++)
            {
                Assert.Equal(au8Status[2].ToString(), coList.Items[i].SubItems[0].Text);
                // Row i shows byte 2 in its first column and, in its second, the 9 bytes from
                // offset 4 + 9*i as hex; e.g. row 1 uses bytes 13 to 21.
                Assert.Equal(HelperFuntions.HexByteArrayToString(au8Status.Skip(4 + 9 * i).Take(9).ToArray()), coList.Items[i].SubItems[1].Text);
            }
        }
    }
}
