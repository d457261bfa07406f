/*
 * Main window logic for a desktop tool that talks to an IO-Link master through one shared SMI
 * library object, over TCP, UDP or a serial/USB port. A connect handler opens the link and calls
 * SetupSmiLib, which registers the event callbacks, reads the master identification and hands it
 * to SetControlEnabled. SetControlEnabled classifies the master as wired, safety or wireless,
 * probes the wireless SMI version and rebuilds the tab strip from pages that MainForm_Load built
 * once. Every child view shares the library object, the log box and printArgBlock, which renders
 * any returned argument block as text. The other handlers list chips, update firmware, reset
 * chips, and export or import master and port configuration as semicolon-separated text, and all
 * of them depend on the flags and port count set while connecting.
 */
using System;
using System.IO.Ports;
using System.Net;
using System.Windows.Forms;
using IOLM_SMI;

namespace IOLW_Master_GUI
{
    public partial class MainForm : Form 
    {
        /// <summary>
        /// Views are created once in MainForm_Load and kept for the form's lifetime. Only their tab
        /// pages are added to or removed from the tab control, so the same view objects are reused
        /// across disconnects and reconnects.
        /// </summary>
        private PortConfigStd_View coPortCfgStd_m;
        private FS_ProcessData_View coFSProcessData_m;
        private mCommandTest_View coMCommandTestView_m;
        private PortConfigWireless_View coPortCfgWireless_m;
        private PortConfigWirelessV113_View coPortCfgWirelessV113_m;
        private Track_View coTrackView_m;
        private WMasterConfigV113_View coWMasterConfigV113View_m;
        private ProcessData_View coProcessData_m;
        private RequestData_View coOnRequestData_m;
        private IsduParam_View coIsduParam_m;
     
        private Event_View coEvents_m;

        /// <summary>
        /// The member names of this enum are written as text into the second line of an export file
        /// and compared by name on import. Renaming a member makes files exported earlier fail the
        /// storage type check.
        /// </summary>
        private enum ECSVStorageType
        {
            eCSVStorageType_NONE = 0,
            eCSVStorageType_Master_V1_1_3 = 1,
            eCSVStorageType_Safety_Master_V1_1_3 = 2,
            eCSVStorageType_Wireless_Master_V1_1_3 = 3
        }

        /// <summary>
        /// Identification of the connected master. SetupSmiLib sets it after a successful read and
        /// vDisconnect_device clears it. SetControlEnabled reads it to decide the master type, so
        /// while it is null every type flag stays false and only the General tab is shown.
        /// </summary>
        ArgBlockMasterIdent coMasterIdent_m = null;

        
        /// <summary>
        /// Pages built once in MainForm_Load but not added to the tab control there.
        /// SetControlEnabled clears the tab control and adds back whichever of these fit the
        /// connected master. coTabMain_m holds the designer's General page, so it can be re-added
        /// first after each clear.
        /// </summary>
        TabPage coTabProcessdata_m = null;
        TabPage coTabFsProcessdata_m = null;
        TabPage coTabOnReqData_m = null;
        TabPage coTabIsduParam_m = null;
        TabPage coTabEvent_m = null;    
        TabPage coTabTrack_m = null;    
        TabPage coTabWMasterConfigV113_m = null;
        TabPage coTabPortConfig_m = null;
        TabPage coTabWPortConfig_m = null;
        TabPage coTabWPortConfigV113_m = null;
        TabPage coTabDiag_m = null;
        TabPage coTabDiagV113_m = null;
        TabPage coTabMain_m = null;
        TabPage coTabTISTest_m = null;
        TabPage coTabAHTTest_m = null;
        TabPage coTabmCommandTest_m = null;

        /// <summary>
        /// Port count taken from the last MasterIdent block that printArgBlock handled. The export
        /// loop, the port range check in boSetPortConf and the track count in button_WModID all
        /// read it. vDisconnect_device does not reset it.
        /// </summary>
        public byte u8MaxNumberOfPorts_g = 0;
        /// <summary>
        /// Master kind flags, recomputed from coMasterIdent_m at the start of every
        /// SetControlEnabled call. At most one of boWired and boWireless is true, and boSafety is
        /// only set together with boWired.
        /// </summary>
        bool boWired = false;
        bool boWireless = false;
        bool boSafety = false;

        /// <summary>
        /// Wireless SMI protocol flags set by CheckSMIVersion. printArgBlock picks its switch by
        /// the V1.1.3 flag, and SetControlEnabled picks tabs and scan callbacks by it. Both are
        /// cleared in vDisconnect_device. CheckSMIVersion sets the V1.1 flag only to true, and sets
        /// the V1.1.3 flag to false only when the user declines it.
        /// </summary>
        Boolean boWirelessSmiV113Ok_g = false;
        Boolean boWirelessSmiV110Ok_g = false;

        /// <summary>
        /// Decides which storage type line the export writes and which one the import accepts.
        /// SetControlEnabled resets it to NONE before deriving it from the master type, and NONE
        /// stops both export and import before any file dialog opens.
        /// </summary>
        private ECSVStorageType eStorageType_g = ECSVStorageType.eCSVStorageType_NONE;

        /// <summary>
        /// Builds the designer controls, offers two preset Ethernet addresses and prepares the chip
        /// list. No connection is opened here; that waits for one of the connect buttons.
        /// </summary>
        public MainForm()
        {
            InitializeComponent();

            // The IP combo keeps the default editable drop-down style, so these preset addresses
            // are only suggestions. connect_button_Click parses whatever text the box holds when
            // it is pressed.
            IP_comboBox.Items.Add("192.168.20.44");
            IP_comboBox.Items.Add("192.168.0.5");
            IP_comboBox.SelectedIndex = 0;

            // With HideSelection off, the rich text box keeps its caret visible without focus, so
            // text appended by AppendText scrolls into view even while another control has focus.
            log_richTextBox.HideSelection = false;
            // Creates the chip list columns up front, so the header row is visible before any
            // hardware info has been requested.
            ReInitListView(listViewChipsInfos);
        }

        /// <summary>
        /// Finalizer that unregisters the log, port event, device event and both track scan
        /// callbacks by passing null, then closes the library connection. The scan status callback
        /// that SetControlEnabled registers is not among the ones reset here.
        /// </summary>
        ~MainForm()
        {
            coLib.SetLogCallback(null);
            coLib.SetPortEventCallback(null);
            coLib.SetDeviceEventCallback(null);
            coLib.SetTrackScanEndCallback(null);
            coLib.SetTrackScanResultCallback(null);

            coLib.Close();
        }

        /// <summary>
        /// Returns the port count from the last master identification. It stays 0 until an
        /// identification block has passed through printArgBlock.
        /// </summary>
        public byte getMaxNumOfPorts()
        {
            return u8MaxNumberOfPorts_g;
        }

        //*************************************
        private void ReInitListView(ListView ListView_p)
        {
            // Clear drops both the items and the column headers, so the columns are added again
            // below. The firmware update and reset handlers take an empty item list to mean that
            // hardware info has not been read yet.
            ListView_p.Clear();

            // Set view to details
            ListView_p.View = View.Details;
            // Disallow the user from editing item text
            ListView_p.LabelEdit = false;
           // Allow the user to rearrange columns, 
            ListView_p.AllowColumnReorder = false;
           // Select the entire row when an item is selected
            ListView_p.FullRowSelect = true;
            // Display grid lines
            ListView_p.GridLines = true;
            // Do not allow multiple selection
            ListView_p.MultiSelect = false;

            // Create columns for the items and subitems. Width of Headline is set here.
            ListView_p.Columns.Add("Chip No", 50, HorizontalAlignment.Left);
            // Column 0 receives the chip index used for firmware update and reset. Column 1 is the
            // text shown in their confirmation prompts. Columns 2 to 5 receive the version fields
            // of the stack information block in buttonGetBoardInfo_Click.
            ListView_p.Columns.Add("Dortazo Chip ID", 90, HorizontalAlignment.Left);
            ListView_p.Columns.Add("Major Revision", 90, HorizontalAlignment.Left);
            ListView_p.Columns.Add("Minor Revision", 90, HorizontalAlignment.Left);
            ListView_p.Columns.Add("FW Revision", 80, HorizontalAlignment.Left);
            ListView_p.Columns.Add("Hardware Revision", 110, HorizontalAlignment.Left);
        }

        //*************************************
        private void MainForm_Load(object sender, EventArgs e)
        {
            // setup main tab
            coTabMain_m = TabControl_Main.TabPages[0];

            //
            // setup std port config tab
            //
            coPortCfgStd_m = new PortConfigStd_View();
            // Each view below follows the same pattern. It is docked to fill, wrapped in a new
            // TabPage that is stored but not yet shown, and given the shared library object and
            // log box. Views that have a printArgBlock delegate also get this form's
            // printArgBlock, so every view logs argument blocks the same way. The designer's
            // General page is kept first so SetControlEnabled can restore it.
            coPortCfgStd_m.Dock = DockStyle.Fill;
            TabPage newTab = new TabPage();
            newTab.Controls.Add(coPortCfgStd_m);
            newTab.Text = "Std Port Config";
            coTabPortConfig_m = newTab;
            coPortCfgStd_m.coLib_m = coLib;
            coPortCfgStd_m.log_richTextBox_m = log_richTextBox;
            // The delegate routes argument block printing through this form, so the output of
            // every view follows the SMI version flag held here.
            coPortCfgStd_m.printArgBlock_m = new PortConfigStd_View.printArgBlockDel_m(this.printArgBlock);
            //
            // setup W port config tab
            //
            coPortCfgWireless_m = new PortConfigWireless_View();
            coPortCfgWireless_m.Dock = DockStyle.Fill;
            newTab = new TabPage();
            newTab.Controls.Add(coPortCfgWireless_m);
            newTab.Text = "Wireless Port Config";
            coTabWPortConfig_m = newTab;
            coPortCfgWireless_m.coLib_m = coLib;
            coPortCfgWireless_m.log_richTextBox_m = log_richTextBox;
            coPortCfgWireless_m.printArgBlock_m = new PortConfigWireless_View.printArgBlockDel_m(this.printArgBlock);

            //
            // setup W port config tab V113
            //
            coPortCfgWirelessV113_m = new PortConfigWirelessV113_View();
            coPortCfgWirelessV113_m.Dock = DockStyle.Fill;
            newTab = new TabPage();
            newTab.Controls.Add(coPortCfgWirelessV113_m);
            newTab.Text = "Wireless Port Config V113";
            // Both wireless port configuration pages are built. SetControlEnabled shows either
            // this V1.1.3 page or the older one, never both, depending on boWirelessSmiV113Ok_g.
            coTabWPortConfigV113_m = newTab;
            coPortCfgWirelessV113_m.coLib_m = coLib;
            coPortCfgWirelessV113_m.log_richTextBox_m = log_richTextBox;
            coPortCfgWirelessV113_m.printArgBlock_m = new PortConfigWirelessV113_View.printArgBlockDel_m(this.printArgBlock);

            //
            // setup track config tab
            //
            coTrackView_m = new Track_View();
            coTrackView_m.Dock = DockStyle.Fill;
            newTab = new TabPage();
            newTab.Controls.Add(coTrackView_m);
            newTab.Text = "Track Config";
            // SetupSmiLib registers the scan result and scan end handlers of the track view with
            // the library. SetControlEnabled registers them again when a wireless master uses SMI
            // V1.1.
            coTabTrack_m = newTab;
            coTrackView_m.coLib_m = coLib;
            coTrackView_m.log_richTextBox_m = log_richTextBox;
            coTrackView_m.printArgBlock_m = new Track_View.printArgBlockDel_m(this.printArgBlock);
            //
            // setup W Master Config V113 View
            //
            coWMasterConfigV113View_m = new WMasterConfigV113_View();
            coWMasterConfigV113View_m.Dock = DockStyle.Fill;
            newTab = new TabPage();
            newTab.Controls.Add(coWMasterConfigV113View_m);
            newTab.Text = "W-Master Config and Scan";
            // CheckSMIVersion calls UpdateMasterConfigView on this view, and SetControlEnabled
            // registers its ScanStatus handler. Both happen only after a connect, which the user
            // can start only once Load has run, so the view exists by then.
            coTabWMasterConfigV113_m = newTab;            
            coWMasterConfigV113View_m.coLib_m = coLib;
            coWMasterConfigV113View_m.log_richTextBox_m = log_richTextBox;
            coWMasterConfigV113View_m.printArgBlock_m = new WMasterConfigV113_View.printArgBlockDel_m(this.printArgBlock);

            //
            // setup Process Data tab
            //
            coProcessData_m = new ProcessData_View();
            coProcessData_m.Dock = DockStyle.Fill;
            newTab = new TabPage();
            newTab.Controls.Add(coProcessData_m);
            newTab.Text = "Process Data";
            coTabProcessdata_m = newTab;            
            coProcessData_m.coLib_m = coLib;
            coProcessData_m.log_richTextBox_m = log_richTextBox;
            coProcessData_m.printArgBlock_m = new ProcessData_View.printArgBlockDel_m(this.printArgBlock);
            //
            // setup FS Process Data tab
            //
            coFSProcessData_m = new FS_ProcessData_View();
            coFSProcessData_m.Dock = DockStyle.Fill;
            newTab = new TabPage();
            newTab.Controls.Add(coFSProcessData_m);
            newTab.Text = "FS Process Data";
            // This page is added to the tab control only for safety masters. In that case
            // SetControlEnabled also switches the std port config view into safety mode.
            coTabFsProcessdata_m = newTab;
            coFSProcessData_m.coLib_m = coLib;
            coFSProcessData_m.log_richTextBox_m = log_richTextBox;
            coFSProcessData_m.printArgBlock_m = new FS_ProcessData_View.printArgBlockDel_m(this.printArgBlock);
            //
            // setup On Request tab
            //
            coOnRequestData_m = new RequestData_View();
            coOnRequestData_m.Dock = DockStyle.Fill;
            newTab = new TabPage();
            newTab.Controls.Add(coOnRequestData_m);
            newTab.Text = "On Request Data";
            coTabOnReqData_m = newTab;
            coOnRequestData_m.coLib_m = coLib;
            coOnRequestData_m.log_richTextBox_m = log_richTextBox;
            coOnRequestData_m.printArgBlock_m = new RequestData_View.printArgBlockDel_m(this.printArgBlock);
            //
            // setup isdu tab
            //
            coIsduParam_m = new IsduParam_View();
            coIsduParam_m.Dock = DockStyle.Fill;
            newTab = new TabPage();
            newTab.Controls.Add(coIsduParam_m);
            newTab.Text = "ISDU Request Data";
            coTabIsduParam_m = newTab;
            // link isdu form to port config form, isdu view can be activated via pde
            coPortCfgStd_m.SetIsduParamView(coIsduParam_m);
            coPortCfgWireless_m.SetIsduParamView(coIsduParam_m);
            coPortCfgWirelessV113_m.SetIsduParamView(coIsduParam_m);
            //
            // setup Events tab
            //
            coEvents_m = new Event_View();
            coEvents_m.Dock = DockStyle.Fill;
            newTab = new TabPage();
            newTab.Controls.Add(coEvents_m);
            newTab.Text = "Events";
            // Device and port events reach this view through its DeviceEvent and PortEvent
            // handlers, which SetupSmiLib registers with the library on every connect.
            coTabEvent_m = newTab;
            coEvents_m.coLib_m = coLib;
            coEvents_m.log_richTextBox_m = log_richTextBox;
            coEvents_m.printArgBlock_m = new Event_View.printArgBlockDel_m(this.printArgBlock);
            //
            // setup mCommandTestView tab
            //
            coMCommandTestView_m = new mCommandTest_View();
            newTab = new TabPage();
            newTab.Controls.Add(coMCommandTestView_m);
            newTab.Text = "Device Reset Testing";
            coMCommandTestView_m.coLib_m = coLib;
            coMCommandTestView_m.log_richTextBox_m = log_richTextBox;
            // This page and the AHT test page are added only for wireless masters, after the pages
            // common to all master kinds.
            coTabmCommandTest_m = newTab;
            //
            // setup Diagnosis tab
            //
            Diag_View coDiag = new Diag_View();
            coDiag.Dock = DockStyle.Fill;
            newTab = new TabPage();
            newTab.Controls.Add(coDiag);
            newTab.Text = "Diagnosis";
            coTabDiag_m = newTab;
            coDiag.coLib_m = coLib;
            coDiag.log_richTextBox_m = log_richTextBox;
            //
            // setup Diagnosis V113 tab
            //
            DiagV113_View coDiagV113 = new DiagV113_View();
            coDiagV113.Dock = DockStyle.Fill;
            newTab = new TabPage();
            newTab.Controls.Add(coDiagV113);
            newTab.Text = "Diagnosis V113";
            coTabDiagV113_m = newTab;
            coDiagV113.coLib_m = coLib;
            coDiagV113.log_richTextBox_m = log_richTextBox;
            //
            // setup TIS Test tab
            //
            TISTest_View coTISTest = new TISTest_View();
            coTISTest.Dock = DockStyle.Fill;
            newTab = new TabPage();
            newTab.Controls.Add(coTISTest);
            newTab.Text = "TIS Test";
            coTabTISTest_m = newTab;
            coTISTest.coLib_m = coLib;
            coTISTest.log_richTextBox_m = log_richTextBox;
            //
            // setup AHT Test tab
            //
            AHTTest_View coAHTTest = new AHTTest_View();
            coAHTTest.Dock = DockStyle.Fill;
            newTab = new TabPage();
            newTab.Controls.Add(coAHTTest);
            newTab.Text = "AHT Test";
            coTabAHTTest_m = newTab;
            coAHTTest.coLib_m = coLib;
            coAHTTest.log_richTextBox_m = log_richTextBox;

            // No master is identified yet, so this call leaves only the General tab in place and
            // hides the master config, other, board info and import/export group boxes.
            SetControlEnabled(false);


            // Resets the block list to ten zero bytes in the spaced hex form that
            // SetMasterConfig_button_Click requires, which is 29 characters long.
            BlockList_textBox.Text = "00 00 00 00 00 00 00 00 00 00";
        }

