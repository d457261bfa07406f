/*
 * Shows radio diagnostics for the master reached through coLib_m, drives a PDOut load simulation
 * and sends single radio test-mode commands. Start runs vCheckPortmapping to fill asuPortMapping
 * and aboTrackActive, optionally opens a CSV log, then starts a worker thread running one of two
 * simulation loops. Each loop sends blocks of 4096 PDOut cycles, counts failed sends in
 * iServiceError, then calls buttonRefresh_Click. That refresh reads per-track counters, RSSI and
 * quality data, rebuilds both list views, appends one CSV row and zeroes the failure counts. Stop
 * clears boSimulate, which both loops poll, and closes the log; the test-mode buttons act on the
 * track chosen in numericUpDownTrack and report in textBoxStatus.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Threading;
using IOLM_SMI;

namespace IOLW_Master_GUI
{
    public partial class DiagV113_View : UserControl
    {
        #region Parameter
        /// <summary>
        /// Receives failure messages and the spacing reports. Text is appended to it directly,
        /// without Invoke.
        /// </summary>
        public RichTextBox log_richTextBox_m;
        /// <summary>
        /// Every master call in this control goes through this handle. It must be assigned before
        /// any button is used, since no method here checks it for null.
        /// </summary>
        public SMILib coLib_m;

        /// <summary>
        /// Set by start and cleared by stop. Both simulation loops test it before each cycle and
        /// before each port. After it turns false, the loop still makes one last
        /// buttonRefresh_Click call before the thread ends.
        /// </summary>
        Boolean boSimulate;
        /// <summary>
        /// Taken from master identification, or 0 when identification did not return an
        /// ArgBlockMasterIdent. At 0, every per-port loop is skipped, so asuPortMapping is never
        /// touched.
        /// </summary>
        Int32 iMaxNumberOfPorts;

        /// <summary>
        /// Per-port snapshot written by vCheckPortmapping. u8Track is 1-based and is used as
        /// track-1 into the 5-row arrays. u8Slot is used unchanged as the second index into 8-wide
        /// arrays, so it is expected in 0..7.
        /// </summary>
        struct sPortMapping
        {
            public byte u8Track;
            public byte u8Slot;
            public byte u8MaxRetry;
            public Boolean boPortConnected;
            public byte u8PDOutBytes;
        }
        /// <summary>
        /// Port i lives at index i-1. The array stays null until a successful identification
        /// allocates it; before that, iMaxNumberOfPorts is 0, so no loop reads it.
        /// </summary>
        sPortMapping[] asuPortMapping;
        /// <summary>
        /// Index is track-1. vCheckPortmapping sets it for the track of each operating port whose
        /// configuration could be read back. The refresh queries only these tracks, and the channel
        /// table shows "-" for the others.
        /// </summary>
        public Boolean[] aboTrackActive = new Boolean[5];   // no init needed: default all Tracks with false

        /// <summary>
        /// Failed PDOut sends per port, at index port-1. It is zeroed when a simulation starts and
        /// again at the end of each refresh, so the Status column counts failures since the
        /// previous refresh.
        /// </summary>
        Int32[] iServiceError = new Int32[40];

        /// <summary>
        /// Logging state. Resultfile exists only between a start with the checkbox ticked and the
        /// next stop. iLogRow numbers the CSV rows from 1. strLogComment collects ';'-terminated
        /// comments until the next row is written.
        /// </summary>
        Boolean boLogToFile = false;
        StreamWriter Resultfile;
        int iLogRow = 1;
        string strLogComment = string.Empty;
        #endregion

        #region Constructor
        /// <summary>
        /// Builds the column layout that buttonRefresh_Click fills by position.
        /// </summary>
        public DiagV113_View()
        {
            InitializeComponent();

            listViewChannel.View = View.Details;
            listViewChannel.View = View.Details;
            listViewChannel.FullRowSelect = true;
            listViewChannel.GridLines = true;
            // One row per channel 1..80, with one counter column per track 1..5. The refresh adds
            // exactly five subitems per row in track order.
            listViewChannel.Columns.Add("Channel", 45, HorizontalAlignment.Left);
            listViewChannel.Columns.Add("T1%", 34, HorizontalAlignment.Left);
            listViewChannel.Columns.Add("T2%", 34, HorizontalAlignment.Left);
            listViewChannel.Columns.Add("T3%", 34, HorizontalAlignment.Left);
            listViewChannel.Columns.Add("T4%", 34, HorizontalAlignment.Left);
            listViewChannel.Columns.Add("T5%", 34, HorizontalAlignment.Left);

            listViewDevice.View = View.Details;
            listViewDevice.View = View.Details;
            listViewDevice.FullRowSelect = true;
            listViewDevice.GridLines = true;
            // The refresh adds subitems in exactly this order: port, track, slot, max retry, PDOut
            // length, raw error value, PEP, LQI_M, five retry counters, two RSSI values, LQI_D,
            // four quality-status values and status. That makes 21 cells, so a change on either
            // side must be mirrored on the other.
            listViewDevice.Columns.Add("Port", 40, HorizontalAlignment.Left);
            listViewDevice.Columns.Add("Track", 40, HorizontalAlignment.Left);
            listViewDevice.Columns.Add("Slot", 40, HorizontalAlignment.Left);
            listViewDevice.Columns.Add("MaxRetry", 70, HorizontalAlignment.Left);
            listViewDevice.Columns.Add("PDOutLen", 70, HorizontalAlignment.Left);
            listViewDevice.Columns.Add("Errors", 50, HorizontalAlignment.Left);
            listViewDevice.Columns.Add("PEP_M [%]", 70, HorizontalAlignment.Left);
            listViewDevice.Columns.Add("LQI_M [%]", 70, HorizontalAlignment.Left);
            listViewDevice.Columns.Add("1.Ret", 40, HorizontalAlignment.Left);
            listViewDevice.Columns.Add("2.Ret", 40, HorizontalAlignment.Left);
            listViewDevice.Columns.Add("3.Ret", 40, HorizontalAlignment.Left);
            listViewDevice.Columns.Add("4.Ret", 40, HorizontalAlignment.Left);
            listViewDevice.Columns.Add("5.Ret", 40, HorizontalAlignment.Left);
            listViewDevice.Columns.Add("Rssi_M", 50, HorizontalAlignment.Left);
            listViewDevice.Columns.Add("Rssi_D", 50, HorizontalAlignment.Left);
            listViewDevice.Columns.Add("LQI_D [%]", 70, HorizontalAlignment.Left);
            listViewDevice.Columns.Add("QRSSI_M", 70, HorizontalAlignment.Left);
            listViewDevice.Columns.Add("QRSSI_D", 70, HorizontalAlignment.Left);
            listViewDevice.Columns.Add("QLQI_M", 70, HorizontalAlignment.Left);
            listViewDevice.Columns.Add("QLQI_D", 70, HorizontalAlignment.Left);
            listViewDevice.Columns.Add("Status", 500, HorizontalAlignment.Left);

            // Index 2 is the third list entry, the default test pattern. Index 0 selects the
            // single-port simulation loop.
            preambleSelect.SelectedIndex = 2;
            pdoutServiceSelection.SelectedIndex = 0;
        }
        #endregion

        #region UI-Elements Funcions
        /// <summary>
        /// Called from the button on the UI thread and also from the simulation threads with null
        /// arguments. For that reason, every list-view and textBoxLog change goes through Invoke.
        /// The whole body sits in a try with an empty catch, so any exception abandons the rest of
        /// the refresh silently. The tables are then left partly rebuilt, no CSV row end is written
        /// and iServiceError is not zeroed.
        /// </summary>
        private void buttonRefresh_Click(object sender, EventArgs e)
        {
            try
            {
                ListViewItem item1 = new System.Windows.Forms.ListViewItem();
                IOLM_SMI.IOL_EErrorType eError = new IOLM_SMI.IOL_EErrorType();
                Int32 iPortAddress;
                // Layouts are [track, slot] for the peak error and RSSI arrays, [retry, track,
                // slot] for the retry counters and [track, channel] for the channel counters. Each
                // out call below assigns a new array reference, so after the loop these variables
                // hold what the last active track's calls returned. The zero-filled arrays created
                // here remain only when no track is active.
                UInt16[,] au16PeakErrorRate = new UInt16[5, 8];
                UInt16[,,] au16RetryCounter = new UInt16[5, 5, 8];
                SByte[,] as8Rssi_D = new SByte[5, 8];
                SByte[,] as8Rssi_M = new SByte[5, 8];
                UInt16[,] au16ErrorCounterChannel = new UInt16[5, 80];
                
                #region Testmode
                ArgBlock coArgBlock;
                for (int i = 1; i <= 5; i++)
                {
                    if (aboTrackActive[i - 1]) // only Tracks, where a device is connected
                    {
                        // Maps the track to an address for the Settings call: track 1 gives 1,
                        // track 2 gives 3, track 5 gives 9.
                        iPortAddress = ((i - 1) * 2) + 1;

                        // Read Channel Errors
                        eError = coLib_m.TestmodeReadChannel(i,1, out au16ErrorCounterChannel);
                        // A failed channel read is only logged; the remaining reads for this track
                        // still run.
                        if (eError != IOL_EErrorType.IOL_NO_ERROR)
                        {
                            log_richTextBox_m.AppendText("TestRead_Channeldata (Track " + i.ToString() + ") or Read getTemperature failed. \n");
                        }

                        // Read Channel PER
                        Byte[] s8Rssi_D = new Byte[1];
                        Byte[] s8Rssi_M = new Byte[1];
                        s8Rssi_M[0] = (byte)IOLM_SMI_EParamPageType.IOLM_SMI_PARAMPAGE_MASTER_RSSI;
                        s8Rssi_D[0] = (byte)IOLM_SMI_EParamPageType.IOLM_SMI_PARAMPAGE_DEVICE_RSSI;


                        // The three reads run in sequence, and each runs only if the previous one
                        // succeeded. This track's RSSI values are copied into row i-1 only when
                        // all three succeed. Otherwise the row keeps 0.
                        eError = coLib_m.TestmodeReadErrorCounter(i, out au16PeakErrorRate, out au16RetryCounter);
                        if (eError != IOL_EErrorType.IOL_NO_ERROR)
                            log_richTextBox_m.AppendText("Failed with Error " + eError.ToString() + "\n");
                        else if (coLib_m.TestModeReadRssi(i, out s8Rssi_M, out s8Rssi_D) != IOL_EErrorType.IOL_NO_ERROR)
                            log_richTextBox_m.AppendText("Failed with Error " + eError.ToString() + "\n");
                        else if (coLib_m.Settings(iPortAddress, ref s8Rssi_D) != IOL_EErrorType.IOL_NO_ERROR)
                            log_richTextBox_m.AppendText("Failed with Error " + eError.ToString() + "\n");
                        else
                        {
                            // Copies the eight slot values for this track as signed bytes. For
                            // example, a raw 0xC4 becomes -60.
                            for (int x = 0; x < 8; x++)
                            {
                                as8Rssi_D[i - 1, x] = (SByte)s8Rssi_M[x];
                                as8Rssi_M[i - 1, x] = (SByte)s8Rssi_D[x];
                            }
                        }
                    }
                }

                #region ArgBlockWQualityStatusList
                // The quality status list is read once for all ports, with port argument 0. Its
                // per-port entries are used only if the call succeeds and the block ID matches.
                // Otherwise the four quality columns show "Unknown" for every port.
                IOLM_SMI.ArgBlockWQualityStatusListV113 uQualityStatus = new IOLM_SMI.ArgBlockWQualityStatusListV113();
                Boolean boQualityStatusAvailable = false;

                eError = coLib_m.WQualityStatus(0, out coArgBlock);
                if ((eError == IOL_EErrorType.IOL_NO_ERROR) && (coArgBlock.eArgBlockID == IOLM_SMI.IOLM_SMI_EArgBlockID.IOLM_SMI_W_QUALITY_STATUS_LIST_ID))
                {
                    uQualityStatus = (IOLM_SMI.ArgBlockWQualityStatusListV113)coArgBlock;
                    boQualityStatusAvailable = true;
                }
                #endregion

                // Clears the device table before it is rebuilt. Invoke marshals the change to the
                // UI thread when this runs on the simulation thread.
                listViewDevice.Invoke(
                    (MethodInvoker)delegate
                    {
                        listViewDevice.Items.Clear();
                    }
                );

                // Each CSV row starts with a day-month-year_hour_minute_second timestamp and the
                // current row number.
                if (boLogToFile)
                {
                    string date = DateTime.Now.ToString("dd-MM-yyyy_HH_mm_ss");
                    Resultfile.Write(date + ";" + iLogRow + ";");
                }


                // Builds one table row, and one block of CSV fields, per connected port in
                // ascending port order.
                for (int i = 1; i <= iMaxNumberOfPorts; i++)
                {
                    if (asuPortMapping[i - 1].boPortConnected)
                    {
                        item1 = new System.Windows.Forms.ListViewItem(i.ToString());
                        if (boLogToFile)
                        {
                            Resultfile.Write(i + ";");
                        }
                        item1.SubItems.Add(asuPortMapping[i - 1].u8Track.ToString());
                        item1.SubItems.Add(asuPortMapping[i - 1].u8Slot.ToString());
                        item1.SubItems.Add(asuPortMapping[i - 1].u8MaxRetry.ToString());
                        item1.SubItems.Add(asuPortMapping[i - 1].u8PDOutBytes.ToString());
                        // 65535 marks a missing value. In that case the raw error, PEP and LQI
                        // cells all read "Unknown".
                        if (au16PeakErrorRate[asuPortMapping[i - 1].u8Track - 1, asuPortMapping[i - 1].u8Slot] != 65535)
                        {
                            double dblPEP = 0;
                            double dblLQI = 0;
                            // The integer product is computed first and then divided as a double.
                            // For example, a raw 41 gives 4100/4096 = 1.0009, shown as "1.00". The
                            // product cannot overflow, since 65534*100 fits in an int.
                            dblPEP = (double)(au16PeakErrorRate[asuPortMapping[i - 1].u8Track - 1, asuPortMapping[i - 1].u8Slot] * 100) / 4096;
                            dblLQI = dCalcLQI((UInt16)au16PeakErrorRate[asuPortMapping[i - 1].u8Track - 1, asuPortMapping[i - 1].u8Slot], asuPortMapping[i - 1].u8MaxRetry);
                            item1.SubItems.Add(au16PeakErrorRate[asuPortMapping[i - 1].u8Track - 1, asuPortMapping[i - 1].u8Slot].ToString());
                            item1.SubItems.Add(dblPEP.ToString("0.00"));
                            item1.SubItems.Add(dblLQI.ToString("0.0"));
                            if (boLogToFile)
                            {
                                Resultfile.Write(au16PeakErrorRate[asuPortMapping[i - 1].u8Track - 1, asuPortMapping[i - 1].u8Slot].ToString() + ";" + dblPEP.ToString("0.00") + ";" + dblLQI.ToString("0.0") + ";");
                            }
                        }
                        else
                        {
                            item1.SubItems.Add("Unknown");
                            item1.SubItems.Add("Unknown");
                            item1.SubItems.Add("Unknown");
                            if (boLogToFile)
                            {
                                Resultfile.Write("unknown" + ";" + "unknown" + ";" + "unknown" + ";");
                            }
                        }
                        // Adds five retry counters for this port's track and slot, retry index
                        // first. Each 65535 is shown as "Unknown".
                        for (int x = 0; x < 5; x++)
                        {
                            if (au16RetryCounter[x, asuPortMapping[i - 1].u8Track - 1, asuPortMapping[i - 1].u8Slot] != 65535)
                            {
                                item1.SubItems.Add(au16RetryCounter[x, asuPortMapping[i - 1].u8Track - 1, asuPortMapping[i - 1].u8Slot].ToString());
                                if (boLogToFile)
                                {
                                    Resultfile.Write(au16RetryCounter[x, asuPortMapping[i - 1].u8Track - 1, asuPortMapping[i - 1].u8Slot].ToString() + ";");
                                }
                            }
                            else
                            {
                                item1.SubItems.Add("Unknown");
                                if (boLogToFile)
                                {
                                    Resultfile.Write("unknown" + ";");
                                }
                            }
                        }
                        // The RSSI cells come straight from the test-mode arrays, with no sentinel
                        // check.
                        item1.SubItems.Add(as8Rssi_M[asuPortMapping[i - 1].u8Track - 1, asuPortMapping[i - 1].u8Slot].ToString());
                        item1.SubItems.Add(as8Rssi_D[asuPortMapping[i - 1].u8Track - 1, asuPortMapping[i - 1].u8Slot].ToString());
                        if (boLogToFile)
                        {
                            Resultfile.Write(as8Rssi_M[asuPortMapping[i - 1].u8Track - 1, asuPortMapping[i - 1].u8Slot].ToString() + ";");
                            Resultfile.Write(as8Rssi_D[asuPortMapping[i - 1].u8Track - 1, asuPortMapping[i - 1].u8Slot].ToString() + ";");
                        }

                        #region Quality Info via AR Service
                        // Reads index 0x5003, subindex 0 from device i. The first data byte, taken
                        // as signed, fills the LQI_D column.
                        IOLM_SMI.ArgBlockOnRequestData ARqueryQualityInfo = new IOLM_SMI.ArgBlockOnRequestData();
                        IOLM_SMI.ArgBlock Result;
                        ARqueryQualityInfo.u16Index = 0x5003;
                        ARqueryQualityInfo.u8Subindex = 0;

                        // A failed read and an unexpected block type both give "Unknown". Only
                        // on-request DS or PD blocks are decoded.
                        eError = coLib_m.DeviceRead(i, ARqueryQualityInfo, out Result);
                        if (eError != IOLM_SMI.IOL_EErrorType.IOL_NO_ERROR)
                        {
                            item1.SubItems.Add("Unknown");
                            if (boLogToFile)
                            {
                                Resultfile.Write("unknown;");
                            }
                        }
                        else if ((Result.eArgBlockID == IOLM_SMI.IOLM_SMI_EArgBlockID.IOLM_SMI_ON_REQ_DS_ID) || (Result.eArgBlockID == IOLM_SMI.IOLM_SMI_EArgBlockID.IOLM_SMI_ON_REQ_PD_ID))
                        {
                            IOLM_SMI.ArgBlockOnRequestData r = (IOLM_SMI.ArgBlockOnRequestData)Result;
                            // Reinterprets the first byte as signed, so 0xFF shows as -1.
                            item1.SubItems.Add(((sbyte)r.au8Data[0]).ToString());
                            if (boLogToFile)
                            {
                                Resultfile.Write(((sbyte)r.au8Data[0]).ToString() + ";");
                            }
                        }
                        else
                        {
                            item1.SubItems.Add("Unknown");
                            if (boLogToFile)
                            {
                                Resultfile.Write("unknown;");
                            }
                        }
                        #endregion
                        // Entries are looked up by port, not by track and slot, at index i-1.
                        if (boQualityStatusAvailable)
                        {

                            item1.SubItems.Add(uQualityStatus.asuQualityStatusEntry[i - 1].s8RSSI_M.ToString());
                            item1.SubItems.Add(uQualityStatus.asuQualityStatusEntry[i - 1].s8RSSI_D.ToString());
                            item1.SubItems.Add(uQualityStatus.asuQualityStatusEntry[i - 1].u8LQI_M.ToString());
                            item1.SubItems.Add(uQualityStatus.asuQualityStatusEntry[i - 1].u8LQI_D.ToString());
                        }
                        else
                        {
                            item1.SubItems.Add("Unknown");
                            item1.SubItems.Add("Unknown");
                            item1.SubItems.Add("Unknown");
                            item1.SubItems.Add("Unknown");
                        }
                        // Shows "OK" only when no send to this port failed since the last reset.
                        // For example, 3 failures give "PDOut Service Error count: 3".
                        if (iServiceError[i - 1] == 0)
                        {
                            item1.SubItems.Add("OK");
                        }
                        else
                        {
                            string strErr = "PDOut Service Error count: " + iServiceError[i - 1].ToString();
                            item1.SubItems.Add(strErr);
                        }

                        // Invoke blocks until the UI thread has run the delegate. The captured
                        // item1 is therefore added before the next loop pass reassigns it.
                        listViewDevice.Invoke(
                            (MethodInvoker)delegate{
                                listViewDevice.Items.Add(item1);
                            }
                        );
                    }
                }

                // Pending comments go into this row and are then cleared, so each comment lands in
                // exactly one row. Flush makes the row readable in the file while the simulation
                // keeps running.
                if (boLogToFile)
                {
                    if (strLogComment != string.Empty)
                    {
                        Resultfile.Write(strLogComment + ";");
                    }
                    else
                    {
                        Resultfile.Write(";");
                    }
                    strLogComment = string.Empty;
                    Resultfile.Write("\n");
                    Resultfile.Flush();
                    textBoxLog.Invoke(
                        (MethodInvoker)delegate
                        {
                            textBoxLog.Text = "Currently visible Logfile row is " + iLogRow.ToString();
                        }
                    );
                    iLogRow++;
                }

                listViewChannel.Invoke(
                        (MethodInvoker)delegate
                        {
                            listViewChannel.Items.Clear();
                        }
                    );
                // Rebuilds 80 channel rows, one Invoke per row. A track that is inactive, or a
                // 65535 counter, shows "-".
                for (int i = 1; i <= 80; i++)
                {
                    item1 = new System.Windows.Forms.ListViewItem(i.ToString());

                    for (int x = 1; x <= 5; x++)
                    {
                        if (aboTrackActive[x - 1])
                        {
                            if (au16ErrorCounterChannel[x - 1, i - 1] != 65535)
                            {
                                item1.SubItems.Add(au16ErrorCounterChannel[x - 1, i - 1].ToString());
                            }
                            else
                            {
                                item1.SubItems.Add("-");
                            }
                        }
                        else
                        {
                            item1.SubItems.Add("-");
                        }
                        
                    }
                    

                    listViewChannel.Invoke(
                        (MethodInvoker)delegate
                        {
                            listViewChannel.Items.Add(item1);
                        }
                    );
                }
                

                #endregion

                // Runs only when everything above completed without an exception. It starts the
                // next interval's failure count from 0.
                for (int i = 0; i < 40; i++)
                {
                    iServiceError[i] = 0;
                }
            }
            catch
            { }
        }

        /// <summary>
        /// The order matters. vCheckPortmapping must run before the log header is written, because
        /// the header has one block per connected port. boSimulate must be true before the thread
        /// starts, or the loop exits at once.
        /// </summary>
        private void buttonStartSim_Click(object sender, EventArgs e)
        {
            #region Simulation
            for (int i = 0; i < 40; i++)
            {
                iServiceError[i] = 0;
            }

            vCheckPortmapping();

            if (LogFile_checkBox.Checked)
            {
                boLogToFile = true;
                textBoxLogComment.Visible = true;
                textBoxLogComment.Text = string.Empty;
                buttonAddComment.Visible = true;
                // Each new log file numbers its rows from 1 again.
                iLogRow = 1;
                string Filenamedate = DateTime.Now.ToString("dd-MM-yyyy_HH_mm_ss_");
                // A relative file name, so the file is created in the process's current directory.
                // Its name is the timestamp followed by "SimulationLog.csv".
                Resultfile = new StreamWriter(Filenamedate+ "SimulationLog.csv");
                Resultfile.Write("Time;Log Row;");

                for (int i = 1; i <= iMaxNumberOfPorts; i++)
                {
                    if (asuPortMapping[i - 1].boPortConnected)
                    {
                        // These twelve fields per connected port match, in order, the twelve
                        // values buttonRefresh_Click writes for each port. The quality-status and
                        // status cells are shown in the table but are not logged.
                        Resultfile.Write("Port;Errors;PEP;LQI_M;1.Ret;2.Ret;3.Ret;4.Ret;5.Ret;RSSI_M;RSSI_D;LQI_D;");
                    }
                }
                Resultfile.Write("LogComment;");
                Resultfile.Write("\n");
                textBoxLog.Invoke(
                        (MethodInvoker)delegate
                        {
                            textBoxLog.Text = "Logfile on";
                        }
                    );
            }
            else
            {
                boLogToFile = false;
                textBoxLogComment.Visible = true;
                buttonAddComment.Visible = false;
                textBoxLog.Invoke(
                        (MethodInvoker)delegate
                        {
                            textBoxLog.Text = "Logfile off";
                        }
                    );
            }
            boSimulate = true;

            Thread SimThread;
            // Index 0 of the mode list runs the per-port loop; any other index runs the loop that
            // sends one combined frame.
            if (pdoutServiceSelection.SelectedIndex == 0)
            {
                SimThread = new Thread(vDataSimulation);
            }
            else
            {
                SimThread = new Thread(vDataSimulationMultiPort);
            }
            SimThread.Start();
            #endregion
        }

        /// <summary>
        /// Computes LQI as -(70/9)*(maxRetry+1)*log10(error/4096), capped at 100, with an error of
        /// 0 mapped straight to 100. For example, maxRetry 2 gives a factor of -23.33, and error 41
        /// gives log10(0.01001) = -2.000, so LQI is 46.7. An error of 4096 gives 0, and a larger
        /// error gives a negative value. With maxRetry 3 and error 1, the result is 112.4, which is
        /// capped to 100.
        /// </summary>
        private double dCalcLQI(UInt16 u16Error_p, byte u8MaxRetry_p)
        {
            double dblLqiOut_l = 0;

            double locVal1 = (-7.777777777777778 * (u8MaxRetry_p + 1));
            double locVal2 = (u16Error_p / 4096.0);

            if (u16Error_p > 0)
            {
                dblLqiOut_l = locVal1 * Math.Log10(locVal2);
            }
            else
            {
                dblLqiOut_l = 100;
            }

            if (dblLqiOut_l > 100)
            {
                dblLqiOut_l = 100;
            }

            return dblLqiOut_l;
        }

        /// <summary>
        /// Rebuilds the port map from the master. It first identifies the master to size
        /// asuPortMapping. For each port it then reads the status, reads back the configuration for
        /// ports in operate state and reads and decodes the device's PDOut length. It runs on the
        /// UI thread from the start button and writes textBoxStatus directly.
        /// </summary>
        private void vCheckPortmapping()
        {
            IOLM_SMI.ArgBlock coArgBlock;
            IOLM_SMI.ArgBlockMasterIdent MasterIdent;

            for (int i = 1; i <= 5; i++)
            {
                aboTrackActive[i - 1] = false;
            }

            // The returned error code is not checked. Whether identification counts is decided
            // only by the runtime type of the returned block.
            coLib_m.MasterIdentification(out coArgBlock);
            MasterIdent = null;
            if (coArgBlock.GetType() == typeof(IOLM_SMI.ArgBlockMasterIdent))
            {
                MasterIdent = (IOLM_SMI.ArgBlockMasterIdent)coArgBlock;
            }

            // Resetting to 0 means that a failed identification skips the port loop below. A
            // previously allocated asuPortMapping then simply goes unused.
            iMaxNumberOfPorts = 0;
            if (MasterIdent != null)
            {
                asuPortMapping = new sPortMapping[MasterIdent.u8MaxNumberOfPorts];
                iMaxNumberOfPorts = MasterIdent.u8MaxNumberOfPorts;
            }

            for (int i = 1; i <= iMaxNumberOfPorts; i++)
            {
                // The array was freshly allocated, so u8PDOutBytes starts at 0. It keeps 0 unless
                // the length read below succeeds, and the single-port simulation skips such ports.
                asuPortMapping[i - 1].boPortConnected = false;
                asuPortMapping[i - 1].u8Track = 0;
                asuPortMapping[i - 1].u8Slot = 0;
                asuPortMapping[i - 1].u8MaxRetry = 0;

                // A failed status read only sets a message, and the loop moves on to the next
                // port. A block of the wrong type ends the whole mapping early, leaving later
                // ports unconnected.
                if (coLib_m.WPortStatus(i, out coArgBlock) != IOLM_SMI.IOL_EErrorType.IOL_NO_ERROR)
                {
                    this.textBoxStatus.Clear();
                    this.textBoxStatus.Text = "Cannot read port status";
                }
                else if (coArgBlock.eArgBlockID == IOLM_SMI.IOLM_SMI_EArgBlockID.eArgBlockID_WPortStatusList_V113)
                {
                    // Only the operate state marks a port as connected; any other status leaves it
                    // out of the refresh and the simulation.
                    if (((IOLM_SMI.ArgBlockWPortStatusListV113)coArgBlock).ePortStatusInfo == IOLM_SMI.IOLM_SMI_EPortStatus.IOLM_SMI_PORT_STATUS_OPERATE)
                    {
                        asuPortMapping[i - 1].boPortConnected = true;
                        if (coLib_m.ReadbackWPortConfiguration(i, out coArgBlock) != IOLM_SMI.IOL_EErrorType.IOL_NO_ERROR)
                        {
                            this.textBoxStatus.Clear();
                            this.textBoxStatus.Text = "Cannot read port config";
                        }
                        else if (coArgBlock.eArgBlockID == IOLM_SMI.IOLM_SMI_EArgBlockID.eArgBlockID_WPortConfigList_V113)
                        {
                            IOLM_SMI.ArgBlockWPortConfigListV113 uPortConfig = (IOLM_SMI.ArgBlockWPortConfigListV113)coArgBlock;
                            // The configured track is 1-based, so track 3 sets aboTrackActive[2].
                            aboTrackActive[uPortConfig.u8Track - 1] = true;
                            asuPortMapping[i - 1].u8Slot = uPortConfig.u8Slot;
                            asuPortMapping[i - 1].u8Track = uPortConfig.u8Track;
                            asuPortMapping[i - 1].u8MaxRetry = uPortConfig.u8MaxRetry;

                            // read PD-Out length
                            IOLM_SMI.ArgBlockOnRequestData ARread = new IOLM_SMI.ArgBlockOnRequestData();
                            IOLM_SMI.ArgBlock ARreadResult;
                            // Reads index 0, subindex 7 from the device. Only its first byte is
                            // decoded below, and a value of 0 leaves the PDOut length at 0.
                            ARread.u16Index = 0;
                            ARread.u8Subindex = 7;

                            if (coLib_m.DeviceRead(i, ARread, out ARreadResult) == IOLM_SMI.IOL_EErrorType.IOL_NO_ERROR)
                            {
                                if ((ARreadResult.eArgBlockID == IOLM_SMI.IOLM_SMI_EArgBlockID.IOLM_SMI_ON_REQ_DS_ID) || (ARreadResult.eArgBlockID == IOLM_SMI.IOLM_SMI_EArgBlockID.IOLM_SMI_ON_REQ_PD_ID))
                                {
                                    IOLM_SMI.ArgBlockOnRequestData r = (IOLM_SMI.ArgBlockOnRequestData)ARreadResult;

                                    if (r.au8Data[0] != 0)
                                    {
                                        Byte u8Type = 0;
                                        Byte u8Len = 0;

                                        // Bit 7 selects between the two decodings below, and the
                                        // low five bits give a length value from 0 to 31.
                                        u8Type = (Byte)(r.au8Data[0] & 0x80);
                                        u8Len = (Byte)(r.au8Data[0] & 0x1F);

                                        if (u8Type != 0)
                                        {
                                            if (u8Len >= 2)
                                            {
                                                // With bit 7 set, the length value plus one is used.
                                                // For example, 0x82 gives 3 bytes and 0x9F gives 32,
                                                // the largest the single-port loop accepts. A length
                                                // value below 2 gives 0.
                                                asuPortMapping[i - 1].u8PDOutBytes = (byte)(u8Len + 1); // 1 Control byte + x PD: 0x22 means 1 PDOut byte
                                            }
                                            else
                                            {
                                                asuPortMapping[i - 1].u8PDOutBytes = 0;
                                            }
                                        }
                                        else
                                        {
                                            // With bit 7 clear, length values 1..8 give 1 byte and
                                            // 9..16 give 2 bytes. For example, 0x08 gives 1, 0x10
                                            // gives 2 and 0x11 gives 0.
                                            if ((u8Len >= 0x01) && (u8Len <= 0x08))
                                            {
                                                asuPortMapping[i - 1].u8PDOutBytes = 1;
                                            }
                                            else if ((u8Len >= 0x09) && (u8Len <= 0x10))
                                            {
                                                asuPortMapping[i - 1].u8PDOutBytes = 2;
                                            }
                                            else
                                            {
                                                asuPortMapping[i - 1].u8PDOutBytes = 0;
                                            }
                                        }
                                    }
                                }
                            }
                        }
                        else
                        {
                            // Stops mapping at this port. Ports after it keep their fresh defaults
                            // and count as not connected.
                            this.textBoxStatus.Clear();
                            this.textBoxStatus.Text = "Wrong ArgBlock";
                            return;
                        }
                    }
                }
                else
                {
                    this.textBoxStatus.Clear();
                    this.textBoxStatus.Text = "Wrong ArgBlock";
                    return;
                }
            }
        }

        /// <summary>
        /// Clearing the flag only asks the worker to stop. It exits at its next check, after a
        /// final refresh. A later start opens a new log file.
        /// </summary>
        private void buttonStopSim_Click(object sender, EventArgs e)
        {
            boSimulate = false;
            if (boLogToFile)
            {
                Resultfile.Flush();
                Resultfile.Close();
                boLogToFile = false;
            }
        }

        /// <summary>
        /// Worker-thread loop. It repeats blocks of 4096 cycles until boSimulate is cleared. Each
        /// cycle sends one frame to each eligible port, sleeps for the chosen cycle time and
        /// updates the progress text. Each block ends with a full refresh.
        /// </summary>
        private void vDataSimulation()
        {
            int i32PDOut_l = 4096;
            this.textBoxStatus.Invoke(
                    (MethodInvoker)delegate
                    {
                        this.textBoxStatus.Clear();
                        this.textBoxStatus.Text = "Simulation started";
                    }
                );

            // Cycle counter sent as the first data byte. It wraps from 255 to 0.
            Byte u8Count = 0;

            Byte[] u8Data;
            // Both header bytes of each frame are taken from this value through
            // HelperFuntions.GetBits.
            UInt16 u16PortNumber = 0x1002;
            while (boSimulate)
            {
                // Progress restarts at 10% for every block of 4096 cycles.
                int i32DisplayEvent = 10;
                for (int x = 0; x < i32PDOut_l; x++)
                {
                    if (boSimulate == false)
                    {
                        break;
                    }
                    u8Count++;

                    for (int i = 1; i <= iMaxNumberOfPorts; i++)
                    {
                        if (boSimulate == false)
                        {
                            break;
                        }
                        // Ports whose PDOut length decoded to 0, or to more than 32, are skipped.
                        // The multi-port loop has no such check.
                        if (asuPortMapping[i - 1].boPortConnected && asuPortMapping[i - 1].u8PDOutBytes > 0 && asuPortMapping[i - 1].u8PDOutBytes <= 32)
                        {
                            Byte[] au8SendBuffer = new Byte[asuPortMapping[i - 1].u8PDOutBytes];
                            // Only the first data byte carries the counter; the remaining bytes
                            // stay 0.
                            au8SendBuffer[0] = u8Count;
                            // The frame is two header bytes, 0x01, a length byte and then the
                            // data. For example, 3 PDOut bytes give a 7-byte frame with data at
                            // offsets 4 to 6.
                            u8Data = new Byte[2 + (0x01 * au8SendBuffer.Count()) + 2];
                            u8Data[0] = (Byte)HelperFuntions.GetBits(u16PortNumber, 8, 8);
                            u8Data[1] = (Byte)HelperFuntions.GetBits(u16PortNumber, 0, 8);
                            u8Data[2] = 0x01;
                            u8Data[3] = (Byte)(au8SendBuffer.Count());
                            au8SendBuffer.CopyTo(u8Data, 4);
                            // A failed send counts against this port only. It is shown in the
                            // Status column at the next refresh.
                            if (coLib_m.PDOut(i, u8Data) != IOLM_SMI.IOL_EErrorType.IOL_NO_ERROR)
                            {
                                iServiceError[i - 1]++;
                            }
                        }

                    }
                    
                    // Sleeps once per cycle, after all ports were sent. At the 10 ms minimum, a
                    // block lasts at least 4096*10 ms, about 41 s. At the 5000 ms maximum it lasts
                    // about 5.7 hours.
                    System.Threading.Thread.Sleep((int)simCycleTime_Select.Value);

                    // Integer percentage. The first update comes at x = 369 (36900/4096 = 9),
                    // showing "10%". The 100% update comes at x = 4056. Invoke blocks, so the
                    // delegate shows i32DisplayEvent before it is incremented.
                    if (((100*x/i32PDOut_l) >= (i32DisplayEvent-1)))
                    {
                        this.textBoxStatus.Invoke(
                            (MethodInvoker)delegate
                            {
                                this.textBoxStatus.Clear();
                                this.textBoxStatus.Text = i32DisplayEvent.ToString() + "%";
                            }
                        );
                        i32DisplayEvent = i32DisplayEvent + 10;
                    }


                }
                // Runs the refresh on this worker thread after every full or interrupted block.
                // The short sleep follows before boSimulate is checked again.
                buttonRefresh_Click(this, null);
                System.Threading.Thread.Sleep(10);
            }

            // stopped
            this.textBoxStatus.Invoke(
                    (MethodInvoker)delegate
                    {
                        this.textBoxStatus.Clear();
                        this.textBoxStatus.Text = "Simulation stopped";
                    }
                );
        }

        /// <summary>
        /// Multi-port variant of the simulation. One frame holds a 4-byte entry for every connected
        /// port and is sent to port 0 once per cycle. A failed send counts against every connected
        /// port. The PDOut value is a single byte that rises by one each cycle.
        /// </summary>
        private void vDataSimulationMultiPort()
        {
            int i32PDOut_l = 4096;
            this.textBoxStatus.Invoke(
                    (MethodInvoker)delegate
                    {
                        this.textBoxStatus.Clear();
                        this.textBoxStatus.Text = "Simulation started";
                    }
                );


            Byte[] u8Data;
            // Both header bytes of the combined frame come from this value through
            // HelperFuntions.GetBits.
            UInt16 u16PortNumber = 0xB003;
            int i32ActivePorts = 0;

            // Calc Array Size
            for (int i = 1; i <= iMaxNumberOfPorts; i++)
            {
                if (asuPortMapping[i - 1].boPortConnected)
                {
                    i32ActivePorts++;
                }
            }
            // Sized once, from the port map at thread start. For example, 3 connected ports give 2
            // + 12 = 14 bytes.
            u8Data = new Byte[2 + (4 * i32ActivePorts)];
            u8Data[0] = (Byte)HelperFuntions.GetBits(u16PortNumber, 8, 8);
            u8Data[1] = (Byte)HelperFuntions.GetBits(u16PortNumber, 0, 8);

            // init PDOut
            int i32PDOut = 0;

            while (boSimulate)
            {
                int i32DisplayEvent = 10;
                for (int x = 0; x < i32PDOut_l; x++)
                {
                    if (boSimulate == false)
                    {
                        break;
                    }
                    
                    // Entries are packed without gaps. If ports 1 and 4 are connected, their
                    // entries start at offsets 2 and 6.
                    int i32UsedPorts = 0;
                    for (int i = 1; i <= iMaxNumberOfPorts; i++)
                    {
                        if (boSimulate == false)
                        {
                            break;
                        }
                        if (asuPortMapping[i - 1].boPortConnected)
                        {
                            u8Data[2 + (4 * i32UsedPorts)] = (byte)i; //port
                            u8Data[3 + (4 * i32UsedPorts)] = 0x01; // Port status = 1 =ok
                            u8Data[4 + (4 * i32UsedPorts)] = 1; // PDout frame
                            u8Data[5 + (4 * i32UsedPorts)] = (Byte)i32PDOut; // PDout Value
                            i32UsedPorts++;
                        }
                    }
                    // Port 0 addresses the whole combined frame. The decoded u8PDOutBytes is not
                    // used here; each entry carries exactly one data byte.
                    if (coLib_m.PDOut(0, u8Data) != IOLM_SMI.IOL_EErrorType.IOL_NO_ERROR)
                    {
                        for (int i = 1; i <= iMaxNumberOfPorts; i++)
                        {
                            if (asuPortMapping[i - 1].boPortConnected)
                            {
                                iServiceError[i - 1]++;
                            }
                        }
                    }
                    // Never reset between blocks. The byte cast keeps only the low 8 bits, so 256
                    // is sent as 0 and 300 as 44.
                    i32PDOut++;

                    System.Threading.Thread.Sleep((int)simCycleTime_Select.Value);

                    if (((100 * x / i32PDOut_l) >= (i32DisplayEvent - 1)))
                    {
                        this.textBoxStatus.Invoke(
                            (MethodInvoker)delegate
                            {
                                this.textBoxStatus.Clear();
                                this.textBoxStatus.Text = i32DisplayEvent.ToString() + "%";
                            }
                        );
                        i32DisplayEvent = i32DisplayEvent + 10;
                    }
                }
                buttonRefresh_Click(this, null);
                System.Threading.Thread.Sleep(10);
            }

            // stopped
            this.textBoxStatus.Invoke(
                    (MethodInvoker)delegate
                    {
                        this.textBoxStatus.Clear();
                        this.textBoxStatus.Text = "Simulation stopped";
                    }
                );
        }

        #endregion

        #region Testmode Functions

        /// <summary>
        /// Starts continuous transmission on the selected track. It uses the selected power
        /// (1..31), a frequency offset from 2400 (2440 gives 40) and the pattern chosen in
        /// preambleSelect.
        /// </summary>
        private void testTX_btn_Click(object sender, EventArgs e)
        {
            IOLM_SMI.IOL_EErrorType eError;
            int iTrack = (int)numericUpDownTrack.Value;
            int iFreq = (int)freqSelect.Value - 2400;// TestMode Command expects frequency selection as offset relative to 2400

            IOL_ETestmodeTxTestPattern TxPattern;
            // Converts the list index to a pattern value. An index of -1, when nothing is
            // selected, falls through to the default.
            switch (preambleSelect.SelectedIndex)
            {
                case 0:
                    TxPattern = IOL_ETestmodeTxTestPattern.IOL_TXTEST_PATTERN_00; 
                    break;
                case 1:
                    TxPattern = IOL_ETestmodeTxTestPattern.IOL_TXTEST_PATTERN_FF;
                    break;
                case 2:
                    TxPattern = IOL_ETestmodeTxTestPattern.IOL_TXTEST_PATTERN_55;
                    break;
                case 3:
                    TxPattern = IOL_ETestmodeTxTestPattern.IOL_TXTEST_PATTERN_AA;
                    break;
                default:
                    TxPattern = IOL_ETestmodeTxTestPattern.IOL_TXTEST_PATTERN_PN9;
                    break;
            }


            eError = coLib_m.TestmodeStartTx(iTrack, (byte)TXPowerSelect.Value, iFreq, TxPattern);
            if (eError == IOLM_SMI.IOL_EErrorType.IOL_NO_ERROR)
            {
                IOLM_SMI.IOL_EErrorInfo eErrorInfo = new IOL_EErrorInfo();
                if (eErrorInfo == IOL_EErrorInfo.IOL_NO_ERROR)
                {
                    this.textBoxStatus.Invoke(
                        (MethodInvoker)delegate
                        {
                            this.textBoxStatus.Clear();
                            this.textBoxStatus.Text = "Continuous TX test mode is active";
                        }
                    );
                }
                else
                {
                    log_richTextBox_m.AppendText("Failed with Error " + eErrorInfo.ToString() + "\n");
                    this.textBoxStatus.Invoke(
                        (MethodInvoker)delegate
                        {
                            this.textBoxStatus.Clear();
                            this.textBoxStatus.Text = "Continuous TX test mode couldn't be started";
                        }
                    );
                }
            }
            else
            {
                log_richTextBox_m.AppendText("Failed with Error " + eError.ToString() + "\n");
                this.textBoxStatus.Invoke(
                    (MethodInvoker)delegate
                    {
                        this.textBoxStatus.Clear();
                        this.textBoxStatus.Text = "Continuous TX test mode couldn't be started";
                    }
                );
            }

        }

        /// <summary>
        /// Starts continuous reception on the selected track. For example, the default frequency
        /// 2440 is sent as offset 40.
        /// </summary>
        private void testRX_btn_Click(object sender, EventArgs e)
        {
            IOLM_SMI.IOL_EErrorType eError;
            int iTrack = (int)numericUpDownTrack.Value;
            int iFreq = (int)freqSelect.Value - 2400;// TestMode Command expects frequency selection as offset relative to 2400

            eError = coLib_m.TestmodeStartRx(iTrack, iFreq);
            if (eError == IOLM_SMI.IOL_EErrorType.IOL_NO_ERROR)
            {
                IOLM_SMI.IOL_EErrorInfo eErrorInfo = new IOL_EErrorInfo();
                if (eErrorInfo == IOL_EErrorInfo.IOL_NO_ERROR)
                {
                    this.textBoxStatus.Invoke(
                        (MethodInvoker)delegate
                        {
                            this.textBoxStatus.Clear();
                            this.textBoxStatus.Text = "Continuous RX test mode is active";
                        }
                    );
                }
                else
                {
                    log_richTextBox_m.AppendText("Failed with Error " + eErrorInfo.ToString() + "\n");
                    this.textBoxStatus.Invoke(
                        (MethodInvoker)delegate
                        {
                            this.textBoxStatus.Clear();
                            this.textBoxStatus.Text = "Continuous RX test mode couldn't be started";
                        }
                    );
                }
            }
            else
            {
                log_richTextBox_m.AppendText("Failed with Error " + eError.ToString() + "\n");
                this.textBoxStatus.Invoke(
                    (MethodInvoker)delegate
                    {
                        this.textBoxStatus.Clear();
                        this.textBoxStatus.Text = "Continuous RX test mode couldn't be started";
                    }
                );
            }

        }

        /// <summary>
        /// TestmodeResetMaster takes no track argument. The outcome is shown in the status box, and
        /// failures are also logged.
        /// </summary>
        private void reset_btn_Click(object sender, EventArgs e)
        {
            IOLM_SMI.IOL_EErrorType eError;
            int iTrack = (int)numericUpDownTrack.Value;

            eError = coLib_m.TestmodeResetMaster();
            if (eError == IOLM_SMI.IOL_EErrorType.IOL_NO_ERROR)
            {
                this.textBoxStatus.Invoke(
                    (MethodInvoker)delegate
                    {
                        this.textBoxStatus.Clear();
                        this.textBoxStatus.Text = "Reset Master";
                    }
                );
            }
            else
            {
                log_richTextBox_m.AppendText("Failed with Error " + eError.ToString() + "\n");
                this.textBoxStatus.Invoke(
                    (MethodInvoker)delegate
                    {
                        this.textBoxStatus.Clear();
                        this.textBoxStatus.Text = "Reject reset";
                    }
                );
            }
        }

        /// <summary>
        /// Starts single-frequency mode on the selected track, at the same 2400-based offset used
        /// by the TX and RX tests.
        /// </summary>
        private void singleFreq_btn_Click(object sender, EventArgs e)
        {
            IOLM_SMI.IOL_EErrorType eError;
            int iTrack = (int)numericUpDownTrack.Value;
            int iFreq = (int)freqSelect.Value - 2400;// TestMode Command expects frequency selection as offset relative to 2400

            eError = coLib_m.TestmodeStartSingleFrequency(iTrack, iFreq);
            if (eError == IOLM_SMI.IOL_EErrorType.IOL_NO_ERROR)
            {
                IOLM_SMI.IOL_EErrorInfo eErrorInfo = new IOL_EErrorInfo();
                if (eErrorInfo == IOL_EErrorInfo.IOL_NO_ERROR)
                {
                    this.textBoxStatus.Invoke(
                        (MethodInvoker)delegate
                        {
                            this.textBoxStatus.Clear();
                            this.textBoxStatus.Text = "Single frequency mode is active";
                        }
                    );
                }
                else
                {
                    log_richTextBox_m.AppendText("Failed with Error " + eErrorInfo.ToString() + "\n");
                    this.textBoxStatus.Invoke(
                        (MethodInvoker)delegate
                        {
                            this.textBoxStatus.Clear();
                            this.textBoxStatus.Text = "Single frequency mode couldn't be started";
                        }
                    );
                }
            }
            else
            {
                log_richTextBox_m.AppendText("Failed with Error " + eError.ToString() + "\n");
                this.textBoxStatus.Invoke(
                    (MethodInvoker)delegate
                    {
                        this.textBoxStatus.Clear();
                        this.textBoxStatus.Text = "Single frequency mode couldn't be started";
                    }
                );
            }

        }

        /// <summary>
        /// Sends the antenna gain for the selected track. The control allows -10 to 17 dB. The gain
        /// is sent as its two's-complement byte, so -10 becomes 246 (0xF6). Only a failure replaces
        /// the status text.
        /// </summary>
        private void setGain_btn_Click(object sender, EventArgs e)
        {
            this.textBoxStatus.Invoke((MethodInvoker)delegate
            {
                this.textBoxStatus.Clear();
                this.textBoxStatus.Text = " Set Antenna gain ";
            }
            );

            int iTrack = (int)numericUpDownTrack.Value;


                IOL_EErrorType eError = coLib_m.TestmodeSetAntennaGain(iTrack, (byte)(sbyte)AntennaGain_NumericUpDown.Value);
                if (eError != IOL_EErrorType.IOL_NO_ERROR)
                {
                    this.textBoxStatus.Invoke((MethodInvoker)delegate
                    {
                        this.textBoxStatus.Clear();
                        this.textBoxStatus.Text = "Antenna Gain set failed with error " + eError.ToString();
                    }
                    );
                }
            
        }

        /// <summary>
        /// Reads the selected track's temperature as a signed byte and shows it in the status box.
        /// </summary>
        private void button_ReadTemp_Click(object sender, EventArgs e)
        {
            int iTrack = (int)numericUpDownTrack.Value;
            sbyte temp_value = 0;

            this.textBoxStatus.Invoke((MethodInvoker)delegate
            {
                this.textBoxStatus.Clear();
                this.textBoxStatus.Text = "Read Track " + iTrack.ToString() + " Temperature.";
            }
            );

            IOL_EErrorType eError = coLib_m.TestmodeGetTemperature(iTrack, out temp_value);
            if (eError == IOL_EErrorType.IOL_NO_ERROR)
            {
                this.textBoxStatus.Invoke(
                    (MethodInvoker)delegate
                    {
                        this.textBoxStatus.Clear();
                        this.textBoxStatus.Text = "Track " + iTrack.ToString() + " Temperature is " + temp_value.ToString() + "°C.";
                    }
                );
            }
            else
            {

                this.textBoxStatus.Invoke(
                    (MethodInvoker)delegate
                    {
                        this.textBoxStatus.Clear();
                        this.textBoxStatus.Text = "Read Track " + iTrack.ToString() + " Temperature failed";
                    }
                );
            }
        }




        /// <summary>
        /// Reads the used and requested spacing of every track and logs both values for each. The
        /// track count is the master's port count divided by 8 in integer math, so 40 ports give 5
        /// tracks and 12 ports give 1. The loop stops at the first failed read.
        /// </summary>
        private void buttonReadSpacing_Click(object sender, EventArgs e)
        {
            Byte Spacing = 0;
            Byte SpacingReq = 0;
            int maxPorts = 0;

            this.textBoxStatus.Invoke((MethodInvoker)delegate
            {
                this.textBoxStatus.Clear();
                this.textBoxStatus.Text = " Set Spacing for all Tracks.";
            }
            );

            ArgBlock coArgBlock;
            IOL_EErrorType eError = coLib_m.MasterIdentification(out coArgBlock);
            if (eError != IOL_EErrorType.IOL_NO_ERROR)
            {
                this.textBoxStatus.Invoke((MethodInvoker)delegate
                {
                    this.textBoxStatus.Clear();
                    this.textBoxStatus.Text = " Error getting MasterIdent.";
                }
                );
                return;
            }
            if (coArgBlock.GetType() == typeof(ArgBlockMasterIdent))
            {
                maxPorts = ((ArgBlockMasterIdent)coArgBlock).u8MaxNumberOfPorts;
                int iNumOfTracks = maxPorts/8;
                int TracksRead = 0;
                for (int i = 1; i <= iNumOfTracks; i++)
                {
                    eError = coLib_m.TestmodeGetSpacing(i, out Spacing, out SpacingReq);
                    if (eError != IOL_EErrorType.IOL_NO_ERROR)
                    {
                        this.textBoxStatus.Invoke((MethodInvoker)delegate
                        {
                            this.textBoxStatus.Clear();
                            this.textBoxStatus.Text = "Spacing read failed with error " + eError.ToString();
                        }
                        );
                        break;
                    }
                    if (eError == IOLM_SMI.IOL_EErrorType.IOL_NO_ERROR)
                    {
                        log_richTextBox_m.AppendText("Spacing of Track " + i.ToString() + ": " + Spacing.ToString() + " MHz (used) and " +
                            SpacingReq.ToString() + " MHz (requested).");
                        // Logs an extra hint when the value in use differs from the requested one.
                        if (Spacing != SpacingReq)
                        {
                            log_richTextBox_m.AppendText(" Set Master Config on General-Tab again to activate the requested setting.");
                        }
                        log_richTextBox_m.AppendText("\n");
                    }
                    else
                    {
                        log_richTextBox_m.AppendText("Spacing of Track " + i.ToString() + " is not readable.\n");
                    }
                    // Counts only tracks whose read succeeded, because a failure leaves the loop
                    // before this line.
                    TracksRead++;
                }
                this.textBoxStatus.Invoke((MethodInvoker)delegate
                {
                    this.textBoxStatus.Clear();
                    this.textBoxStatus.Text = "Spacing read for " + TracksRead.ToString() + " Tracks.";
                }
                );
            }
            else
            {
                this.textBoxStatus.Invoke((MethodInvoker)delegate
                {
                    this.textBoxStatus.Clear();
                    this.textBoxStatus.Text = " Got wrong ArgBlock.";
                }
                );
                return;
            }
        }

        /// <summary>
        /// Writes the chosen spacing (3..12 MHz) to every track, using the same port-count/8 track
        /// count as the read. It stops at the first failure. A short TracksSet count then produces
        /// the partial-success messages.
        /// </summary>
        private void buttonWriteSpacing_Click(object sender, EventArgs e)
        {
            int i32NumOfTracks = 0;

            this.textBoxStatus.Invoke((MethodInvoker)delegate
            {
                this.textBoxStatus.Clear();
                this.textBoxStatus.Text = " Set Spacing for all Tracks.";
            }
            );

            ArgBlock coArgBlock;
            IOL_EErrorType eError = coLib_m.MasterIdentification(out coArgBlock);
            if (eError != IOL_EErrorType.IOL_NO_ERROR)
            {
                this.textBoxStatus.Invoke((MethodInvoker)delegate
                {
                    this.textBoxStatus.Clear();
                    this.textBoxStatus.Text = " Error getting MasterIdent.";
                }
                );
                return;
            }
            if (coArgBlock.GetType() == typeof(ArgBlockMasterIdent))
            {
                ArgBlockMasterIdent MasterIdentArgBlock;
                MasterIdentArgBlock = (ArgBlockMasterIdent)coArgBlock;
                i32NumOfTracks = MasterIdentArgBlock.u8MaxNumberOfPorts/8;
                int TracksSet = 0;
                for (int i = 1; i <= i32NumOfTracks; i++)
                {
                    eError = coLib_m.TestmodeSetSpacing(i, (byte)numericUpDownSpacing.Value);
                    if (eError != IOL_EErrorType.IOL_NO_ERROR)
                    {
                        this.textBoxStatus.Invoke((MethodInvoker)delegate
                        {
                            this.textBoxStatus.Clear();
                            this.textBoxStatus.Text = "Spacing set failed with error " + eError.ToString();
                        }
                        );
                        break;
                    }
                    log_richTextBox_m.AppendText("Spacing set for Track " + i.ToString() + "\n");
                    TracksSet++;
                }
                // Any break leaves TracksSet below the track count. For example, a failure on
                // track 3 of 5 reports "Only 2 of 5 Tracks were set.".
                if (TracksSet != i32NumOfTracks)
                {
                    this.textBoxStatus.Invoke((MethodInvoker)delegate
                    {
                        this.textBoxStatus.Clear();
                        this.textBoxStatus.Text = "Only " + TracksSet.ToString() + " of " + i32NumOfTracks.ToString() + 
                            " Tracks were set.";
                    }
                    );
                    log_richTextBox_m.AppendText("Spacing setting was not successful. Please read back and try again. All Tracks" +
                        " must be set to the same value.\n");
                }
                else
                {
                    this.textBoxStatus.Invoke((MethodInvoker)delegate
                    {
                        this.textBoxStatus.Clear();
                        this.textBoxStatus.Text = "All Tracks were set to new spacing.";
                    }
                    );
                    log_richTextBox_m.AppendText("Spacing setting was successful. Set Master Config on General-Tab again to activate." +
                        "\n");
                }
            }
            else
            {
                this.textBoxStatus.Invoke((MethodInvoker)delegate
                {
                    this.textBoxStatus.Clear();
                    this.textBoxStatus.Text = " Got wrong ArgBlock.";
                }
                );
                return;
            }
        }

        #endregion
        #region UIElementsFunctions

        /// <summary>
        /// Each comment is appended with its own ';', so several comments added before the next row
        /// become separate fields. Empty text adds nothing, and the box is cleared either way.
        /// </summary>
        private void buttonAddComment_Click(object sender, EventArgs e)
        {
            if (textBoxLogComment.Text != string.Empty)
            {
                this.strLogComment = this.strLogComment + this.textBoxLogComment.Text + ";";
            }
            textBoxLogComment.Text = string.Empty;
        }
        /// <summary>
        /// Pressing Enter does the same as the Add Comment button. Empty text is ignored, and the
        /// box is left untouched.
        /// </summary>
        private void textBoxLogComment_KeyDown(object sender, KeyEventArgs e)
        {
            if ((e.KeyCode == Keys.Return) && (textBoxLogComment.Text != string.Empty))
            {
                this.strLogComment = this.strLogComment + this.textBoxLogComment.Text + ";";
                textBoxLogComment.Text = string.Empty;
            }
        }
        #endregion
    }
}
