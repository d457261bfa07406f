/*
 * Reads and writes a wireless master configuration through coLib_m and starts scans whose results
 * arrive later through ScanStatus. UpdateMasterConfigView reads the configuration back, checks its
 * type, copies its fields into the controls and hands the block to printArgBlock_m. The Set button
 * does the reverse, building a block from the controls and sending it. The Scan button clears the
 * status list before sending the scan settings. acoTrackTxPower_m links each track number to its
 * power control and is used both when reading and when writing.
 */
using System;
using System.Windows.Forms;
using IOLM_SMI;

namespace IOLW_Master_GUI
{
    public partial class WMasterConfigV113_View : UserControl
    {
        public delegate void printArgBlockDel_m(ArgBlock coArgBlock_p);
        private delegate void ScanStatusDelegate(ArgBlock coArgBlock_p);
        /// <summary>
        /// Holds five controls in track order, so index 0 is track 1; reading and writing both
        /// index it by track number.
        /// </summary>
        private NumericUpDown[] acoTrackTxPower_m;

        public WMasterConfigV113_View()
        {
            this.InitializeComponent();
            acoTrackTxPower_m = new NumericUpDown[] { Track1TxPower_numericUpDown, Track2TxPower_numericUpDown,
                Track3TxPower_numericUpDown, Track4TxPower_numericUpDown, Track5TxPower_numericUpDown };
            foreach (IOLM_SMI_ServiceTrackMode eMode in Enum.GetValues(typeof(IOLM_SMI_ServiceTrackMode)))
            {
                string strPrefix = "IOLM_SMI_ServiceTrackMode_";
                ServiceTrackMode_comboBox.Items.Add(eMode.ToString().Substring(strPrefix.Length));
            }
            ServiceTrackMode_comboBox.SelectedIndex = 0;
            // Creates the columns before any scan status can be added.
            ReInitListView(ScanStatus_listView);
        }

        private void ReInitListView(ListView ListView_p)
        {
            // Clear removes the columns as well as the items, which is why both columns are added
            // again on every call.
            ListView_p.Clear();
            ListView_p.View = View.Details;
            ListView_p.FullRowSelect = true;
            ListView_p.GridLines = true;
            ListView_p.Columns.Add("Scan Status", 75, HorizontalAlignment.Left);
            ListView_p.Columns.Add("Unique ID", 175, HorizontalAlignment.Left);
        }

        public void UpdateMasterConfigView()
        {
            log_richTextBox_m.AppendText("Get Master Config ... \n");
            ArgBlock coArgBlock;
            IOL_EErrorType eError = coLib_m.ReadbackWMasterConfiguration(out coArgBlock);
            if (eError != IOL_EErrorType.IOL_OK)
            {
                log_richTextBox_m.AppendText("Get Master Config failed with error " + eError + "\n");
                return;
            }
            // The check compares exact types, so a subclass of ArgBlockWMasterConfigV113 is also
            // rejected.
            if (coArgBlock.GetType() != typeof(ArgBlockWMasterConfigV113))
            {
                log_richTextBox_m.AppendText("Received wrong ArgBlock Type " + coArgBlock.GetType() + "\n");
                return;
            }

            ArgBlockWMasterConfigV113 coWMasterConfig = (ArgBlockWMasterConfigV113)coArgBlock;
            // A NumericUpDown throws when given a value outside its Minimum/Maximum. The empty
            // catch stops the remaining fields from being set, but printArgBlock_m still runs.
            try
            {
                MasterID_numericUpDown.Value = coWMasterConfig.u8WMasterID;
                BlockList_textBox.Text = HelperFuntions.HexByteArrayToString(coWMasterConfig.au8BlockList);
                AdvConnectivity_numericUpDown.Value = coWMasterConfig.u16AdvancedConnectivity;
                PairingTimeout_numericUpDown.Value = coWMasterConfig.u8PairingTimeout;
                ServiceTrack_numericUpDown.Value = coWMasterConfig.u8ServiceTrackN;
                ServiceTrackMode_comboBox.SelectedIndex = coWMasterConfig.u8ServiceTrackMode;
                NumberOfTracks_numericUpDown.Value = coWMasterConfig.u8NumberOfTracks;
                for (int i = 0; i < coWMasterConfig.u8NumberOfTracks; i++)
                {
                    acoTrackTxPower_m[i].Value = coWMasterConfig.au8TrackNTxPower[i];
                }
            }
            catch
            {
            }
            printArgBlock_m(coWMasterConfig);
        }