        //*************************************
        private void connect_button_Click(object sender_p, EventArgs e_p)
        {
            // If IPAddress.Parse rejects the text, the FormatException message is logged and the
            // handler returns before any open attempt, so coIp is only used after a successful
            // parse.
            IPAddress coIp = IPAddress.Any;
            string strIBaseIP = IP_comboBox.Text.ToString();
            Int32 u32Port = Convert.ToUInt16(port_numericUpDown.Value);
            try
            {
                coIp = IPAddress.Parse(strIBaseIP);
            }
            catch (FormatException exy)
            {
                log_richTextBox.AppendText(exy.Message);
                return;
            }

            // The || short-circuits: UDP is tried only when OpenTCP returns false, and both
            // attempts use the same address and port.
            if (coLib.OpenTCP(coIp, (ushort)u32Port) || coLib.OpenUDP(coIp, (ushort)u32Port))
            {
                // Only after an open succeeds does SetupSmiLib register the callbacks and identify
                // the master.
                SetupSmiLib();
            }
            else
            {
                log_richTextBox.AppendText("Connect failed!\n");
            }
        }

        //*************************************
        public void printArgBlock(ArgBlock coArgBlock_p)
        {
            // Writes every field of an argument block to the shared log. The SMI version flag
            // picks one of two switch statements. The V1.1.3 switch knows the V1.1.3 wireless port
            // config, port status and track status blocks. The other switch knows the V1.1
            // wireless port config, port status, track config and track status blocks. Blocks of
            // the other generation fall through to the unknown ID message. Master identification,
            // authenticity, wired and safety blocks print the same way in both switches.
            ArgBlockMasterIdent    coMasterIdent;
            ArgBlockFSCPAuthenticity coFSCPAutenticity;
            ArgBlockPortConfigList coPortConfig;
            ArgBlockFSPortConfigList coFSPortConfig;
            ArgBlockWPortConfigList coWPortConfig;
            ArgBlockWPortConfigListV113 coWPortConfigV113;
            ArgBlockPortStatusList coPortStatusList;
            ArgBlockWPortStatusList coWPortStatusList;
            ArgBlockWPortStatusListV113 coWPortStatusListV113;
            ArgBlockFSPortStatusList coFSPortStatusList;
            ArgBlockWMasterConfig coWMasterConfig;
            ArgBlockWMasterConfigV113 coWMasterConfigV113;
            ArgBlockWTrackConfigList coWTrackConfigList;
            ArgBlockWTrackStatusList coWTrackStatusListV110;
            ArgBlockWTrackStatusListV113 coWTrackStatusListV113;


            // The runtime type is tested before the ID switch, so an empty block never reaches the
            // casts below. Its message is written without a trailing newline.
            if (coArgBlock_p.GetType() == typeof(ArgBlockEmpty))
            {
                log_richTextBox.AppendText("Empty ArgBlock received");
                return;
            }

            // Each case trusts eArgBlockID and casts to the matching class. The block must really
            // be of that class, or the cast throws InvalidCastException instead of printing.
            if (boWirelessSmiV113Ok_g == true)
            {
                switch (coArgBlock_p.eArgBlockID)
                {
                    case IOLM_SMI_EArgBlockID.eArgBlockID_MasterIdent:
                        coMasterIdent = (ArgBlockMasterIdent)coArgBlock_p;
                        log_richTextBox.AppendText("   ArgBlockID:     " + coMasterIdent.eArgBlockID + "\n");
                        log_richTextBox.AppendText("   VendorID:       " + coMasterIdent.u16VendorID + "\n");
                        log_richTextBox.AppendText("   MasterID:       " + coMasterIdent.u32MasterID + "\n");
                        log_richTextBox.AppendText("   Master-Type:    " + coMasterIdent.eMasterType + "\n");

                        log_richTextBox.AppendText("   Feature_1:");
                        log_richTextBox.AppendText("      DeviceParBatch ");
                        if (coMasterIdent.DeviceParBatch == true)
                            log_richTextBox.AppendText("supported\n");
                        else
                            log_richTextBox.AppendText("not supported\n");

                        log_richTextBox.AppendText("                   PortPowerOffOn ");
                        if (coMasterIdent.PortPowerOffOn == true)
                            log_richTextBox.AppendText("supported\n");
                        else
                            log_richTextBox.AppendText("not supported\n");
                   
                        log_richTextBox.AppendText("   Features_2:     reserved for future use (" + coMasterIdent.u8Features_2  + ")\n");
                        log_richTextBox.AppendText("   MaxNumOfPorts:  " + coMasterIdent.u8MaxNumberOfPorts + "\n");
                        // Storing the port count here is what later code relies on. SetupSmiLib
                        // passes the identification through this method, so printing it is also
                        // how the count gets set.
                        u8MaxNumberOfPorts_g = coMasterIdent.u8MaxNumberOfPorts;
                        log_richTextBox.AppendText("   PortTypes:");
                        // One line per port. The first follows the PortTypes label directly and
                        // later ones are indented to line up under it. Each byte is cast to the
                        // port type enum, so a value without a named member prints as its number.
                        for (int iIndex = 0; iIndex < coMasterIdent.u8MaxNumberOfPorts; iIndex++)
                        {
                            if (iIndex > 0)
                                log_richTextBox.AppendText( "             ");
                            log_richTextBox.AppendText("      Port " + (iIndex + 1) + " - Type: ");
                            log_richTextBox.AppendText(((IOLM_SMI_EPortTypes)coMasterIdent.au8PortTypes[iIndex]) + "\n");
                        }
                        break;

                    case IOLM_SMI_EArgBlockID.eArgBlockID_FSCPAuthenticity:
                        coFSCPAutenticity = (ArgBlockFSCPAuthenticity)coArgBlock_p;
                        log_richTextBox.AppendText("   ArgBlock ID:        " + coFSCPAutenticity.eArgBlockID + "\n");
                        // Each 32-bit value is shown in decimal and, through Convert.ToString with
                        // base 16, in lowercase hex without leading zeros. For example 3054 prints
                        // as 3054 (0xbee).
                        log_richTextBox.AppendText("   FSCP-Authenticity1: " + coFSCPAutenticity.u32FSCPAuthenticity1.ToString() + " (0x" + Convert.ToString(coFSCPAutenticity.u32FSCPAuthenticity1, 16) + ")\n");
                        log_richTextBox.AppendText("   FSCP-Authenticity2: " + coFSCPAutenticity.u32FSCPAuthenticity2.ToString() + " (0x" + Convert.ToString(coFSCPAutenticity.u32FSCPAuthenticity2, 16) + ")\n");
                        break;


                    case IOLM_SMI_EArgBlockID.eArgBlockID_PortConfigList:
                        coPortConfig = (ArgBlockPortConfigList)coArgBlock_p;
                        log_richTextBox.AppendText("   ArgBlock ID:       " + coPortConfig.eArgBlockID + "\n");
                        log_richTextBox.AppendText("   Port Mode:         " + coPortConfig.ePortMode + "\n");
                        log_richTextBox.AppendText("   Valid & Backup:    " + coPortConfig.ePortValidationBackup + "\n");
                        log_richTextBox.AppendText("   IQ Behaviour:      " + coPortConfig.eIQBehavior + "\n");
                        // The raw cycle time byte is shown, followed by its millisecond value as
                        // computed by PortConfigStd_View.CycleTimeFromIol.
                        log_richTextBox.AppendText("   Port Cycle time:   " + coPortConfig.u8PortCycleTime + "(" + (double)PortConfigStd_View.CycleTimeFromIol(coPortConfig.u8PortCycleTime) + " ms)\n");
                        log_richTextBox.AppendText("   Vendor ID:         " + coPortConfig.u16VendorID + " (0x" + Convert.ToString(coPortConfig.u16VendorID, 16) + ")\n");
                        log_richTextBox.AppendText("   Device ID:         " + coPortConfig.u32DeviceID + " (0x" + Convert.ToString(coPortConfig.u32DeviceID, 16) + ")\n");
                        break;

                    case IOLM_SMI_EArgBlockID.eArgBlockID_FSPortConfigList:
                        coFSPortConfig = (ArgBlockFSPortConfigList)coArgBlock_p;
                        log_richTextBox.AppendText("   ArgBlock ID:       " + coFSPortConfig.eArgBlockID + "\n");
                        log_richTextBox.AppendText("   Port Mode:         " + coFSPortConfig.ePortMode + "\n");
                        log_richTextBox.AppendText("   Valid & Backup:    " + coFSPortConfig.ePortValidationBackup + "\n");
                        log_richTextBox.AppendText("   IQ Behaviour:      " + coFSPortConfig.eIQBehavior + "\n");
                        log_richTextBox.AppendText("   Port Cycle time :  " + coFSPortConfig.u8PortCycleTime + "(" + (double)PortConfigStd_View.CycleTimeFromIol(coFSPortConfig.u8PortCycleTime) + " ms)\n");
                        log_richTextBox.AppendText("   Vendor ID:         " + coFSPortConfig.u16VendorID + " (0x" + Convert.ToString(coFSPortConfig.u16VendorID, 16) + ")\n");
                        log_richTextBox.AppendText("   Device ID:         " + coFSPortConfig.u32DeviceID + " (0x" + Convert.ToString(coFSPortConfig.u32DeviceID, 16) + ")\n");
                        log_richTextBox.AppendText("   FSCPAuthenticity1: " + coFSPortConfig.u32FSCPAuthenticity1 + " (0x" + Convert.ToString(coFSPortConfig.u32FSCPAuthenticity1, 16) + ")\n");
                        log_richTextBox.AppendText("   FSCPAuthenticity2: " + coFSPortConfig.u32FSCPAuthenticity2 + " (0x" + Convert.ToString(coFSPortConfig.u32FSCPAuthenticity2, 16) + ")\n");
                        log_richTextBox.AppendText("   FSP Port:          " + coFSPortConfig.u8FSPPort + "\n");
                        log_richTextBox.AppendText("   FSP AuthentCRC:    " + coFSPortConfig.u16FSPAuthentCRC + " (0x" + Convert.ToString(coFSPortConfig.u16FSPAuthentCRC, 16) + ")\n");
                        log_richTextBox.AppendText("   FSP Prot. Version: " + coFSPortConfig.u8FSPProtVersion + "\n");
                        log_richTextBox.AppendText("   FSP Prot. Mode:    " + coFSPortConfig.u8FSPProtMode + "\n");
                        log_richTextBox.AppendText("   FSP Watchdog Time: " + coFSPortConfig.u16FSPWatchdogTime + " (0x" + Convert.ToString(coFSPortConfig.u16FSPWatchdogTime, 16) + ")\n");
                        log_richTextBox.AppendText("   FSP IO-Strut. CRC: " + coFSPortConfig.u16FSPIOStructCRC + " (0x" + Convert.ToString(coFSPortConfig.u16FSPIOStructCRC, 16) + ")\n");
                        log_richTextBox.AppendText("   FSP Tech.Par. CRC: " + coFSPortConfig.u32FSPTechParCRC + " (0x" + Convert.ToString(coFSPortConfig.u32FSPTechParCRC, 16) + ")\n");
                        log_richTextBox.AppendText("   FSP Prot.Par. CRC: " + coFSPortConfig.u16FSPProtParCRC + " (0x" + Convert.ToString(coFSPortConfig.u16FSPProtParCRC, 16) + ")\n");
                        log_richTextBox.AppendText("   FS IO-Descr. CRC:  " + coFSPortConfig.u8IODescVersion + "\n");
                        log_richTextBox.AppendText("   SPDU In Length     " + coFSPortConfig.u8SPDUInLength + "\n");
                        log_richTextBox.AppendText("   Total In-Bits:     " + coFSPortConfig.u8TotalOfInBits + "\n");
                        log_richTextBox.AppendText("   Total In-Octets:   " + coFSPortConfig.u8TotalOfInOctets + "\n");
                        log_richTextBox.AppendText("   Total In-Int16:    " + coFSPortConfig.u8TotalOfInInt16 + "\n");
                        log_richTextBox.AppendText("   Total In-Int32:    " + coFSPortConfig.u8TotalOfInInt32 + "\n");
                        log_richTextBox.AppendText("   SPDU Out Length:   " + coFSPortConfig.u8SPDUOutLength + "\n");
                        log_richTextBox.AppendText("   Total Out-Bits:    " + coFSPortConfig.u8TotalOfOutBits + "\n");
                        log_richTextBox.AppendText("   Total Out-Octets:  " + coFSPortConfig.u8TotalOfOutOctets + "\n");
                        log_richTextBox.AppendText("   Total Out-Int16:   " + coFSPortConfig.u8TotalOfOutInt16 + "\n");
                        log_richTextBox.AppendText("   Total Out-Int32:   " + coFSPortConfig.u8TotalOfOutInt32 + "\n");
                        break;


                    case IOLM_SMI_EArgBlockID.eArgBlockID_WPortConfigList_V113:
                        coWPortConfigV113 = (ArgBlockWPortConfigListV113)coArgBlock_p;
                        log_richTextBox.AppendText("   ArgBlock ID:       " + coWPortConfigV113.eArgBlockID + "\n");
                        log_richTextBox.AppendText("   Port Mode:         " + coWPortConfigV113.ePortMode + "\n");
                        // The separate PDIn and PDOut cycle times are printed as two uppercase hex
                        // digits, for example 0x2A. If either read throws, the single
                        // u8PortCycleTime value is printed after whatever line already went out.
                        try
                        {
                            log_richTextBox.AppendText("   Port PDIn Cycle time :  0x" + coWPortConfigV113.u8PortCycleTimePDIn.ToString("X2") + "\n");
                            log_richTextBox.AppendText("   Port PDOut Cycle time :  0x" + coWPortConfigV113.u8PortCycleTimePDOut.ToString("X2") + "\n");
                        }
                        catch (Exception)
                        {
                            log_richTextBox.AppendText("   Port Cycle time :  " + coWPortConfigV113.u8PortCycleTime + "\n");
                        }

                        log_richTextBox.AppendText("   Vendor ID:         " + coWPortConfigV113.u16VendorID + " (0x" + Convert.ToString(coWPortConfigV113.u16VendorID, 16) + ")\n");
                        log_richTextBox.AppendText("   Device ID:         " + coWPortConfigV113.u32DeviceID + " (0x" + Convert.ToString(coWPortConfigV113.u32DeviceID, 16) + ")\n");
                        log_richTextBox.AppendText("   Slot Number:       " + coWPortConfigV113.u8Slot + "\n");
                        log_richTextBox.AppendText("   Track Number:      " + coWPortConfigV113.u8Track + "\n");
                        log_richTextBox.AppendText("   Double Slot:       " + coWPortConfigV113.boDoubleSlot + "\n");
                        log_richTextBox.AppendText("   Low Power Device:  " + coWPortConfigV113.boLowPowerDevice + "\n");
                        log_richTextBox.AppendText("   Device TX Power:   " + coWPortConfigV113.u8DeviceTxPower + "\n");
                        log_richTextBox.AppendText("   Max Retries:       " + coWPortConfigV113.u8MaxRetry + "\n");
                        log_richTextBox.AppendText("   IMA Time:          " + coWPortConfigV113.u8ImaTimeBase + "" + coWPortConfigV113.u8ImaTimeMulti + "\n");
                        log_richTextBox.AppendText("   Segment Length:    " + coWPortConfigV113.u8MaxPDSegLength + "\n");
                        break;

                    case IOLM_SMI_EArgBlockID.eArgBlockID_PortStatusList:
                        coPortStatusList = (ArgBlockPortStatusList)coArgBlock_p;
                        log_richTextBox.AppendText("   ArgBlock ID:       " + coPortStatusList.eArgBlockID + "\n");
                        log_richTextBox.AppendText("   Port Status:       " + coPortStatusList.ePortStatusInfo + "\n");
                        log_richTextBox.AppendText("   Data IN Valid:     " + coPortStatusList.boPDInDataValid + "\n");
                        log_richTextBox.AppendText("   Data OUT Valid:    " + coPortStatusList.boPDOutDataValid + "\n");
                        log_richTextBox.AppendText("   Data Len IN:       " + coPortStatusList.u8InputDataLength + "\n");
                        log_richTextBox.AppendText("   Data Len OUT:      " + coPortStatusList.u8OutputDataLength + "\n");
                        log_richTextBox.AppendText("   Revision ID:       " + coPortStatusList.st8RevisionIDStr + "\n");
                        log_richTextBox.AppendText("   TransmissoionRate: " + coPortStatusList.eBaudRateEnum + "\n");
                        log_richTextBox.AppendText("   Master Cycle Time: " + (byte)coPortStatusList.u8MasterCycleTime +
                            "(" + PortConfigStd_View.CycleTimeFromIol(coPortStatusList.u8MasterCycleTime) + " ms)\n");
                        log_richTextBox.AppendText("   Vendor ID:         " + coPortStatusList.u16VendorID + "   (0x" + Convert.ToString(coPortStatusList.u16VendorID, 16) + " )\n");
                        log_richTextBox.AppendText("   Device ID:         " + coPortStatusList.u32DeviceID + "   (0x" + Convert.ToString(coPortStatusList.u32DeviceID, 16) + " )\n");
                        log_richTextBox.AppendText("   Number of Diags:   " + coPortStatusList.u8NumberOfDiags + "\n");

                        // The entry array is walked only when it is present. The count line above
                        // is printed either way, and the loop prints as many entries as the array
                        // holds, whatever the count says.
                        if (coPortStatusList.asuDiagEntry != null)
                        {
                            int i = 0;
                            log_richTextBox.AppendText("   DiagEntries:       ");
                            foreach (ArgBlockPortStatusList.IOLM_SMI_SPortStatusDiagEntry DiagEntry in coPortStatusList.asuDiagEntry)
                            {
                                // The first entry continues the DiagEntries label line, and later
                                // entries are indented to the same column.
                                if (i != 0)
                                {
                                    log_richTextBox.AppendText("                      ");
                                }
                                // The qualifier is printed in decimal and binary, for example 33
                                // gives 33 -> b100001, followed by its decoded instance, type,
                                // source and mode. The event code follows in decimal and lowercase
                                // hex, for example 6144 gives 0x1800.
                                log_richTextBox.AppendText("Diag " + i.ToString() + ": EventQualifier = " + DiagEntry.u8EventQualifier + " -> b" + Convert.ToString(DiagEntry.u8EventQualifier, 2) + "\n");
                                log_richTextBox.AppendText("                                  Instance: " + DiagEntry.eEventQualifierInstance + "\n");
                                log_richTextBox.AppendText("                                  Type:     " + DiagEntry.eEventQualifierType + "\n");
                                log_richTextBox.AppendText("                                  Source:   " + DiagEntry.eEventQualifierSource + "\n");
                                log_richTextBox.AppendText("                                  Mode:     " + DiagEntry.eEventQualifierMode + "\n");
                                log_richTextBox.AppendText("                              EventCode = " + DiagEntry.u16EventCode + " -> 0x" + Convert.ToString(DiagEntry.u16EventCode, 16) + "\n");
                                i++;
                            }
                        }
                        break;

                    case IOLM_SMI_EArgBlockID.eArgBlockID_FSPortStatusList:
                        coFSPortStatusList = (ArgBlockFSPortStatusList)coArgBlock_p;
                        log_richTextBox.AppendText("   ArgBlock ID:       " + coFSPortStatusList.eArgBlockID + "\n");
                        log_richTextBox.AppendText("   Port Status:       " + coFSPortStatusList.ePortStatusInfo + "\n");
                        log_richTextBox.AppendText("   Data IN Valid:     " + coFSPortStatusList.boPDInDataValid + "\n");
                        log_richTextBox.AppendText("   Data OUT Valid:    " + coFSPortStatusList.boPDOutDataValid + "\n");
                        log_richTextBox.AppendText("   Data Len IN:       " + coFSPortStatusList.u8InputDataLength + "\n");
                        log_richTextBox.AppendText("   Data Len OUT:      " + coFSPortStatusList.u8OutputDataLength + "\n");
                        log_richTextBox.AppendText("   Revision ID:       " + coFSPortStatusList.st8RevisionIDStr + "\n");
                        log_richTextBox.AppendText("   TransmissoionRate: " + coFSPortStatusList.eBaudRateEnum + "\n");
                        log_richTextBox.AppendText("   Master Cycle Time: " + (byte)coFSPortStatusList.u8MasterCycleTime +
                            "(" + PortConfigStd_View.CycleTimeFromIol(coFSPortStatusList.u8MasterCycleTime) + " ms)\n");
                        log_richTextBox.AppendText("   Vendor ID:         " + coFSPortStatusList.u16VendorID + "   (0x" + Convert.ToString(coFSPortStatusList.u16VendorID, 16) + " )\n");
                        log_richTextBox.AppendText("   Device ID:         " + coFSPortStatusList.u32DeviceID + "   (0x" + Convert.ToString(coFSPortStatusList.u32DeviceID, 16) + " )\n");
                        log_richTextBox.AppendText("   Number of Diags:   " + coFSPortStatusList.u8NumberOfDiags + "\n");

                        // Same layout as the standard port status diagnosis entries above, using
                        // the safety entry type.
                        if (coFSPortStatusList.asuDiagEntry != null)
                        {
                            int i = 0;
                            log_richTextBox.AppendText("   DiagEntries:       ");
                            foreach (ArgBlockFSPortStatusList.IOLM_SMI_SFSPortStatusDiagEntry DiagEntry in coFSPortStatusList.asuDiagEntry)
                            {
                                if (i != 0)
                                {
                                    log_richTextBox.AppendText("                      ");
                                }
                                log_richTextBox.AppendText("Diag " + i.ToString() + ": EventQualifier = " + DiagEntry.u8EventQualifier + " -> b" + Convert.ToString(DiagEntry.u8EventQualifier, 2) + "\n");
                                log_richTextBox.AppendText("                                  Instance: " + DiagEntry.eEventQualifierInstance + "\n");
                                log_richTextBox.AppendText("                                  Type:     " + DiagEntry.eEventQualifierType + "\n");
                                log_richTextBox.AppendText("                                  Source:   " + DiagEntry.eEventQualifierSource + "\n");
                                log_richTextBox.AppendText("                                  Mode:     " + DiagEntry.eEventQualifierMode + "\n");
                                log_richTextBox.AppendText("                              EventCode = " + DiagEntry.u16EventCode + " -> 0x" + Convert.ToString(DiagEntry.u16EventCode, 16) + "\n");
                                i++;
                            }
                        }
                        break;

                    case IOLM_SMI_EArgBlockID.eArgBlockID_WPortStatusList_V113:
                        coWPortStatusListV113 = (ArgBlockWPortStatusListV113)coArgBlock_p;
                        log_richTextBox.AppendText("   ArgBlock ID:       " + coWPortStatusListV113.eArgBlockID + "\n");
                        log_richTextBox.AppendText("   Port Status:       " + coWPortStatusListV113.ePortStatusInfo + "\n");
                        log_richTextBox.AppendText("   Data IN Valid:     " + coWPortStatusListV113.boPDInDataValid + "\n");
                        log_richTextBox.AppendText("   Data OUT Valid:    " + coWPortStatusListV113.boPDOutDataValid + "\n");
                        log_richTextBox.AppendText("   Data Len IN:       " + coWPortStatusListV113.u8InputDataLength + "\n");
                        log_richTextBox.AppendText("   Data Len OUT:      " + coWPortStatusListV113.u8OutputDataLength + "\n");
                        log_richTextBox.AppendText("   Revision ID:       " + coWPortStatusListV113.st8RevisionIDStr + "\n");
                        // The V1.1.3 status keeps separate out and in master cycle times. Both are
                        // printed raw, without the millisecond conversion used for wired ports.
                        log_richTextBox.AppendText("   Master Cycle Time out: " + coWPortStatusListV113.u8MasterCycleTimeOut + "\n");
                        log_richTextBox.AppendText("   Master Cycle Time in: " + coWPortStatusListV113.u8MasterCycleTimeIn + "\n");
                        log_richTextBox.AppendText("   Vendor ID:         " + coWPortStatusListV113.u16VendorID + "   (0x" + Convert.ToString(coWPortStatusListV113.u16VendorID, 16) + " )\n");
                        log_richTextBox.AppendText("   Device ID:         " + coWPortStatusListV113.u32DeviceID + "   (0x" + Convert.ToString(coWPortStatusListV113.u32DeviceID, 16) + " )\n");
                        log_richTextBox.AppendText("   Number of Diags:   " + coWPortStatusListV113.u8NumberOfDiags + "\n");

                        if (coWPortStatusListV113.asuDiagEntry != null)
                        {
                            int i = 0;
                            log_richTextBox.AppendText("   DiagEntries:       ");
                            foreach (ArgBlockWPortStatusListV113.IOLM_SMI_SPortStatusDiagEntry DiagEntry in coWPortStatusListV113.asuDiagEntry)
                            {
                                if (i != 0)
                                {
                                    log_richTextBox.AppendText("                      ");
                                }
                                log_richTextBox.AppendText("Diag " + i.ToString() + ": EventQualifier = " + DiagEntry.u8EventQualifier + " -> b" + Convert.ToString(DiagEntry.u8EventQualifier, 2) + "\n");
                                log_richTextBox.AppendText("                                  Instance: " + DiagEntry.eEventQualifierInstance + "\n");
                                log_richTextBox.AppendText("                                  Type:     " + DiagEntry.eEventQualifierType + "\n");
                                log_richTextBox.AppendText("                                  Source:   " + DiagEntry.eEventQualifierSource + "\n");
                                log_richTextBox.AppendText("                                  Mode:     " + DiagEntry.eEventQualifierMode + "\n");
                                log_richTextBox.AppendText("                              EventCode = " + DiagEntry.u16EventCode + " -> 0x" + Convert.ToString(DiagEntry.u16EventCode, 16) + "\n");
                                i++;
                            }
                        }
                        break;

                    case IOLM_SMI_EArgBlockID.eArgBlockID_WMasterConfig:
                        if (boWirelessSmiV113Ok_g == false)
                        {
                            coWMasterConfig = (ArgBlockWMasterConfig)coArgBlock_p;
                            log_richTextBox.AppendText("   ArgBlock ID:       " + coWMasterConfig.eArgBlockID + "\n");
                            log_richTextBox.AppendText("   Master ID:         " + coWMasterConfig.u8MasterID + "\n");
                            log_richTextBox.AppendText("   BlockList:         0x ");
                            foreach (byte u8Byte in coWMasterConfig.au8BlackList)
                            {
                                string s = String.Format("{0} ", u8Byte.ToString("X2").ToUpper());
                                log_richTextBox.AppendText(s);
                            }
                            log_richTextBox.AppendText("\n");

                            log_richTextBox.AppendText("   AHT Enabled:       " + coWMasterConfig.boAHTEnable + "\n");
                        }
                        else
                        {
                            // Within this V1.1.3 switch the V1.1.3 master config class is used. It
                            // adds advanced connectivity, pairing timeout, service track fields
                            // and one transmit power per track to the master ID and block list.
                            coWMasterConfigV113 = (ArgBlockWMasterConfigV113)coArgBlock_p;
                            log_richTextBox.AppendText("   ArgBlock ID:       " + coWMasterConfigV113.eArgBlockID + "\n");
                            log_richTextBox.AppendText("   Master ID:         " + coWMasterConfigV113.u8WMasterID + "\n");
                            log_richTextBox.AppendText("   BlockList:         0x ");
                            // Each block list byte is written as two uppercase hex digits and a
                            // space after the 0x prefix. For example bytes 0 and 255 give 0x 00
                            // FF.
                            foreach (byte u8Byte in coWMasterConfigV113.au8BlockList)
                            {
                                string s = String.Format("{0} ", u8Byte.ToString("X2").ToUpper());
                                log_richTextBox.AppendText(s);
                            }
                            log_richTextBox.AppendText("\n");

                            log_richTextBox.AppendText("   Adv. Connectivity: " + coWMasterConfigV113.u16AdvancedConnectivity + "\n");
                            log_richTextBox.AppendText("   Pairing Timeout:   " + coWMasterConfigV113.u8PairingTimeout + "\n");
                            log_richTextBox.AppendText("   Num of Tracks:     " + coWMasterConfigV113.u8NumberOfTracks + "\n");
                            log_richTextBox.AppendText("   Service Track:     " + coWMasterConfigV113.u8ServiceTrackN + "\n");
                            // The raw service track mode byte is cast to the service track mode
                            // enum, so known values print by name.
                            log_richTextBox.AppendText("   Service Track Mode:" + (IOLM_SMI_ServiceTrackMode)coWMasterConfigV113.u8ServiceTrackMode + "\n");

                            // au8TrackNTxPower must hold at least u8NumberOfTracks entries. One
                            // line is printed per track, numbered from 1.
                            for (int i = 0; i < coWMasterConfigV113.u8NumberOfTracks; i++)
                            {
                                log_richTextBox.AppendText("   Track " + (i + 1) + " TxPower:   " + coWMasterConfigV113.au8TrackNTxPower[i] + "\n");
                            }
                        }
                        break;

                    case IOLM_SMI_EArgBlockID.eArgBlockID_WTrackStatusList_V113:
                        coWTrackStatusListV113 = (ArgBlockWTrackStatusListV113)coArgBlock_p;

                        // Here the ID is shown as four hex digits instead of the enum name. Only
                        // the first entry of the track status array is printed, so the array must
                        // hold at least one entry.
                        log_richTextBox.AppendText("   ArgBlock ID:     0x" + ((uint)coWTrackStatusListV113.eArgBlockID).ToString("X4") + "\n");
                        log_richTextBox.AppendText("   TX Power:          " + coWTrackStatusListV113.asuTrackStatusEntry[0].u8TrackTxPower + "\n");
                        log_richTextBox.AppendText("   Mode:              " + coWTrackStatusListV113.asuTrackStatusEntry[0].u8TrackMode + "\n");
                        break;


                    // While the V1.1.3 flag is set, V1.1-only blocks such as the older wireless
                    // port config and port status lists reach this default.
                    default:
                        log_richTextBox.AppendText("Unknown ArgBlockID received\n");
                        break;
                }
            }
            else
            {
                // Used for wired, safety and V1.1 wireless masters, and for any master while no
                // V1.1.3 choice has been made.
                switch (coArgBlock_p.eArgBlockID)
                {
                    case IOLM_SMI_EArgBlockID.eArgBlockID_MasterIdent:
                        coMasterIdent = (ArgBlockMasterIdent)coArgBlock_p;
                        log_richTextBox.AppendText("   ArgBlockID:     " + coMasterIdent.eArgBlockID + "\n");
                        log_richTextBox.AppendText("   VendorID:       " + coMasterIdent.u16VendorID + "\n");
                        log_richTextBox.AppendText("   MasterID:       " + coMasterIdent.u32MasterID + "\n");
                        log_richTextBox.AppendText("   Master-Type:    " + coMasterIdent.eMasterType + "\n");

                        log_richTextBox.AppendText("   Feature_1:");
                        log_richTextBox.AppendText("      DeviceParBatch ");
                        if (coMasterIdent.DeviceParBatch == true)
                            log_richTextBox.AppendText("supported\n");
                        else
                            log_richTextBox.AppendText("not supported\n");

                        log_richTextBox.AppendText("                   PortPowerOffOn ");
                        if (coMasterIdent.PortPowerOffOn == true)
                            log_richTextBox.AppendText("supported\n");
                        else
                            log_richTextBox.AppendText("not supported\n");

                        log_richTextBox.AppendText("   Features_2:     reserved for future use (" + coMasterIdent.u8Features_2 + ")\n");
                        log_richTextBox.AppendText("   MaxNumOfPorts:  " + coMasterIdent.u8MaxNumberOfPorts + "\n");
                        u8MaxNumberOfPorts_g = coMasterIdent.u8MaxNumberOfPorts;
                        log_richTextBox.AppendText("   PortTypes:");
                        for (int iIndex = 0; iIndex < coMasterIdent.u8MaxNumberOfPorts; iIndex++)
                        {
                            if (iIndex > 0)
                                log_richTextBox.AppendText("             ");
                            log_richTextBox.AppendText("      Port " + (iIndex + 1) + " - Type: ");
                            log_richTextBox.AppendText(((IOLM_SMI_EPortTypes)coMasterIdent.au8PortTypes[iIndex]) + "\n");
                        }
                        break;

                    case IOLM_SMI_EArgBlockID.eArgBlockID_FSCPAuthenticity:
                        coFSCPAutenticity = (ArgBlockFSCPAuthenticity)coArgBlock_p;
                        log_richTextBox.AppendText("   ArgBlock ID:        " + coFSCPAutenticity.eArgBlockID + "\n");
                        log_richTextBox.AppendText("   FSCP-Authenticity1: " + coFSCPAutenticity.u32FSCPAuthenticity1.ToString() + " (0x" + Convert.ToString(coFSCPAutenticity.u32FSCPAuthenticity1, 16) + ")\n");
                        log_richTextBox.AppendText("   FSCP-Authenticity2: " + coFSCPAutenticity.u32FSCPAuthenticity2.ToString() + " (0x" + Convert.ToString(coFSCPAutenticity.u32FSCPAuthenticity2, 16) + ")\n");
                        break;


                    case IOLM_SMI_EArgBlockID.eArgBlockID_PortConfigList:
                        coPortConfig = (ArgBlockPortConfigList)coArgBlock_p;
                        log_richTextBox.AppendText("   ArgBlock ID:       " + coPortConfig.eArgBlockID + "\n");
                        log_richTextBox.AppendText("   Port Mode:         " + coPortConfig.ePortMode + "\n");
                        log_richTextBox.AppendText("   Valid & Backup:    " + coPortConfig.ePortValidationBackup + "\n");
                        log_richTextBox.AppendText("   IQ Behaviour:      " + coPortConfig.eIQBehavior + "\n");
                        log_richTextBox.AppendText("   Port Cycle time:   " + coPortConfig.u8PortCycleTime + "(" + (double)PortConfigStd_View.CycleTimeFromIol(coPortConfig.u8PortCycleTime) + " ms)\n");
                        log_richTextBox.AppendText("   Vendor ID:         " + coPortConfig.u16VendorID + " (0x" + Convert.ToString(coPortConfig.u16VendorID, 16) + ")\n");
                        log_richTextBox.AppendText("   Device ID:         " + coPortConfig.u32DeviceID + " (0x" + Convert.ToString(coPortConfig.u32DeviceID, 16) + ")\n");

                        break;

                    case IOLM_SMI_EArgBlockID.eArgBlockID_FSPortConfigList:
                        coFSPortConfig = (ArgBlockFSPortConfigList)coArgBlock_p;
                        log_richTextBox.AppendText("   ArgBlock ID:       " + coFSPortConfig.eArgBlockID + "\n");
                        log_richTextBox.AppendText("   Port Mode:         " + coFSPortConfig.ePortMode + "\n");
                        log_richTextBox.AppendText("   Valid & Backup:    " + coFSPortConfig.ePortValidationBackup + "\n");
                        log_richTextBox.AppendText("   IQ Behaviour:      " + coFSPortConfig.eIQBehavior + "\n");
                        log_richTextBox.AppendText("   Port Cycle time :  " + coFSPortConfig.u8PortCycleTime + "(" + (double)PortConfigStd_View.CycleTimeFromIol(coFSPortConfig.u8PortCycleTime) + " ms)\n");
                        log_richTextBox.AppendText("   Vendor ID:         " + coFSPortConfig.u16VendorID + " (0x" + Convert.ToString(coFSPortConfig.u16VendorID, 16) + ")\n");
                        log_richTextBox.AppendText("   Device ID:         " + coFSPortConfig.u32DeviceID + " (0x" + Convert.ToString(coFSPortConfig.u32DeviceID, 16) + ")\n");
                        log_richTextBox.AppendText("   FSCPAuthenticity1: " + coFSPortConfig.u32FSCPAuthenticity1 + " (0x" + Convert.ToString(coFSPortConfig.u32FSCPAuthenticity1, 16) + ")\n");
                        log_richTextBox.AppendText("   FSCPAuthenticity2: " + coFSPortConfig.u32FSCPAuthenticity2 + " (0x" + Convert.ToString(coFSPortConfig.u32FSCPAuthenticity2, 16) + ")\n");
                        log_richTextBox.AppendText("   FSP Port:          " + coFSPortConfig.u8FSPPort + "\n");
                        log_richTextBox.AppendText("   FSP AuthentCRC:    " + coFSPortConfig.u16FSPAuthentCRC + " (0x" + Convert.ToString(coFSPortConfig.u16FSPAuthentCRC, 16) + ")\n");
                        log_richTextBox.AppendText("   FSP Prot. Version: " + coFSPortConfig.u8FSPProtVersion + "\n");
                        log_richTextBox.AppendText("   FSP Prot. Mode:    " + coFSPortConfig.u8FSPProtMode + "\n");
                        log_richTextBox.AppendText("   FSP Watchdog Time: " + coFSPortConfig.u16FSPWatchdogTime + " (0x" + Convert.ToString(coFSPortConfig.u16FSPWatchdogTime, 16) + ")\n");
                        log_richTextBox.AppendText("   FSP IO-Strut. CRC: " + coFSPortConfig.u16FSPIOStructCRC + " (0x" + Convert.ToString(coFSPortConfig.u16FSPIOStructCRC, 16) + ")\n");
                        log_richTextBox.AppendText("   FSP Tech.Par. CRC: " + coFSPortConfig.u32FSPTechParCRC + " (0x" + Convert.ToString(coFSPortConfig.u32FSPTechParCRC, 16) + ")\n");
                        log_richTextBox.AppendText("   FSP Prot.Par. CRC: " + coFSPortConfig.u16FSPProtParCRC + " (0x" + Convert.ToString(coFSPortConfig.u16FSPProtParCRC, 16) + ")\n");
                        log_richTextBox.AppendText("   FS IO-Descr. CRC:  " + coFSPortConfig.u8IODescVersion + "\n");
                        log_richTextBox.AppendText("   SPDU In Length     " + coFSPortConfig.u8SPDUInLength + "\n");
                        log_richTextBox.AppendText("   Total In-Bits:     " + coFSPortConfig.u8TotalOfInBits + "\n");
                        log_richTextBox.AppendText("   Total In-Octets:   " + coFSPortConfig.u8TotalOfInOctets + "\n");
                        log_richTextBox.AppendText("   Total In-Int16:    " + coFSPortConfig.u8TotalOfInInt16 + "\n");
                        log_richTextBox.AppendText("   Total In-Int32:    " + coFSPortConfig.u8TotalOfInInt32 + "\n");
                        log_richTextBox.AppendText("   SPDU Out Length:   " + coFSPortConfig.u8SPDUOutLength + "\n");
                        log_richTextBox.AppendText("   Total Out-Bits:    " + coFSPortConfig.u8TotalOfOutBits + "\n");
                        log_richTextBox.AppendText("   Total Out-Octets:  " + coFSPortConfig.u8TotalOfOutOctets + "\n");
                        log_richTextBox.AppendText("   Total Out-Int16:   " + coFSPortConfig.u8TotalOfOutInt16 + "\n");
                        log_richTextBox.AppendText("   Total Out-Int32:   " + coFSPortConfig.u8TotalOfOutInt32 + "\n");
                        break;

                    // V1.1 wireless port config has a single cycle time byte and a 16-bit IMA
                    // time, both printed raw.
                    case IOLM_SMI_EArgBlockID.eArgBlockID_WPortConfigList:
                        coWPortConfig = (ArgBlockWPortConfigList)coArgBlock_p;
                        log_richTextBox.AppendText("   ArgBlock ID:       " + coWPortConfig.eArgBlockID + "\n");
                        log_richTextBox.AppendText("   Port Mode:         " + coWPortConfig.ePortMode + "\n");
                        log_richTextBox.AppendText("   Port Cycle time :  " + coWPortConfig.u8PortCycleTime + "\n");
                        log_richTextBox.AppendText("   Vendor ID:         " + coWPortConfig.u16VendorID + " (0x" + Convert.ToString(coWPortConfig.u16VendorID, 16) + ")\n");
                        log_richTextBox.AppendText("   Device ID:         " + coWPortConfig.u32DeviceID + " (0x" + Convert.ToString(coWPortConfig.u32DeviceID, 16) + ")\n");
                        log_richTextBox.AppendText("   Slot Number:       " + coWPortConfig.u8Slot + "\n");
                        log_richTextBox.AppendText("   Track Number:      " + coWPortConfig.u8Track + "\n");
                        log_richTextBox.AppendText("   Double Slot:       " + coWPortConfig.boDoubleSlot + "\n");
                        log_richTextBox.AppendText("   Low Power Device:  " + coWPortConfig.boLowPowerDevice + "\n");
                        log_richTextBox.AppendText("   Device TX Power:   " + coWPortConfig.u8DeviceTxPower + "\n");
                        log_richTextBox.AppendText("   Max Retries:       " + coWPortConfig.u8MaxRetry + "\n");
                        log_richTextBox.AppendText("   IMA Time:          " + coWPortConfig.u16ImaTime + "\n");
                        log_richTextBox.AppendText("   Segment Length:    " + coWPortConfig.u8MaxPDSegLength + "\n");
                        break;

                    case IOLM_SMI_EArgBlockID.eArgBlockID_PortStatusList:
                        coPortStatusList = (ArgBlockPortStatusList)coArgBlock_p;
                        log_richTextBox.AppendText("   ArgBlock ID:       " + coPortStatusList.eArgBlockID + "\n");
                        log_richTextBox.AppendText("   Port Status:       " + coPortStatusList.ePortStatusInfo + "\n");
                        log_richTextBox.AppendText("   Data IN Valid:     " + coPortStatusList.boPDInDataValid + "\n");
                        log_richTextBox.AppendText("   Data OUT Valid:    " + coPortStatusList.boPDOutDataValid + "\n");
                        log_richTextBox.AppendText("   Data Len IN:       " + coPortStatusList.u8InputDataLength + "\n");
                        log_richTextBox.AppendText("   Data Len OUT:      " + coPortStatusList.u8OutputDataLength + "\n");
                        log_richTextBox.AppendText("   Revision ID:       " + coPortStatusList.st8RevisionIDStr + "\n");
                        log_richTextBox.AppendText("   TransmissoionRate: " + coPortStatusList.eBaudRateEnum + "\n");
                        log_richTextBox.AppendText("   Master Cycle Time: " + (byte)coPortStatusList.u8MasterCycleTime +
                            "(" + PortConfigStd_View.CycleTimeFromIol(coPortStatusList.u8MasterCycleTime) + " ms)\n");
                        log_richTextBox.AppendText("   Vendor ID:         " + coPortStatusList.u16VendorID + "   (0x" + Convert.ToString(coPortStatusList.u16VendorID, 16) + " )\n");
                        log_richTextBox.AppendText("   Device ID:         " + coPortStatusList.u32DeviceID + "   (0x" + Convert.ToString(coPortStatusList.u32DeviceID, 16) + " )\n");
                        log_richTextBox.AppendText("   Number of Diags:   " + coPortStatusList.u8NumberOfDiags + "\n");

                        if (coPortStatusList.asuDiagEntry != null)
                        {
                            int i = 0;
                            log_richTextBox.AppendText("   DiagEntries:       ");
                            foreach (ArgBlockPortStatusList.IOLM_SMI_SPortStatusDiagEntry DiagEntry in coPortStatusList.asuDiagEntry)
                            {
                                if (i != 0)
                                {
                                    log_richTextBox.AppendText("                      ");
                                }
                                log_richTextBox.AppendText("Diag " + i.ToString() + ": EventQualifier = " + DiagEntry.u8EventQualifier + " -> b" + Convert.ToString(DiagEntry.u8EventQualifier, 2) + "\n");
                                log_richTextBox.AppendText("                                  Instance: " + DiagEntry.eEventQualifierInstance + "\n");
                                log_richTextBox.AppendText("                                  Type:     " + DiagEntry.eEventQualifierType + "\n");
                                log_richTextBox.AppendText("                                  Source:   " + DiagEntry.eEventQualifierSource + "\n");
                                log_richTextBox.AppendText("                                  Mode:     " + DiagEntry.eEventQualifierMode + "\n");
                                log_richTextBox.AppendText("                              EventCode = " + DiagEntry.u16EventCode + " -> 0x" + Convert.ToString(DiagEntry.u16EventCode, 16) + "\n");
                                i++;
                            }
                        }
                        break;

                    case IOLM_SMI_EArgBlockID.eArgBlockID_FSPortStatusList:
                        coFSPortStatusList = (ArgBlockFSPortStatusList)coArgBlock_p;
                        log_richTextBox.AppendText("   ArgBlock ID:       " + coFSPortStatusList.eArgBlockID + "\n");
                        log_richTextBox.AppendText("   Port Status:       " + coFSPortStatusList.ePortStatusInfo + "\n");
                        log_richTextBox.AppendText("   Data IN Valid:     " + coFSPortStatusList.boPDInDataValid + "\n");
                        log_richTextBox.AppendText("   Data OUT Valid:    " + coFSPortStatusList.boPDOutDataValid + "\n");
                        log_richTextBox.AppendText("   Data Len IN:       " + coFSPortStatusList.u8InputDataLength + "\n");
                        log_richTextBox.AppendText("   Data Len OUT:      " + coFSPortStatusList.u8OutputDataLength + "\n");
                        log_richTextBox.AppendText("   Revision ID:       " + coFSPortStatusList.st8RevisionIDStr + "\n");
                        log_richTextBox.AppendText("   TransmissoionRate: " + coFSPortStatusList.eBaudRateEnum + "\n");
                        log_richTextBox.AppendText("   Master Cycle Time: " + (byte)coFSPortStatusList.u8MasterCycleTime +
                            "(" + PortConfigStd_View.CycleTimeFromIol(coFSPortStatusList.u8MasterCycleTime) + " ms)\n");
                        log_richTextBox.AppendText("   Vendor ID:         " + coFSPortStatusList.u16VendorID + "   (0x" + Convert.ToString(coFSPortStatusList.u16VendorID, 16) + " )\n");
                        log_richTextBox.AppendText("   Device ID:         " + coFSPortStatusList.u32DeviceID + "   (0x" + Convert.ToString(coFSPortStatusList.u32DeviceID, 16) + " )\n");
                        log_richTextBox.AppendText("   Number of Diags:   " + coFSPortStatusList.u8NumberOfDiags + "\n");

                        if (coFSPortStatusList.asuDiagEntry != null)
                        {
                            int i = 0;
                            log_richTextBox.AppendText("   DiagEntries:       ");
                            foreach (ArgBlockFSPortStatusList.IOLM_SMI_SFSPortStatusDiagEntry DiagEntry in coFSPortStatusList.asuDiagEntry)
                            {
                                if (i != 0)
                                {
                                    log_richTextBox.AppendText("                      ");
                                }
                                log_richTextBox.AppendText("Diag " + i.ToString() + ": EventQualifier = " + DiagEntry.u8EventQualifier + " -> b" + Convert.ToString(DiagEntry.u8EventQualifier, 2) + "\n");
                                log_richTextBox.AppendText("                                  Instance: " + DiagEntry.eEventQualifierInstance + "\n");
                                log_richTextBox.AppendText("                                  Type:     " + DiagEntry.eEventQualifierType + "\n");
                                log_richTextBox.AppendText("                                  Source:   " + DiagEntry.eEventQualifierSource + "\n");
                                log_richTextBox.AppendText("                                  Mode:     " + DiagEntry.eEventQualifierMode + "\n");
                                log_richTextBox.AppendText("                              EventCode = " + DiagEntry.u16EventCode + " -> 0x" + Convert.ToString(DiagEntry.u16EventCode, 16) + "\n");
                                i++;
                            }
                        }
                        break;

                    case IOLM_SMI_EArgBlockID.eArgBlockID_WPortStatusList:
                        coWPortStatusList = (ArgBlockWPortStatusList)coArgBlock_p;
                        log_richTextBox.AppendText("   ArgBlock ID:       " + coWPortStatusList.eArgBlockID + "\n");
                        log_richTextBox.AppendText("   Port Status:       " + coWPortStatusList.ePortStatusInfo + "\n");
                        log_richTextBox.AppendText("   Data IN Valid:     " + coWPortStatusList.boPDInDataValid + "\n");
                        log_richTextBox.AppendText("   Data OUT Valid:    " + coWPortStatusList.boPDOutDataValid + "\n");
                        log_richTextBox.AppendText("   Data Len IN:       " + coWPortStatusList.u8InputDataLength + "\n");
                        log_richTextBox.AppendText("   Data Len OUT:      " + coWPortStatusList.u8OutputDataLength + "\n");
                        log_richTextBox.AppendText("   Revision ID:       " + coWPortStatusList.st8RevisionIDStr + "\n");
                        log_richTextBox.AppendText("   Master Cycle Time: " + coWPortStatusList.u8MasterCycleTime + "\n");
                        log_richTextBox.AppendText("   Vendor ID:         " + coWPortStatusList.u16VendorID + "   (0x" + Convert.ToString(coWPortStatusList.u16VendorID, 16) + " )\n");
                        log_richTextBox.AppendText("   Device ID:         " + coWPortStatusList.u32DeviceID + "   (0x" + Convert.ToString(coWPortStatusList.u32DeviceID, 16) + " )\n");
                        log_richTextBox.AppendText("   Number of Diags:   " + coWPortStatusList.u8NumberOfDiags + "\n");

                        if (coWPortStatusList.asuDiagEntry != null)
                        {
                            int i = 0;
                            log_richTextBox.AppendText("   DiagEntries:       ");
                            foreach (ArgBlockWPortStatusList.IOLM_SMI_SPortStatusDiagEntry DiagEntry in coWPortStatusList.asuDiagEntry)
                            {
                                if (i != 0)
                                {
                                    log_richTextBox.AppendText("                      ");
                                }
                                log_richTextBox.AppendText("Diag " + i.ToString() + ": EventQualifier = " + DiagEntry.u8EventQualifier + " -> b" + Convert.ToString(DiagEntry.u8EventQualifier, 2) + "\n");
                                log_richTextBox.AppendText("                                  Instance: " + DiagEntry.eEventQualifierInstance + "\n");
                                log_richTextBox.AppendText("                                  Type:     " + DiagEntry.eEventQualifierType + "\n");
                                log_richTextBox.AppendText("                                  Source:   " + DiagEntry.eEventQualifierSource + "\n");
                                log_richTextBox.AppendText("                                  Mode:     " + DiagEntry.eEventQualifierMode + "\n");
                                log_richTextBox.AppendText("                              EventCode = " + DiagEntry.u16EventCode + " -> 0x" + Convert.ToString(DiagEntry.u16EventCode, 16) + "\n");
                                i++;
                            }
                        }
                        // Connection quality is part of the V1.1 wireless port status only and is
                        // printed after the diagnosis entries.
                        log_richTextBox.AppendText("   Connect Quality:   " + coWPortStatusList.u8ConnectionQuality + "\n");
                        break;

                    // The V1.1 master config uses the au8BlackList array and the AHT flag.
                    // GetMasterConfig_button_Click also prints its reply through this case.
                    case IOLM_SMI_EArgBlockID.eArgBlockID_WMasterConfig:
                        coWMasterConfig = (ArgBlockWMasterConfig)coArgBlock_p;
                        log_richTextBox.AppendText("   ArgBlock ID:       " + coWMasterConfig.eArgBlockID + "\n");
                        log_richTextBox.AppendText("   Master ID:         " + coWMasterConfig.u8MasterID + "\n");
                        log_richTextBox.AppendText("   BlockList:         0x ");
                        foreach (byte u8Byte in coWMasterConfig.au8BlackList)
                        {
                            string s = String.Format("{0} ", u8Byte.ToString("X2").ToUpper());
                            log_richTextBox.AppendText(s);
                        }
                        log_richTextBox.AppendText("\n");

                        log_richTextBox.AppendText("   AHT Enabled:       " + coWMasterConfig.boAHTEnable + "\n");
                        break;

                    case IOLM_SMI_EArgBlockID.eArgBlockID_WTrackConfigList:
                        coWTrackConfigList = (ArgBlockWTrackConfigList)coArgBlock_p;
                        log_richTextBox.AppendText("   ArgBlock ID:       " + coWTrackConfigList.eArgBlockID + "\n");
                        log_richTextBox.AppendText("   TX Power:          " + coWTrackConfigList.u8TxPower + "\n");
                        log_richTextBox.AppendText("   Mode:              " + coWTrackConfigList.eTrackMode + "\n");
                        break;

                    case IOLM_SMI_EArgBlockID.eArgBlockID_WTrackStatusList:
                        coWTrackStatusListV110 = (ArgBlockWTrackStatusList)coArgBlock_p;
                        log_richTextBox.AppendText("   ArgBlock ID:       " + coWTrackStatusListV110.eArgBlockID + "\n");
                        log_richTextBox.AppendText("   TX Power:          " + coWTrackStatusListV110.u8TxPower + "\n");
                        log_richTextBox.AppendText("   Mode:              " + coWTrackStatusListV110.eTrackStatus + "\n");
                        break;


                    default:
                        log_richTextBox.AppendText("Unknown ArgBlockID received\n");
                        break;
                }
            }
        }

