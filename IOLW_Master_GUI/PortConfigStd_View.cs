/*
 * Implements a user control that edits, sends and reads back the configuration of one port of the
 * master through the SMILib object in coLib_m, and reports results into a shared log box and
 * through the printArgBlock_m callback. Button handlers read the controls, build an ArgBlock (a
 * plain list, or an FS list when a safety port mode is picked or the master is a safety master)
 * and call the library with the port number from PortNumber_numericUpDown. Combo box indices are
 * cast straight to and from the library enums, with safety port modes shifted by
 * GetPortModeIndexFromValue. Local CRC-16 helpers compute the authentication, protocol-parameter
 * and I/O-structure signatures from the safety fields. ReadIODD fills the fields from a parsed
 * device description and hands the ISDU parameters to the linked IsduParam_View. The host must
 * assign log_richTextBox_m, coLib_m, printArgBlock_m and the ISDU view before the buttons are
 * used, because the handlers dereference them without checks.
 */
using System;
using System.IO;
using System.Windows.Forms;

using IOLM_SMI;

namespace IOLW_Master_GUI
{
    public partial class PortConfigStd_View : UserControl
    {
        /// <summary>
        /// Signature of the callback that prints an ArgBlock returned by the master; the host
        /// supplies it through printArgBlock_m.
        /// </summary>
        public delegate void printArgBlockDel_m( ArgBlock coArgBlock_p );

        /// <summary>
        /// Log output shared with the host; every handler appends to it directly, so it must be
        /// assigned before any button is clicked.
        /// </summary>
        public RichTextBox log_richTextBox_m;
        /// <summary>
        /// Library used for all master services; stays null until the host assigns it.
        /// </summary>
        public SMILib coLib_m = null;

        /// <summary>
        /// Called after a successful read of configuration, status or FS master access;
        /// GetPortConfig and FSMasterAccess call it without a null check.
        /// </summary>
        public PortConfigStd_View.printArgBlockDel_m printArgBlock_m = null;
        /// <summary>
        /// Receives the ISDU parameter list after an IODD read; set through SetIsduParamView.
        /// </summary>
        private IsduParam_View coIsduParamView_m = null;

        /// <summary>
        /// Selects the safety variants of the arg block IDs and list types in the Set, Get and
        /// Status handlers.
        /// </summary>
        private bool boIsSafetyMaster_m = false;
        /// <summary>
        /// Lets the host switch between plain and safety requests; the flag is only read when a
        /// button handler runs, so it can change at any time.
        /// </summary>
        public void setIsSafetyMaster( bool boIsSafetyMaster_p )
        {
            boIsSafetyMaster_m = boIsSafetyMaster_p;
        }
        /// <summary>
        /// Holds the data storage image between "DS to ParServ" and "ParServ to DS"; it is null
        /// until the first successful backup read.
        /// </summary>
        private byte[] coDSParServ_m = null;

        // Calculation of CRC Signature, msb first, byte array of given length as input
        private static ushort CalcCRC16(byte[] au8Data, int iLength)
        {
            // bitwise crc16 with polynomial 0x4EAB
            ushort u16Temp = 0;
            // Only the first iLength bytes are processed, so iLength must not exceed the array
            // length; callers pass 9 and 10 to leave out trailing CRC fields.
            for (uint uiLoop = 0; uiLoop < iLength; uiLoop++)
            {
                // Walks each byte from bit 7 down to bit 0, so the most significant bit enters
                // first.
                for (byte u8Loop = 8; u8Loop > 0; u8Loop--)
                {
                    // XOR of the register's top bit with the incoming data bit decides whether the
                    // polynomial is applied. Example: for the single byte 0x01 the register stays
                    // 0 for seven bits, then the last bit differs and gives 0x4EAB.
                    if (((u16Temp & 0x8000) != 0) != (((au8Data[uiLoop] >> (u8Loop - 1)) & 1) != 0))
                    {
                        // The cast to ushort drops the bit shifted out of position 15.
                        u16Temp = (ushort)((u16Temp << 1) ^ 0x4EAB);
                    }
                    else
                    {
                        u16Temp = (ushort)(u16Temp << 1);
                    }
                }
            }
            // No final XOR is applied, and an all-zero input of any length returns 0 because the
            // register never leaves 0.
            return u16Temp;
        }

        // conversion functions, see also D.2
        public static double CycleTimeFromIol(byte u8CycleTime_p)
        {
            // Bits 7..6 select one of four time bases and bits 5..0 give the multiplier, in
            // microseconds. Base 3 has offset and multiplier 0, so such codes give 0 ms.
            uint[] au32Offsets = { 0, 6400, 32000, 0 };
            uint[] au32Multiplier = { 100, 400, 1600, 0 };
            // Example: code 0x45 gives mode 1 and content 5, so (6400 + 400 * 5) / 1000 = 8.4 ms.
            uint uiMode = (uint)((u8CycleTime_p >> 6) & 0x03);
            uint uiContent = (uint)(u8CycleTime_p & 0x3F);
            // Dividing by 1000.0 turns microseconds into milliseconds. The largest code the UI
            // allows, 191 (0xBF), gives (32000 + 1600 * 63) / 1000 = 132.8 ms.
            return (au32Offsets[uiMode] + au32Multiplier[uiMode] * (uint)uiContent) / 1000.0;
        }

