/*
 * Provides a user control for editing one wireless port's configuration and sending pairing
 * commands through an SMI library object. The hosting code must assign coLib_m, log_richTextBox_m
 * and printArgBlock_m, and call SetIsduParamView, before any button is clicked, because the
 * handlers use these members directly. Setting copies the controls into an ArgBlockWPortConfigList
 * and calls PortConfiguration. Reading back does the reverse and then passes the block to the
 * print delegate. Enum values and combo box text are matched through the enum names with a fixed
 * prefix removed. Read IODD fills fields from a parsed device description and hands its ISDU
 * parameters to the linked view.
 */
using IOLM_SMI;
using System;
using System.Windows.Forms;

namespace IOLW_Master_GUI
{
    public partial class PortConfigWireless_View : UserControl
    {
        public PortConfigWireless_View()
        {
            InitializeComponent();
            PortMode_comboBox.Items.Add("DEACTIVATED");
            PortMode_comboBox.Items.Add("CYCLIC");
            PortMode_comboBox.Items.Add("ROAMING");
            // Index 1 makes CYCLIC the default mode. These three strings must equal the
            // IOLM_SMI_EPortModeOld names minus "IOLM_SMI_ePortModeOld_", or Set cannot map the
            // selection back to an enum value.
            PortMode_comboBox.SelectedIndex = 1;

            // Each inspection entry is the enum name with its prefix cut off, so Set and Get can
            // rebuild or suffix-match the full name from the displayed text.
            foreach (IOLM_SMI_EValidationBackup item in (IOLM_SMI_EValidationBackup[])Enum.GetValues(typeof(IOLM_SMI_EValidationBackup)))
            {
                string t = "IOLM_SMI_ePortValBack_";
                comboBoxInspection.Items.Add(item.ToString().Substring(item.ToString().LastIndexOf(t) + t.Length));
            }
            comboBoxInspection.SelectedIndex = 0;


            PortNumber_numericUpDown.Value = 1;
            DeviceTxPower_numericUpDown.Value = 31;
            MaxRetry_numericUpDown.Value = 2;
            // ImaTime_numericUpDown shows hexadecimal, so 320 appears as 140.
            ImaTime_numericUpDown.Value = 320;
        }