        //*************************************
        void vDisconnect_device()
        {
            // Order matters here. Clearing the identification and both SMI flags before
            // SetControlEnabled(false) leaves every master flag false, so no SMI version check
            // runs on the link being closed and only the General tab remains. The chip list is
            // emptied so the firmware and reset handlers ask for fresh hardware info, and the
            // library is closed last.
            coMasterIdent_m = null;
            boWirelessSmiV113Ok_g = false;
            boWirelessSmiV110Ok_g = false;
            SetControlEnabled(false);
            ReInitListView(listViewChipsInfos);
            coLib.Close();
            log_richTextBox.AppendText("\nDevice disconnected.\n");
        }
        //*************************************
        void CheckSMIVersion() 
        {
            // Probes the master with both readbacks. Success of the plain master config readback
            // marks SMI V1.1 support, and success of the wireless master config readback marks
            // V1.1.3 support. The returned blocks are discarded; only the return codes matter.
            ArgBlock coArgBlock;

            // 1.1 check the readback of the Master Configuration
            if (coLib.ReadbackMasterConfiguration(out coArgBlock) == IOL_EErrorType.IOL_OK)
            {
                boWirelessSmiV110Ok_g = true;
            }

            // 1.1.3 check the readback of the Wireless Master Configuration
            if (coLib.ReadbackWMasterConfiguration(out coArgBlock) == IOL_EErrorType.IOL_OK)
            {
                // Both protocols answered. Yes selects V1.1.3 and No keeps V1.1, which then
                // decides the tabs, the scan callbacks and the printArgBlock branch. When only the
                // wireless readback succeeds, V1.1.3 is used without asking.
                if (boWirelessSmiV110Ok_g == true)
                {
                    string strMsg = "Your W-Master is supporting the latest communication protocol according to \"IO-Link Wireless System Extensions with SMI V1.1.3\".\nDo you want to use the latest version?\n\nClick YES to use the latest V1.1.3 (recommended).\nClick NO to use older V1.1.";

                    string strCaption = "SMI-Version Selection";
                    MessageBoxButtons Buttons = MessageBoxButtons.YesNo;
                    MessageBoxIcon Icon = MessageBoxIcon.Question;

                    // Displays the MessageBox.
                    if (System.Windows.Forms.MessageBox.Show(strMsg, strCaption, Buttons, Icon)
                        == System.Windows.Forms.DialogResult.Yes)
                    {
                        boWirelessSmiV113Ok_g = true;
                    }
                    else
                    {
                        boWirelessSmiV113Ok_g = false;
                    }
                }
                else
                {
                    boWirelessSmiV113Ok_g = true;
                }
            }

            // When neither readback succeeds, the flags stay as they were and the log says the
            // version was not detected. After a fresh connect both are false, so a wireless master
            // then gets the V1.1 tabs in SetControlEnabled.
            if (boWirelessSmiV113Ok_g == true)
            {
                log_richTextBox.AppendText("Master SMI Version is V1.1.3 \n");

                // Refreshes the V1.1.3 master config view at once, so its page already shows the
                // master's values when the tab appears.
                coWMasterConfigV113View_m.UpdateMasterConfigView();
            }
            else if (boWirelessSmiV110Ok_g == true)
            {
                log_richTextBox.AppendText("Master SMI Version is V1.1 \n");
            }
            else
            {
                log_richTextBox.AppendText("Master SMI Version not detected. \n");
            }

        }

