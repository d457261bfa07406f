/*
 * Bridges a WinForms panel to the SMI library for configuring and watching one wireless master
 * port. Button handlers read the controls, fill an arg block and call `coLib_m` with the number
 * from `PortNumber_numericUpDown`. Results go to `log_richTextBox_m`, to `printArgBlock_m`, or
 * back into the controls. The host must set `log_richTextBox_m`, `coLib_m` and `printArgBlock_m`
 * before any button is used, and call `SetIsduParamView` before Read IODD. Those handlers
 * dereference them without a null check.
 */
using System;
using System.Windows.Forms;
using System.Xml.Serialization;

namespace IOLW_Master_GUI
{
  public partial class PortConfigWirelessV113_View : UserControl
  {
    /// <summary>
    /// Shared output sink: every handler appends its progress and error text here.
    /// </summary>
    public RichTextBox log_richTextBox_m;
    /// <summary>
    /// Library handle every handler calls into for port configuration, status, pairing, quality and
    /// device writes.
    /// </summary>
    public IOLM_SMI.SMILib coLib_m;
    public delegate void printArgBlockDel_m( IOLM_SMI.ArgBlock coArgBlock_p );
    /// <summary>
    /// Callback that renders a returned arg block; Get Port Config and Get Port Status hand their
    /// results to it.
    /// </summary>
    public printArgBlockDel_m printArgBlock_m;
    /// <summary>
    /// Receives the IODD's ISDU parameters after a successful Read IODD; stays null until
    /// SetIsduParamView is called.
    /// </summary>
    private IsduParam_View coIsduParamView_m;
    
    public PortConfigWirelessV113_View()
    {
      InitializeComponent();
      
      // Item texts are the enum names without the "IOLM_SMI_ePortMode_" prefix;
      // SetPortConfig_button_Click adds the prefix back to find the matching enum value.
      PortMode_comboBox.Items.Add( "DEACTIVATED" );
      PortMode_comboBox.Items.Add( "CYCLIC_AUTO" );
      PortMode_comboBox.Items.Add( "CYCLIC" );
      PortMode_comboBox.Items.Add( "ROAMING_AUTO" );
      PortMode_comboBox.Items.Add( "ROAMING" );
      // Index 1 makes CYCLIC_AUTO the initial mode.
      PortMode_comboBox.SelectedIndex = 1;

      // Lists each validation/backup enum value by the text after the last
      // "IOLM_SMI_ePortValBack_", so the combo order follows the enum's declaration order.
      foreach ( IOLM_SMI.IOLM_SMI_EValidationBackup val in Enum.GetValues( typeof( IOLM_SMI.IOLM_SMI_EValidationBackup ) ) )
      {
        string strPrefix = "IOLM_SMI_ePortValBack_";
        comboBoxInspection.Items.Add( val.ToString().Substring( val.ToString().LastIndexOf( strPrefix ) + strPrefix.Length ) );
      }
      comboBoxInspection.SelectedIndex = 0;

      // These run after InitializeComponent, so they override the designer's defaults; 320 shows
      // as 140 in the hex field.
      PortNumber_numericUpDown.Value = 1;
      DeviceTxPower_numericUpDown.Value = 31;
      MaxRetry_numericUpDown.Value = 2;
      ImaTime_numericUpDown.Value = 320;
    }
    
    public void SetIsduParamView( IsduParam_View coIsduParamView_p )
    {
      coIsduParamView_m = coIsduParamView_p;
    }
    
    private void PortConfigWirelessV113_View_Load( object sender, EventArgs e )
    {
    }