        private void PortConfigWireless_View_Load(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Assigned by the host after construction; none of these is created inside this control.
        /// </summary>
        public SMILib coLib_m;
        public RichTextBox log_richTextBox_m;
        public printArgBlockDel_m printArgBlock_m;
        public portCfgUpdateEventDel_m portCfgUpdateEvent_m;
        public delegate void printArgBlockDel_m(ArgBlock coArgBlock_p);
        public delegate void portCfgUpdateEventDel_m();
        private void SetPortConfig_button_Click(object sender, EventArgs e)
        {
            log_richTextBox_m.AppendText("Set Port Configuration ... \n");
            IOL_EErrorType eResult;
            ArgBlockWPortConfigList coArgBlockWPortConfigList;

            coArgBlockWPortConfigList = new ArgBlockWPortConfigList();

            // Nine bytes written as two hex digits each with single blanks take 9*2 + 8 = 26
            // characters. Only the length is checked here; parsing is left to
            // stringToHexByteArray.
            if (UniqueID_textBox.Text.Length < 26)
            {
                log_richTextBox_m.AppendText("Error:\n   Unique ID is not filled out completely.\n   9 Bytes required (seperated by blanks)\n");
                return;
            }

            // Finds the enum value whose full name equals the prefix plus the combo text. If
            // nothing matches, ePortMode is not assigned by this loop.
            foreach (IOLM_SMI_EPortModeOld item in (IOLM_SMI_EPortModeOld[])Enum.GetValues(typeof(IOLM_SMI_EPortModeOld)))
            {
                string t = "IOLM_SMI_ePortModeOld_";
                if (item.ToString() == t + PortMode_comboBox.Text)
                {
                    coArgBlockWPortConfigList.ePortMode = item;
                }
            }
            byte[] au8UniqueID;
            HelperFuntions.stringToHexByteArray(UniqueID_textBox.Text, out au8UniqueID);
            coArgBlockWPortConfigList.au8UniqueID = au8UniqueID;
            coArgBlockWPortConfigList.boLowPowerDevice = LowPowerDevice_checkBox.Checked;
            coArgBlockWPortConfigList.boDoubleSlot = DoubleSlot_checkBox.Checked;
            // The control maxima keep these values within byte range (255) and ImaTime within
            // ushort range (65535), so the casts do not truncate.
            coArgBlockWPortConfigList.u8PortCycleTime = (byte)PortCycleTime_numericUpDown.Value;
            coArgBlockWPortConfigList.u8Slot = (byte)SlotNumber_numericUpDown.Value;
            coArgBlockWPortConfigList.u8Track = (byte)TrackNumber_numericUpDown.Value;
            coArgBlockWPortConfigList.u8DeviceTxPower = (byte)DeviceTxPower_numericUpDown.Value;
            coArgBlockWPortConfigList.u8MaxRetry = (byte)MaxRetry_numericUpDown.Value;
            coArgBlockWPortConfigList.u16ImaTime = (ushort)ImaTime_numericUpDown.Value;

            coArgBlockWPortConfigList.u8MaxPDSegLength = (byte)numericUpDownMaxSegment.Value;
            coArgBlockWPortConfigList.u16VendorID = (ushort)numericUpDownVendorID.Value;
            coArgBlockWPortConfigList.u32DeviceID = (uint)numericUpDownDeviceID.Value;
            foreach (IOLM_SMI_EValidationBackup item in (IOLM_SMI_EValidationBackup[])Enum.GetValues(typeof(IOLM_SMI_EValidationBackup)))
            {
                string t = "IOLM_SMI_ePortValBack_";
                if (item.ToString() == t + comboBoxInspection.Text)
                {
                    coArgBlockWPortConfigList.ePortValidationBackup = item;
                }
            }
            // Port number and block go to the library in one call. A non-OK result is logged by
            // its enum name and the controls are left as they are.
            eResult = coLib_m.PortConfiguration((int)PortNumber_numericUpDown.Value, (ArgBlock)coArgBlockWPortConfigList);
            if (eResult != IOL_EErrorType.IOL_eOK)
            {
                log_richTextBox_m.AppendText("Set Port Configuration failed with error " + eResult.ToString() + "\n");
            }
            else
            {
                log_richTextBox_m.AppendText("Done.\n");
            }
        }

        private void GetPortConfig_button_Click(object sender, EventArgs e)
        {
            log_richTextBox_m.AppendText("Read Back Port Configuration: \n");

            IOL_EErrorType eResult;
            ArgBlock coArgBlock;
            eResult = coLib_m.ReadbackPortConfiguration((int)PortNumber_numericUpDown.Value, out coArgBlock, IOLM_SMI_EArgBlockID.IOLM_SMI_eABRead_PortConfigList);
            if (eResult != IOL_EErrorType.IOL_eOK)
            {
                log_richTextBox_m.AppendText("Read Back Port Configuration failed with error " + eResult.ToString() + "\n");
                return;
            }
            else
            {
                // Controls are filled only when the returned block's runtime type is exactly
                // ArgBlockWPortConfigList. Any other successful block is still printed at the end.
                if (coArgBlock.GetType() == typeof(ArgBlockWPortConfigList))
                {
                    ArgBlockWPortConfigList coArgBlockWPortConfigList = (ArgBlockWPortConfigList)coArgBlock;
                    int i = 0;
                    // i ends at the index of the first item that is a suffix of the returned mode
                    // name. If no item matches, i equals Items.Count and the current selection
                    // stays.
                    foreach (string item in PortMode_comboBox.Items)
                    {

                        if (coArgBlockWPortConfigList.ePortMode.ToString().EndsWith(item))
                        {
                            PortMode_comboBox.SelectedValue = item;
                            break;
                        }
                        i++;
                    }
                    if (i != PortMode_comboBox.Items.Count)
                    {
                        PortMode_comboBox.SelectedIndex = i;
                    }
                    UniqueID_textBox.Text = HelperFuntions.HexByteArrayToString(coArgBlockWPortConfigList.au8UniqueID);

                    LowPowerDevice_checkBox.Checked = coArgBlockWPortConfigList.boLowPowerDevice;
                    DoubleSlot_checkBox.Checked = coArgBlockWPortConfigList.boDoubleSlot;
                    // NumericUpDown.Value throws ArgumentOutOfRangeException for values outside
                    // Minimum–Maximum. For example, a returned track of 0 or 6 falls outside the
                    // 1–5 range and stops filling at that line.
                    PortCycleTime_numericUpDown.Value = coArgBlockWPortConfigList.u8PortCycleTime;
                    SlotNumber_numericUpDown.Value = coArgBlockWPortConfigList.u8Slot;
                    TrackNumber_numericUpDown.Value = coArgBlockWPortConfigList.u8Track;
                    DeviceTxPower_numericUpDown.Value = coArgBlockWPortConfigList.u8DeviceTxPower;
                    MaxRetry_numericUpDown.Value = coArgBlockWPortConfigList.u8MaxRetry;
                    ImaTime_numericUpDown.Value = coArgBlockWPortConfigList.u16ImaTime;
                    numericUpDownVendorID.Value = coArgBlockWPortConfigList.u16VendorID;
                    numericUpDownDeviceID.Value = coArgBlockWPortConfigList.u32DeviceID;
                    numericUpDownMaxSegment.Value = coArgBlockWPortConfigList.u8MaxPDSegLength;

                    // Same suffix search as for the port mode, applied to the validation/backup
                    // enum.
                    i = 0;
                    foreach (string item in comboBoxInspection.Items)
                    {

                        if (coArgBlockWPortConfigList.ePortValidationBackup.ToString().EndsWith(item))
                        {
                            comboBoxInspection.SelectedValue = item;
                            break;
                        }
                        i++;
                    }
                    if (i != comboBoxInspection.Items.Count)
                    {
                        comboBoxInspection.SelectedIndex = i;
                    }

                }
            }
            // Reached after any successful readback, so the raw block is printed whether or not
            // the controls were updated.
            printArgBlock_m(coArgBlock);
        }

        /// <summary>
        /// Stores the view that ReadIODD_button_Click initializes with the device's ISDU
        /// parameters.
        /// </summary>
        public void SetIsduParamView(IsduParam_View coIsduParamView_p)
        {
            coIsduParamView_m = coIsduParamView_p;
        }
        IsduParam_View coIsduParamView_m;

        private void GetPortStatus_button_Click(object sender, EventArgs e)
        {
            log_richTextBox_m.AppendText("Get Port Status\n");
            IOL_EErrorType eResult;

            ArgBlock coArgBlock;
            // The status block is not shown in the controls; it is only handed to the print
            // delegate.
            eResult = coLib_m.PortStatus((int)PortNumber_numericUpDown.Value, out coArgBlock, IOLM_SMI_EArgBlockID.IOLM_SMI_eABRead_PortStatusList);
            if (eResult != IOL_EErrorType.IOL_eOK)
            {
                log_richTextBox_m.AppendText("Get Port Status failed with error " + eResult.ToString() + "\n");
                return;
            }
            printArgBlock_m(coArgBlock);
        }

        private void PairingButton_button_Click(object sender, EventArgs e)
        {
            ArgBlockWPairing coArgBlockPairing;
            ArgBlock coArgBlock=null;
            IOL_EErrorType eResult;
            log_richTextBox_m.AppendText("Pairing Button ...\n");
            coArgBlockPairing = new ArgBlockWPairing();
            // Only the pairing command is set before sending. The three pairing handlers differ
            // only in this command value and their log text.
            coArgBlockPairing.u8PairingCommand = IOLM_SMI_EPairCmd.IOLM_SMI_ePairEvent;
            coArgBlock = (ArgBlock)coArgBlockPairing;

            // The block is passed by ref, so the library may replace it. This handler does not
            // read it afterwards.
            eResult = coLib_m.PortPairing((int)PortNumber_numericUpDown.Value, ref coArgBlock);
            if (eResult != IOL_EErrorType.IOL_eOK)
            {
                log_richTextBox_m.AppendText("Pairing Button failed with error " + eResult.ToString() + "\n");
            }
            else
            {
                log_richTextBox_m.AppendText(" Done.\n");
            }
        }

        private void PairingUnique_button_Click(object sender, EventArgs e)
        {
            ArgBlockWPairing coArgBlockPairing;
            ArgBlock coArgBlock = null;
            IOL_EErrorType eResult;
            log_richTextBox_m.AppendText("Paring Unique ...\n");
            coArgBlockPairing = new ArgBlockWPairing();
            coArgBlockPairing.u8PairingCommand = IOLM_SMI_EPairCmd.IOLM_SMI_ePairingDevice;
            coArgBlock = (ArgBlock)coArgBlockPairing;
            eResult = coLib_m.PortPairing((int)PortNumber_numericUpDown.Value, ref coArgBlock);
            if (eResult != IOL_EErrorType.IOL_eOK)
            {
                log_richTextBox_m.AppendText("Pairing Unique failed with error " + eResult.ToString() + "\n");
            }
            else
            {
                log_richTextBox_m.AppendText(" Done.\n");
            }
        }

        private void unpairing_button_Click(object sender, EventArgs e)
        {
            ArgBlockWPairing coArgBlockPairing;
            ArgBlock coArgBlock = null;
            IOL_EErrorType eResult;
            log_richTextBox_m.AppendText("Unpair ...\n");
            coArgBlockPairing = new ArgBlockWPairing();
            // Unpairing sends IOLM_SMI_eUnPaire for the port currently selected in
            // PortNumber_numericUpDown.
            coArgBlockPairing.u8PairingCommand = IOLM_SMI_EPairCmd.IOLM_SMI_eUnPaire;
            coArgBlock = (ArgBlock)coArgBlockPairing;
            eResult = coLib_m.PortPairing((int)PortNumber_numericUpDown.Value, ref coArgBlock);
            if (eResult != IOL_EErrorType.IOL_eOK)
            {
                log_richTextBox_m.AppendText("Unpair failed with error " + eResult.ToString() + "\n");
            }
            else
            {
                log_richTextBox_m.AppendText(" Done.\n");
            }
        }

        private void ReadIODD_button_Click(object sender, EventArgs e)
        {
            // Any exception from reading the file or from assigning a control value is caught
            // below and logged by its message.
            IODDReader coIODDReader = new IODDReader();
            
            try
            {
                log_richTextBox_m.AppendText("\n\nReading IODD ... \n\n");
                DeviceData coDeviceData = coIODDReader.readIODD(log_richTextBox_m, true);
                // A null result leaves every control unchanged.
                if (coDeviceData != null)
                {
                    LowPowerDevice_checkBox.Checked = coDeviceData.boIsLowPowerDevice_m;
                    DoubleSlot_checkBox.Checked = coDeviceData.boDoubleSlot_m;
                    DeviceTxPower_numericUpDown.Value = coDeviceData.iMaxTxPower_m;
                    numericUpDownVendorID.Value = coDeviceData.u16VendorId_m;
                    numericUpDownDeviceID.Value = coDeviceData.u32DeviceId_m;
                    // The IODD minimum cycle time is encoded into the control's byte format by
                    // CycleTimeMs.
                    PortCycleTime_numericUpDown.Value = CycleTimeMs(coDeviceData.u32MinCycleTime_m);
                    // coIsduParamView_m must already have been set through SetIsduParamView.
                    // Otherwise this call throws, and the catch block logs the error.
                    coIsduParamView_m.Initialize(coDeviceData.coISDUParameters_m, coLib_m, log_richTextBox_m, (int)PortNumber_numericUpDown.Value, coDeviceData.boSafety_m);
                }
            }
            catch (Exception ex)
            {
                log_richTextBox_m.AppendText(ex.Message + " Error reading IODD ...\n");
            }
        }

        /// <summary>
        /// Encodes a cycle time as a byte. The low six bits hold ceil(u32CycleTime / 5000), and bit
        /// 0x40 marks the value as milliseconds. Example: 12000 gives (12000 + 4999) / 5000 = 3,
        /// and 3 | 0x40 = 0x43. An input of 0 gives 0x40.
        /// </summary>
        public static byte CycleTimeMs(uint u32CycleTime)
        {
            byte ms;
            // 315000 = 63 * 5000, the largest input whose rounded count still fits in six bits
            // (0x3F). Exactly 315000 gives 63, and the result is 0x7F.
            if (u32CycleTime <= 315000)
            {
                ms = (byte)((u32CycleTime + 4999) / 5000); //convert to [ms]
                ms |= 0x40; //indicate ms value
            }
            else
            {
                // Larger inputs are clamped to the six-bit maximum 63, so any value above 315000
                // also returns 0x7F.
                ms = 0x3F;
                ms |= 0x40; //indicate ms value
            }
            return ms;
        }
    }
}