        //*************************************
        void SetControlEnabled(bool boEnabled_p)
        {
            // Derives the master kind and CSV storage type from the stored identification, then
            // rebuilds the tab strip. Passing false, or calling with no identification, shows only
            // the General tab. Passing true adds pages for the detected kind. The flags are
            // recomputed on every call, and a master type not handled by the switch leaves them
            // all false, which also blocks export and import.
            boWired = false;
            boWireless = false;
            boSafety = false;
            eStorageType_g = ECSVStorageType.eCSVStorageType_NONE;
            if (coMasterIdent_m != null)
            {
                switch (coMasterIdent_m.eMasterType)
                {
                    case IOLM_SMI_EMasterTypes.eMasterType_12_Port:
                        boWired = true;
                        eStorageType_g = ECSVStorageType.eCSVStorageType_Master_V1_1_3;
                        break;

                    case IOLM_SMI_EMasterTypes.eMasterType_Safety_12_Port:
                        boWired = true;
                        boSafety = true;
                        eStorageType_g = ECSVStorageType.eCSVStorageType_Safety_Master_V1_1_3;
                        break;

                    case IOLM_SMI_EMasterTypes.eMasterType_Wireless:
                        boWireless = true;
                        eStorageType_g = ECSVStorageType.eCSVStorageType_Wireless_Master_V1_1_3;
                        break;
                }
            }

            // For wireless masters the SMI version check runs on every call, so the version dialog
            // can appear again. The scan callbacks are chosen to match: the V1.1.3 master view
            // gets scan status, and V1.1 registers the track view's scan handlers again.
            if (boWireless == true)
            {
                CheckSMIVersion();

                if (boWirelessSmiV113Ok_g == true)
                {
                    coLib.SetScanStatusCallback(coWMasterConfigV113View_m.ScanStatus);
                }
                else
                {
                    coLib.SetTrackScanResultCallback(coTrackView_m.TrackScanResult);
                    coLib.SetTrackScanEndCallback(coTrackView_m.TrackScanEnd);
                }
            }

            // Clearing removes every page, including General, so the stored main page is added
            // back first to keep it leftmost.
            TabControl_Main.TabPages.Clear();
            TabControl_Main.TabPages.Add(coTabMain_m);

            // The W-Master Config group on the General tab is only for V1.1 wireless masters.
            // V1.1.3 masters use the separate master config tab instead.
            MasterConfig_groupBox.Visible = boEnabled_p && boWireless && !boWirelessSmiV113Ok_g;
            groupBoxOther.Visible = false;
            groupBoxBoardFirmware.Visible = false;
            groupBoxImportExport.Visible = false;

            if (boEnabled_p == true)
            {
                if (boWired == true)
                {
                    TabControl_Main.TabPages.Add(coTabPortConfig_m);
                    groupBoxImportExport.Visible = true;
                    // The std view is set to non-safety here and switched to safety below when
                    // boSafety is set, so the order of these two calls decides its final mode.
                    coPortCfgStd_m.setIsSafetyMaster(false);
                }

                if (boWireless == true)
                {
                    if (boWirelessSmiV113Ok_g == true)
                    {
                        // V1.1.3 wireless pages. Import/export is offered only for wired masters
                        // and V1.1.3 wireless masters, which matches strGetPortConf: for wireless
                        // ports it accepts only the V1.1.3 port config block.
                        TabControl_Main.TabPages.Add(coTabWMasterConfigV113_m);
                        TabControl_Main.TabPages.Add(coTabWPortConfigV113_m);
                        TabControl_Main.TabPages.Add(coTabDiagV113_m);
                        groupBoxImportExport.Visible = true;
                    }
                    else
                    {
                        TabControl_Main.TabPages.Add(coTabWPortConfig_m);
                        TabControl_Main.TabPages.Add(coTabTrack_m);
                        TabControl_Main.TabPages.Add(coTabDiag_m);
                        TabControl_Main.TabPages.Add(coTabTISTest_m);

                        MasterConfig_groupBox.Visible = true;
                    }
                }

                // Pages common to every master kind come next in a fixed order: process data, the
                // safety process data page when present, on-request data, ISDU and events.
                TabControl_Main.TabPages.Add(coTabProcessdata_m);
                if (boSafety == true)
                {
                    TabControl_Main.TabPages.Add(coTabFsProcessdata_m);
                    coPortCfgStd_m.setIsSafetyMaster(true);
                }
                TabControl_Main.TabPages.Add(coTabOnReqData_m);
                TabControl_Main.TabPages.Add(coTabIsduParam_m);
                TabControl_Main.TabPages.Add(coTabEvent_m);

                if (boWireless == true)
                {
                    TabControl_Main.TabPages.Add(coTabmCommandTest_m);
                    TabControl_Main.TabPages.Add(coTabAHTTest_m);
                }
            }
        }