        /// <summary>
        /// Inverse of CycleTimeFromIol. It picks the time base from the range of the input and
        /// truncates the multiplier toward zero, so a time between two steps maps to the lower
        /// step.
        /// </summary>
        public static byte CycleTimeMs(double f64CycleTime_p)
        {
            byte u8CycleTime;
            // Anything below 0.4 ms, including negative input, yields code 0.
            if (f64CycleTime_p < 0.4)
            {
                u8CycleTime = 0;
            }
            else if (f64CycleTime_p < 6.4)
            {
                // Base 0 uses 0.1 ms steps. Example: 2.0 ms gives 2.0 / 0.1 = 20, code 0x14.
                u8CycleTime = (byte)(0x00 | (byte)(f64CycleTime_p / 0.1));
            }
            else if (f64CycleTime_p < 32)
            {
                // Base 1 counts 0.4 ms steps above 6.4 ms and sets the 0x40 mode bits.
                u8CycleTime = (byte)(0x40 | (byte)((f64CycleTime_p - 6.4) / 0.4));
            }
            else if (f64CycleTime_p < 132.8)
            {
                // Base 2 counts 1.6 ms steps above 32 ms and sets the 0x80 mode bits. The upper
                // bound 132.8 is 32 + 63 * 1.6, the largest value the 6-bit multiplier can hold.
                u8CycleTime = (byte)(0x80 | (byte)((f64CycleTime_p - 32) / 1.6));
            }
            else
            {
                // Times of 132.8 ms and above saturate at 0xBF, base 2 with multiplier 63.
                u8CycleTime = 0xBF;
            }
            return u8CycleTime;
        }

        // utilities for combobox
        private static int GetPortModeIndexFromValue(IOLM_SMI_EPortMode ePortMode_p)
        {
            // Values below Autostart pass through unchanged, so for them the combo index equals
            // the enum value.
            int iRet = (int)ePortMode_p;
            // safety port modes follow the five standard port modes in the combobox
            if ((int)ePortMode_p >= (int)IOLM_SMI_EPortMode.ePortMode_IOL_Autostart)
            {
                // Rebases safety modes so that Autostart maps to index 5, the next enum value to
                // 6, and so on. SetPortConfig subtracts the same 5 to convert back.
                iRet -= (int)IOLM_SMI_EPortMode.ePortMode_IOL_Autostart;
                iRet += 5;
            }
            return iRet;
        }

        /// <summary>
        /// Must be called before ReadIODD is used, since that handler calls Initialize on this
        /// view.
        /// </summary>
        public void SetIsduParamView( IsduParam_View coIsduParamView_p )
        {
            coIsduParamView_m = coIsduParamView_p;
        }


        /// <summary>
        /// Fills the combo boxes from the enum values in Enum.GetValues order, then sets defaults.
        /// The handlers cast the selected index straight back to the enum, so the item order must
        /// stay as filled here.
        /// </summary>
        public PortConfigStd_View()
        {
            InitializeComponent();

            // The "ePortMode_" prefix is cut off, so an entry such as ePortMode_IOL_Manual is
            // shown as "IOL_Manual".
            foreach (IOLM_SMI_EPortMode ePortMode in Enum.GetValues( typeof( IOLM_SMI_EPortMode ) ))
            {
                // cut out prefix
                string str = "ePortMode_";
                // LastIndexOf finds the prefix, and the text after it becomes the item.
                PortMode_comboBox.Items.Add( ePortMode.ToString().Substring( ePortMode.ToString().LastIndexOf( str ) + str.Length ) );
            }
            foreach (IOLM_SMI_EValidationBackup eValidationBackup in Enum.GetValues( typeof( IOLM_SMI_EValidationBackup ) ))
            {
                string str = "ePortValBack_";
                ValidationBackup_comboBox.Items.Add( eValidationBackup.ToString().Substring( eValidationBackup.ToString().LastIndexOf( str ) + str.Length ) );

            }
            foreach (IOLM_SMI_EIQBehavior eIQBehavior in Enum.GetValues( typeof( IOLM_SMI_EIQBehavior ) ))
            {
                string str = "ePortIQBehavior_";
                IQBehavior_comboBox.Items.Add( eIQBehavior.ToString().Substring( eIQBehavior.ToString().LastIndexOf( str ) + str.Length ) );
            }
            // Setting Value and SelectedIndex here fires the wired change handlers, because
            // InitializeComponent has already attached them.
            PortNumber_numericUpDown.Value = 1;
            // Selecting Manual raises PortMode_SelectionChanged, which disables the safety group
            // box and the authenticity button at start-up.
            PortMode_comboBox.SelectedIndex = GetPortModeIndexFromValue( IOLM_SMI_EPortMode.ePortMode_IOL_Manual );
            // Index 0 selects the first enum value in each list.
            ValidationBackup_comboBox.SelectedIndex = 0;
            IQBehavior_comboBox.SelectedIndex = 0;
            PortCycleTime_numericUpDown.Value = 0;
            VendorID_numericUpDown.Value = 0;
            DeviceID_numericUpDown.Value = 0;

            // These defaults lie inside the designer minimums. For example, ProtVersion, ProtMode
            // and WDTimeout have a minimum of 1, so they are reset to 1 rather than 0.
            // FSPTime2Ready and FSPMinShutDownTime keep their designer values.
            Auth1_numericUpDown.Value = 0;
            Auth2_numericUpDown.Value = 0;
            AuthPort_numericUpDown.Value = 1;
            AuthCRC_numericUpDown.Value = 0;
            FSProtVersion_numericUpDown.Value = 1;
            FSProtMode_numericUpDown.Value = 1;
            WDTimeout_numericUpDown.Value = 1;
            IOStructCRC_numericUpDown.Value = 0;
            TechParCRC_numericUpDown.Value = 0;
            ProtParCRC_numericUpDown.Value = 0;
            IO_DescVersion_numericUpDown.Value = 1;
            SPDUInLength_numericUpDown.Value = 0;
            InBits_numericUpDown.Value = 0;
            InOctets_numericUpDown.Value = 0;
            InInt16_numericUpDown.Value = 0;
            InInt32_numericUpDown.Value = 0;
            SPDUOutLength_numericUpDown.Value = 0;
            OutBits_numericUpDown.Value = 0;
            OutOctets_numericUpDown.Value = 0;
            OutInt16_numericUpDown.Value = 0;
            OutInt32_numericUpDown.Value = 0;

            // The power mode list is filled in the same way; PortPowerOffOn casts its index
            // straight to IOLM_SMI_EPortPowerMode.
            foreach (IOLM_SMI_EPortPowerMode ePortPowerMode in Enum.GetValues( typeof( IOLM_SMI_EPortPowerMode ) ))
            {
                // cut out prefix
                string str = "ePortPowerMode_";
                PortPowerMode_comboBox.Items.Add( ePortPowerMode.ToString().Substring( ePortPowerMode.ToString().LastIndexOf( str ) + str.Length ) );
            }
            // Selects the first power mode so that a click works without any user choice.
            PortPowerMode_comboBox.SelectedIndex = 0;
        }