    private void SetPortConfig_button_Click( object sender, EventArgs e )
    {
      log_richTextBox_m.AppendText( "Set Port Configuration ... \n" );
      IOLM_SMI.IOL_EErrorType eRetVal;

      IOLM_SMI.ArgBlockWPortConfigListV113 cArgBlockWirelessPortConfigList = new IOLM_SMI.ArgBlockWPortConfigListV113();

      // Nine hex bytes written as "XX" pairs joined by single blanks take 9×2 + 8 = 26 characters,
      // so shorter text cannot hold a full ID.
      if ( UniqueID_textBox.Text.Length < 26 )
      {
        log_richTextBox_m.AppendText( "Error:\n" 
          + "   Unique ID is not filled out completely.\n"
          + "   9 Bytes required (seperated by blanks)\n" );
        return;
      }
      // Prepends the prefix to the combo text and compares it with each enum name; with no match,
      // ePortMode keeps whatever the new arg block already holds.
      foreach ( IOLM_SMI.IOLM_SMI_EPortMode val in Enum.GetValues( typeof( IOLM_SMI.IOLM_SMI_EPortMode ) ) )
      {
        string strPrefix = "IOLM_SMI_ePortMode_";
        if ( val.ToString() == strPrefix + PortMode_comboBox.Text )
        {
           cArgBlockWirelessPortConfigList.ePortMode = val;
        }
      }

      byte[] au8UniqueID;
      IOLM_SMI.HelperFuntions.stringToHexByteArray( UniqueID_textBox.Text, out au8UniqueID );
      cArgBlockWirelessPortConfigList.au8UniqueID = au8UniqueID;

      cArgBlockWirelessPortConfigList.boLowPowerDevice = LowPowerDevice_checkBox.Checked;
      cArgBlockWirelessPortConfigList.boDoubleSlot = DoubleSlot_checkBox.Checked;
       
      cArgBlockWirelessPortConfigList.u8PortCycleTimePDOut = (byte)PortCycleTimePDOut_numericUpDown.Value;
      cArgBlockWirelessPortConfigList.u8PortCycleTimePDIn = (byte)PortCycleTimePDIn_numericUpDown.Value;

      // When locked, the PDOut value is sent for both directions, even if the disabled PDIn field
      // shows an older copy.
      if (lockCycleTime_checkBox.Checked)
      {
        cArgBlockWirelessPortConfigList.u8PortCycleTimePDIn = (byte)PortCycleTimePDOut_numericUpDown.Value;
      }
      else
      {
        cArgBlockWirelessPortConfigList.u8PortCycleTimePDIn = (byte)PortCycleTimePDIn_numericUpDown.Value;
      }
      cArgBlockWirelessPortConfigList.u8PortCycleTimePDOut = (byte)PortCycleTimePDOut_numericUpDown.Value;

      cArgBlockWirelessPortConfigList.u8Slot = (byte)SlotNumber_numericUpDown.Value;
      cArgBlockWirelessPortConfigList.u8Track = (byte)TrackNumber_numericUpDown.Value;
      
      cArgBlockWirelessPortConfigList.u8DeviceTxPower = (byte)DeviceTxPower_numericUpDown.Value;
      
      cArgBlockWirelessPortConfigList.u8MaxRetry = (byte)MaxRetry_numericUpDown.Value;
      
      // Splits the 16-bit IMA value into a high byte (base) and a low byte (multiplier): 320 =
      // 0x0140 gives base 0x01 and multi 0x40. GetPortConfig_button_Click joins them back as
      // base<<8 + multi.
      cArgBlockWirelessPortConfigList.u8ImaTimeBase  = (byte)(((ushort)ImaTime_numericUpDown.Value >> 8) & 0x00FF);
      cArgBlockWirelessPortConfigList.u8ImaTimeMulti = (byte)((ushort)ImaTime_numericUpDown.Value & 0x00FF);

      cArgBlockWirelessPortConfigList.u8MaxPDSegLength = (byte)numericUpDownMaxSegment.Value;

      cArgBlockWirelessPortConfigList.u16VendorID = (ushort)numericUpDownVendorID.Value;
      cArgBlockWirelessPortConfigList.u32DeviceID = (uint)numericUpDownDeviceID.Value;

      // Same prefix-matching scheme as the port mode. Without a match, the arg block's own default
      // validation setting is sent.
      foreach ( IOLM_SMI.IOLM_SMI_EValidationBackup val in Enum.GetValues( typeof( IOLM_SMI.IOLM_SMI_EValidationBackup ) ) )
      {
        string strPrefix = "IOLM_SMI_ePortValBack_";
        if ( val.ToString() == strPrefix + comboBoxInspection.Text )
        {
          cArgBlockWirelessPortConfigList.ePortValidationBackup = val;
        }
      }

      // Sends the block in one call. A non-success code is only logged, and the controls keep the
      // values the user entered.
      eRetVal = coLib_m.PortConfiguration( (int)PortNumber_numericUpDown.Value, cArgBlockWirelessPortConfigList );

      if ( eRetVal != IOLM_SMI.IOL_EErrorType.IOLM_SMI_errNoError )
      {
        log_richTextBox_m.AppendText( "Set Port Configuration failed with error " + eRetVal.ToString() + "\n" );
        return;
      }

      log_richTextBox_m.AppendText( "Done.\n" );
    }

