/*
 * Lets a user configure and query one wireless track through the SMILib object held in coLib_m,
 * and lists devices found by a scan. Each button reads the track number and TX power fields at
 * click time, calls the library synchronously, and logs the outcome to log_richTextBox_m; blocks
 * read back are also passed to printArgBlock_m. Scan results and the scan end arrive through
 * TrackScanResult and TrackScanEnd, which move onto the UI thread before touching any control. The
 * public fields coLib_m, log_richTextBox_m and printArgBlock_m are never assigned here, so the
 * owner must set them before any handler runs.
 */
using System;
using System.Windows.Forms;
using IOLM_SMI;

namespace IOLW_Master_GUI
{
    public partial class Track_View : UserControl
    {
        /// <summary>
        /// Signature of printArgBlock_m, which receives each block read back by the Get Track Mode
        /// and Get Track Status buttons.
        /// </summary>
        public delegate void printArgBlockDel_m(ArgBlock coArgBlock_p);
        public Track_View()
        {
            this.InitializeComponent();
            // Overrides the designer value of 1 with 31, the control's Maximum; this must follow
            // InitializeComponent, which creates the control.
            TxPower_NumericUpDown.Value = 31;
            ReInitListView(ScanResult_listView);
        }

        /// <summary>
        /// Clear removes both the items and the columns, so the three columns can be added again on
        /// every call without duplicates. It also hides the frame monitor checkbox each time.
        /// </summary>
        private void ReInitListView(ListView ListView_p)
        {
            ListView_p.Clear();
            ListView_p.View = View.Details;
            ListView_p.View = System.Windows.Forms.View.Details;
            ListView_p.FullRowSelect = true;
            ListView_p.GridLines = true;
            ListView_p.Columns.Add("Unique ID", 175, HorizontalAlignment.Left);
            ListView_p.Columns.Add("Slot type", 100, HorizontalAlignment.Left);
            ListView_p.Columns.Add("Revision ID", 75, HorizontalAlignment.Left);
            checkBoxFrameMonitor.Visible = false;
        }

        private void GetTrackMode_button_Click(object sender, EventArgs e)
        {
            log_richTextBox_m.AppendText("Get Track Mode ... " + "\n");
            IOL_EErrorType eResult;
            ArgBlock csArgBlockRead;
            eResult = coLib_m.ReadbackTrackConfiguration((UInt16)TrackNumber_numericUpDown.Value, out csArgBlockRead);

            if (eResult != IOL_EErrorType.IOLM_SMI_ERR_OK)
            {
                log_richTextBox_m.AppendText("Get Track Mode failed with error " + eResult + "\n");
                return;
            }
            // The exact type is compared, so a subclass of ArgBlockWTrackConfigList would not
            // update the fields; any block type is still printed below.
            if (csArgBlockRead.GetType() == typeof(ArgBlockWTrackConfigList))
            {
                ArgBlockWTrackConfigList tmpArgBlock = (ArgBlockWTrackConfigList)csArgBlockRead;
                TrackMode_textBox.Text = tmpArgBlock.eTrackMode.ToString();
                // NumericUpDown throws if the value lies outside its 0 to 31 range.
                TxPower_NumericUpDown.Value = tmpArgBlock.u8TxPower;
            }
            printArgBlock_m(csArgBlockRead);
            return;
        }

        private void ModeStop_button_Click(object sender, EventArgs e)
        {
            SetTrackMode(IOLM_SMI_ETrackMode.IOLM_SMI_E_TRACK_OFF);
        }

        private void ModeCyclic_button_Click(object sender, EventArgs e)
        {
            SetTrackMode(IOLM_SMI_ETrackMode.IOLM_SMI_E_TRACK_ON);
        }

        private void ModeRoaming_button_Click(object sender, EventArgs e)
        {
            SetTrackMode(IOLM_SMI_ETrackMode.IOLM_SMI_E_TRACK_ROAMING);
        }