        //*************************************
        void SetupSmiLib()
        {
            // Runs after a TCP, UDP or USB open succeeds. Event and scan callbacks are registered
            // before the identification request, so they are in place by the time the tabs appear.
            // Library logging goes to the data log object, not to the log box.
            coLib.SetDeviceEventCallback(coEvents_m.DeviceEvent);
            coLib.SetPortEventCallback(coEvents_m.PortEvent);
            coLib.SetTrackScanResultCallback(coTrackView_m.TrackScanResult);
            coLib.SetTrackScanEndCallback(coTrackView_m.TrackScanEnd);

            coLib.SetLogCallback(coDataLog_m.DataLogCallback);

            log_richTextBox.AppendText("Get MasterIdent\n");
            ArgBlock coArgBlock;
            // On a failed request, or a block of the wrong type, the method returns early.
            // coMasterIdent_m keeps its previous value and SetControlEnabled is not called, so the
            // tab strip stays as it was while the connection remains open.
            IOL_EErrorType eResult = coLib.MasterIdentification(out coArgBlock);
            if (eResult != IOL_EErrorType.IOL_OK)
            {
                log_richTextBox.AppendText("Get MasterIdent failed with error " + eResult.ToString() + "\n");
                return;
            }

            // check argument block type
            if (coArgBlock.GetType() == typeof(ArgBlockMasterIdent))
            {
                coMasterIdent_m = (ArgBlockMasterIdent)coArgBlock;
            }
            else
            {
                log_richTextBox.AppendText("Received wrong ArgBlock Type " + coArgBlock.GetType() + "\n");
                return;
            }

            // print the values of master identification frame
            printArgBlock(coMasterIdent_m);
            // The block has just been printed, which also stored the port count, so the export and
            // import offered by the new tabs already have a port count to work with.
            SetControlEnabled(true);
        }
        //*************************************
        private void buttonConnectSerial_Click(object sender, EventArgs e)
        {
            // The typed or selected port name is passed to OpenUSB as it is. On success the same
            // SetupSmiLib path as the Ethernet connect runs.
            string strSer = comboBoxSerialList.Text.ToString();


            // open serial connection
            if (coLib.OpenUSB(strSer))
            {
                SetupSmiLib();
            }
            else
            {
                log_richTextBox.AppendText("Connect failed!\n");
            }
        }