    private void GetPortConfig_button_Click( object sender, EventArgs e )
    {
      log_richTextBox_m.AppendText( "Read Back Port Configuration: \n" );
      IOLM_SMI.ArgBlock coArgBlock;

      IOLM_SMI.IOL_EErrorType eRetVal = coLib_m.ReadbackWPortConfiguration( (int)PortNumber_numericUpDown.Value, out coArgBlock );
      if ( eRetVal != IOLM_SMI.IOL_EErrorType.IOLM_SMI_errNoError )
      {
        log_richTextBox_m.AppendText( "Read Back Port Configuration failed with error " + eRetVal.ToString() + "\n" );
        return;
      }

      // Controls are filled only when the exact V113 list type comes back (GetType equality, so
      // subclasses do not count). Any other block is still printed below.
      if ( coArgBlock.GetType() == typeof( IOLM_SMI.ArgBlockWPortConfigListV113 ) )
      {
        IOLM_SMI.ArgBlockWPortConfigListV113 cArgBlockWirelessPortConfigList = ( IOLM_SMI.ArgBlockWPortConfigListV113 )coArgBlock;

        int n = 0;
        // Scans items in display order and stops at the first one the enum name ends with. n is
        // then its index; with no match n equals Items.Count and the current selection stays.
        foreach ( string strItem in PortMode_comboBox.Items )
        {
          // Port Mode comes has "IOLM_SMI_ePortMode_" in front of the actual mode
          // Strip the first part away
          if ( cArgBlockWirelessPortConfigList.ePortMode.ToString().EndsWith( strItem ) )
          {
            PortMode_comboBox.SelectedValue = strItem;
            break;
          }
          n++;
        }
        if ( n != PortMode_comboBox.Items.Count )
        {
          PortMode_comboBox.SelectedIndex = n;
        }

        UniqueID_textBox.Text = IOLM_SMI.HelperFuntions.HexByteArrayToString( cArgBlockWirelessPortConfigList.au8UniqueID );
        LowPowerDevice_checkBox.Checked = cArgBlockWirelessPortConfigList.boLowPowerDevice;
        DoubleSlot_checkBox.Checked = cArgBlockWirelessPortConfigList.boDoubleSlot;
        PortCycleTimePDOut_numericUpDown.Value = (decimal)cArgBlockWirelessPortConfigList.u8PortCycleTimePDOut;
        PortCycleTimePDIn_numericUpDown.Value = (decimal)cArgBlockWirelessPortConfigList.u8PortCycleTimePDIn;
        SlotNumber_numericUpDown.Value = (decimal)cArgBlockWirelessPortConfigList.u8Slot;
        TrackNumber_numericUpDown.Value = (decimal)cArgBlockWirelessPortConfigList.u8Track;
        DeviceTxPower_numericUpDown.Value = (decimal)cArgBlockWirelessPortConfigList.u8DeviceTxPower;
        MaxRetry_numericUpDown.Value = (decimal)cArgBlockWirelessPortConfigList.u8MaxRetry;
        // Rebuilds the 16-bit IMA value from the two bytes sent by SetPortConfig_button_Click,
        // e.g. base 0x01 and multi 0x40 give 0x140 = 320.
        ImaTime_numericUpDown.Value = ( decimal )( cArgBlockWirelessPortConfigList.u8ImaTimeBase << 8 );
        ImaTime_numericUpDown.Value += ( decimal )cArgBlockWirelessPortConfigList.u8ImaTimeMulti;
        numericUpDownVendorID.Value = (decimal)cArgBlockWirelessPortConfigList.u16VendorID;
        numericUpDownDeviceID.Value = (decimal)cArgBlockWirelessPortConfigList.u32DeviceID;
        numericUpDownMaxSegment.Value = (decimal)cArgBlockWirelessPortConfigList.u8MaxPDSegLength;

        n = 0;
        // Reverse lookup for the inspection combo, using the same first-suffix-match and
        // index-counting rule as the port mode.
        foreach ( string strItem in comboBoxInspection.Items )
        {
          if ( cArgBlockWirelessPortConfigList.ePortValidationBackup.ToString().EndsWith( strItem ) )
          {
            comboBoxInspection.SelectedValue = strItem;
            break;
          }
          n++;
        }
        if ( n != comboBoxInspection.Items.Count )
        {
          comboBoxInspection.SelectedIndex = n;
        }
      }

      // Runs for any block the readback returns, typed or not, so the raw content is always shown
      // after a successful read.
      printArgBlock_m( coArgBlock );
    }