        private void SetMasterConfig_button_Click(object sender, EventArgs e)
        {
            ArgBlockWMasterConfigV113 coWMasterConfig = new ArgBlockWMasterConfigV113();
            log_richTextBox_m.AppendText("Set Master Config ... \n");
            // Ten bytes written as two hex digits each, with single spaces between them, take 10*2
            // + 9 = 29 characters. Longer text is not rejected here.
            if (BlockList_textBox.Text.Length < 29)
            {
                log_richTextBox_m.AppendText("Error:\n   BlockList is not filled out (10 Bytes (Hex with spaces))\n");
                return;
            }

            coWMasterConfig.u8WMasterID = (byte)MasterID_numericUpDown.Value;
            byte[] au8BlockList;
            HelperFuntions.stringToHexByteArray(BlockList_textBox.Text, out au8BlockList);
            au8BlockList.CopyTo(coWMasterConfig.au8BlockList, 0);
            coWMasterConfig.u16AdvancedConnectivity = (UInt16)AdvConnectivity_numericUpDown.Value;
            coWMasterConfig.u8PairingTimeout = (byte)PairingTimeout_numericUpDown.Value;
            coWMasterConfig.u8ServiceTrackN = (byte)ServiceTrack_numericUpDown.Value;
            coWMasterConfig.u8ServiceTrackMode = (byte)ServiceTrackMode_comboBox.SelectedIndex;
            // Replaces the block's array with one sized by NumberOfTracks, so only the first N
            // power controls are read.
            coWMasterConfig.au8TrackNTxPower = new byte[(int)NumberOfTracks_numericUpDown.Value];
            for (int i = 0; i < coWMasterConfig.au8TrackNTxPower.Length; i++)
            {
                coWMasterConfig.au8TrackNTxPower[i] = (byte)acoTrackTxPower_m[i].Value;
            }

            IOL_EErrorType eError = coLib_m.WMasterConfiguration(coWMasterConfig);
            if (eError != IOL_EErrorType.IOL_OK)
            {
                log_richTextBox_m.AppendText("Set Master Config failed with error " + eError + "\n");
                return;
            }
            log_richTextBox_m.AppendText("Done.\n");
        }

        private void Scan_button_Click(object sender, EventArgs e)
        {
            ArgBlockWScanConfigList coScanConfig = new ArgBlockWScanConfigList();
            log_richTextBox_m.AppendText("Start Scan " + "\n");
            coScanConfig.u8TxPower = (byte)ScanTxPower_numericUpDown.Value;
            coScanConfig.u8ScanBehavior = (byte)ScanBehavior_numericUpDown.Value;
            ReInitListView(ScanStatus_listView);

            IOL_EErrorType eError = coLib_m.WScanConfig(coScanConfig);
            if (eError != IOL_EErrorType.IOL_OK)
            {
                log_richTextBox_m.AppendText("Scan start failed with error " + eError + "\n");
            }
        }

        public void ScanStatus(ArgBlock coArgBlock_p)
        {
            if (InvokeRequired)
            {
                // BeginInvoke queues the call on the UI thread and returns at once. The call then
                // re-enters with InvokeRequired false and reaches the list update.
                BeginInvoke(new ScanStatusDelegate(ScanStatus), coArgBlock_p);
                return;
            }
            if (coArgBlock_p.GetType() == typeof(ArgBlockWScanStatusList))
            {
                ArgBlockWScanStatusList coScanStatus = (ArgBlockWScanStatusList)coArgBlock_p;
                byte[] au8Bytes = coScanStatus.GetByteArray();
                string strStatus = coScanStatus.u8ScanStatus.ToString();
                // When the block is shorter than a 4-byte header plus one 9-byte ID, a single row
                // is shown with the status and no ID.
                if (au8Bytes.Length < 4 + 9)
                {
                    ScanStatus_listView.Items.Add(new ListViewItem(new string[] { strStatus, "" }));
                }
                // Walks 9-byte IDs after the 4-byte header. With a length of 22, i=4 reads bytes
                // 4–12 and i=13 reads bytes 13–21 (13+9=22 ≤ 22), then stops. Any trailing bytes
                // that do not fill a whole ID are ignored.
                for (int i = 4; i + 9 <= au8Bytes.Length; i += 9)
                {
                    byte[] au8UniqueID = new byte[9];
                    Array.Copy(au8Bytes, i, au8UniqueID, 0, 9);
                    ScanStatus_listView.Items.Add(new ListViewItem(new string[] { strStatus, HelperFuntions.HexByteArrayToString(au8UniqueID) }));
                }
            }
        }
    }
}
