/*
 * Diagnosis panel for an IO-Link master reached through the SMILib instance coLib_m. It reads
 * link-quality, PEP and RSSI parameter pages per track and a device value per port, and shows them
 * in two list views; it can also append each refresh as a row to a CSV file. Start Simulation
 * first runs vCheckPortmapping to learn the ports and their track, slot and retry settings. It
 * then starts a worker thread that sends PDOut frames in passes of 4096 cycles and calls
 * buttonRefresh_Click after each pass. The worker, the refresh and the stop handler share
 * boSimulate, iServiceError, asuPortMapping, aboTrackActive, boLogToFile and Resultfile. The
 * testmode buttons each send one short command array through Settings, which hands its reply back
 * in the same array.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.IO;
using System.Threading;
using IOLM_SMI;

namespace IOLW_Master_GUI
{
    /**
    * @brief:	UI IO-Link Master diagnosis view
    */
    public partial class Diag_View : UserControl
    {
        /// <summary>
        /// Tracks are numbered 1..5 in the UI and in sPortMapping.u8Track, but arrays are indexed
        /// with track - 1.
        /// </summary>
        private const int NUMBER_OF_TRACKS = 5;
        /// <summary>
        /// Slots per track. Slot k of track t reads bytes 2k and 2k+1 of the master link-quality
        /// page, so k runs 0..7 and is used directly as an index.
        /// </summary>
        private const int TEST_ARGS = 8;
        /// <summary>
        /// Number of retry columns (1.Ret..5.Ret) read from the PEP page. Each one is a 16-byte
        /// block after the first 16 bytes of that page.
        /// </summary>
        private const int NUMBER_OF_pep_ELEMENTS = 5;
        /// <summary>
        /// Second dimension of au16DeviceLinkQuality. The response of the master link-quality page
        /// is split into one 16-bit value per channel along it.
        /// </summary>
        private const int IOLM_SMI_MAX_IO_CHANNELS = 80;
        /// <summary>
        /// The first port of a track is (track - 1) * PORT_IN_TRACK + 1, so track 1 maps to port 1
        /// and track 3 to port 5. Every track-level Settings call goes to that port.
        /// </summary>
        private const int PORT_IN_TRACK = 2;

        /// <summary>
        /// Shared log output for error texts. This class never assigns it, so it must be set before
        /// any handler runs.
        /// </summary>
        public RichTextBox log_richTextBox_m;
        /// <summary>
        /// Library handle used for every master request. Like the log box, it is assigned from
        /// outside and must be set before use.
        /// </summary>
        public SMILib coLib_m;

        /// <summary>
        /// Run flag polled by the worker loops before each cycle and each port. Clearing it ends
        /// the worker within one cycle sleep.
        /// </summary>
        private bool boSimulate;
        /// <summary>
        /// Port count taken from the master identification. It stays 0 until vCheckPortmapping
        /// runs, so the port loops do nothing before the first Start Simulation.
        /// </summary>
        private int iMaxNumberOfPorts; // Maximum number of ports
        /// <summary>
        /// PDOut failure count per port, indexed port - 1. The worker increments it, a refresh
        /// displays it and then zeroes it, so each count covers one 4096-cycle pass.
        /// </summary>
        int[] iServiceError = new int[40];
        /// <summary>
        /// Per-port track, slot, retry and connected state, indexed port - 1. vCheckPortmapping
        /// fills it; the simulation and the refresh only read it.
        /// </summary>
        sPortMapping[] asuPortMapping;
        /// <summary>
        /// True between a Start Simulation with the checkbox ticked and Stop Simulation. Every
        /// Resultfile write is guarded by it.
        /// </summary>
        bool boLogToFile;
        /// <summary>
        /// Filled by vCheckPortmapping from the configured track of each operating port. The
        /// refresh queries only the tracks set here.
        /// </summary>
        public bool[] aboTrackActive = new bool[NUMBER_OF_TRACKS]; // tells which track are active
        /// <summary>
        /// Running row number written to each CSV row and shown in textBoxLog. It restarts at 1
        /// with each new log file.
        /// </summary>
        int iLogRow = 1;
        /// <summary>
        /// Open only while boLogToFile is true. Stop Simulation closes it.
        /// </summary>
        StreamWriter Resultfile;

        /// <summary>
        /// Builds the designer controls, then adds the list columns in code. The column order must
        /// match the order in which buttonRefresh_Click adds subitems.
        /// </summary>
        public Diag_View()
        {
            InitializeComponent();
            //Linksbündig ausrichten
            listViewChannel.View = View.Details;
            listViewChannel.View = View.Details;
            listViewChannel.FullRowSelect = true;
            listViewChannel.GridLines = true;

            //Spaltenüberschriften hinzufügen
            listViewChannel.Columns.Add("Channel", 45, HorizontalAlignment.Left);
            // One column per track, T1..T5. Each row of the channel list holds that channel's
            // value for all five tracks.
            listViewChannel.Columns.Add("T1%", 34, HorizontalAlignment.Left);
            listViewChannel.Columns.Add("T2%", 34, HorizontalAlignment.Left);
            listViewChannel.Columns.Add("T3%", 34, HorizontalAlignment.Left);
            listViewChannel.Columns.Add("T4%", 34, HorizontalAlignment.Left);
            listViewChannel.Columns.Add("T5%", 34, HorizontalAlignment.Left);

            //Linksbündig ausrichten
            listViewDevice.View = View.Details;
            listViewDevice.View = View.Details;
            listViewDevice.FullRowSelect = true;
            listViewDevice.GridLines = true;

            //Spaltenüberschriften hinzufügen
            listViewDevice.Columns.Add("Port", 40, HorizontalAlignment.Left);
            // 16 columns in all. The Errors column receives the raw 16-bit master link-quality
            // value that PEP_M and LQI_M are computed from.
            listViewDevice.Columns.Add("Track", 40, HorizontalAlignment.Left);
            listViewDevice.Columns.Add("Slot", 40, HorizontalAlignment.Left);
            listViewDevice.Columns.Add("MaxRetry", 70, HorizontalAlignment.Left);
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
            listViewDevice.Columns.Add("Status", 500, HorizontalAlignment.Left);

            // Index 2 is "0x55", which testTX_btn_Click maps to pattern byte 0x55.
            preambleSelect.SelectedIndex = 2;
            // Index 0 selects the single-port PDOut worker in buttonStartSim_Click.
            pdoutServiceSelection.SelectedIndex = 0;
        }

        #region[Event Functions]
        /**
        * @return:	void
        * @brief:	refresh data on UI
        */
        private void buttonRefresh_Click(object sender, EventArgs e)
        {
            // Any exception in the whole refresh is swallowed by the empty catch below. In that
            // case the lists keep whatever was already added, and iServiceError is not cleared.
            try
            {

                ListViewItem coItem = new ListViewItem();
                IOL_EErrorType eError;
                // The arrays start zero-filled. A track whose requests fail keeps zeros, so its
                // ports show 0 rather than Unknown. Only 0xFFFF values from the master are shown
                // as Unknown.
                ushort[,] au16MasterLinkQuality = new ushort[NUMBER_OF_TRACKS, TEST_ARGS];
                ushort[, ,] au16MasterLinkQuality_pep = new ushort[NUMBER_OF_pep_ELEMENTS, NUMBER_OF_TRACKS, TEST_ARGS];
                sbyte[,] as8Rssi_m = new sbyte[NUMBER_OF_TRACKS, TEST_ARGS];
                sbyte[,] as8Rssi_d = new sbyte[NUMBER_OF_TRACKS, TEST_ARGS];
                ushort[,] au16DeviceLinkQuality = new ushort[NUMBER_OF_TRACKS, IOLM_SMI_MAX_IO_CHANNELS];

                //track device link quality
                for (int i = 1; i <= NUMBER_OF_TRACKS; i++)
                {
                    // Only tracks marked by vCheckPortmapping are queried. Before the first Start
                    // Simulation all flags are false, so no request is sent.
                    if(aboTrackActive[i - 1] == true)
                    {
                        int port = ((i - 1) * PORT_IN_TRACK) + 1;
                        // A one-byte array naming the parameter page. Settings takes it by ref and
                        // replaces it with the response bytes, which are parsed below.
                        byte[] mls_arg = { (byte)IOLM_SMI_EParamPageType.IOLM_SMI_PARAMPAGE_MASTER_LINK_QUALITY };
                        eError = coLib_m.Settings(port, ref mls_arg);

                        if (eError != IOL_EErrorType.IOL_E_NO_ERROR)
                        {
                            //error
                            log_richTextBox_m.AppendText("Failed with Error " + eError.ToString() + "\n");
                        }
                        else
                        {
                            // The response is read as little-endian 16-bit values, one per
                            // channel. For example, bytes 0x34, 0x12 at positions 2(t-1) and
                            // 2(t-1)+1 give 0x1234 for channel t.
                            for (int t = 1; t <= (mls_arg.Length / 2); t++)
                            {
                                ushort u16Pep = mls_arg[((t - 1) * 2)];
                                u16Pep |= (ushort)(mls_arg[((t - 1) * 2) + 1] << 8);
                                au16DeviceLinkQuality[i - 1, t - 1] = u16Pep;
                            }
                        }

                        byte[] mls_pep = new byte[1], rssi_m = new byte[1], rssi_d = new byte[1];
                        mls_pep[0] = (byte)IOLM_SMI_EParamPageType.IOLM_SMI_PARAMPAGE_MASTER_LINK_QUALITY_PEP;
                        rssi_d[0] = (byte)IOLM_SMI_EParamPageType.IOLM_SMI_PARAMPAGE_MASTER_RSSI;
                        rssi_m[0] = (byte)IOLM_SMI_EParamPageType.IOLM_SMI_PARAMPAGE_DEVICE_RSSI;

                        // The PEP page, then the two RSSI pages, are requested in a chain. Each is
                        // read only if the previous one succeeded, and the slots are parsed only
                        // when all three succeeded.
                        eError = coLib_m.Settings(port, ref mls_pep);
                        if (eError != IOL_EErrorType.IOL_E_NO_ERROR)
                        {
                            //error
                            log_richTextBox_m.AppendText("Failed with Error " + eError.ToString() + "\n");
                        }
                        else
                        {
                            eError = coLib_m.Settings(port, ref rssi_d);
                            if (eError != IOL_EErrorType.IOL_E_NO_ERROR)
                            {
                                //error
                                log_richTextBox_m.AppendText("Failed with Error " + eError.ToString() + "\n");
                            }
                            else
                            {
                                eError = coLib_m.Settings(port, ref rssi_m);
                                if (eError != IOL_EErrorType.IOL_E_NO_ERROR)
                                {
                                    //error
                                    log_richTextBox_m.AppendText("Failed with Error " + eError.ToString() + "\n");
                                }
                                else
                                {
                                    //not all slots are filled properly
                                    for (int k = 0; k < TEST_ARGS; k++)
                                    {
                                        // The first 16 bytes of the PEP page hold one
                                        // little-endian word per slot. This word is the raw master
                                        // link-quality value shown in the Errors column.
                                        ushort u16Pep = mls_pep[((k) * 2)];
                                        u16Pep |= (ushort)(mls_pep[((k) * 2) + 1] << 8);
                                        au16MasterLinkQuality[i - 1, k] = u16Pep;

                                        // With fewer than 96 bytes the retry blocks are absent, so
                                        // all five retry values of the slot are set to 0xFFFF and
                                        // later shown as Unknown.
                                        if (mls_pep.Length >= 96) //check if lengt is bigger than 6 elements a 16 Bytes * 2 (for PEP)
                                        {
                                            for (int j = 0; j < NUMBER_OF_pep_ELEMENTS; j++)
                                            {
                                                // Retry block j starts at byte 16 + 16j. For
                                                // example, retry 3 (j = 2) of slot 3 reads bytes 54
                                                // and 55.
                                                u16Pep = mls_pep[16 + (j * 16) + (k * 2)];
                                                u16Pep |= (ushort)(mls_pep[16 + (j * 16) + (k * 2) + 1] << 8);
                                                au16MasterLinkQuality_pep[j, i - 1, k] = u16Pep;
                                            }
                                        }
                                        else
                                        {
                                            for(int j = 0; j< NUMBER_OF_pep_ELEMENTS; j++)
                                            {
                                                au16MasterLinkQuality_pep[j, i - 1, k] = 0xFFFF;
                                            }
                                        }

                                        // Each RSSI page gives one byte per slot, read as signed;
                                        // for example, 0xC4 becomes -60.
                                        as8Rssi_m[i - 1, k] = (sbyte)rssi_m[k];
                                        as8Rssi_d[i - 1, k] = (sbyte)rssi_d[k];
                                    }
                                }

                            }
                        }
                    }
                }

                // clear all old gui items
                listViewDevice.Invoke((MethodInvoker)(() => listViewDevice.Items.Clear()));

                // logfile
                if (boLogToFile)
                {
                    // Each CSV row starts with the refresh time and the row number, matching the
                    // "Time;Log Row;" header.
                    var now = DateTime.Now;
                    var s = now.ToString("dd-MM-yyyy_HH_mm_ss");
                    // The port fields below follow the 12-column-per-port header that
                    // buttonStartSim_Click wrote. Status text is shown in the list but not logged.
                    Resultfile.Write(s + ";" + iLogRow.ToString() + ";");
                }
                // refresh gui items
                // device link quality
                for (UInt16 i = 1; i <= iMaxNumberOfPorts; i++)
                {
                    // Only connected ports get a row. Track and slot from the mapping select the
                    // slot data read above.
                    if (asuPortMapping[i - 1].boPortConnected == true)
                    {
                        coItem = new ListViewItem(i.ToString());

                        // logfile
                        if (boLogToFile)
                        {
                            Resultfile.Write(i.ToString() + ";");
                        }

                        coItem.SubItems.Add(asuPortMapping[i - 1].u8Track.ToString());
                        coItem.SubItems.Add(asuPortMapping[i - 1].u8Slot.ToString());
                        coItem.SubItems.Add(asuPortMapping[i - 1].u8MaxRetry.ToString());
                        double d64Pep_m = 0.0;
                        double d64Lql_m = 0.0;
                        // The raw value is the PEP-page word for this port's track and slot.
                        // 0xFFFF marks it unknown, and then all three derived columns show
                        // Unknown.
                        if (au16MasterLinkQuality[asuPortMapping[i - 1].u8Track - 1, (int)asuPortMapping[i - 1].u8Slot] != 0xFFFF)
                        {
                            // Scales the raw value to a percentage of 4096; for example, 2048
                            // gives 50.00.
                            d64Pep_m = au16MasterLinkQuality[asuPortMapping[i - 1].u8Track - 1, (int)asuPortMapping[i-1].u8Slot] * 100.0 / 4096.0;
                            // LQI depends on both the raw value and the configured retry count;
                            // see dCalcLQI.
                            d64Lql_m = dCalcLQI(au16MasterLinkQuality[asuPortMapping[i - 1].u8Track - 1,(int)asuPortMapping[i-1].u8Slot],asuPortMapping[i-1].u8MaxRetry);
                            coItem.SubItems.Add(au16MasterLinkQuality[asuPortMapping[i - 1].u8Track - 1, (int)asuPortMapping[i - 1].u8Slot].ToString());
                            coItem.SubItems.Add(d64Pep_m.ToString("0.00"));
                            coItem.SubItems.Add(d64Lql_m.ToString("0.0"));
                            // logfile
                            if (boLogToFile)
                            {
                                Resultfile.Write(au16MasterLinkQuality[asuPortMapping[i - 1].u8Track - 1, (int)asuPortMapping[i - 1].u8Slot].ToString() + ";" + d64Pep_m.ToString("0.00") + ";" + d64Lql_m.ToString("0.0") +";");
                            }
                        }
                        else
                        {
                            coItem.SubItems.Add("Unknown");
                            coItem.SubItems.Add("Unknown");
                            coItem.SubItems.Add("Unknown");
                            //logfile
                            if (boLogToFile)
                            {
                                Resultfile.Write("unknown;unknown;unknown;");
                            }
                        }

                        // Five retry columns. Each shows a raw value or Unknown when it was marked
                        // 0xFFFF.
                        for(UInt16 j = 0; j < NUMBER_OF_pep_ELEMENTS; j++)
                        { 
                            if (au16MasterLinkQuality_pep[j, asuPortMapping[i - 1].u8Track - 1, (int)asuPortMapping[i - 1].u8Slot] != 0xFFFF)
                            {
                                coItem.SubItems.Add(au16MasterLinkQuality_pep[j, asuPortMapping[i - 1].u8Track - 1, (int)asuPortMapping[i - 1].u8Slot].ToString());
                                // logfile
                                if (boLogToFile)
                                {
                                    Resultfile.Write(au16MasterLinkQuality_pep[j, asuPortMapping[i - 1].u8Track - 1, (int)asuPortMapping[i - 1].u8Slot].ToString() + ";");
                                }
                            }
                            else
                            {
                                coItem.SubItems.Add("Unknown");
                                //logfile
                                if (boLogToFile)
                                {
                                    Resultfile.Write("unknown;");
                                }
                            }
                        }

                        coItem.SubItems.Add(as8Rssi_m[asuPortMapping[i - 1].u8Track - 1, (int)asuPortMapping[i - 1].u8Slot].ToString());
                        coItem.SubItems.Add(as8Rssi_d[asuPortMapping[i - 1].u8Track - 1, (int)asuPortMapping[i - 1].u8Slot].ToString());

                        // logfile
                        if (boLogToFile)
                        {
                            Resultfile.Write(as8Rssi_m[asuPortMapping[i - 1].u8Track - 1, (int)asuPortMapping[i - 1].u8Slot].ToString() + ";");
                            Resultfile.Write(as8Rssi_d[asuPortMapping[i - 1].u8Track - 1, (int)asuPortMapping[i - 1].u8Slot].ToString() + ";");
                        }
                        //read recommended device link quality in this call
                        ArgBlockOnRequestData coArgBlockOnRequest = new ArgBlockOnRequestData();
                        // Device index 0x5003, subindex 0, is read per port. The first byte of the
                        // reply, read as signed, fills the LQI_D column.
                        coArgBlockOnRequest.u16Index = 0x5003;
                        coArgBlockOnRequest.u8Subindex = 0;
                        ArgBlock coResponse;
                        // Port numbers go to DeviceRead as a byte. Ports come from
                        // iMaxNumberOfPorts, which is itself a byte count.
                        eError = coLib_m.DeviceRead((byte)i, coArgBlockOnRequest, out coResponse);
                        if (eError != IOL_EErrorType.IOL_E_NO_ERROR)
                        {
                            //error
                            coItem.SubItems.Add("Unknown");
                            // logfile
                            if (boLogToFile)
                            {
                                Resultfile.Write("unknown" +";");
                            }
                        }
                        else
                        {
                            // A reply of any other ArgBlock type is shown as Unknown rather than
                            // parsed.
                            if (coResponse.eArgBlockID == IOLM_SMI_EArgBlockID.IOLM_SMI_ARGBLOCK_DEVICE_READ_IND ||
                                (coResponse.eArgBlockID == IOLM_SMI_EArgBlockID.IOLM_SMI_ARGBLOCK_DEVICE_WRITE_IND))
                            {
                                ArgBlockOnRequestData argBlockIso = (ArgBlockOnRequestData)coResponse;
                                coItem.SubItems.Add(((sbyte)argBlockIso.au8Data[0]).ToString());
                                // logfile
                                if (boLogToFile)
                                {
                                    Resultfile.Write(((sbyte)argBlockIso.au8Data[0]).ToString() + ";");
                                }

                            }
                            else
                            {
                                coItem.SubItems.Add("Unknown");
                                // logfile
                                if (boLogToFile)
                                {
                                    Resultfile.Write("unknown;");
                                }
                            }
                        }

                        // status information
                        // PDOut error counter
                        if (iServiceError[i-1] == 0)
                        {
                            coItem.SubItems.Add("OK");
                        }
                        else
                        {
                            string str = "PDOut Service Error count: " + iServiceError[i - 1].ToString();
                            coItem.SubItems.Add(str);

                        }
                        // Invoke runs the add on the control's thread and waits for it, because
                        // this method also runs on the worker thread. Waiting also means the
                        // lambda adds this coItem before the next loop pass replaces it.
                        listViewDevice.Invoke((MethodInvoker)(() => listViewDevice.Items.Add(coItem)));
                    }
                }
                // complete the logfile row
                if (boLogToFile)
                {
                    // Ends the CSV row and flushes it, so each refresh is on disk even if the
                    // program stops before Stop Simulation closes the file.
                    Resultfile.Write("\n");
                    Resultfile.Flush();
                    textBoxLog.Invoke((MethodInvoker)(() => textBoxLog.Text = "Currently visible Logfile row is " + iLogRow.ToString()));
                    iLogRow++;
                }
                // clear old device link quality channels items
                listViewChannel.Invoke((MethodInvoker)(() => listViewChannel.Items.Clear()));
                // device link quality
                // 80 device channels
                for (int i = 1; i <= 80; i++)
                {
                    // All 80 channels get a row, whether or not any track is active. Inactive
                    // tracks and 0xFFFF values show "-".
                    coItem = new ListViewItem(i.ToString());

                    for (int j = 1; j <= NUMBER_OF_TRACKS; j++)
                    {
                        if (aboTrackActive[j - 1] == true)
                        {
                            if (au16DeviceLinkQuality[j - 1, i - 1] != 0xFFFF)
                            {
                                coItem.SubItems.Add((au16DeviceLinkQuality[j - 1, i - 1]).ToString());
                            }
                            else
                            {
                                coItem.SubItems.Add("-");
                            }
                        }
                        else
                        {
                            coItem.SubItems.Add("-");
                        }
                    }
                    listViewChannel.Invoke((MethodInvoker)(() => listViewChannel.Items.Add(coItem)));
                }

                // initialize values again
                for (int i = 0; i < 40; i++)
                {
                    // Resetting here makes the next refresh show only failures since this one. In
                    // simulation that means one 4096-cycle pass.
                    iServiceError[i] = 0;
                }
            }
            catch { 
                /* unspecified error: Display nothing*/}
        }

        /**
        * @return:	void
        * @brief:	start PDOut loop 
        */
        private void buttonStartSim_Click(object sender, EventArgs e)
        {
            // Nothing here checks for an already running worker, and boSimulate is shared by all
            // workers.
            Thread workerThread;

            // initialize values again
            for (int i = 0; i < 40; i++)
            {
                iServiceError[i] = 0;
            }

            // Must run before the log header and before the worker starts. Both iterate over
            // asuPortMapping and iMaxNumberOfPorts.
            vCheckPortmapping();

            //logfile init
            if (LogFile_checkBox.Checked == true)
            {
                boLogToFile = true;
                iLogRow = 1;
                var now = DateTime.Now;
                var s = now.ToString("dd-MM-yyyy_HH_mm_ss_");
                // The file name starts with the start time, and the relative path puts the file in
                // the process's current directory.
                Resultfile = new StreamWriter(s + "SimulationLog.csv");
                Resultfile.Write("Time;" + "Log Row;");
                for (int i = 1; i <= iMaxNumberOfPorts; i++)
                {
                    if (asuPortMapping[i - 1].boPortConnected == true)
                    {
                        // Twelve header fields per connected port. They match the order of the
                        // writes in buttonRefresh_Click.
                        Resultfile.Write("Port;" + "Errors;" + "PEP;" + "LQI_M;" + "1.Ret;" + "2.Ret;"
                                            + "3.Ret;" + "4.Ret;" + "5.Ret;" + "RSSI_M;" + "RSSI_D;" + "LQI_D;" );
                    }
                }
                Resultfile.Write("\n");
                textBoxLog.Invoke((MethodInvoker)(() => textBoxLog.Text = ("Logfile on")));

            }
            else
            {
                boLogToFile = false;
                textBoxLog.Invoke((MethodInvoker)(() => textBoxLog.Text = ("Logfile off")));
            }
            
            // Set before the thread starts, so the worker's first loop check sees true.
            boSimulate = true;
            // Index 0 is "Single Port PDOut" and index 1 is "Multi Port PDOut". Any other index
            // also takes the multi-port branch.
            if (pdoutServiceSelection.SelectedIndex == 0) // Single Port
            {
                workerThread = new Thread(new ThreadStart(vDataSimulation));
            }
            else //MultiPort
            {
                workerThread = new Thread(new ThreadStart(vDataSimulationMultiPort));
            }
            workerThread.Start();
        }


        /// <summary>
        /// Turns a raw 12-bit-scale value into a link-quality index,
        /// -(140/18)(retry+1)·log10(value/4096). Zero returns 100, and results above 100 are
        /// clamped. For example, with retry 2 the factor is -23.33, so value 410 gives 23.3 and
        /// value 1 gives 84.3. With retry 4, value 1 gives 140.5, which is clamped to 100. Values
        /// above 4096 give a negative result, which is not clamped.
        /// </summary>
        private double dCalcLQI(UInt16 u16Error_p, byte u8MaxRetry_p)
        {
            double d64Lql = 0.0;
            double d64Constant = (-140.0 / 18.0) * (u8MaxRetry_p + 1);

            if (u16Error_p > 0)
            {
                d64Lql = d64Constant * Math.Log10(u16Error_p / 4096.0);
            }
            else
            {
                d64Lql = 100.0;
            }
            if (d64Lql > 100)
            {
                d64Lql = 100;
            }

            return d64Lql;
        }

        #endregion

        /// <summary>
        /// Rebuilds the port map and the active-track flags from the master. It queries
        /// identification, then each port's status, then the configuration of each port in OPERATE
        /// state.
        /// </summary>
        private void vCheckPortmapping()
        {
            ArgBlock coArgBlock;
            IOLM_SMI.ArgBlockMasterIdent coMasterIdent = null;

            // get all active Tracks
            for (int i = 1; i <= NUMBER_OF_TRACKS; i++)
            {
                // All track flags are cleared first, so only tracks of ports configured in this
                // run remain active.
                aboTrackActive[i - 1] = false;
            }

            // get number of ports
            coLib_m.MasterIdentification(out coArgBlock);
            // If identification returns another ArgBlock type, coMasterIdent stays null. Then
            // iMaxNumberOfPorts becomes 0 and no port is scanned or simulated.
            if (coArgBlock.GetType() == typeof(IOLM_SMI.ArgBlockMasterIdent))
            {
                coMasterIdent = (IOLM_SMI.ArgBlockMasterIdent)coArgBlock;
            }
            iMaxNumberOfPorts = 0;
            if (coMasterIdent != null)
            {
                // A fresh array starts with every port disconnected. Ports skipped by an early
                // return below therefore stay disconnected.
                asuPortMapping = new sPortMapping[coMasterIdent.u8MaxNumberOfPorts];
                iMaxNumberOfPorts = (int)coMasterIdent.u8MaxNumberOfPorts;
            }

            for (int i = 1; i <= iMaxNumberOfPorts; i++)
            {
                // Preparse all ports and detect all tracks
                asuPortMapping[i - 1].boPortConnected = false;
                // The entry is reset before the queries, so a port that is not in OPERATE keeps
                // track 0 and connected false.
                asuPortMapping[i - 1].u8Track = 0;
                asuPortMapping[i - 1].u8Slot = 0;
                asuPortMapping[i - 1].u8MaxRetry = 0;
                if (IOL_EErrorType.IOL_E_NO_ERROR == coLib_m.PortStatus(i, out coArgBlock, IOLM_SMI_EArgBlockID.IOLM_SMI_ARGBLOCK_MASTER_PORTSTATUS_RSP))
                {
                    if (coArgBlock.eArgBlockID == IOLM_SMI_EArgBlockID.IOLM_SMI_ARGBLOCK_MASTER_PORTSTATUS_RSP)
                    {
                        // Only ports in OPERATE state are treated as connected. If the
                        // configuration readback then returns an error, the port stays connected
                        // with track and slot 0.
                        if(((ArgBlockWPortStatusList)coArgBlock).ePortStatusInfo == IOLM_SMI_EPortStatus.IOLM_SMI_PORT_STATUS_OPERATE)
                        {
                            //get configuration
                            asuPortMapping[i - 1].boPortConnected = true;
                            if (IOL_EErrorType.IOL_E_NO_ERROR == coLib_m.ReadbackPortConfiguration(i, out coArgBlock, IOLM_SMI_EArgBlockID.IOLM_SMI_ARGBLOCK_MASTER_PORT_CONFIG_RSP))
                            {
                                if (coArgBlock.eArgBlockID == IOLM_SMI_EArgBlockID.IOLM_SMI_ARGBLOCK_MASTER_PORT_CONFIG_RSP)
                                {
                                    ArgBlockWPortConfigList argBlock = (ArgBlockWPortConfigList)coArgBlock;
                                    // Marks the port's configured track for the refresh queries;
                                    // u8Track is 1-based here.
                                    aboTrackActive[argBlock.u8Track - 1] = true;
                                    asuPortMapping[i - 1].u8Slot = argBlock.u8Slot;
                                    asuPortMapping[i - 1].u8Track = argBlock.u8Track;
                                    asuPortMapping[i - 1].u8MaxRetry = argBlock.u8MaxRetry;
                                }
                                else
                                {
                                    //invalid message received
                                    return;
                                }
                            }

                        }
                    }
                    else
                    {
                        // wrong ArgBlock
                        textBoxStatus.Clear();
                        // Scanning stops at the first port whose status reply has the wrong type.
                        // Ports after it stay disconnected.
                        textBoxStatus.Text = "Wrong ArgBlock";
                        return;
                    }
                }
            }
        }

        /// <summary>
        /// Clearing the flag lets the worker finish its current cycle and exit. The log file is
        /// closed at once, not when the worker ends.
        /// </summary>
        private void buttonStopSim_Click(object sender, EventArgs e)
        {
            boSimulate = false;

            if (boLogToFile == true)
            {
                Resultfile.Flush();
                Resultfile.Close();
                boLogToFile = false;
            }

        }
        /// <summary>
        /// Mapping entry per port. u8Track is 1-based, u8Slot is a 0-based slot index (0..7), and
        /// u8MaxRetry feeds dCalcLQI.
        /// </summary>
        struct sPortMapping
        {
            public byte u8Track;
            public byte u8Slot;
            public byte u8MaxRetry;
            public bool boPortConnected;
        }
        /*
         * different simulations can  be cause diffent data are sent
         * each thread has it´s own instance of the data
         */
        private void vDataSimulation()
        {
            // Cycles per pass. After each pass the GUI is refreshed, so at a 10 ms cycle time
            // refreshes come about every 41 s, and at 5000 ms about every 5.7 h.
            const UInt16 u16Time = 4096;

            // show status
            textBoxStatus.Invoke((MethodInvoker)(() => textBoxStatus.Clear()));
            textBoxStatus.Invoke((MethodInvoker)(() => textBoxStatus.Text = "Simulation started"));
            // send service data
            // IOLM_SMI_ARGBLOCK_PDOUT_REQ_SERV
            byte[] ds = { 0 };
            UInt16 Service = (UInt16)IOLM_SMI_EArgBlockID.IOLM_SMI_ARGBLOCK_PDOUT_REQ_SERV;
            // The frame is 5 bytes: two service-ID bytes from GetBits at bit offsets 8 and 0, the
            // byte 0x01, the data length 1, and the data byte ds[0].
            byte[] au8_data = new byte[2 + ds.Count() + 2];
            au8_data[0] = (byte)HelperFuntions.GetBits(Service, 8, 8);
            au8_data[1] = (byte)HelperFuntions.GetBits(Service, 0, 8);
            au8_data[2] = 0x01;
            au8_data[3] = (byte)ds.Count();
            ds.CopyTo(au8_data, 4);

            // Loops until boSimulate is cleared. Each pass sends up to 4096 cycles of PDOut
            // frames, then calls buttonRefresh_Click on this thread to show and reset the error
            // counts.
            while (boSimulate == true)
            {
                // Progress threshold in percent, restarted each pass. It advances by 10 each time
                // it is shown.
                int iDebugDisplaEevent = 10;
                for (int i = 0; i < u16Time; i++)
                {
                    if (boSimulate == false) break;
                    // The data byte grows by one each cycle and wraps from 255 to 0. It goes to
                    // every port, so all ports see the same value in a cycle.
                    ds[0] += 1;
                    ds.CopyTo(au8_data, 4);
                    for (int j = 1; j <= iMaxNumberOfPorts; j++)
                    {
                        if (boSimulate == false) break;
                        if (asuPortMapping[j - 1].boPortConnected == true)
                        {
                            // Each connected port gets its own PDOut call, and a failure counts
                            // only against that port.
                            if (coLib_m.PDOut(j, au8_data) != IOL_EErrorType.IOL_E_NO_ERROR)
                            {
                                iServiceError[j - 1]++;
                            }
                        }
                    }

                    // The cycle time is read every cycle, so changing it while running takes
                    // effect at once. Allowed values are 10..5000 ms.
                    Thread.Sleep(Convert.ToInt32(simCycleTime_Select.Value));
                    // show every 10%
                    if (((100 * i) / u16Time) >= ((iDebugDisplaEevent - 1)))
                    {
                        // A step shows when (100·i)/4096 reaches threshold - 1 in integer math.
                        // For example, 10% first shows at i = 369 and 100% at i = 4056. Invoke
                        // waits, so the text uses the threshold before the += 10.
                        textBoxStatus.Invoke((MethodInvoker)(() => textBoxStatus.Clear()));
                        textBoxStatus.Invoke((MethodInvoker)(() => textBoxStatus.Text = iDebugDisplaEevent.ToString() + "%"));
                        iDebugDisplaEevent += 10;
                    }
                }
                // refresh GUI
                buttonRefresh_Click(this, null);
                Thread.Sleep(10);
            }
            textBoxStatus.Invoke((MethodInvoker)(() => textBoxStatus.Clear()));
            textBoxStatus.Invoke((MethodInvoker)(() => textBoxStatus.Text = "Simulation stopped"));
            
        }

        private void vDataSimulationMultiPort()
        {
            const UInt16 u16Time = 4096;
            // Counted once at thread start, so the frame size is fixed for the whole run.
            int iActivePorts = 0;
            byte[] au8_data;

            // Unlike the single-port worker, the service ID here is a literal, not an
            // IOLM_SMI_EArgBlockID value.
            UInt16 Service = 0xB003;

            // show status
            textBoxStatus.Invoke((MethodInvoker)(() => textBoxStatus.Clear()));
            textBoxStatus.Invoke((MethodInvoker)(() => textBoxStatus.Text = "Simulation started"));

            // initialize data array
            for (int i = 1; i <= iMaxNumberOfPorts; i++)
            {
                // Counts connected ports to size the frame, one 4-byte record per port.
                if (asuPortMapping[i - 1].boPortConnected == true)
                {
                    iActivePorts++;
                }
            }
            // Two service-ID bytes, then the records. For example, three connected ports give 14
            // bytes.
            au8_data = new byte[2 + (iActivePorts * 4)];
            au8_data[0] = (byte)HelperFuntions.GetBits(Service, 8, 8);
            au8_data[1] = (byte)HelperFuntions.GetBits(Service, 0, 8);


            // begin cyclic data service request
            UInt16 u16DataCnt = 0;
            while (boSimulate == true)
            {
                int iDebugDisplaEevent = 10;
                for (int u16Cyc = 0; u16Cyc < u16Time; u16Cyc++)
                {
                    if (boSimulate == false) break;
                    /* prepare data for PDOut*/
                    int iIdx = 0;
                    // Records are packed in port order with no gaps. With ports 1, 3 and 4
                    // connected, port 3's record is at bytes 6..9.
                    for (int u8PortNr = 1; u8PortNr <= iMaxNumberOfPorts; u8PortNr++)
                    {
                        if (boSimulate == false) break;

                        if (asuPortMapping[u8PortNr - 1].boPortConnected == true)
                        {
                            // Each record holds the port number, 0x01, 0x01 and the counter's low
                            // byte.
                            au8_data[2 + (4 * iIdx)] = (byte)u8PortNr;    // Port Nr
                            au8_data[3 + (4 * iIdx)] = 0x01;				// len M-Seq
                            au8_data[4 + (4 * iIdx)] = 0x01;    			// len PDOut data
                            // Only the low byte of the counter is sent, so the value repeats every
                            // 256 cycles.
                            au8_data[5 + (4 * iIdx)] = (byte)u16DataCnt;	// counter
                            iIdx++;
                        }
                    }
                    // The whole frame goes in one call with port 0. One failure therefore adds one
                    // to every connected port's count.
                    if (coLib_m.PDOut(0, au8_data) != IOL_EErrorType.IOL_E_NO_ERROR)
                    {
                        for (int i = 1; i <= iMaxNumberOfPorts; i++)
                        {
                            if (asuPortMapping[i - 1].boPortConnected == true)
                            {
                                iServiceError[i - 1]++;
                            }
                        }
                    }

                    u16DataCnt++;
                    // Cycle time, progress display and end-of-pass refresh work as in
                    // vDataSimulation.
                    Thread.Sleep(Convert.ToInt32(simCycleTime_Select.Value));
                    // show every 10%
                    if (((100 * u16Cyc) / u16Time) >= ((iDebugDisplaEevent - 1)))
                    {

                        textBoxStatus.Invoke((MethodInvoker)(() => textBoxStatus.Clear()));
                        textBoxStatus.Invoke((MethodInvoker)(() => textBoxStatus.Text = iDebugDisplaEevent.ToString() + "%"));
                        iDebugDisplaEevent += 10;
                    }
                }
                // refresh GUI
                buttonRefresh_Click(this, null);
                Thread.Sleep(10);

            }// end cyclic request

            textBoxStatus.Invoke((MethodInvoker)(() => textBoxStatus.Clear()));
            textBoxStatus.Invoke((MethodInvoker)(() => textBoxStatus.Text = "Simulation stopped"));

        }

        /// <summary>
        /// Sends command 7 with frequency offset, TX power and pattern byte to the first port of
        /// the selected track. The reply code comes back in testmode[0].
        /// </summary>
        private void testTX_btn_Click(object sender, EventArgs e)
        {
            IOL_EErrorType eError;
            // Track 1..5 maps to port 1, 3, 5, 7 or 9.
            int port = (((int)numericUpDownTrack.Value - 1) * PORT_IN_TRACK) + 1;
            // The value is an offset from 2400, so 2440 sends 40. The allowed range 2400..2483
            // keeps it within 0..83.
            int frequency = (int)freqSelect.Value - 2400;

            byte[] testmode = new byte[4];
            // Command byte 7. It is the first byte sent and is replaced by the reply code.
            testmode[0] = 7;
            testmode[1] = (byte)frequency;
            testmode[2] = (byte)TXPowerSelect.Value;
            // Pattern byte follows the drop-down order 0x00, 0xFF, 0x55, PN9. Any other index
            // falls back to 0x55.
            switch (preambleSelect.SelectedIndex)
            {
                case 0:
                    testmode[3] = 0x00;
                    break;
                case 1:
                    testmode[3] = 0xFF;
                    break;
                case 2:
                    testmode[3] = 0x55;
                    break;
                case 3:
                    // The entry labelled PN9 sends 0xAA.
                    testmode[3] = 0xAA;
                    break;
                default:
                    testmode[3] = 0x55;
                    break;
            }

            // Settings returns the transport result, and the master's own result overwrites
            // testmode[0]. Both must report no error for the mode to count as active.
            eError = coLib_m.Settings(port, ref testmode);
            if (eError == IOL_EErrorType.IOL_E_NO_ERROR)
            {
                IOL_EErrorInfo eErrorInfo = (IOL_EErrorInfo)testmode[0];
                if (eErrorInfo == IOL_EErrorInfo.IOL_EInfo_NO_ERROR)
                {
                    textBoxStatus.Invoke((MethodInvoker)(() => textBoxStatus.Clear()));
                    textBoxStatus.Invoke((MethodInvoker)(() => textBoxStatus.Text = "Continuous TX test mode is active"));
                }
                else
                {
                    log_richTextBox_m.AppendText("Failed with Error " + eErrorInfo.ToString() + "\n");
                    textBoxStatus.Invoke((MethodInvoker)(() => textBoxStatus.Clear()));
                    textBoxStatus.Invoke((MethodInvoker)(() => textBoxStatus.Text = "Continuous TX test mode couldn't be started"));
                }
            }
            else
            {
                log_richTextBox_m.AppendText("Failed with Error " + eError.ToString() + "\n");
                textBoxStatus.Invoke((MethodInvoker)(() => textBoxStatus.Clear()));
                textBoxStatus.Invoke((MethodInvoker)(() => textBoxStatus.Text = "Continuous TX test mode couldn't be started"));
            }
        }

        /// <summary>
        /// Same flow as Test TX with command 6, sending only the frequency offset.
        /// </summary>
        private void testRX_btn_Click(object sender, EventArgs e)
        {
            IOL_EErrorType eError;
            int port = (((int)numericUpDownTrack.Value - 1) * PORT_IN_TRACK) + 1;
            int frequency = (int)freqSelect.Value - 2400;

            byte[] testmode = new byte[2];
            testmode[0] = 6;
            testmode[1] = (byte)frequency;
            eError = coLib_m.Settings(port, ref testmode);
            if (eError == IOL_EErrorType.IOL_E_NO_ERROR)
            {
                IOL_EErrorInfo eErrorInfo = (IOL_EErrorInfo)testmode[0];
                if (eErrorInfo == IOL_EErrorInfo.IOL_EInfo_NO_ERROR)
                {
                    textBoxStatus.Invoke((MethodInvoker)(() => textBoxStatus.Clear()));
                    textBoxStatus.Invoke((MethodInvoker)(() => textBoxStatus.Text = "Continuous RX test mode is active"));
                }
                else
                {
                    log_richTextBox_m.AppendText("Failed with Error " + eErrorInfo.ToString() + "\n");
                    textBoxStatus.Invoke((MethodInvoker)(() => textBoxStatus.Clear()));
                    textBoxStatus.Invoke((MethodInvoker)(() => textBoxStatus.Text = "Continuous RX test mode couldn't be started"));
                }
            }
            else
            {
                log_richTextBox_m.AppendText("Failed with Error " + eError.ToString() + "\n");
                textBoxStatus.Invoke((MethodInvoker)(() => textBoxStatus.Clear()));
                textBoxStatus.Invoke((MethodInvoker)(() => textBoxStatus.Text = "Continuous RX test mode couldn't be started"));
            }
        }

        /// <summary>
        /// Command 9 goes to port 0 rather than to a track's port. Only the transport result is
        /// checked, not a reply byte.
        /// </summary>
        private void reset_btn_Click(object sender, EventArgs e)
        {
            IOL_EErrorType eError;

            byte[] testmode = new byte[1];
            testmode[0] = 9;

            eError = coLib_m.Settings(0, ref testmode);
            if (eError == IOL_EErrorType.IOL_E_NO_ERROR)
            {
                textBoxStatus.Invoke((MethodInvoker)(() => textBoxStatus.Clear()));
                textBoxStatus.Invoke((MethodInvoker)(() => textBoxStatus.Text = "Reset Master"));
            }
            else
            {
                log_richTextBox_m.AppendText("Failed with Error " + eError.ToString() + "\n");
                textBoxStatus.Invoke((MethodInvoker)(() => textBoxStatus.Clear()));
                textBoxStatus.Invoke((MethodInvoker)(() => textBoxStatus.Text = "Reject reset"));
            }
        }

        /// <summary>
        /// Same flow as Test RX with command 8 and the frequency offset.
        /// </summary>
        private void singleFreq_btn_Click(object sender, EventArgs e)
        {
            IOL_EErrorType eError;
            int port = (((int)numericUpDownTrack.Value - 1) * PORT_IN_TRACK) + 1;
            int frequency = (int)freqSelect.Value - 2400;

            byte[] testmode = new byte[2];
            testmode[0] = 8;
            testmode[1] = (byte)frequency;

            eError = coLib_m.Settings(port, ref testmode);
            if (eError == IOL_EErrorType.IOL_E_NO_ERROR)
            {
                IOL_EErrorInfo eErrorInfo = (IOL_EErrorInfo)testmode[0];
                if (eErrorInfo == IOL_EErrorInfo.IOL_EInfo_NO_ERROR)
                {
                    textBoxStatus.Invoke((MethodInvoker)(() => textBoxStatus.Clear()));
                    textBoxStatus.Invoke((MethodInvoker)(() => textBoxStatus.Text = "Single frequency mode is active"));
                }
                else
                {
                    log_richTextBox_m.AppendText("Failed with Error " + eErrorInfo.ToString() + "\n");
                    textBoxStatus.Invoke((MethodInvoker)(() => textBoxStatus.Clear()));
                    textBoxStatus.Invoke((MethodInvoker)(() => textBoxStatus.Text = "Single frequency mode couldn't be started"));
                }
            }
            else
            {
                log_richTextBox_m.AppendText("Failed with Error " + eError.ToString() + "\n");
                textBoxStatus.Invoke((MethodInvoker)(() => textBoxStatus.Clear()));
                textBoxStatus.Invoke((MethodInvoker)(() => textBoxStatus.Text = "Single frequency mode couldn't be started"));
            }
        }

        /// <summary>
        /// The status shows " Set Antenna gain " first. It changes only if Settings fails, and no
        /// reply byte is checked.
        /// </summary>
        private void setGain_btn_Click(object sender, EventArgs e)
        {
            textBoxStatus.Invoke((MethodInvoker)(() => textBoxStatus.Clear()));
            textBoxStatus.Invoke((MethodInvoker)(() => textBoxStatus.Text = " Set Antenna gain "));

            int port = (((int)numericUpDownTrack.Value - 1) * PORT_IN_TRACK) + 1;
            byte[] testmode = new byte[2];
            IOL_EErrorType eError;
            testmode[0] = 10;
            // Gain -10..17 is sent as two's complement; for example, -3 becomes 0xFD.
            testmode[1] = (byte)(sbyte)AntennaGain_NumericUpDown.Value;
            eError = coLib_m.Settings(port, ref testmode);

            if (eError != IOL_EErrorType.IOL_E_NO_ERROR)
            {
                textBoxStatus.Invoke((MethodInvoker)(() => textBoxStatus.Clear()));
                textBoxStatus.Invoke((MethodInvoker)(() => textBoxStatus.Text = "Antenna Gain set failed with error " + eError.ToString()));
            }

        }

        /// <summary>
        /// Reads the temperature page from the selected track's first port. The reply replaces the
        /// one-byte request array.
        /// </summary>
        private void button_ReadTemp_Click(object sender, EventArgs e)
        {
            int i32Track = (int)numericUpDownTrack.Value;
            sbyte s8Temperature = 0;

            textBoxStatus.Invoke((MethodInvoker)(() => textBoxStatus.Clear()));
            textBoxStatus.Invoke((MethodInvoker)(() => textBoxStatus.Text = "Read Track " + i32Track.ToString() + " Temperature."));
            int port = ((((int)numericUpDownTrack.Value) - 1) * PORT_IN_TRACK) + 1;
            byte[] testmode = {(byte)IOLM_SMI_EParamPageType.IOLM_SMI_PARAMPAGE_TRACK_TEMPERATURE};
            IOL_EErrorType eError = coLib_m.Settings(port, ref testmode);

            // Success requires exactly one reply byte. Any other length counts as failure even
            // without an error code.
            if ((eError == IOL_EErrorType.IOL_E_NO_ERROR) && (testmode.Length == 1))
            {
                // The byte is read as signed degrees; for example, 0xF6 shows -10°C.
                s8Temperature = (sbyte)testmode[0];
                textBoxStatus.Invoke((MethodInvoker)(() => textBoxStatus.Clear()));
                textBoxStatus.Invoke((MethodInvoker)(() => textBoxStatus.Text = "Track " + i32Track.ToString() + " Temperature is " + s8Temperature.ToString() + "°C."));
            }
            else
            {
                textBoxStatus.Invoke((MethodInvoker)(() => textBoxStatus.Clear()));
                textBoxStatus.Invoke((MethodInvoker)(() => textBoxStatus.Text = "Read Track " + i32Track.ToString() + " Temperature failed" ));
            }
        }
    }

}