        private void PortConfigStd_View_Load(object sender, EventArgs e)
        {

        }

        // perform PortConfiguration service
        private void SetPortConfig_button_Click(object sender, EventArgs e)
        {
            IOL_EErrorType eReturn = IOL_EErrorType.IOL_ErrUndefined;

            // The numeric control limits the port to 1..255.
            int iPort = (int)PortNumber_numericUpDown.Value;
            // Three port modes take the FS path: Manual_F_Parameter, Autostart and OSSDE. This
            // test also re-enables the safety group box when OSSDE is sent, which
            // PortMode_SelectionChanged does not do.
            if ((GetPortModeIndexFromValue( IOLM_SMI_EPortMode.ePortMode_IOL_Manual_F_Parameter ) == PortMode_comboBox.SelectedIndex)
                || (GetPortModeIndexFromValue( IOLM_SMI_EPortMode.ePortMode_IOL_Autostart ) == PortMode_comboBox.SelectedIndex)
                || (GetPortModeIndexFromValue( IOLM_SMI_EPortMode.ePortMode_OSSDE ) == PortMode_comboBox.SelectedIndex) )
            {
                IOLSafety_groupBox.Enabled = true;
                GetFSCPAuthenticity_button.Enabled = true;
                ArgBlockFSPortConfigList coArgBlockFSPortConfigList = new ArgBlockFSPortConfigList();
                log_richTextBox_m.AppendText( "Set FS Port Configuration ... \n" );
                // Reverses GetPortModeIndexFromValue, so index - 5 + Autostart. Example: index 5
                // becomes Autostart.
                coArgBlockFSPortConfigList.ePortMode = (IOLM_SMI_EPortMode)(PortMode_comboBox.SelectedIndex + (int)IOLM_SMI_EPortMode.ePortMode_IOL_Autostart - 4 - 1 );
                coArgBlockFSPortConfigList.ePortValidationBackup = (IOLM_SMI_EValidationBackup)ValidationBackup_comboBox.SelectedIndex;
                coArgBlockFSPortConfigList.eIQBehavior = (IOLM_SMI_EIQBehavior)IQBehavior_comboBox.SelectedIndex;
                coArgBlockFSPortConfigList.u8PortCycleTime = (byte)PortCycleTime_numericUpDown.Value;
                coArgBlockFSPortConfigList.u16VendorID = (ushort)VendorID_numericUpDown.Value;
                coArgBlockFSPortConfigList.u32DeviceID = (uint)DeviceID_numericUpDown.Value;

                coArgBlockFSPortConfigList.u32FSCPAuthenticity1 = (uint)Auth1_numericUpDown.Value;
                coArgBlockFSPortConfigList.u32FSCPAuthenticity2 = (uint)Auth2_numericUpDown.Value;
                coArgBlockFSPortConfigList.u8FSPPort = (byte)AuthPort_numericUpDown.Value;
                coArgBlockFSPortConfigList.u16FSPAuthentCRC = (ushort)AuthCRC_numericUpDown.Value;
                coArgBlockFSPortConfigList.u8FSPProtVersion = (byte)FSProtVersion_numericUpDown.Value;
                coArgBlockFSPortConfigList.u8FSPProtMode = (byte)FSProtMode_numericUpDown.Value;
                coArgBlockFSPortConfigList.u16FSPWatchdogTime = (ushort)WDTimeout_numericUpDown.Value;
                coArgBlockFSPortConfigList.u16FSPIOStructCRC = (ushort)IOStructCRC_numericUpDown.Value;
                coArgBlockFSPortConfigList.u32FSPTechParCRC = (uint)TechParCRC_numericUpDown.Value;
                coArgBlockFSPortConfigList.u16FSPProtParCRC = (ushort)ProtParCRC_numericUpDown.Value;
                coArgBlockFSPortConfigList.u8IODescVersion = (byte)IO_DescVersion_numericUpDown.Value;
                coArgBlockFSPortConfigList.u8SPDUInLength = (byte)SPDUInLength_numericUpDown.Value;
                coArgBlockFSPortConfigList.u8TotalOfInBits = (byte)InBits_numericUpDown.Value;
                coArgBlockFSPortConfigList.u8TotalOfInOctets = (byte)InOctets_numericUpDown.Value;
                coArgBlockFSPortConfigList.u8TotalOfInInt16 = (byte)InInt16_numericUpDown.Value;
                coArgBlockFSPortConfigList.u8TotalOfInInt32 = (byte)InInt32_numericUpDown.Value;
                coArgBlockFSPortConfigList.u8SPDUOutLength = (byte)SPDUOutLength_numericUpDown.Value;
                coArgBlockFSPortConfigList.u8TotalOfOutBits = (byte)OutBits_numericUpDown.Value;
                coArgBlockFSPortConfigList.u8TotalOfOutOctets = (byte)OutOctets_numericUpDown.Value;
                coArgBlockFSPortConfigList.u8TotalOfOutInt16 = (byte)OutInt16_numericUpDown.Value;
                coArgBlockFSPortConfigList.u8TotalOfOutInt32 = (byte)OutInt32_numericUpDown.Value;
                // The UI shows milliseconds and the arg block carries units of 10 ms, so the value
                // is divided by 10. Decimal division and the ushort cast truncate: 1005 ms is sent
                // as 100, and the maximum of 655350 ms fits as 65535.
                coArgBlockFSPortConfigList.u16FSPTimeToReady = (ushort)(FSPTime2Ready_numericUpDown.Value / 10);
                coArgBlockFSPortConfigList.u16FSPMinShutDownTime = (ushort)(FSPMinShutDownTime_numericUpDown.Value / 10);


                // On the FS path the log always says "Set FS Port Configuration", whatever the
                // master type.
                eReturn = coLib_m.PortConfiguration( iPort, coArgBlockFSPortConfigList );


            }
            else
            {
                // For non-safety modes the safety fields are disabled and not sent.
                IOLSafety_groupBox.Enabled = false;
                GetFSCPAuthenticity_button.Enabled = false;
                ArgBlock coArgBlockSetPortConfig = null;
                // A safety master gets the FS list type even for standard modes, with only the
                // base fields set and the safety fields left at their defaults. The mode is cast
                // from the index directly, which holds because standard modes keep index equal to
                // enum value.
                if( !boIsSafetyMaster_m )
                {
                    coArgBlockSetPortConfig = new ArgBlockPortConfigList()
                    {
                        ePortMode = (IOLM_SMI_EPortMode)PortMode_comboBox.SelectedIndex,
                        ePortValidationBackup = (IOLM_SMI_EValidationBackup)ValidationBackup_comboBox.SelectedIndex,
                        eIQBehavior = (IOLM_SMI_EIQBehavior)IQBehavior_comboBox.SelectedIndex,
                        u8PortCycleTime = (byte)PortCycleTime_numericUpDown.Value,
                        u16VendorID = (ushort)VendorID_numericUpDown.Value,
                        u32DeviceID = (uint)DeviceID_numericUpDown.Value
                    };
                }
                else
                {
                    // This block carries the same six base fields as the plain list; only its type
                    // differs.
                    coArgBlockSetPortConfig = new ArgBlockFSPortConfigList()
                    {
                        ePortMode = (IOLM_SMI_EPortMode)PortMode_comboBox.SelectedIndex,
                        ePortValidationBackup = (IOLM_SMI_EValidationBackup)ValidationBackup_comboBox.SelectedIndex,
                        eIQBehavior = (IOLM_SMI_EIQBehavior)IQBehavior_comboBox.SelectedIndex,
                        u8PortCycleTime = (byte)PortCycleTime_numericUpDown.Value,
                        u16VendorID = (ushort)VendorID_numericUpDown.Value,
                        u32DeviceID = (uint)DeviceID_numericUpDown.Value
                    };
                }

                log_richTextBox_m.AppendText( "Set Port Configuration ... \n" );
                eReturn = coLib_m.PortConfiguration( iPort, coArgBlockSetPortConfig );
            }

            // Both paths share this check. On failure the error enum name is logged and "Done." is
            // skipped.
            if (eReturn != IOL_EErrorType.IOL_NO_ERROR)
            {
                log_richTextBox_m.AppendText( "Set Port Configuration failed with error " + eReturn.ToString() + "\n" );
                return;
            }
            log_richTextBox_m.AppendText( "Done.\n" );
        }