        /// <summary>
        /// The scan always uses power 31, whatever the TX power field shows.
        /// </summary>
        private void ModeScan_button_Click(object sender, EventArgs e)
        {
            IOL_EErrorType eResult;
            ArgBlockWScan argBlockScan = new ArgBlockWScan();
            log_richTextBox_m.AppendText("Start Scan " + "\n");
            argBlockScan.u8TxPower = 31;
            eResult = coLib_m.Scan(argBlockScan);

            if (eResult != IOL_EErrorType.IOLM_SMI_ERR_OK)
            {
                log_richTextBox_m.AppendText("Get Scan start failed with error " + eResult + "\n");
                return;
            }
            // The old results are cleared only after the scan has started successfully, so a
            // failed start keeps the previous list.
            ReInitListView(ScanResult_listView);
        }

        /// <summary>
        /// Shared by the STOP, CYCLIC, ROAMING and SERVICE buttons. The 0 to 31 power range fits in
        /// the byte cast, and the track number 1 to 5 fits in UInt16.
        /// </summary>
        private void SetTrackMode(IOLM_SMI_ETrackMode eTrackMode_p)
        {
            IOL_EErrorType eResult;
            ArgBlockWTrackConfigList tmpArgBlock = new ArgBlockWTrackConfigList();
            log_richTextBox_m.AppendText("Set Track Mode ... " + "\n");
            tmpArgBlock.eTrackMode = eTrackMode_p;
            tmpArgBlock.u8TxPower = (byte)TxPower_NumericUpDown.Value;

            eResult = coLib_m.TrackConfiguration((UInt16)TrackNumber_numericUpDown.Value, tmpArgBlock);
            if (eResult != IOL_EErrorType.IOLM_SMI_ERR_OK)
            {
                log_richTextBox_m.AppendText("Set Track Mode failed with error " + eResult + "\n");               
            }
            else
            {
                log_richTextBox_m.AppendText("Done." + "\n");
            }      
        }

        public void TrackScanResult(ArgBlock psuScanResult_p)
        {
            InterpretTrackScanResult(psuScanResult_p);
        }

        public void TrackScanEnd()
        {
            InterpretTrackScanEnd();
        }

        /// <summary>
        /// May be called from a non-UI thread; BeginInvoke queues the same call on the UI thread
        /// and returns at once, so the caller is not blocked.
        /// </summary>
        public void InterpretTrackScanResult(ArgBlock psuScanResult_p)
        {
            if (InvokeRequired)
            {
                BeginInvoke(new InterpretTrackScanResultDelegate(InterpretTrackScanResult), psuScanResult_p);
                return;
            }
            // Blocks with any other ID are ignored without logging.
            if ((int)psuScanResult_p.eArgBlockID == 0x9201)
            {
                string strMessage = string.Empty;
                string typestring = "Single Slot";

                ArgBlockScanResult scanResult = (ArgBlockScanResult)psuScanResult_p;
                bool found = false;
                log_richTextBox_m.AppendText("Found Device" + "\n");
                log_richTextBox_m.AppendText("      Unique ID: ");
                // Builds the key text with a trailing space, for example bytes 0x0A and 0xFF give
                // "0A FF ". The same string is logged and compared against list items, so its
                // format must stay the same in both places.
                foreach (byte uniqueIDByte in scanResult.au8UniqueID)
                {
                    strMessage += string.Format("{0} ", uniqueIDByte.ToString("X2").ToUpper());
                }
               
                log_richTextBox_m.AppendText(strMessage);

                log_richTextBox_m.AppendText("\n      Slot Type: " + scanResult.u8SlotType.ToString());
                log_richTextBox_m.AppendText("\n      Revision ID: " + scanResult.u8RevisionID.ToString());
                log_richTextBox_m.AppendText("\n");
                // Slot type 1 is shown as Double Slot; every other value, including 0, stays
                // Single Slot.
                if (scanResult.u8SlotType == 1)
                {
                    typestring = "Double Slot";
                }

              
                // A device reported again by a later result is skipped when its unique ID text
                // already heads a row. New devices are inserted at the top, so the newest appears
                // first.
                foreach (ListViewItem lvi in ScanResult_listView.Items)
                {
                    if (lvi.Text == strMessage)
                    {
                        found = true;
                        break;
                    }
                }
                if(!found)
                {
                    ListViewItem item = new ListViewItem(strMessage);
                    item.SubItems.Add(typestring);
                    item.SubItems.Add(scanResult.u8RevisionID.ToString());
                    ScanResult_listView.Items.Insert(0, item);
                }
            }
        }

