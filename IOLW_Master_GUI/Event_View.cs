/*
 * A user control that lists device events and port events in two separate grids. A caller passes a
 * port number and an ArgBlock to DeviceEvent or PortEvent. FillEventListView moves the call onto
 * the UI thread if needed, reads the event fields from the block and puts a new row at the top of
 * the chosen list. Each Clear button empties its own list and rebuilds the columns. The public
 * fields and the delegate type are filled in from outside this control.
 */
namespace IOLW_Master_GUI
{
    using System;
    using System.Windows.Forms;
    using IOLM_SMI;

    public partial class Event_View : UserControl
    {
        /// <summary>
        /// Signature of a callback that receives one ArgBlock; printArgBlock_m holds a callback of
        /// this type.
        /// </summary>
        public delegate void printArgBlockDel_m(ArgBlock coArgBlock_p);

        public RichTextBox log_richTextBox_m;

        public SMILib coLib_m;

        public printArgBlockDel_m printArgBlock_m;

        public Event_View()
        {
            // Must run first, because it creates the two list views that ReInitListView then
            // configures.
            this.InitializeComponent();

            this.ReInitListView(this.DeviceEvent_listView);
            this.ReInitListView(this.PortEvent_listView);
        }

        /// <summary>
        /// ListView.Clear removes the columns as well as the rows, so the columns are added again
        /// each time. The constructor and both Clear buttons rely on this. The nine columns match
        /// the item text plus the eight subitems added per row in FillEventListView, so their order
        /// must stay in step.
        /// </summary>
        private void ReInitListView(ListView ListView_p)
        {
            ListView_p.Clear();

            ListView_p.View = View.Details;
            ListView_p.FullRowSelect = true;
            ListView_p.GridLines = true;

            ListView_p.Columns.Add("Date/Time", 120, HorizontalAlignment.Left);
            ListView_p.Columns.Add("Port", 35, HorizontalAlignment.Left);
            ListView_p.Columns.Add("Instance", 100, HorizontalAlignment.Left);
            ListView_p.Columns.Add("Mode", 100, HorizontalAlignment.Left);
            ListView_p.Columns.Add("Type", 100, HorizontalAlignment.Left);
            ListView_p.Columns.Add("Source", 60, HorizontalAlignment.Left);
            ListView_p.Columns.Add("Code Hex", 75, HorizontalAlignment.Left);
            ListView_p.Columns.Add("Code Dec", 75, HorizontalAlignment.Left);
            ListView_p.Columns.Add("Text", 150, HorizontalAlignment.Left);
        }

        /// <summary>
        /// Can be called from any thread; the row goes to the device list.
        /// </summary>
        public void DeviceEvent(
            byte u8Port_p,
            ArgBlock psuEvent_p)
        {
            this.FillEventListView(u8Port_p, psuEvent_p, this.DeviceEvent_listView);
        }

        /// <summary>
        /// Same as DeviceEvent, but the row goes to the port list.
        /// </summary>
        public void PortEvent(
            byte u8Port_p,
            ArgBlock psuEvent_p)
        {
            this.FillEventListView(u8Port_p, psuEvent_p, this.PortEvent_listView);
        }

        /// <summary>
        /// Matches FillEventListView's signature so the call can be posted back to itself through
        /// BeginInvoke.
        /// </summary>
        private delegate void FillEventListViewDelegate(
            byte u8Port_p,
            ArgBlock psuEvent_p,
            ListView ListView_p);

        private void FillEventListView(
            byte u8Port_p,
            ArgBlock psuEvent_p,
            ListView ListView_p)
        {
            // From a worker thread, BeginInvoke posts the same three arguments to the UI thread
            // and returns at once. The ArgBlock is therefore read later, on the UI thread, not at
            // the moment of the call.
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new FillEventListViewDelegate(this.FillEventListView), u8Port_p, psuEvent_p, ListView_p);
                return;
            }

            // Defaults used when psuEvent_p is neither of the two exact types below. The GetType
            // equality test does not match subclasses. A null psuEvent_p throws at GetType.
            IOL_EEInstance eEInstance = IOL_EEInstance.eEInstance_APP;
            IOL_EEMode eEEMode = IOL_EEMode.eEEMode_SINGLE_SHOT;
            IOL_EEType eEEType = IOL_EEType.eEEType_NOTIFICATION;
            IOL_EESource eESource = IOL_EESource.eESource_DEVICE;
            ushort u16EventCode = 0;
            string STR_eEInstance_ = "eEInstance_";
            string STR_eEEMode_ = "eEEMode_";
            string STR_eEEType_ = "eEEType_";
            string STR_eESource_ = "eESource_";
            string STR_eECode = "eECode_";