    private void GetPortStatus_button_Click( object sender, EventArgs e )
    {
      log_richTextBox_m.AppendText( "Get Port Status\n" );
      IOLM_SMI.IOL_EErrorType eRetVal;
      IOLM_SMI.ArgBlock cArgBlock;
      
      // Read-only query; the result is passed to printArgBlock_m unchanged and no control is
      // updated.
      eRetVal = coLib_m.WPortStatus( (int)PortNumber_numericUpDown.Value, out cArgBlock );

      if ( eRetVal != IOLM_SMI.IOL_EErrorType.IOLM_SMI_errNoError )
      {
        log_richTextBox_m.AppendText( "Get Port Status failed with error " + eRetVal.ToString() + "\n" );
        return;
      }

      printArgBlock_m( cArgBlock );
    }

    private void PairingButton_button_Click( object sender, EventArgs e )
    {
      // The four pairing handlers differ only in the command code and log text. The block goes
      // through a base-typed variable because WPortPairing takes it by ref.
      IOLM_SMI.ArgBlockWPairing cArgBlockPairing = new IOLM_SMI.ArgBlockWPairing();
      IOLM_SMI.ArgBlock coArgBlock = null;

      log_richTextBox_m.AppendText("Pairing Button ...\n");

      cArgBlockPairing.u8PairingCommand = IOLM_SMI.IOLM_SMI_EPairCmd.IOLM_SMI_ePair_Challenge;
      coArgBlock = cArgBlockPairing;

      IOLM_SMI.IOL_EErrorType eRetVal;
      eRetVal = coLib_m.WPortPairing( (int)PortNumber_numericUpDown.Value, ref coArgBlock );

      if ( eRetVal != IOLM_SMI.IOL_EErrorType.IOLM_SMI_errNoError )
      {
        log_richTextBox_m.AppendText( "Pairing Button failed with error " + eRetVal.ToString() + "\n" );
        return;
      }

      log_richTextBox_m.AppendText(" Done.\n" );

    }

    private void PairingUnique_button_Click( object sender, EventArgs e )
    {
      IOLM_SMI.ArgBlockWPairing cArgBlockPairing = new IOLM_SMI.ArgBlockWPairing();
      IOLM_SMI.ArgBlock coArgBlock = null;

      log_richTextBox_m.AppendText("Paring Unique ...\n");

      cArgBlockPairing.u8PairingCommand = IOLM_SMI.IOLM_SMI_EPairCmd.IOLM_SMI_ePair_Unique;
      coArgBlock = cArgBlockPairing;

      IOLM_SMI.IOL_EErrorType eRetVal;
      eRetVal = coLib_m.WPortPairing( (int)PortNumber_numericUpDown.Value, ref coArgBlock );

      if ( eRetVal != IOLM_SMI.IOL_EErrorType.IOLM_SMI_errNoError )
      {
        log_richTextBox_m.AppendText( "Pairing Unique failed with error " + eRetVal.ToString() + "\n" );
        return;
      }

      log_richTextBox_m.AppendText(" Done.\n" );

    }