        // get port configuration from master, display config in fields and write arg block
        private void GetPortConfig_button_Click(object sender, EventArgs e)
        {
            IOL_EErrorType eReturn = IOL_EErrorType.IOL_ErrUndefined;
            ArgBlock coArgBlock = null;
            // A safety master is asked for the safety variant, which may come back as
            // ArgBlockFSPortConfigList.
            IOLM_SMI_EArgBlockID eArgblockID = IOLM_SMI_EArgBlockID.GetPortConfiguration;
            if( boIsSafetyMaster_m )
            {
                eArgblockID = IOLM_SMI_EArgBlockID.GetPortConfiguration_Safety;
            }

            log_richTextBox_m.AppendText( "Read Back Port Configuration: \n" );

            // On error coArgBlock is not used, so the early return keeps the type checks below
            // from touching it.
            eReturn = coLib_m.ReadbackPortConfiguration( (int)PortNumber_numericUpDown.Value, out coArgBlock, eArgblockID );
            if (eReturn != IOL_EErrorType.IOL_NO_ERROR)
            {
                log_richTextBox_m.AppendText( "Read Back Port Configuration failed with error " + eReturn.ToString() + "\n" );
                return;
            }
            // Exact type comparison is used, so a subclass of either list would fall into the
            // unknown case.
            if (coArgBlock.GetType() == typeof( ArgBlockPortConfigList ))
            {
                ArgBlockPortConfigList coArgblockPortConfigList = (ArgBlockPortConfigList)coArgBlock;

                // Setting the index fires PortMode_SelectionChanged, so the safety group box
                // follows the mode read back.
                PortMode_comboBox.SelectedIndex = GetPortModeIndexFromValue(coArgblockPortConfigList.ePortMode);
                ValidationBackup_comboBox.SelectedIndex = (int)coArgblockPortConfigList.ePortValidationBackup;
                IQBehavior_comboBox.SelectedIndex = (int)coArgblockPortConfigList.eIQBehavior;
                // Setting the cycle time fires PortCycleTime_ValueChanged, which refreshes the
                // millisecond text box. Any value assigned outside a control's Minimum/Maximum
                // throws ArgumentOutOfRangeException.
                PortCycleTime_numericUpDown.Value = coArgblockPortConfigList.u8PortCycleTime;
                VendorID_numericUpDown.Value = coArgblockPortConfigList.u16VendorID;
                DeviceID_numericUpDown.Value = coArgblockPortConfigList.u32DeviceID;

            }
            else if ( coArgBlock.GetType() == typeof( ArgBlockFSPortConfigList ) )
            {
                ArgBlockFSPortConfigList coArgblockFSPortConfigList = (ArgBlockFSPortConfigList)coArgBlock;
                PortMode_comboBox.SelectedIndex = GetPortModeIndexFromValue(coArgblockFSPortConfigList.ePortMode);
                ValidationBackup_comboBox.SelectedIndex = (int)coArgblockFSPortConfigList.ePortValidationBackup;
                IQBehavior_comboBox.SelectedIndex = (int)coArgblockFSPortConfigList.eIQBehavior;
                PortCycleTime_numericUpDown.Value = coArgblockFSPortConfigList.u8PortCycleTime;
                VendorID_numericUpDown.Value = coArgblockFSPortConfigList.u16VendorID;
                DeviceID_numericUpDown.Value = coArgblockFSPortConfigList.u32DeviceID;

                // Safety fields are overwritten only for these three modes. For other modes they
                // keep whatever the UI held before.
                if ( (IOLM_SMI_EPortMode.ePortMode_IOL_Manual_F_Parameter == coArgblockFSPortConfigList.ePortMode)
                    || (IOLM_SMI_EPortMode.ePortMode_IOL_Autostart == coArgblockFSPortConfigList.ePortMode)
                    || (IOLM_SMI_EPortMode.ePortMode_OSSDE == coArgblockFSPortConfigList.ePortMode) )
                {
                    Auth1_numericUpDown.Value = coArgblockFSPortConfigList.u32FSCPAuthenticity1;
                    Auth2_numericUpDown.Value = coArgblockFSPortConfigList.u32FSCPAuthenticity2;
                    AuthPort_numericUpDown.Value = coArgblockFSPortConfigList.u8FSPPort;
                    AuthCRC_numericUpDown.Value = coArgblockFSPortConfigList.u16FSPAuthentCRC;
                    FSProtVersion_numericUpDown.Value = coArgblockFSPortConfigList.u8FSPProtVersion;
                    FSProtMode_numericUpDown.Value = coArgblockFSPortConfigList.u8FSPProtMode;
                    WDTimeout_numericUpDown.Value = coArgblockFSPortConfigList.u16FSPWatchdogTime;
                    IOStructCRC_numericUpDown.Value = coArgblockFSPortConfigList.u16FSPIOStructCRC;
                    TechParCRC_numericUpDown.Value = coArgblockFSPortConfigList.u32FSPTechParCRC;
                    ProtParCRC_numericUpDown.Value = coArgblockFSPortConfigList.u16FSPProtParCRC;
                    IO_DescVersion_numericUpDown.Value = coArgblockFSPortConfigList.u8IODescVersion;
                    SPDUInLength_numericUpDown.Value = coArgblockFSPortConfigList.u8SPDUInLength;
                    InBits_numericUpDown.Value = coArgblockFSPortConfigList.u8TotalOfInBits;
                    InOctets_numericUpDown.Value = coArgblockFSPortConfigList.u8TotalOfInOctets;
                    InInt16_numericUpDown.Value = coArgblockFSPortConfigList.u8TotalOfInInt16;
                    InInt32_numericUpDown.Value = coArgblockFSPortConfigList.u8TotalOfInInt32;
                    SPDUOutLength_numericUpDown.Value = coArgblockFSPortConfigList.u8SPDUOutLength;
                    OutBits_numericUpDown.Value = coArgblockFSPortConfigList.u8TotalOfOutBits;
                    OutOctets_numericUpDown.Value = coArgblockFSPortConfigList.u8TotalOfOutOctets;
                    OutInt16_numericUpDown.Value = coArgblockFSPortConfigList.u8TotalOfOutInt16;
                    OutInt32_numericUpDown.Value = coArgblockFSPortConfigList.u8TotalOfOutInt32;
                    // The block stores units of 10 ms, so the value is multiplied back to
                    // milliseconds. Example: 100 becomes 1000 ms.
                    FSPTime2Ready_numericUpDown.Value = coArgblockFSPortConfigList.u16FSPTimeToReady * 10;
                    FSPMinShutDownTime_numericUpDown.Value = coArgblockFSPortConfigList.u16FSPMinShutDownTime * 10;
                }

            }
            else
            {
                // The block is not printed when its type is neither list.
                log_richTextBox_m.AppendText( "Read Back Port Configuration failed with unknown ArgBlockID in returned ArgBlock \n" );
                return;
            }

            // Printing happens only after a successful read of a known list type.
            printArgBlock_m( coArgBlock );
        }