            if (psuEvent_p.GetType() == typeof(ArgBlockDeviceEvent))
            {
                ArgBlockDeviceEvent psuEvent = (ArgBlockDeviceEvent)psuEvent_p;
                u16EventCode = psuEvent.u16EventCode;
                eEEMode = psuEvent.eMode;
                eEEType = psuEvent.eType;
                eESource = psuEvent.eSource;
                eEInstance = psuEvent.eInstance;
            }
            else if (psuEvent_p.GetType() == typeof(ArgBlockPortEvent))
            {
                ArgBlockPortEvent psuEvent = (ArgBlockPortEvent)psuEvent_p;
                u16EventCode = psuEvent.u16EventCode;
                eEEMode = psuEvent.eMode;
                eEEType = psuEvent.eType;
                eESource = psuEvent.eSource;
                eEInstance = psuEvent.eInstance;
            }

            // The time is taken when the row is built on the UI thread and formatted with the
            // current culture.
            ListViewItem item = new ListViewItem(DateTime.Now.ToString());
            // Shows the port byte in decimal, for example 3 becomes "3".
            item.SubItems.Add(Convert.ToUInt32(u8Port_p).ToString());

            // The raw code is reinterpreted as an IOL_EECode only to get its name for the Code Dec
            // column.
            IOL_EECode eECode = (IOL_EECode)u16EventCode;

            // Each enum name loses everything up to and including its prefix. For example,
            // "eEInstance_APP" finds the prefix at 0, 0 + 11 = 11, and the result is "APP".
            item.SubItems.Add(eEInstance.ToString().Substring(eEInstance.ToString().LastIndexOf(STR_eEInstance_) + STR_eEInstance_.Length));
            item.SubItems.Add(eEEMode.ToString().Substring(eEEMode.ToString().LastIndexOf(STR_eEEMode_) + STR_eEEMode_.Length));
            item.SubItems.Add(eEEType.ToString().Substring(eEEType.ToString().LastIndexOf(STR_eEEType_) + STR_eEEType_.Length));
            item.SubItems.Add(eESource.ToString().Substring(eESource.ToString().LastIndexOf(STR_eESource_) + STR_eESource_.Length));

            // Always four hex digits, for example 255 becomes "0x00FF".
            item.SubItems.Add("0x" + u16EventCode.ToString("X4"));

            // If the code has no named IOL_EECode member, ToString returns the decimal number. The
            // prefix is then not found and the position is -1.
            short ShortPos = (short)eECode.ToString().LastIndexOf(STR_eECode);

            // With no prefix found the whole string is shown, so an unnamed code such as 4660
            // appears as "4660". A named code shows its name without the prefix.
            if (ShortPos == -1)
                item.SubItems.Add(eECode.ToString());
            else
                item.SubItems.Add(eECode.ToString().Substring(ShortPos + STR_eECode.Length));

            // The Text column uses a separate enum, IOL_EEPortCode, and shows nothing for codes
            // that eventToStr does not list.
            item.SubItems.Add(this.eventToStr(u16EventCode));