    private void unpairing_button_Click( object sender, EventArgs e )
    {
      IOLM_SMI.ArgBlockWPairing cArgBlockPairing = new IOLM_SMI.ArgBlockWPairing();
      IOLM_SMI.ArgBlock coArgBlock = null;

      log_richTextBox_m.AppendText("Unpair ...\n");

      cArgBlockPairing.u8PairingCommand = IOLM_SMI.IOLM_SMI_EPairCmd.IOLM_SMI_ePair_Unpair;
      coArgBlock = cArgBlockPairing;

      IOLM_SMI.IOL_EErrorType eRetVal;
      eRetVal = coLib_m.WPortPairing( (int)PortNumber_numericUpDown.Value, ref coArgBlock );

      if ( eRetVal != IOLM_SMI.IOL_EErrorType.IOLM_SMI_errNoError )
      {
        log_richTextBox_m.AppendText( "Unpair failed with error " + eRetVal.ToString() + "\n" );
        return;
      }

      // Re-reads the configuration right after a successful unpair so the Port Mode field reflects
      // what the master now reports. It passes null event args, which that handler never reads.
      GetPortConfig_button_Click( this, null );
      log_richTextBox_m.AppendText( " If AutoPairing was used for this port, it is now deactivated by the Unpair command (Check Port Mode field).\n" );

      log_richTextBox_m.AppendText(" Done.\n" );
            
    }

    private void ReadIODD_button_Click( object sender, EventArgs e )
    {
      IODDReader coIODDReader = new IODDReader();
      try
      {
        log_richTextBox_m.AppendText( "\n\nReading IODD ... \n\n");
        // readIODD writes its own progress to the log. A null result leaves every control
        // untouched.
        DeviceData coDeviceData = coIODDReader.readIODD( log_richTextBox_m, boWireless:true );
        
        if ( coDeviceData != null)
        {
          LowPowerDevice_checkBox.Checked = coDeviceData.boIsLowPowerDevice_m;
          DoubleSlot_checkBox.Checked = coDeviceData.boDoubleSlot_m;
          // Assigning a NumericUpDown value outside its Minimum..Maximum throws
          // ArgumentOutOfRangeException. That exception lands in the catch below, after any
          // earlier fields were already updated.
          DeviceTxPower_numericUpDown.Value = ( decimal )coDeviceData.iMaxTxPower_m;
          numericUpDownVendorID.Value = ( decimal )coDeviceData.u16VendorId_m;
          numericUpDownDeviceID.Value = ( decimal )coDeviceData.u32DeviceId_m;
          // IODD minimum cycle times are converted by CycleTimeMs into the encoded byte that the
          // hex fields and SetPortConfig_button_Click use.
          PortCycleTimePDOut_numericUpDown.Value = CycleTimeMs( coDeviceData.u32MinCycleTimeOut_m );
          PortCycleTimePDIn_numericUpDown.Value = CycleTimeMs( coDeviceData.u32MinCycleTimeIn_m );
          // Hands the ISDU parameter list, library, log and current port to the ISDU view. A null
          // view throws here and is reported by the catch.
          coIsduParamView_m.Initialize( coDeviceData.coISDUParameters_m, coLib_m, log_richTextBox_m, (int)PortNumber_numericUpDown.Value, coDeviceData.boSafety_m );
        }
      }
      catch ( Exception coException )
      {
        log_richTextBox_m.AppendText( coException.Message + " Error reading IODD ...\n" );
      }

    }
    