        // get port status from master and write arg block
        private void GetPortStatus_button_Click(object sender, EventArgs e)
        {
            IOL_EErrorType eReturn = IOL_EErrorType.IOL_ErrUndefined;
            ArgBlock coArgBlock = null;
            // A safety master requests the safety variant of the status list.
            IOLM_SMI_EArgBlockID eArgblockID = IOLM_SMI_EArgBlockID.PortStatusList;
            if( boIsSafetyMaster_m )
            {
                eArgblockID = IOLM_SMI_EArgBlockID.PortStatusList_Safety;
            }

            log_richTextBox_m.AppendText( "Get Port Status\n" );
            eReturn = coLib_m.PortStatus( (int)PortNumber_numericUpDown.Value, out coArgBlock, eArgblockID );
            if (eReturn != IOL_EErrorType.IOL_NO_ERROR)
            {
                log_richTextBox_m.AppendText( "Get Port Status failed with error " + eReturn.ToString() + "\n" );
                return;
            }

            // Unlike the other handlers, this call goes through Invoke, which also throws if no
            // callback has been assigned.
            printArgBlock_m.Invoke( coArgBlock );
        }

        // convert string into byte array
        private void convertStringToHexArray(string value, int sizeOfValue, out byte[] serializedArray)
        {
            // Parses a hex string into exactly sizeOfValue bytes, most significant first.
            serializedArray = new byte[sizeOfValue];
            // padding with zeros
            for (int noOfZerosRequired = sizeOfValue * 2 - value.Length; noOfZerosRequired > 0; noOfZerosRequired--)
            {
                // Left-pads with zeros to 2 * sizeOfValue characters. Example: "ABC" with size 2
                // becomes "0ABC", which gives 0x0A, 0xBC. A longer string is not padded, and only
                // its first 2 * sizeOfValue characters are read.
                value = "0" + value;
            }
            for (int byteCount = 0; byteCount < sizeOfValue; byteCount++)
            {
                // A pair that is not valid hex makes TryParse write 0 into that byte, without an
                // error.
                byte.TryParse(value.Substring(byteCount * 2, 2), System.Globalization.NumberStyles.HexNumber, System.Globalization.CultureInfo.InvariantCulture, out serializedArray[byteCount]);
            }
        }