        /// <summary>
        /// Firmware update for chip index 0 that skips the chip list checks. It warns the user,
        /// sends the chosen file and, on success, disconnects because the device reboots.
        /// </summary>
        private void buttonFwUpdate_Click1(object sender, EventArgs e)
        {
           
            IOL_EErrorType eError ;
            // start file dialog
            OpenFileDialog ofd = new OpenFileDialog();
            ofd.CheckFileExists = true;
            ofd.Multiselect = false;

            if (ofd.ShowDialog() == DialogResult.OK)
            {
                string strMsg = "Sending firmware to device.\nPlease do not disconnect the device!\nThis can take a few minutes.";

                string strCaption = "Firmware Update";
                MessageBoxButtons Buttons = MessageBoxButtons.OK;
                MessageBoxIcon Icon = MessageBoxIcon.Warning;

                // Displays the MessageBox.
                System.Windows.Forms.MessageBox.Show(strMsg, strCaption, Buttons, Icon);
                log_richTextBox.AppendText("\n"+strMsg + "\n.....\n");
               
                // start the firmware update
                eError = coLib.FW_Update(0, ofd.FileName);
                if (eError != IOL_EErrorType.IOL_OK)
                {
                    log_richTextBox.AppendText("Firmware Update failed with error " + eError + "\nFile does not exist, is too big, not compatible or CRC check failed.");
                    return;
                }
                log_richTextBox.AppendText("\nFirmware update  was successful.\nDevice is rebooting. This should take a few seconds.\nWhen the reboot is finished a reconnect is needed.\n");

                vDisconnect_device();
            }

        }
        /// <summary>
        /// Requires a chip list. If the list is empty, the handler fills it by calling the hardware
        /// info handler directly and returns, so the user must select a row and press again. After
        /// confirmation and a file choice, the index from column 0 of the selected row goes to
        /// FW_Update. Unlike the reset handler, success is only logged and the connection stays
        /// open.
        /// </summary>
        private void buttonFwUpdate_Click(object sender, EventArgs e)
        {
            IOL_EErrorType eError = IOL_EErrorType.IOL_OK;
            int list_items_count;
            
            list_items_count = listViewChipsInfos.Items.Count;

            if (list_items_count.Equals(0))
            {
                string strMsg = "\nHardware Info is necessary to choose which Chip you want to update.";
                string strCaption = "Hardware Info";
                MessageBoxButtons Buttons = MessageBoxButtons.OK;
                MessageBoxIcon Icon = MessageBoxIcon.Warning;

                // Displays the MessageBox.
                System.Windows.Forms.MessageBox.Show(strMsg, strCaption, Buttons, Icon);
                log_richTextBox.AppendText(strMsg + "\n");

                buttonGetBoardInfo_Click(this, null);
                list_items_count = listViewChipsInfos.Items.Count;

                if (list_items_count.Equals(0))
                {
                    log_richTextBox.AppendText("\nNo Chips found. Firmware Update not possible.\n");
                }
                else
                {
                    log_richTextBox.AppendText("\nPlease select a chip from the list and press the Button again.\n");
                }

               return;
            }


            if (listViewChipsInfos.SelectedItems.Count == 0)
            {
                string strMsg = "\nYou need to select the chip you want to update\nfrom the list below.";
                string strCaption = "No Chip selected";
                MessageBoxButtons Buttons = MessageBoxButtons.OK;
                MessageBoxIcon Icon = MessageBoxIcon.Warning;

                // Displays the MessageBox.
                System.Windows.Forms.MessageBox.Show(strMsg, strCaption, Buttons, Icon);
                return;
            }


            // Check which Controller Idx was selected for updating
            
            String strCtrlIdx = listViewChipsInfos.SelectedItems[0].SubItems[1].Text;

            // -> Question if user really what's to continue:
            string strMsg2 = "\nDo you really want to update chip number: " + strCtrlIdx + "?\n";

            string strCaption2 = "Firmware Update";
            MessageBoxButtons Buttons2 = MessageBoxButtons.YesNo;
            MessageBoxIcon Icon2 = MessageBoxIcon.Warning;

            // Displays the MessageBox.
            if (System.Windows.Forms.MessageBox.Show(strMsg2, strCaption2, Buttons2, Icon2) == System.Windows.Forms.DialogResult.Yes)
            {

                // start file dialog
                OpenFileDialog ofd = new OpenFileDialog();
                ofd.CheckFileExists = true;
                ofd.Multiselect = false;

                if (ofd.ShowDialog() == DialogResult.OK)
                {
                    
                    string strMsg = "Sending firmware to device.\nPlease do not disconnect the device!\nThis can take a few seconds.";

                    string strCaption = "Firmware Update";
                    MessageBoxButtons Buttons = MessageBoxButtons.OK;
                    MessageBoxIcon Icon = MessageBoxIcon.Warning;

                    // Displays the MessageBox.
                    System.Windows.Forms.MessageBox.Show(strMsg, strCaption, Buttons, Icon);
                    log_richTextBox.AppendText("\n" + strMsg + "\n.....\n");

                    // Column 0 holds the loop index from buttonGetBoardInfo_Click, so this is the
                    // same chip index the library was queried with. The confirmation prompt above
                    // showed column 1 instead.
                    int idx = System.Convert.ToInt32 (listViewChipsInfos.SelectedItems[0].SubItems[0].Text);
                    // start the firmware update
                    eError = coLib.FW_Update(idx, ofd.FileName);
                    if (eError != IOL_EErrorType.IOL_OK)
                    {
                        log_richTextBox.AppendText("Firmware Update failed with error " + eError + "\nFile does not exist, is too big, not compatible,\nMaster is not in Stop-TrackMode or CRC check failed.\n");
                        return;
                    }



                    log_richTextBox.AppendText("\nFirmware Update  was successful.\n");
                    log_richTextBox.AppendText("Resetting the Master configuration to default values\nand rebooting the Master. This should take a few seconds.\nWhen the reboot is finished a reconnect is needed.\n");
                }
            }
            else
            {
                // Cancel clicked
                return;
            }
           
        }

        private void General_tabPage_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Walks chip indices 0 to 255 with FW_GetChipInfo and adds one list row for each stack
        /// information block returned. An invalid parameter or sequence error marks the end of the
        /// contiguous range. At index 0 it is ignored. At index 1 on a wireless master it means the
        /// feature is unsupported. Below 255 it jumps to the last index, and at 255 it reports
        /// success.
        /// </summary>
        private void buttonGetBoardInfo_Click(object sender, EventArgs e)
        {
            IOL_EErrorType eError;
            int i;
            Boolean leave_loop = false;

            ArgBlock ArgBlock_p = null;

            log_richTextBox.AppendText("Requesting Chip Infos...\n");

            // re init listview
            ReInitListView(listViewChipsInfos);

            for (i = 0; !leave_loop && i < 256; i++)
            {
                eError = coLib.FW_GetChipInfo(i, out ArgBlock_p);

                // Error handling => End loop if error is not processable
                if (eError == IOL_EErrorType.IOL_E_INVALID_PARAMETER || eError == IOL_EErrorType.IOL_E_SEQUENCE)
                {
                    // End of chip loop
                    if (i != 0)
                    {
                        // End loop in case of invalid parameter from index 1 on,
                        // because this could only be index 255 or 256
                        if (i == 1 && coMasterIdent_m.eMasterType == IOLM_SMI_EMasterTypes.eMasterType_Wireless)
                        {
                            log_richTextBox.AppendText("Chip Identification failed with error " + eError + "\nThis Board or Firmware Version doesn't support this feature.\n");
                            leave_loop = true;
                        }
                        else
                        {
                            // Example: chips answer at 0, 1 and 2 and index 3 fails, so i becomes
                            // 254, the loop increment makes it 255, and the last index is queried
                            // once before the loop ends at 256.
                            if (i < 255)
                                i = 254;
                            else
                            {
                                log_richTextBox.AppendText("All chips successfully identified.\n");
                                leave_loop = true;
                            }
                        }
                    }
                    else
                    {
                        // i == 0 means: the chip infos are invalid (older FW/driver?)
                        // Continue with the next chip
                    }
                }
                else if (eError == IOL_EErrorType.IOL_E_BUSY)
                {
                    // block is busy - just try again in 50 ms
                    System.Threading.Thread.Sleep(50);
                }
                else if (eError != IOL_EErrorType.IOL_OK)
                {
                    // Any other error aborts the whole scan. Rows already added stay in the list
                    // and can still be selected.
                    log_richTextBox.AppendText("Chip Identification failed with error " + eError + "\n");
                    return;
                }
                else //eError == IOL_EErrorType.IOL_OK)
                {
                    // Only stack information blocks produce a row. An OK result with another block
                    // ID is skipped without a log line.
                    if (ArgBlock_p.eArgBlockID == IOLM_SMI_EArgBlockID.eArgBlockID_StackInformation)
                    {
                        ArgBlockStackInformation boardinfoblock_p = (ArgBlockStackInformation)ArgBlock_p;
                        // The first column is the loop index, which the firmware and reset
                        // handlers later convert back to a number. The second column is the fixed
                        // text xxx.
                        ListViewItem item1 = new ListViewItem(i.ToString(), 0);
                        item1.SubItems.Add("xxx");
                        item1.SubItems.Add(boardinfoblock_p.u8Version0.ToString());
                        item1.SubItems.Add(boardinfoblock_p.u8Version1.ToString());
                        // Tag and hardware revisions are shown as 0x followed by four uppercase
                        // hex digits, for example 258 becomes 0x0102.
                        item1.SubItems.Add("0x" + boardinfoblock_p.u16TagVersion.ToString("X4"));
                        item1.SubItems.Add("0x" + boardinfoblock_p.u16HWRev.ToString("X4"));

                        listViewChipsInfos.BeginUpdate();
                        listViewChipsInfos.Items.Add(item1);
                        listViewChipsInfos.EndUpdate();
                    }
                }
            }

        }

        /// <summary>
        /// Both Disconnect buttons, in the serial and the Ethernet group, are wired to this
        /// handler.
        /// </summary>
        private void buttonDisconnect_Click(object sender, EventArgs e)
        {
            vDisconnect_device();
        }

        /// <summary>
        /// Runs the same chip list and selection checks as the firmware update handler. After
        /// confirmation, the column 0 index is converted to a byte for ResetToDefaults. On success
        /// the form disconnects because the device reboots; on failure the connection is kept.
        /// </summary>
        private void buttonResetDevice_Click(object sender, EventArgs e)
        {
            IOL_EErrorType eError;

            int listItemsCount;
            listItemsCount = listViewChipsInfos.Items.Count;

            if (listItemsCount.Equals(0))
            {
                string strMsg = "\nHardware Info is necessary to choose which Chip you want to reset.";
                string strCaption = "Hardware Info";
                MessageBoxButtons Buttons = MessageBoxButtons.OK;
                MessageBoxIcon Icon = MessageBoxIcon.Warning;

                // Displays the MessageBox.
                System.Windows.Forms.MessageBox.Show(strMsg, strCaption, Buttons, Icon);
                log_richTextBox.AppendText(strMsg + "\n");

                buttonGetBoardInfo_Click(this, null);
                listItemsCount = listViewChipsInfos.Items.Count;
                if (listItemsCount.Equals(0))
                {
                    log_richTextBox.AppendText("\nNo Chips found. Reset not possible.\n");
                }
                else
                {
                    log_richTextBox.AppendText("\nPlease select a chip from the list and press the Button again.\n");
                }

                return;
            }


            if (listViewChipsInfos.SelectedItems.Count == 0)
            {
                string strMsg = "\nYou need to select the chip you want to reset\nfrom the list below.";
                string strCaption = "No Chip selected";
                MessageBoxButtons Buttons = MessageBoxButtons.OK;
                MessageBoxIcon Icon = MessageBoxIcon.Warning;

                // Displays the MessageBox.
                System.Windows.Forms.MessageBox.Show(strMsg, strCaption, Buttons, Icon);
                return;
            }


            // Check which Controller Idx was selected for resetting

            String strCtrlIdx = listViewChipsInfos.SelectedItems[0].SubItems[1].Text;

            // -> Question if user really what's to continue:
            string strMsg2 = "\nDo you really want to reset chip number: " + strCtrlIdx + "?\n";

            string strCaption2 = "Resetting chip";
            MessageBoxButtons Buttons2 = MessageBoxButtons.YesNo;
            MessageBoxIcon Icon2 = MessageBoxIcon.Warning;

            // Displays the MessageBox.
            if (System.Windows.Forms.MessageBox.Show(strMsg2, strCaption2, Buttons2, Icon2) == System.Windows.Forms.DialogResult.Yes)
            {
                // Convert.ToByte accepts the indices 0 to 255 that buttonGetBoardInfo_Click can
                // write into column 0.
                byte ctrl_to_be_resetted = System.Convert.ToByte( listViewChipsInfos.SelectedItems[0].SubItems[0].Text.ToString());


                log_richTextBox.AppendText("Resetting controller number: " + ctrl_to_be_resetted.ToString() + "\nAfter this the device is rebooting. This should take a few seconds.\nWhen the reboot is finished a reconnect is needed.\n");

                eError = coLib.ResetToDefaults(ctrl_to_be_resetted);
                if (eError != IOL_EErrorType.IOL_OK)
                {
                    log_richTextBox.AppendText("Reset failed with error " + eError + "\n");
                    return;
                }

                vDisconnect_device();
            }
        }

        private void checkBoxWsPipe_CheckedChanged(object sender, EventArgs e)
        {
            
        }

        /// <summary>
        /// Looks for the Wireshark executable under the folder named by ProgramW6432, then
        /// ProgramFiles, then ProgramFiles(x86). The last candidate is kept even if it is missing;
        /// Process.Start then throws and the exception message is shown in an error box.
        /// </summary>
        private void buttonStartWs_Click(object sender, EventArgs e)
        {
            try 
	        {	        
		        System.Diagnostics.ProcessStartInfo oInfo = new System.Diagnostics.ProcessStartInfo();
		        oInfo.FileName = System.Environment.GetEnvironmentVariable("ProgramW6432") + @"\Wireshark\Wireshark.exe";
                if (System.IO.File.Exists(oInfo.FileName) == false)
                {
                    oInfo.FileName = System.Environment.GetEnvironmentVariable("ProgramFiles") + @"\Wireshark\Wireshark.exe";
                }
                if (System.IO.File.Exists(oInfo.FileName) == false)
                {
                    oInfo.FileName = System.Environment.GetEnvironmentVariable("ProgramFiles(x86)") + @"\Wireshark\Wireshark.exe";
                }
		        // The argument string names a local named pipe as the capture source. The pipe
		        // name has to match the one the capture data is written to.
		        oInfo.Arguments = " -ni \\\\.\\pipe\\IOLW-Monitor";
		        System.Diagnostics.Process.Start(oInfo);
	        }
	        catch (System.Exception ex)
	        {
                MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
	        }
        }

        private void checkBoxFileLog_CheckedChanged(object sender, EventArgs e)
        {
           
        }

        private void buttonRestartDevice_Click(object sender, EventArgs e)
        {
        }

         /// <summary>
         /// Firmware update driven by the drop-down instead of the chip list. Its selected index is
         /// used directly as the FW_Update chip index, so Host is 0 and each entry after it counts
         /// up; for example 1 - MM is index 3.
         /// </summary>
         private void temp_FWU_Sitara_Click(object sender, EventArgs e)
         {
            IOL_EErrorType eError;
            

           
            OpenFileDialog ofd2 = new OpenFileDialog();
            ofd2.CheckFileExists = true;
            ofd2.Multiselect = false;

            // With nothing selected, SelectedIndex is -1, and the cast to UInt32 turns it into
            // 0xFFFFFFFF, the value tested below.
            UInt32 selected_Sitara_CC = (UInt32) comboBox_Sitara_CC.SelectedIndex;

            
            if (selected_Sitara_CC == 0xFFFFFFFF)
            {
                log_richTextBox.AppendText("\nNo Chip selected from Dropdown.\n");
            }
            else
            {
                if (ofd2.ShowDialog() == DialogResult.OK)
                {
                
                    string strMsg = "Sending firmware to device.\nPlease do not disconnect the device!\nThis can take a few seconds.";

                    log_richTextBox.AppendText("\n" + strMsg + "\n.....\n");

                    // start the firmware update
                    eError = coLib.FW_Update((int)selected_Sitara_CC, ofd2.FileName);
                    // A failure returns at once. Success is only logged, with no disconnect and no
                    // confirmation dialog, unlike the list-driven update.
                    if (eError != IOL_EErrorType.IOL_OK)
                    {
                        log_richTextBox.AppendText("Firmware Update failed with error " + eError + "\nFile does not exist, is too big, not compatible,\nMaster is not in Stop-TrackMode or CRC check failed.\n");
                        return;
                    }



                    log_richTextBox.AppendText("\nFirmware Update  was successful.\n");
                
                }
            
            }
        }