    /// <summary>
    /// Maps a raw cycle time to a 5 ms step count with 0x40 OR'd in, rounding up. 12000 gives
    /// (12000 + 4999) / 5000 = 3, so 0x43; 0 gives 0x40. Up to 315000 the count fits in six bits
    /// (315000 / 5000 = 63 = 0x3F). Larger inputs are pinned to 0x3F | 0x40 = 0x7F, the same result
    /// as 315000.
    /// </summary>
    public static byte CycleTimeMs( uint u32CycleTime )
    {
      byte u8Val;
      if ( u32CycleTime <= 315000 )
      {
        // round up to next 5 ms raster
        u8Val = ( byte )( ( u32CycleTime + 4999 ) / 5000 );
        u8Val |= 0x40;
      }
      else
      {
        u8Val = 0x3F;
        u8Val |= 0x40;
      }
      return u8Val;
    }

    private void lockCycleTime_checkBox_CheckedChanged( object sender, EventArgs e )
    {
      // Locking disables PDIn and copies PDOut into it once. Later PDOut edits are not mirrored,
      // but SetPortConfig_button_Click reads PDOut for both while locked.
      if (lockCycleTime_checkBox.Checked)
      {
        PortCycleTimePDIn_numericUpDown.Enabled = false;
        PortCycleTimePDIn_numericUpDown.Value = PortCycleTimePDOut_numericUpDown.Value;
      }
      else
      {
        PortCycleTimePDIn_numericUpDown.Enabled = true;
      }
    }

    private void pairAbort_button_Click( object sender, EventArgs e )
    {
      IOLM_SMI.ArgBlockWPairing cArgBlockPairing = new IOLM_SMI.ArgBlockWPairing();
      IOLM_SMI.ArgBlock coArgBlock = null;

      log_richTextBox_m.AppendText("Aborting Paring  ...\n");

      cArgBlockPairing.u8PairingCommand = IOLM_SMI.IOLM_SMI_EPairCmd.IOLM_SMI_ePair_Abort;
      coArgBlock = cArgBlockPairing;

      IOLM_SMI.IOL_EErrorType eRetVal;
      eRetVal = coLib_m.WPortPairing( (int)PortNumber_numericUpDown.Value, ref coArgBlock );

      if ( eRetVal != IOLM_SMI.IOL_EErrorType.IOLM_SMI_errNoError )
      {
        log_richTextBox_m.AppendText( "Pairing Abort interrupted with an error: " + eRetVal.ToString() + "\n" );
        return;
      }

      // A success code is logged as done, and the text reminds the user that a NotSupported result
      // needs a new port configuration to end pairing.
      log_richTextBox_m.AppendText(" Done.\n" +
          " (If the pairing did not abort, i.e. it was interrupted with error NotSupported," +
          " SET PORT is of the port is required in order to quit the pairing progress.)\n");
     
    }