            // Inserting at index 0 keeps the newest event at the top. Rows keep piling up until
            // Clear is pressed.
            ListView_p.Items.Insert(0, item);
        }

        /// <summary>
        /// Rebuilds the device list, which drops all its rows.
        /// </summary>
        private void clearDeviceEvents_button_Click(object sender, EventArgs e)
        {
            this.ReInitListView(this.DeviceEvent_listView);
        }

        /// <summary>
        /// Rebuilds the port list, which drops all its rows.
        /// </summary>
        private void clearPortEvents_button_Click(object sender, EventArgs e)
        {
            this.ReInitListView(this.PortEvent_listView);
        }

        /// <summary>
        /// Treats the numeric event code as an IOL_EEPortCode and returns a fixed label for each
        /// listed member. The same mapping is used for both device and port rows.
        /// </summary>
        private string eventToStr(ushort u16EventCode_p)
        {
            string str = "";

            switch ((IOL_EEPortCode)u16EventCode_p)
            {
                case IOL_EEPortCode.eEPortCode_NoDevice:
                    str = "No Device";
                    break;
                case IOL_EEPortCode.eEPortCode_DeviceStartupParamError:
                    str = "Startup Param Error";
                    break;
                case IOL_EEPortCode.eEPortCode_IncorrectVendorID:
                    str = "Incorrect Vendor ID";
                    break;
                case IOL_EEPortCode.eEPortCode_IncorrecrDeviceID:
                    str = "Incorrecr Device ID";
                    break;
                case IOL_EEPortCode.eEPortCode_ShortCircuit:
                    str = "Short Circuit";
                    break;
                case IOL_EEPortCode.eEPortCode_PhyOverTemperature:
                    str = "Phy Over Temperature";
                    break;
                case IOL_EEPortCode.eEPortCode_ShortCircuitLP:
                    str = "Short CIrcuit LP";
                    break;
                case IOL_EEPortCode.eEPortCode_DeviceEventOverflow:
                    str = "Device Event Overflow";
                    break;
                case IOL_EEPortCode.eEPortCode_OvercurrentAtLp:
                    str = "Overcurrent At Lp";
                    break;
                case IOL_EEPortCode.eEPortCode_BackupMemoryOutOfRange:
                    str = "Backup Memory: Out Of Range";
                    break;
                case IOL_EEPortCode.eEPortCode_BackupIdentityFault:
                    str = "Backup Identity Fault";
                    break;
                case IOL_EEPortCode.eEPortCode_BackupUnspecificError:
                    str = "Backup Unspecific Error";
                    break;
                case IOL_EEPortCode.eEPortCode_BackupUploadFault:
                    str = "Backup Upload Fault";
                    break;
                case IOL_EEPortCode.eEPortCode_BackupDownloadFault:
                    str = "Backup Download Fault";
                    break;
                case IOL_EEPortCode.eEPortCode_P24MissingUnderVoltage:
                    str = "P24 Missing: Under Voltage";
                    break;
                case IOL_EEPortCode.eEPortCode_ShortCircuitP24:
                    str = "Short Circuit: P24";
                    break;
                case IOL_EEPortCode.eEPortCode_ShortCircuitIQ:
                    str = "Short Circuit: IQ";
                    break;
                case IOL_EEPortCode.eEPortCode_ShortCircuitCQ:
                    str = "Short Circuit: At CQ";
                    break;
                case IOL_EEPortCode.eEPortCode_OvercurrentIQ:
                    str = "Overcurrent: IQ";
                    break;
                case IOL_EEPortCode.eEPortCode_OvercurrentCQ:
                    str = "Overcurrent: CQ";
                    break;
                case IOL_EEPortCode.eEPortCode_EvaluationExpired:
                    str = "Evaluation Expired!";
                    break;
                case IOL_EEPortCode.eEPortCode_InvalidCycleTime:
                    str = "Invalid Cycle Time";
                    break;
                case IOL_EEPortCode.eEPortCode_RevisionFault:
                    str = "Revision Fault";
                    break;
                case IOL_EEPortCode.eEPortCode_ISDUBatchFailer:
                    str = "ISDU: Batch Failer";
                    break;
                case IOL_EEPortCode.eEPortCode_NewSlaveDetected:
                    str = "New Slave detected";
                    break;
                case IOL_EEPortCode.eEPortCode_DeviceComLost:
                    str = "Device COM Lost";
                    break;
                case IOL_EEPortCode.eEPortCode_DataStorageIdentMismatch:
                    str = "Data Storage: Ident Mismatch";
                    break;
                case IOL_EEPortCode.eEPortCode_DataStorageBufferOverflow:
                    str = "Data Storage: Buffer Overflow";
                    break;
                case IOL_EEPortCode.eEPortCode_DataStorageAccessDenied:
                    str = "Data Storage: ACCESS DENIED";
                    break;
                case IOL_EEPortCode.eEPortCode_PortStatusChanged:
                    str = "Port Status Changed";
                    break;
                case IOL_EEPortCode.eEPortCode_DataStorageComplete:
                    str = "Data Storage Complete";
                    break;
                case IOL_EEPortCode.eEPortCode_IncorectEventSignalling:
                    str = "Incorect Event Signalling";
                    break;
                case IOL_EEPortCode.eEPortCode_WirelessRetryError:
                    str = "Wireless: Retry Error";
                    break;
                case IOL_EEPortCode.eEPortCode_WirelessIMATimeout:
                    str = "Wireless: IMA Timeout";
                    break;
            }
            // For any code not in the switch, the result is an empty string, so the Text cell is
            // blank.
            return str;
        }
    }
}