        private void comboBox_SItara_MMMS_SelectedIndexChanged(object sender, EventArgs e)
        {

        }

        private void comboBox_Sitara_Track_SelectedIndexChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Rebuilds the serial port list from the library's own enumeration: the count comes first,
        /// then each name is fetched by index. The first port is preselected so Connect can be
        /// pressed directly. With no ports the box stays empty.
        /// </summary>
        private void ScanForMaster_button_Click(object sender, EventArgs e)
        {
            uint com_port_count;

            comboBoxSerialList.Items.Clear();
            comboBoxSerialList.Text = String.Empty;

            com_port_count = coLib.EnumerateComPorts();

            for (uint port_idx = 0; port_idx < com_port_count; port_idx++)
            {
                string port_name;
                port_name = coLib.GetComPortByIndex(port_idx);

                comboBoxSerialList.Items.Add(port_name);
            }
      
            if (comboBoxSerialList.Items.Count > 0)
            {
                comboBoxSerialList.SelectedIndex = 0;
            }

        }
    

        /// <summary>
        /// Queries one module per track, counting eight ports per track by integer division. 40
        /// ports give 5 tracks, while 7 ports give none and only Done is logged. The one-byte
        /// request buffer is passed by ref and replaced by the reply, which is printed only when it
        /// is exactly 6 bytes long.
        /// </summary>
        private void button_WModID_Click(object sender, EventArgs e)
        {
            int cc_idx = 0;
            byte tracks = (byte)(u8MaxNumberOfPorts_g / 8);
            log_richTextBox.AppendText("\nRequesting Mac addresses for wireless master modules...\n");

            for (byte tracknr = 0; tracknr < tracks; tracknr++)
            {
                log_richTextBox.AppendText("Track " + (tracknr + 1) + ":");

                // Odd chip indices are used: track 0 queries index 1, track 1 index 3, and with 5
                // tracks the last one is index 9.
                cc_idx = tracknr * 2 + 1;

                byte[] Buffer = new byte[1];

                // request master serial
                Buffer[0] = 0x11;

               

                IOL_EErrorType type = coLib.Settings(cc_idx, ref Buffer);
                if (type != IOL_EErrorType.IOL_OK)
                {
                    log_richTextBox.AppendText(" failed.\n");
                }
                else
                {
                    // Any reply length other than 6 is reported with its length instead of the
                    // bytes, and the loop goes on to the next track.
                    if (Buffer.Length == 6)
                    {
                        for(byte i = 0; i < 6; i++)
                        {
                            log_richTextBox.AppendText(" " + Buffer[i].ToString("X2"));
                        }
                        log_richTextBox.AppendText(".\n");
                    }
                    else
                    {
                        log_richTextBox.AppendText(" incorrect length received: " + Buffer.Length + ".\n");
                    }
                }
            }
            log_richTextBox.AppendText("Done.\n");
        }

        /// <summary>
        /// Reads the V1.1.3 wireless master configuration and writes each byte as two uppercase hex
        /// digits followed by a semicolon; for example bytes 1 and 171 give 01;AB;. Any error, or a
        /// block with another ID, returns the literal text invalid, which the export writes into
        /// the file unchanged.
        /// </summary>
        private string strGetWirelessMasterConf()
        {
            string strLine = string.Empty;
            log_richTextBox.AppendText("Export Master Config ...");
            ArgBlock coConfig;

            IOL_EErrorType eError;
            eError = coLib.ReadbackWMasterConfiguration(out coConfig);
            if (eError == IOL_EErrorType.IOL_OK)
            {
                if (coConfig.eArgBlockID == IOLM_SMI_EArgBlockID.eArgBlockID_WMasterConfigV113)
                {
                    foreach (byte byValue in coConfig.GetByteArray())
                    {
                        strLine = strLine + String.Format("{0};", byValue.ToString("X2").ToUpper());
                    }
                    log_richTextBox.AppendText("ok\n");
                }
                else
                {
                    strLine = "invalid";
                    log_richTextBox.AppendText("got invalid ArgBlock: " + coConfig.eArgBlockID + "\n");
                }
            }
            else
            {
                strLine = "invalid";
                log_richTextBox.AppendText("returned error code: " + eError + "\n");
            }
            return strLine;
        }

        /// <summary>
        /// Reads one port's configuration with the readback that fits the master kind and
        /// serialises it in the same XX; form as the master config. It returns an empty string when
        /// no master kind is set, on a read error or on an unexpected block ID, and the export then
        /// skips that port.
        /// </summary>
        private string strGetPortConf(int iPort_p)
        {
            string strLine = string.Empty;
            log_richTextBox.AppendText("Export Port " + iPort_p + " Config ...");
            ArgBlock coConfig;

            IOL_EErrorType eError;
            if (boWired == true)
            {
                if (boSafety == false)
                {
                    eError = coLib.ReadbackPortConfiguration(iPort_p, out coConfig, IOLM_SMI_EArgBlockID.eArgBlockID_PortConfigList);
                }
                else
                {
                    eError = coLib.ReadbackPortConfiguration(iPort_p, out coConfig, IOLM_SMI_EArgBlockID.eArgBlockID_FSPortConfigList);
                }
            }
            else if (boWireless == true)
            {
                eError = coLib.ReadbackWPortConfiguration(iPort_p, out coConfig);
            }
            else
            {
                log_richTextBox.AppendText("invalid.\n");
                return string.Empty;
            }

            if (eError == IOL_EErrorType.IOL_OK)
            {
                // Safety masters accept either the standard or the safety port config block.
                // Wireless masters accept only the V1.1.3 wireless block, so a V1.1 wireless
                // master yields no port lines.
                if (boWired == true && boSafety == false && coConfig.eArgBlockID != IOLM_SMI_EArgBlockID.eArgBlockID_PortConfigList)
                {
                    log_richTextBox.AppendText("got invalid ArgBlock: " + coConfig.eArgBlockID + "\n");
                    return string.Empty;
                }
                else if (boWired == true && boSafety == true && coConfig.eArgBlockID != IOLM_SMI_EArgBlockID.eArgBlockID_PortConfigList && coConfig.eArgBlockID != IOLM_SMI_EArgBlockID.eArgBlockID_FSPortConfigList)
                {
                    log_richTextBox.AppendText("got invalid ArgBlock: " + coConfig.eArgBlockID + "\n");
                    return string.Empty;
                }
                else if (boWireless == true && coConfig.eArgBlockID != IOLM_SMI_EArgBlockID.eArgBlockID_WPortConfigList_V113)
                {
                    log_richTextBox.AppendText("got invalid ArgBlock: " + coConfig.eArgBlockID + "\n");
                    return string.Empty;
                }

                foreach (byte byValue in coConfig.GetByteArray())
                {
                    strLine = strLine + String.Format("{0};", byValue.ToString("X2").ToUpper());
                }

                log_richTextBox.AppendText("ok\n");
            }
            else
            {
                log_richTextBox.AppendText("returned error code: " + eError + "\n");
                return string.Empty;
            }

            return strLine;
        }

        /// <summary>
        /// Parses one exported master config line back into a V1.1.3 block and writes it to the
        /// master. Byte layout after parsing: 0 and 1 are the block ID, high byte first; 2 is the
        /// master ID; 3 and 4 advanced connectivity; 5 to 14 the block list; 15 the pairing
        /// timeout; 16 is not read, matching the Reserved column; 17 service track; 18 service
        /// track mode; 19 track count; then one transmit power byte per track.
        /// </summary>
        private bool boSetWirelessMasterConf(string strConf_p)
        {
            bool boResult = false;
            ArgBlockWMasterConfigV113 coConfig_V113 = new ArgBlockWMasterConfigV113();
            IOL_EErrorType eError;

            byte[] abyConf = new byte[25];
            string str = strConf_p.Replace(";", " ");
            log_richTextBox.AppendText("Import Master Config ... ");
            // 63 characters is the shortest line accepted: 20 header bytes plus one track byte,
            // each written as two hex digits and a semicolon, is 21 times 3.
            if (strConf_p.Length < 63)
            {
                log_richTextBox.AppendText("invalid Config Length in file " + strConf_p.Length + "\n");
                return false;
            }

            // Semicolons were turned into spaces above before the text reaches the helper. The out
            // parameter replaces the 25-byte array allocated at the start.
            HelperFuntions.stringToHexByteArray(str, out abyConf);

            // 16-bit values are read high byte first: bytes 0x12 and 0x34 give 0x12 * 256 + 0x34 =
            // 0x1234.
            coConfig_V113.eArgBlockID = (IOLM_SMI_EArgBlockID)(UInt16)(abyConf[0] * 256 + abyConf[1]);
            coConfig_V113.u8WMasterID = abyConf[2];
            coConfig_V113.u16AdvancedConnectivity = (UInt16)(abyConf[3] * 256 + abyConf[4]);
            for (int i = 0; i < 10; i++)
            {
                coConfig_V113.au8BlockList[i] = abyConf[5 + i];
            }
            coConfig_V113.u8PairingTimeout = abyConf[15];
            coConfig_V113.u8ServiceTrackN = abyConf[17];
            coConfig_V113.u8ServiceTrackMode = abyConf[18];
            coConfig_V113.u8NumberOfTracks = abyConf[19];

            // The parsed array must be exactly 20 bytes plus one per track, and the track count
            // may not exceed 5. For 3 tracks that means 23 bytes.
            if (abyConf.Length != 20 + coConfig_V113.u8NumberOfTracks || coConfig_V113.u8NumberOfTracks > 5)
            {
                log_richTextBox.AppendText("invalid Number of Tracks: " + coConfig_V113.u8NumberOfTracks + "\n");
                return false;
            }

            //loop to alloc an array as large as number of tracks
            coConfig_V113.au8TrackNTxPower = new byte[coConfig_V113.u8NumberOfTracks];
            for (int i = 0; i < coConfig_V113.u8NumberOfTracks; i++)
            {
                coConfig_V113.au8TrackNTxPower[i] = abyConf[20 + i];
            }

            // The ID is checked only after all fields are copied, but before anything is sent, so
            // a line from another block type is rejected here without touching the master.
            if (coConfig_V113.eArgBlockID != IOLM_SMI_EArgBlockID.eArgBlockID_WMasterConfigV113)
            {
                log_richTextBox.AppendText("invalid ArgBlockID: " + coConfig_V113.eArgBlockID + "\n");
                return false;
            }

            eError = coLib.WMasterConfiguration(coConfig_V113);
            if (eError != IOL_EErrorType.IOL_OK)
            {
                log_richTextBox.AppendText("Set Master Config failed with error " + eError);
            }
            else
            {
                log_richTextBox.AppendText("ok");
                boResult = true;
            }
            log_richTextBox.AppendText("\n");
            // A one second pause follows every write attempt, successful or not, before the import
            // moves on to the port lines.
            System.Threading.Thread.Sleep(1000);

            return boResult;
        }

        /// <summary>
        /// Parses one port line, whose first byte is the port number written by the export, and
        /// writes the configuration for a wired or V1.1.3 wireless master. Expected lengths come
        /// from a newly built block of the matching class: the text needs at least 3 characters per
        /// byte plus 3 for the port prefix, and the parsed array must be exactly one byte longer
        /// than the block. Safety masters are refused.
        /// </summary>
        private bool boSetPortConf(string strConf_p)
        {
            bool boResult = false;
            IOL_EErrorType eError;
            int cc_idx;
            ArgBlockPortConfigList masterConfig = new ArgBlockPortConfigList();
            ArgBlockWPortConfigListV113 WispMasterConfig_V113 = new ArgBlockWPortConfigListV113();
            int iStrMinLen = 1000;
            int iByteMinLen = 0;
            byte[] abyConf = new byte[100];
            string str = strConf_p.Replace(";", " ");
            log_richTextBox.AppendText("Import Port Config ... ");

            if (boWired == true)
            {
                // Example: if the block serialises to 13 bytes, the line needs at least 42
                // characters and must parse to exactly 14 bytes.
                iStrMinLen = masterConfig.GetByteArray().Length * 3 + 3;
                iByteMinLen = masterConfig.GetByteArray().Length + 1;
                if(boSafety == true)
                {
                    log_richTextBox.AppendText("not implemented for Safety Master yet.\n");
                    return false;
                }
            }
            else if (boWireless == true)
            {
                iStrMinLen = WispMasterConfig_V113.GetByteArray().Length * 3 + 3;
                iByteMinLen = WispMasterConfig_V113.GetByteArray().Length + 1;
            }
            else
            {
                log_richTextBox.AppendText("failed.\n");
                return false;
            }

            if (strConf_p.Length < iStrMinLen)
            {
                log_richTextBox.AppendText("invalid Config Length in file " + strConf_p.Length + "\n");
                return false;
            }

            HelperFuntions.stringToHexByteArray(str, out abyConf);

            if (abyConf.Length != iByteMinLen)
            {
                log_richTextBox.AppendText("invalid Length of read port config: " + abyConf.Length + ", expected " + iByteMinLen + "\n");
                return false;
            }

            cc_idx = abyConf[0];
            // Port 0, and any port above the count learned from the master identification, is
            // rejected. A file from a master with more ports therefore fails only for the extra
            // lines.
            if (cc_idx == 0 || cc_idx > u8MaxNumberOfPorts_g)
            {
                log_richTextBox.AppendText("invalid port number: " + cc_idx + "\n");
                return false;
            }

            log_richTextBox.AppendText("Port " + cc_idx + "... ");
            if (boWired == true)
            {
                // Indices are shifted by one for the port byte: 1 and 2 block ID, 3 port mode, 4
                // validation, 5 IQ behaviour, 6 cycle time, 7 and 8 vendor ID, and 10 to 12 the
                // low three device ID bytes. Index 9 is not read.
                masterConfig.eArgBlockID = (IOLM_SMI_EArgBlockID)(UInt16)(abyConf[1] * 256 + abyConf[2]);
                masterConfig.ePortValidationBackup = (IOLM_SMI_EValidationBackup)abyConf[4];
                masterConfig.eIQBehavior = (IOLM_SMI_EIQBehavior)abyConf[5];
                masterConfig.u8PortCycleTime = abyConf[6];
                masterConfig.u16VendorID = (UInt16)(abyConf[7] * 256 + abyConf[8]);
                // The device ID is assembled from three bytes, for example 0x01, 0x02 and 0x03
                // give 0x010203 = 66051.
                masterConfig.u32DeviceID = (UInt32)(abyConf[10] * 65536 + abyConf[11] * 256 + abyConf[12]);
                // The port is first written as deactivated with the imported parameters. After 100
                // ms the same block is sent again with the mode from byte 3. If the deactivation
                // write fails, the method returns without the second write.
                masterConfig.ePortMode = IOLM_SMI_EPortMode.IOLM_SMI_ePortMode_DEACTIVATED;

                if (masterConfig.eArgBlockID != IOLM_SMI_EArgBlockID.eArgBlockID_PortConfigList)
                {
                    log_richTextBox.AppendText("invalid ArgBlockID: " + masterConfig.eArgBlockID + "\n");
                    return false;
                }

                eError = coLib.PortConfiguration(cc_idx, masterConfig);
                if (eError != IOL_EErrorType.IOL_OK)
                {
                    log_richTextBox.AppendText("Deactivation of port failed with error " + eError);
                    return false;
                }
                System.Threading.Thread.Sleep(100);

                masterConfig.ePortMode = (IOLM_SMI_EPortMode)abyConf[3];
                eError = coLib.PortConfiguration(cc_idx, masterConfig);
                if (eError != IOL_EErrorType.IOL_OK)
                {
                    log_richTextBox.AppendText("Set Port Config failed with error " + eError);
                }
                else
                {
                    log_richTextBox.AppendText("ok");
                    boResult = true;
                }
             }
            else if (boWireless == true)
            {
                // Wireless lines share the first columns. Bytes 5, 6 and 9 are not read, and bytes
                // 13 onward follow the wireless header columns up to the nine unique ID bytes at
                // 24 to 32.
                WispMasterConfig_V113.eArgBlockID = (IOLM_SMI_EArgBlockID)(UInt16)(abyConf[1] * 256 + abyConf[2]);
                WispMasterConfig_V113.ePortMode = (IOLM_SMI_EPortMode)abyConf[3];
                WispMasterConfig_V113.ePortValidationBackup = (IOLM_SMI_EValidationBackup)abyConf[4];
                WispMasterConfig_V113.u16VendorID = (UInt16)(abyConf[7] * 256 + abyConf[8]);
                WispMasterConfig_V113.u32DeviceID = (UInt32)(abyConf[10] * 65536 + abyConf[11] * 256 + abyConf[12]);
                WispMasterConfig_V113.u8Slot = abyConf[13];
                WispMasterConfig_V113.u8Track = abyConf[14];
                WispMasterConfig_V113.u8DeviceTxPower = abyConf[15];
                WispMasterConfig_V113.u8MaxRetry = abyConf[16];
                WispMasterConfig_V113.u8ImaTimeBase = abyConf[17];
                WispMasterConfig_V113.u8ImaTimeMulti = abyConf[18];
                // Any non-zero byte counts as true for the double slot and low power flags.
                if (abyConf[19] == 0)
                {
                    WispMasterConfig_V113.boDoubleSlot = false;
                }
                else
                {
                    WispMasterConfig_V113.boDoubleSlot = true;
                }
                if (abyConf[20] == 0)
                {
                    WispMasterConfig_V113.boLowPowerDevice = false;
                }
                else
                {
                    WispMasterConfig_V113.boLowPowerDevice = true;
                }
                WispMasterConfig_V113.u8MaxPDSegLength = abyConf[21];
                WispMasterConfig_V113.u8PortCycleTimePDOut = abyConf[22];
                WispMasterConfig_V113.u8PortCycleTimePDIn = abyConf[23];
                WispMasterConfig_V113.au8UniqueID = new byte[9];
                for (int i = 0; i < 9; i++)
                {
                    WispMasterConfig_V113.au8UniqueID[i] = abyConf[24 + i];
                }

                if (WispMasterConfig_V113.eArgBlockID != IOLM_SMI_EArgBlockID.eArgBlockID_WPortConfigList_V113)
                {
                    log_richTextBox.AppendText("invalid ArgBlockID: " + WispMasterConfig_V113.eArgBlockID + "\n");
                    return false;
                }

                // Unlike the wired path, the wireless block is written once with its imported port
                // mode, without a deactivation step first.
                eError = coLib.PortConfiguration(cc_idx, WispMasterConfig_V113);
                if (eError != IOL_EErrorType.IOL_OK)
                {
                    log_richTextBox.AppendText("Set Port Config failed with error " + eError);
                }
                else
                {
                    log_richTextBox.AppendText("ok");
                    boResult = true;
                }
            }
            else
            {
                return false;
            }

            log_richTextBox.AppendText("\n");
            // Each attempted write is followed by a 100 ms pause. The import calls this once per
            // port line, so a file with many ports takes at least that long per line.
            System.Threading.Thread.Sleep(100);

            return boResult;
        }