    #region Port Quality
    private void GetPortQuality_button_Click( object sender, EventArgs e )
    {
      log_richTextBox_m.AppendText( "Get Quality Status\n" );
      IOLM_SMI.IOL_EErrorType eRetVal;
      IOLM_SMI.ArgBlock cArgBlock;

      eRetVal = coLib_m.WQualityStatus( ( int )PortNumber_numericUpDown.Value, out cArgBlock );

      if ( eRetVal != IOLM_SMI.IOL_EErrorType.IOLM_SMI_errNoError )
      {
        // On failure all four readings fall back to "----" so values from an earlier query are not
        // mistaken for current ones.
        log_richTextBox_m.AppendText( "Get Quality Status failed with error " + eRetVal.ToString() + "\n" );
        labelRSSI_M.Text = "----";
        labelRSSI_D.Text = "----";
        labelLQI_M.Text = "----";
        labelLQI_D.Text = "----";
        return;
      }

      // Reads only entry 0, following the single-device note below.
      IOLM_SMI.ArgBlockWQualityStatusListV113 cArgBlockQualityStatus = ( IOLM_SMI.ArgBlockWQualityStatusListV113 )cArgBlock;

      // Number of devices connected to this master port
      // Always 1 in this application!
      int n = cArgBlockQualityStatus.asuQualityStatusEntry.Length;

      // RSSI readings are shown only when below 30 and LQI readings only up to 100; anything else
      // is displayed as "----".
      if ( cArgBlockQualityStatus.asuQualityStatusEntry[0].s8RSSI_M_m < 30)
        labelRSSI_M.Text = cArgBlockQualityStatus.asuQualityStatusEntry[0].s8RSSI_M_m.ToString();
      else
        labelRSSI_M.Text = "----";

      if (cArgBlockQualityStatus.asuQualityStatusEntry[0].s8RSSI_D_m < 30)
        labelRSSI_D.Text = cArgBlockQualityStatus.asuQualityStatusEntry[0].s8RSSI_D_m.ToString();
      else
        labelRSSI_D.Text = "----";

      if (cArgBlockQualityStatus.asuQualityStatusEntry[0].u8LQI_M_m <= 100)
        labelLQI_M.Text = cArgBlockQualityStatus.asuQualityStatusEntry[0].u8LQI_M_m.ToString();
      else
        labelLQI_M.Text = "----";

      if (cArgBlockQualityStatus.asuQualityStatusEntry[0].u8LQI_D_m <= 100)
        labelLQI_D.Text = cArgBlockQualityStatus.asuQualityStatusEntry[0].u8LQI_D_m.ToString();
      else
        labelLQI_D.Text = "----";
    }

    /// <summary>
    /// Changing the port clears the quality labels, because they belong to the previously selected
    /// port until Get Port Quality runs again.
    /// </summary>
    private void PortNumber_numericUpDown_ValueChanged(object sender, EventArgs e)
    {
      labelRSSI_M.Text = "----";
      labelRSSI_D.Text = "----";
      labelLQI_M.Text = "----";
      labelLQI_D.Text = "----";
    }

    #endregion

    IOLM_SMI.IOL_EErrorType sendCommand(byte port, IOLM_SMI.IOL_ESystemCommand command)
    {
        byte[] data;

        // Service: WriteTransaction
        // Control byte - bytes in PD-Out, service, access channel
        // RES
        //   Index:      2 bytes
        //   SubIndex:   1 byte
        //   value:      1 byte SystemCommand

        IOLM_SMI.ArgBlock coArgBlock;
        // Six bytes in the layout the comment above describes. Only the last byte varies with the
        // command; the other five are fixed.
        byte[] pdOut = {
                    0x30,
                    0x00, 0x00, 0x02, 0x00,
                    (byte)command
                };
        data = pdOut;

        IOLM_SMI.ArgBlockOnRequestData oArgBlockOnRequestData = new IOLM_SMI.ArgBlockOnRequestData(data);
        coArgBlock = oArgBlockOnRequestData;
        // Returns the library's result unchanged; callers only log it.
        return coLib_m.DeviceWrite(port, coArgBlock);
    }

    private void winkOn_Click(object sender, EventArgs e)
    {
        var res = IOLM_SMI.IOL_EErrorType.IOLM_SMI_errNoError;

        // PortNumber_numericUpDown is capped at 255, so the byte cast keeps the selected port
        // number.
        res = sendCommand((byte)PortNumber_numericUpDown.Value, IOLM_SMI.IOL_ESystemCommand.IOL_eSystemCommand_LocatorStart);

        log_richTextBox_m.AppendText("Locator Start completed with " + res.ToString() + "\n");
    }

    private void winkOff_Click(object sender, EventArgs e)
    {
        var res = IOLM_SMI.IOL_EErrorType.IOLM_SMI_errNoError;

        // Sends the stop command over the same write path as winkOn_Click and logs the returned
        // code.
        res = sendCommand((byte)PortNumber_numericUpDown.Value, IOLM_SMI.IOL_ESystemCommand.IOL_eSystemCommand_LocatorStop);

        log_richTextBox_m.AppendText("Locator Start completed with " + res.ToString() + "\n");
    }
    }
}