        // convert byte array to string
        private void convertHexArrayToString(byte[] hexArray, int noOfBytes, out string value)
        {
            // Renders each byte as two uppercase hex digits. Example: {0x0A, 0xBC} gives "0ABC".
            value = "";
            for (int byteCount = 0; byteCount < noOfBytes; byteCount++)
            {
                value += String.Format("{0:X02}", hexArray[byteCount]);
            }
        }

        // create byte array for authentication record calc, see tables A.4 ff
        private void createSerializedAuthRecord(out byte[] serializedAuthRecord)
        {
            // Builds an 11-byte big-endian record: Auth1 (4 bytes), Auth2 (4 bytes), AuthPort (1
            // byte) and AuthCRC (2 bytes).
            MemoryStream memStream = new MemoryStream();
            BinaryWriter binWriter = new BinaryWriter(memStream);

            // Shifting and casting to byte writes the most significant byte first. Example:
            // 0x01020304 is written as 01 02 03 04.
            uint u32Temp = (uint)Auth1_numericUpDown.Value;
            binWriter.Write((byte)(u32Temp >> 24));
            binWriter.Write((byte)(u32Temp >> 16));
            binWriter.Write((byte)(u32Temp >> 8));
            binWriter.Write((byte)(u32Temp));
            u32Temp = (uint)Auth2_numericUpDown.Value;
            binWriter.Write((byte)(u32Temp >> 24));
            binWriter.Write((byte)(u32Temp >> 16));
            binWriter.Write((byte)(u32Temp >> 8));
            binWriter.Write((byte)(u32Temp));
            // The port value fits in a byte because the control limits it to 0..255.
            binWriter.Write((byte)(AuthPort_numericUpDown.Value));
            // The existing AuthCRC is appended, but the CRC caller covers only the first 9 bytes,
            // so this value does not affect its own recalculation.
            u32Temp = (uint)AuthCRC_numericUpDown.Value;
            binWriter.Write((byte)(u32Temp >> 8));
            binWriter.Write((byte)(u32Temp));

            // ToArray copies the written bytes, whatever the stream position.
            serializedAuthRecord = memStream.ToArray();
        }

        // calc CRC signature of authentication, see also tables A.4 ff
        private void CalcAuthCRC_button_Click(object sender, EventArgs e)
        {
            // create config array
            byte[] serializedAuthRecord= null; 
            // The record is 11 bytes long; passing 9 signs Auth1, Auth2 and AuthPort only.
            createSerializedAuthRecord(out serializedAuthRecord);
            // The computed ushort overwrites the AuthCRC field and fits its 0..65535 range.
            AuthCRC_numericUpDown.Value = CalcCRC16(serializedAuthRecord, 9);
        }

        // create byte array for protocol record calc, see tables A.20 ff
        private void createSerializedProtocolRecord(out byte[] serializedProtocolRecord)
        {
            // Builds a 12-byte big-endian record: version, mode, WDTimeout (2 bytes), IOStructCRC
            // (2 bytes), TechParCRC (4 bytes) and ProtParCRC (2 bytes).
            MemoryStream memStream = new MemoryStream();
            BinaryWriter binWriter = new BinaryWriter(memStream);
            // create config array
            uint u32Temp = 0;
            // Version and mode are single bytes; their controls are limited to 1..255.
            binWriter.Write((byte)FSProtVersion_numericUpDown.Value);
            binWriter.Write((byte)FSProtMode_numericUpDown.Value);

            u32Temp = (uint)WDTimeout_numericUpDown.Value;
            binWriter.Write((byte)(u32Temp >> 8));
            binWriter.Write((byte)(u32Temp));
            u32Temp = (uint)IOStructCRC_numericUpDown.Value;
            binWriter.Write((byte)(u32Temp >> 8));
            binWriter.Write((byte)(u32Temp));
            // TechParCRC is the only 32-bit field here, written as four bytes from the highest
            // down.
            u32Temp = (uint)TechParCRC_numericUpDown.Value;
            binWriter.Write((byte)(u32Temp >> 24));
            binWriter.Write((byte)(u32Temp >> 16));
            binWriter.Write((byte)(u32Temp >> 8));
            binWriter.Write((byte)(u32Temp));
            u32Temp = (uint)ProtParCRC_numericUpDown.Value;
            binWriter.Write((byte)(u32Temp >> 8));
            binWriter.Write((byte)(u32Temp));

            // The trailing ProtParCRC bytes are included in the record, but the CRC caller stops
            // before them.
            serializedProtocolRecord = memStream.ToArray();
        }

        // calc CRC signature of protocol parameters
        private void CalcProtParCRC_button_Click(object sender, EventArgs e)
        {
            byte[] serializedProtocolRecord= null; 
            // The first 10 bytes are signed, which leaves out the 2-byte ProtParCRC field at the
            // end.
            createSerializedProtocolRecord(out serializedProtocolRecord);
            // The result replaces the ProtParCRC shown in the UI; the values are not sent to the
            // master until Set Port Config is clicked.
            ProtParCRC_numericUpDown.Value = CalcCRC16(serializedProtocolRecord, 10);
        }

        // active safety fields only when port mode is safety
        private void PortMode_SelectionChanged(object sender, EventArgs e)
        {
            // Only Manual_F_Parameter and Autostart enable the safety fields here. Choosing OSSDE
            // leaves them disabled until SetPortConfig enables them on send.
            if ((GetPortModeIndexFromValue( IOLM_SMI_EPortMode.ePortMode_IOL_Manual_F_Parameter ) == PortMode_comboBox.SelectedIndex)
                || (GetPortModeIndexFromValue( IOLM_SMI_EPortMode.ePortMode_IOL_Autostart ) == PortMode_comboBox.SelectedIndex))
            {
                IOLSafety_groupBox.Enabled = true;
                GetFSCPAuthenticity_button.Enabled = true;
            }
            else
            {
                // Disabling the group box only blocks editing; the field values are kept and later
                // reads can still overwrite them.
                IOLSafety_groupBox.Enabled = false;
                GetFSCPAuthenticity_button.Enabled = false;
            }
        }