        /// <summary>
        /// Writes a semicolon-separated file. It holds a title line and the storage type name,
        /// then, for wireless masters, a MasterConfig section with a column header line and one
        /// data line. A PortConfigs section follows, with a column header line and one line per
        /// readable port. Nothing happens when no storage type is known, and cancelling the save
        /// dialog leaves FileName empty, so no file is written.
        /// </summary>
        private void buttonExportMaster_Click(object sender, EventArgs e)
        {
            System.IO.StreamWriter oFileWriter;
            SaveFileDialog oSaveFile = new SaveFileDialog();

            log_richTextBox.AppendText("Export Master with StorageType " + eStorageType_g.ToString());
            if (eStorageType_g == ECSVStorageType.eCSVStorageType_NONE)
            {
                log_richTextBox.AppendText(" failed.\n");
                return;
            }

            log_richTextBox.AppendText("\n");

            oSaveFile.Title = "Save a CSV File";
            oSaveFile.InitialDirectory = System.IO.Directory.GetCurrentDirectory();
            oSaveFile.DefaultExt = "csv";
            oSaveFile.Filter = "CSV Files (*.csv)|*.csv";
            oSaveFile.RestoreDirectory = true;
            oSaveFile.ShowDialog();
            if (oSaveFile.FileName != "")
            {
                oFileWriter = new System.IO.StreamWriter(oSaveFile.FileName);
                oFileWriter.WriteLine("DORTAZO IO-Link Configuration Export File");
                // The enum's name, not its number, is written. The import compares this line with
                // the name of the current master's storage type.
                oFileWriter.WriteLine(eStorageType_g);
                if (boWireless == true)
                {
                    oFileWriter.WriteLine("MasterConfig");
                    //Write Master Params
                    oFileWriter.Write("ArgID_0;ArgID_1;WMasterID;AdvCon_0;AdvCon_1;");
                    oFileWriter.Write("BlockL_0;BlockL_1;BlockL_2;BlockL_3;BlockL_4;BlockL_5;BlockL_6;BlockL_7;BlockL_8;BlockL_9;");
                    oFileWriter.Write("PairTimeout;Reserved;ServiceTrackN;ServiceTrackMode;NumOfTracks;");
                    oFileWriter.Write("Track1TxPower;Track2TxPower;Track3TxPower;Track4TxPower;Track5TxPower");
                    oFileWriter.Write("\n");
                    oFileWriter.WriteLine(strGetWirelessMasterConf());
                }
                //Write PortConf
                oFileWriter.WriteLine("PortConfigs");
                // The column header lines are fixed text for readers of the file. The data lines
                // below are written from the raw block bytes and do not depend on these names.
                oFileWriter.Write("Port;ArgID_0;ArgID_1;PortMode;Validation&Backup;I/Q_Behavior;PortCycleTime;VendorID_0;VendorID_1;DeviceID_0;DeviceID_1;DeviceID_2;DeviceID_3;");
                if (boWired == true)
                {
                    if (boSafety == true)
                    {
                        oFileWriter.Write("FSP_TimeToReady_0;FSP_TimeToReady_1;");
                        oFileWriter.Write("FSP_MinShutDownTime_0;FSP_MinShutDownTime_1;");
                        oFileWriter.Write("FSP_Athenticity_1_0;FSP_Athenticity_1_1;FSP_Athenticity_1_2;FSP_Athenticity_1_3;");
                        oFileWriter.Write("FSP_Athenticity_2_0;FSP_Athenticity_2_1;FSP_Athenticity_2_2;FSP_Athenticity_2_3;");
                        oFileWriter.Write("FSP_Port;FSP_AthentCRC_0;FSP_AthentCRC_1;FSP_ProtVersion;FSP_ProtMode;");
                        oFileWriter.Write("FSP_WatchDogTime_0;FSP_WatchDogTime_1;");
                        oFileWriter.Write("FSP_IO_Struct_CRC_0;FSP_IO_Struct_CRC_1;FSP_TechPar_CRC_0;FSP_TechPar_CRC_1;FSP_TechPar_CRC_2;FSP_TechPar_CRC_3;FSP_ProtPar_CRC_0;FSP_ProtPar_CRC_1;");
                        oFileWriter.Write("IO_DescVersion;SPDUInLength;TotalOfInBits;TotalOfInOctets;TotalOfInInt16;TotalOfInInt32;");
                        oFileWriter.Write("SPDUOutLength;TotalOfOutBits;TotalOfOutOctets;TotalOfOutInt16;TotalOfOutInt32;");
                    } 
                }
                else if (boWireless == true)
                {
                    oFileWriter.Write("Slot_N;Track_N;TxPower;MaxRetry;IMA_Base;IMA_Multi;SlotType;LowEnergy;MaxPDSegLength;WMasterCycleTimeOut;WMasterCycleTimeIn;");
                    oFileWriter.Write("UID_0;UID_1;UID_2;UID_3;UID_4;UID_5;UID_6;UID_7;UID_8;");
                }
                else
                {
                    log_richTextBox.AppendText("\nExport of Master failed.\n");
                    oFileWriter.Close();
                    return;
                }
                oFileWriter.Write("\n");
                // Ports are numbered from 1 up to the identified port count. Ports whose readback
                // failed are left out rather than written as empty lines.
                for (int i = 1; i <= u8MaxNumberOfPorts_g; i++)
                {
                    string str = string.Empty;
                    str = strGetPortConf(i);
                    if (str != string.Empty)
                    {
                        // Each data line starts with the port number as two hex digits, so port 12
                        // is written as 0C, followed by the block bytes.
                        oFileWriter.WriteLine(i.ToString("X2") + ";" + str);
                    }
                }

                //close the file
                oFileWriter.Flush();
                oFileWriter.Close();
                log_richTextBox.AppendText("\nExport of Master successful.\n");
            }
        }

        /// <summary>
        /// Reads back a file in the export's layout. Semicolons are removed from each marker line
        /// before comparison, so a title that a spreadsheet saved with trailing separators still
        /// matches. The master config is applied before any port, and a failure there ends the
        /// import. A failing port line is only logged, and the loop continues with the next one.
        /// </summary>
        private void buttonImportMaster_Click(object sender, EventArgs e)
        {
            System.IO.StreamReader oFileReader;
            OpenFileDialog oSaveFile = new OpenFileDialog();
            log_richTextBox.AppendText("Import Master with StorageType " + eStorageType_g.ToString());
            if (eStorageType_g == ECSVStorageType.eCSVStorageType_NONE)
            {
                log_richTextBox.AppendText(" failed.\n");
                return;
            }

            log_richTextBox.AppendText("\n");

            oSaveFile.Title = "Open a CSV File";
            oSaveFile.InitialDirectory = System.IO.Directory.GetCurrentDirectory();
            oSaveFile.Filter = "CSV Files (*.csv)|*.csv";
            oSaveFile.ShowDialog();
            if (oSaveFile.FileName != "")
            {
                string strLine = string.Empty;
                System.IO.StreamReader sr = new System.IO.StreamReader(oSaveFile.FileName);
                strLine = sr.ReadLine();
                strLine = strLine.Replace(";", "");
                if (strLine != "DORTAZO IO-Link Configuration Export File")
                {
                    log_richTextBox.AppendText("ImportFile Header check failed.\n");
                    sr.Close();
                    return;
                }

                strLine = string.Empty;
                strLine = sr.ReadLine();
                strLine = strLine.Replace(";", "");
                // The storage type line must equal the current master's type name, so a file
                // exported from a wired master is refused on a wireless one, and the other way
                // round.
                if (strLine != eStorageType_g.ToString())
                {
                    log_richTextBox.AppendText("StorageType not supported: " + strLine + "\n");
                    sr.Close();
                    return;
                }

                if (boWireless == true)
                {
                    strLine = string.Empty;
                    strLine = sr.ReadLine();
                    strLine = strLine.Replace(";", "");
                    if (strLine != "MasterConfig")
                    {
                        log_richTextBox.AppendText("MasterConfig not found\n");
                        sr.Close();
                        return;
                    }

                    strLine = string.Empty;
                    // The first line read here is the column header and is discarded; the second
                    // is the data line passed to boSetWirelessMasterConf.
                    strLine = sr.ReadLine();

                    strLine = string.Empty;
                    strLine = sr.ReadLine();

                    // A failed master config write ends the import before any port line is read.
                    if(boSetWirelessMasterConf(strLine) != true)
                    {
                        log_richTextBox.AppendText("Set MasterConfig failed\n");
                        sr.Close();
                        return;
                    }

                    // After a successful write, the V1.1.3 master view is refreshed so its page
                    // shows the imported values.
                    if (boWirelessSmiV113Ok_g == true)
                    {
                        coWMasterConfigV113View_m.UpdateMasterConfigView();
                    }
                }

                strLine = string.Empty;
                strLine = sr.ReadLine();
                strLine = strLine.Replace(";", "");
                if (strLine != "PortConfigs")
                {
                    log_richTextBox.AppendText("PortConfigs not found\n");
                    sr.Close();
                    return;
                }

                //skip first 2 lines
                strLine = string.Empty;
                strLine = sr.ReadLine();

                strLine = string.Empty;
                // This second read already yields the first port line, which the loop below
                // handles before its next read.
                strLine = sr.ReadLine();

                //loop until EOF
                while (strLine != null)
                {
                    //Process Port configs
                    if (boSetPortConf(strLine) != true)
                    {
                        log_richTextBox.AppendText("Set PortConfig failed\n");
                    }
                    strLine = string.Empty;
                    strLine = sr.ReadLine();
                }

                //End file reader
                sr.Close();
                // The success message is logged even when individual port lines failed. Those
                // failures show up only as their own log lines above.
                log_richTextBox.AppendText("\nImport of Master successful.\n");
            }
        }

        //**************************************
        private void BlockList_textBox_TextChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Closes the library connection while the form is still alive. The finalizer later resets
        /// the callbacks and closes it again.
        /// </summary>
        private void MainForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            coLib.Close();
        }


        /// <summary>
        /// V1.1 master config readback for the W-Master Config group box. Only the pairing timeout
        /// and master ID controls are filled from the reply. The block list and AHT flag appear
        /// only in the log, through printArgBlock.
        /// </summary>
        private void GetMasterConfig_button_Click(object sender, EventArgs e)
        {
            IOL_EErrorType eError;

            log_richTextBox.AppendText("Get Master Config ... \n");

            ArgBlock coArgBlock;


            eError = coLib.ReadbackMasterConfiguration(out coArgBlock);
            if (eError != IOL_EErrorType.IOL_OK)
            {
                log_richTextBox.AppendText("Get Master Config failed with error " + eError + "\n");
                return;
            }

            // check argument block type
            ArgBlockWMasterConfig coWMasterConfig;
            if (coArgBlock.GetType() == typeof(ArgBlockWMasterConfig))
            {
                coWMasterConfig = (ArgBlockWMasterConfig)coArgBlock;
                // NumericUpDown throws when a value lies outside its Minimum and Maximum, here 5
                // to 65535 and 1 to 29. The empty catch swallows that, so a master ID of 0 leaves
                // the ID control unchanged, and a pairing timeout below 5 also skips the ID
                // assignment after it.
                try
                {
                    numericUpDownPairTimeout.Value = coWMasterConfig.u16PairingTimeout;
                    MasterID_numericUpDown.Value = coWMasterConfig.u8MasterID;
                }
                catch
                {
                }
            }
            else
            {
                log_richTextBox.AppendText("Received wrong ArgBlock Type " + coArgBlock.GetType() + "\n");
                return;
            }

            printArgBlock(coWMasterConfig);
        }

        /// <summary>
        /// Builds a V1.1 master config from the group box controls and sends it with
        /// MasterConfiguration. Nothing is read back afterwards; Get Master Config shows the stored
        /// values.
        /// </summary>
        private void SetMasterConfig_button_Click(object sender, EventArgs e)
        {
            IOL_EErrorType eError;
            ArgBlockWMasterConfig coWMasterConfig = new ArgBlockWMasterConfig();

            log_richTextBox.AppendText("Set Master Config ... \n");


            // Ten bytes written as two hex digits with single spaces between them take 29
            // characters, like the default text of ten 00 pairs. Shorter text is rejected before
            // anything is sent.
            if (BlockList_textBox.Text.Length < 29)
            {
                log_richTextBox.AppendText("Error:\n   BlockList is not filled out (10 Bytes (Hex with spaces))\n");
                return;
            }

            coWMasterConfig.u8MasterID = (byte)MasterID_numericUpDown.Value;
            coWMasterConfig.boAHTEnable = AhtEnabled_checkBox.Checked;
            coWMasterConfig.au8BlackList = new byte[10];
            // The pairing timeout control is limited to 5 to 65535, so the cast to UInt16 keeps
            // its value. The master ID control's range of 1 to 29 fits in a byte.
            coWMasterConfig.u16PairingTimeout = (UInt16)numericUpDownPairTimeout.Value;

            byte[] b;
            HelperFuntions.stringToHexByteArray(BlockList_textBox.Text, out b);
            // The parsed bytes are copied into the start of the 10-byte block list array created
            // above.
            b.CopyTo(coWMasterConfig.au8BlackList, 0);

            eError = coLib.MasterConfiguration(coWMasterConfig);
            if (eError != IOL_EErrorType.IOL_OK)
            {
                log_richTextBox.AppendText("Set Master Config failed with error " + eError + "\n");
                return;
            }
            log_richTextBox.AppendText("Done.\n");
        }
    }
}