        /// <summary>
        /// Same thread hand-off as InterpretTrackScanResult; it only logs that the scan finished.
        /// </summary>
        public void InterpretTrackScanEnd()
        {
            if (InvokeRequired)
            {
                BeginInvoke(new InterpretTrackScanEndDelegate(InterpretTrackScanEnd));
                return;
            }
            log_richTextBox_m.AppendText("Scan for devices finished" + "\n");
        }

        private void buttonTrackStatus_Click(object sender, EventArgs e)
        {
            log_richTextBox_m.AppendText("Get Track Status ... " + "\n");
            IOL_EErrorType eResult;
            ArgBlock csArgBlockRead;
            // Unlike the track configuration read, the track number is cast to byte here; 1 to 5
            // fits either way.
            eResult = coLib_m.TrackStatus((byte)TrackNumber_numericUpDown.Value, out csArgBlockRead);

            if (eResult != IOL_EErrorType.IOLM_SMI_ERR_OK)
            {
                log_richTextBox_m.AppendText("Get Track Status failed with error " + eResult + "\n");
                return;
            }
            if (csArgBlockRead.GetType() == typeof(ArgBlockWTrackStatusList))
            {
                ArgBlockWTrackStatusList tmpArgBlock = (ArgBlockWTrackStatusList)csArgBlockRead;
                // The track status is shown in the track mode text box, overwriting any mode shown
                // earlier.
                TrackMode_textBox.Text = tmpArgBlock.eTrackStatus.ToString();
                TxPower_NumericUpDown.Value = tmpArgBlock.u8TxPower;
            }
            printArgBlock_m(csArgBlockRead);
            return;
        }

        private void ScanResult_listView_KeyDown(object sender, KeyEventArgs e)
        {

            // Modifiers must be exactly Control, so Ctrl+Shift+C does nothing; only the first
            // selected row's unique ID is copied.
            if ((e.KeyCode == Keys.C) && (e.Modifiers == Keys.Control))
            {
                if (ScanResult_listView.SelectedItems.Count >= 1)
                {
                    Clipboard.SetText(ScanResult_listView.SelectedItems[0].Text);
                }
            }
          
        }

        private void checkBoxFrameMonitor_CheckedChanged(object sender, EventArgs e)
        {
            // The settings block is two bytes: the frame monitoring command, then on or off.
            byte[] au8SettingsParam = new byte[2];
            au8SettingsParam[0] = (byte)IOL_EFrameMonitorOptions.IOLM_SMI_E_FrameMonitoringMainCommand;
            if (checkBoxFrameMonitor.Checked)
                au8SettingsParam[1] = (byte)IOL_EFrameMonitorOptions.IOLM_SMI_E_FrameMonitoringOn;
            else
                au8SettingsParam[1] = (byte)IOL_EFrameMonitorOptions.IOLM_SMI_E_FrameMonitoringOff;

            // Maps the track to an odd settings index: track 1 gives (1-1)*2+1 = 1, track 3 gives
            // 5. Failures are logged, but the checkbox keeps its new state.
            IOL_EErrorType eResult = coLib_m.Settings(((int)TrackNumber_numericUpDown.Value - 1) * 2 + 1, ref au8SettingsParam);

            if (eResult != IOL_EErrorType.IOLM_SMI_ERR_OK)
            {
                log_richTextBox_m.AppendText("Frame Monitor change failed with error " + eResult + "\n");
            }
        }

        private void buttonServiceMode_Click(object sender, EventArgs e)
        {
            SetTrackMode(IOLM_SMI_ETrackMode.IOLM_SMI_E_TRACK_SERVICE);
        }
    }
}