        // perform FSMasterAccess service
        private void GetFSMasterAccess_button_Click(object sender, EventArgs e)
        {
            IOL_EErrorType eReturn = IOL_EErrorType.IOL_ErrUndefined;
            ArgBlock coRetArgBlock = null;
            // A newly created FSMasterAccess block is sent with no fields set from the UI; the
            // answer comes back in coRetArgBlock.
            ArgBlock coArgBlock = new ArgBlockFSMasterAccess();

            log_richTextBox_m.AppendText( "Read Back FSCPAuthenticity: \n" );

            // The request uses the port number control, like the other services.
            eReturn = coLib_m.FSMasterAccess( (int)PortNumber_numericUpDown.Value, coArgBlock, out coRetArgBlock );
            if (eReturn != IOL_EErrorType.IOL_NO_ERROR)
            {
                log_richTextBox_m.AppendText( "FS Master Access failed with error " + eReturn.ToString() + "\n" );
                return;
            }

            // The returned block is printed only on success.
            printArgBlock_m( coRetArgBlock );
        }

        // update cycle time factors ms if calculated value changes
        private void PortCycleTime_ValueChanged(object sender, EventArgs e)
        {
            // The numeric value, 0..191, is the coded cycle time. Example: 69 (0x45) shows 8.4.
            double f64CycleTime = PortConfigStd_View.CycleTimeFromIol((byte)PortCycleTime_numericUpDown.Value);
            PortCycleTimeMS_textBox.Text = f64CycleTime.ToString();
        }

        // perform IOL-Port Power Off/0n service
        private void PortPowerOffOn_button_Click(object sender, EventArgs e)
        {
            // PortPowerOffOn sends the selected power mode and off time for the selected port.
            ArgBlockPortPowerOffOn coPortPowerOffOn = new ArgBlockPortPowerOffOn();

            log_richTextBox_m.AppendText( "Port Power Off On ... \n" );

            // The combo index is cast straight to the enum, which relies on the item order set up
            // in the constructor.
            coPortPowerOffOn.ePortPowerMode = (IOLM_SMI_EPortPowerMode)PortPowerMode_comboBox.SelectedIndex;
            coPortPowerOffOn.u16PowerOffTime = (ushort)PowerOffTime_numericUpDown.Value;

            // The library's return value is not checked, so only the start message appears in the
            // log.
            coLib_m.PortPowerOffOn( (int)PortNumber_numericUpDown.Value, coPortPowerOffOn );
        }

        // read the device IODD, extract port configuration data
        private void ReadIODD_button_Click(object sender, EventArgs e)
        {
            // Reads an IODD, copies safety, I/O structure and identification values into the
            // fields, and initialises the ISDU parameter view.
            IODDReader coIODDReader = new IODDReader();

            // Any exception, including a value outside a control's range or a missing ISDU view,
            // is caught below and logged, so the fields may be only partly updated.
            try
            {
                log_richTextBox_m.AppendText( "\n\nReading IODD ... \n\n" );

                // read and parse iodd file
                DeviceData s_DeviceConstParameters = coIODDReader.readIODD( log_richTextBox_m, false );

                // if read device data are available extract config data and initialize fields
                if (s_DeviceConstParameters != null)
                {
                    // Safety values are loaded only for safety devices; otherwise those fields are
                    // left as they were.
                    if (s_DeviceConstParameters.boSafety_m)
                    {
                        int iValue;
                        uint u32Value;

                        // extract authentication values
                        uint.TryParse( s_DeviceConstParameters.GetIsduValue( 0x4200, 1 ), out u32Value ); // 2.6.0, 5.3.1.3
                        // If the string does not parse, TryParse sets the out value to 0, and that
                        // 0 is assigned. AuthPort is not taken from the IODD.
                        Auth1_numericUpDown.Value = u32Value;
                        uint.TryParse( s_DeviceConstParameters.GetIsduValue( 0x4200, 2 ), out u32Value ); // 2.6.0, 5.3.1.3
                        Auth2_numericUpDown.Value = u32Value;
                        int.TryParse( s_DeviceConstParameters.GetIsduValue( 0x4200, 4 ), out iValue ); // 2.6.0, 5.3.1.3
                        AuthCRC_numericUpDown.Value = iValue;

                        // extract protocol parameters
                        int.TryParse( s_DeviceConstParameters.GetIsduValue( 0x4201, 1 ), out iValue );
                        // ProtVersion, ProtMode and WDTimeout have a minimum of 1, so a 0 from a
                        // failed parse makes the setter throw.
                        FSProtVersion_numericUpDown.Value = iValue;
                        int.TryParse( s_DeviceConstParameters.GetIsduValue( 0x4201, 2 ), out iValue );
                        FSProtMode_numericUpDown.Value = iValue;
                        int.TryParse( s_DeviceConstParameters.GetIsduValue( 0x4201, 3 ), out iValue );
                        WDTimeout_numericUpDown.Value = iValue;
                        int.TryParse( s_DeviceConstParameters.GetIsduValue( 0x4201, 4 ), out iValue );
                        IOStructCRC_numericUpDown.Value = iValue;
                        uint.TryParse( s_DeviceConstParameters.GetIsduValue( 0x4201, 5 ), out u32Value );
                        TechParCRC_numericUpDown.Value = u32Value;
                        int.TryParse( s_DeviceConstParameters.GetIsduValue( 0x4201, 6 ), out iValue );
                        ProtParCRC_numericUpDown.Value = iValue;

                        // extract I/O structure parameters
                        SPDUInLength_numericUpDown.Value = s_DeviceConstParameters.iSPDUInLength_m;
                        // The I/O structure counts come as ints from the parsed data and must fit
                        // each control's maximum, for example 6 for Int32 counts.
                        InBits_numericUpDown.Value = s_DeviceConstParameters.iFSInBits_m;
                        InOctets_numericUpDown.Value = s_DeviceConstParameters.iFSInOctets_m;
                        InInt16_numericUpDown.Value = s_DeviceConstParameters.iFSInInt16_m;
                        InInt32_numericUpDown.Value = s_DeviceConstParameters.iFSInInt32_m;

                        SPDUOutLength_numericUpDown.Value = s_DeviceConstParameters.iSPDUOutLength_m;
                        OutBits_numericUpDown.Value = s_DeviceConstParameters.iFSOutBits_m;
                        OutOctets_numericUpDown.Value = s_DeviceConstParameters.iFSOutOctets_m;
                        OutInt16_numericUpDown.Value = s_DeviceConstParameters.iFSOutInt16_m;
                        OutInt32_numericUpDown.Value = s_DeviceConstParameters.iFSOutInt32_m;

                        // extract Port Mode from process data info, A.5.5
                        if ((s_DeviceConstParameters.iSPDUInLength_m * 8 >= s_DeviceConstParameters.u16PiBitLength_m)
                            && (s_DeviceConstParameters.iSPDUOutLength_m * 8 >= s_DeviceConstParameters.u16PoBitLength_m))
                        {
                            // The port mode is picked by whether both SPDU lengths, in bytes times
                            // 8, cover the process data bit lengths. Example: SPDU In 4 gives 32
                            // bits, which is at least Pi 32, and SPDU Out 4 is at least Po 24, so
                            // Autostart; with Pi 48 the result is Manual_F_Parameter.
                            PortMode_comboBox.SelectedIndex = GetPortModeIndexFromValue( IOLM_SMI_EPortMode.ePortMode_IOL_Autostart );
                        }
                        else
                        {
                            // Selecting a mode here also fires PortMode_SelectionChanged, which
                            // enables the safety group for both choices.
                            PortMode_comboBox.SelectedIndex = GetPortModeIndexFromValue( IOLM_SMI_EPortMode.ePortMode_IOL_Manual_F_Parameter );
                        }
                    }

                    // extract general port configuration data
                    PortCycleTime_numericUpDown.Value = 0;
                    // The cycle time is reset to 0, code 0, just before this, so the millisecond
                    // box shows 0. VendorID and DeviceID must fit 0..65535 and 0..16777215.
                    VendorID_numericUpDown.Value = s_DeviceConstParameters.u16VendorId_m;
                    DeviceID_numericUpDown.Value = s_DeviceConstParameters.u32DeviceId_m;

                    // init monitoring variables
                    coIsduParamView_m.Initialize( s_DeviceConstParameters.coISDUParameters_m, coLib_m, log_richTextBox_m, (int)PortNumber_numericUpDown.Value, s_DeviceConstParameters.boSafety_m );
                }
            }
            catch (Exception excp)
            {
                // The exception message is logged with a fixed suffix; nothing is rethrown.
                log_richTextBox_m.AppendText( excp.Message + " Error reading IODD ...\n" );
            }
        }

        // calculate CRC signature of IO structure, see A.6.3
        private void CalcIOStructCRC_button_Click(object sender, EventArgs e)
        {
            // 11 parameters
            ushort u16Sign = CalcCRC16( new byte[] { 
                    (byte)IO_DescVersion_numericUpDown.Value
                    , (byte)SPDUInLength_numericUpDown.Value
                    , (byte)InBits_numericUpDown.Value
                    , (byte)InOctets_numericUpDown.Value
                    , (byte)InInt16_numericUpDown.Value
                    , (byte)InInt32_numericUpDown.Value
                    , (byte)SPDUOutLength_numericUpDown.Value
                    , (byte)OutBits_numericUpDown.Value
                    , (byte)OutOctets_numericUpDown.Value
                    , (byte)OutInt16_numericUpDown.Value
                    , (byte)OutInt32_numericUpDown.Value },  11 );
            // All 11 bytes are signed and the checksum is shown in decimal in the read-only box;
            // it is not copied into IOStructCRC_numericUpDown.
            IOStructCRCcalc_textBox.Text = u16Sign.ToString();
        }

        /// <summary>
        /// Fetches the data storage backup of the selected port into coDSParServ_m so that a later
        /// "ParServ to DS" can send it back.
        /// </summary>
        private void button_readDS_Click(object sender, EventArgs e)
        {
            // The out parameter replaces coDSParServ_m even when the call reports an error.
            IOL_EErrorType eReturn = coLib_m.DSBackupToParServ( (int)PortNumber_numericUpDown.Value, out coDSParServ_m );
            if (eReturn != IOL_EErrorType.IOL_NO_ERROR)
			{
                log_richTextBox_m.AppendText( "DS Backup to ParServ failed " + eReturn.ToString() + "\n" );
                return;
            }
            else
            {
                // A successful call with no data logs nothing.
                if (coDSParServ_m != null)
                {
                    // BitConverter.ToString writes the bytes as dash-separated hex pairs, such as
                    // "0A-BC".
                    log_richTextBox_m.AppendText( "DS Backup to ParServ done:\n" + BitConverter.ToString (coDSParServ_m) + "\n" );
                }
            }
        }

        /// <summary>
        /// Sends back whatever the last backup read left in coDSParServ_m, which is null if none
        /// has run yet.
        /// </summary>
        private void button_writeDS_Click(object sender, EventArgs e)
        {
            // The port comes from the control as it is now, so the data can be restored to a
            // different port than the one it was read from.
            IOL_EErrorType eReturn = coLib_m.DSRestoreFromParServ( (int)PortNumber_numericUpDown.Value, coDSParServ_m );
            if (eReturn != IOL_EErrorType.IOL_NO_ERROR)
            {
                log_richTextBox_m.AppendText( "DS Restore from ParServ failed " + eReturn.ToString() + "\n" );
                return;
            }
            else
            {
	           log_richTextBox_m.AppendText( "DS Restore from ParServ done.\n" );
            }
        }

    }
}
