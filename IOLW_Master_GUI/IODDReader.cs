/*
 * Lets the user pick an IODD XML file and deserializes it with XmlSerializer into an IODevice
 * tree. It logs the main sections of the file to a RichTextBox and fills a new DeviceData with the
 * identity, ISDU parameters, process data lengths and communication settings the rest of the
 * program uses. readIODD stores the log box and the parsed tree in fields, then calls the parse
 * helpers in a fixed order, and each helper appends entries or settings to the shared
 * coDeviceData_m. The safety flag must be set from the profile characteristics before process data
 * is parsed, because the safety-specific length counting only runs when it is true. Datatype
 * references are resolved by searching the device function's DatatypeCollection by id.
 */
using System;
using System.Text;
using System.IO;
using System.Xml;
using System.Xml.Serialization;
using System.Windows.Forms;

namespace IOLW_Master_GUI
{
  /// <summary>
  /// Keeps its state in fields between readIODD and its helpers. One instance can be reused: each
  /// confirmed file replaces both the parsed tree and the DeviceData being filled.
  /// </summary>
  class IODDReader
  {
    /// <summary>
    /// Parsed tree of the last confirmed file. The parse helpers search its DatatypeCollection to
    /// resolve DatatypeRefT items, so it must be assigned before any of them runs.
    /// </summary>
    IODevice coIODD_m;
    /// <summary>
    /// Target for all log output. readIODD overwrites it on every call, so the helpers write to
    /// whichever box was passed most recently.
    /// </summary>
    public RichTextBox log_richTextBox_m;
    /// <summary>
    /// Result being built. It is replaced only when the dialog is confirmed, then filled by every
    /// parse helper and returned.
    /// </summary>
    DeviceData coDeviceData_m;
    /// <summary>
    /// ASCII encoder used by convertStringToByteArray.
    /// </summary>
    private ASCIIEncoding coEncoding_m = new ASCIIEncoding();
    /// <summary>
    /// Constant added to the parsed maximum transmit power in parseCommNetworkProfileWireless, so a
    /// maxTxPower of "4" is stored as 25.
    /// </summary>
    private const int dBToPwrLevel = 21;
    private RecordT coProcIn_m;
    private RecordT coProcOut_m;

    /// <summary>
    /// Encodes the string as ASCII into au8ArrayRef and returns the larger of iFixedLength and the
    /// string's character count. The array is not padded to the returned length: "abc" with
    /// iFixedLength 8 gives a three-byte array and returns 8. A null string is treated as empty,
    /// which gives an empty array and a return of iFixedLength, or 0 if iFixedLength is negative.
    /// </summary>
    private int convertStringToByteArray(string coString, int iFixedLength, out byte[] au8ArrayRef)
    {
      if (coString == null)
      {
        coString = string.Empty;
      }
      int iLength = Math.Max(iFixedLength, coString.Length);
      au8ArrayRef = coEncoding_m.GetBytes(coString);
      return iLength;
    }

    public IODDReader()
    {
    }

    /// <summary>
    /// Shows an open-file dialog, parses the chosen IODD and returns the filled DeviceData.
    /// boWireless selects which concrete comm network profile type the file is expected to hold. If
    /// the dialog is cancelled, nothing is read and the field is returned as it was, so the caller
    /// gets the result of an earlier call, or null if there was none.
    /// </summary>
    public DeviceData readIODD(RichTextBox log_richTextBox, bool boWireless = false)
    {

      this.log_richTextBox_m = log_richTextBox;

      using (OpenFileDialog openFileDialog = new OpenFileDialog())
      {
        // FilterIndex 1 selects the first filter pair, the *.xml entry. RestoreDirectory sets the
        // process's current directory back after the dialog closes.
        openFileDialog.InitialDirectory = "c:\\";
        openFileDialog.Filter = "txt files (*.xml)|*.xml|All files (*.*)|*.*";
        openFileDialog.FilterIndex = 1;
        openFileDialog.RestoreDirectory = true;

        if (openFileDialog.ShowDialog() == DialogResult.OK)
        {

          // A fresh object per confirmed file. The process data parsers increment counters such as
          // iFSInBits_m and iFSOutOctets_m, and a new object keeps them from building on the
          // previous file's totals.
          coDeviceData_m = new DeviceData();
          using (FileStream fileStream = new FileStream(openFileDialog.FileName, FileMode.Open, FileAccess.Read))
          {
            using (XmlReader reader = XmlReader.Create(fileStream))
            {

              // Maps the whole document onto the IODevice class graph. Deserialize throws on XML
              // that does not match, and nothing here catches it, so such a file ends readIODD
              // with an exception.
              XmlSerializer serializer = new XmlSerializer(typeof(IODevice));
              this.coIODD_m = (IODevice)serializer.Deserialize(reader);
              // Cleared before the characteristic loop, so it ends up true only if this file lists
              // the safety characteristic.
              this.coDeviceData_m.boSafety_m = false;

              this.log_richTextBox_m.AppendText("IODD File: " + openFileDialog.FileName + "\n");

              this.log_richTextBox_m.AppendText("  DocumentInfo " + "\n");

              if (this.coIODD_m.DocumentInfo.copyright != null)
              {
                this.log_richTextBox_m.AppendText("    Copyright: " + this.coIODD_m.DocumentInfo.copyright + "\n");
              }

              this.log_richTextBox_m.AppendText("    Release: " + this.coIODD_m.DocumentInfo.releaseDate.ToString() + "\n");

              if (this.coIODD_m.DocumentInfo.version != null)
              {
                this.log_richTextBox_m.AppendText("    Version: " + this.coIODD_m.DocumentInfo.version + "\n");
              }

              this.log_richTextBox_m.AppendText("  ProfileHeader: " + "\n");

              // Profile header values are only logged, not stored in DeviceData.
              this.log_richTextBox_m.AppendText("    ProfileIdentification: " + this.coIODD_m.ProfileHeader.ProfileIdentification.ToString() + "\n");
              this.log_richTextBox_m.AppendText("    ProfileRevision: " + this.coIODD_m.ProfileHeader.ProfileRevision.ToString() + "\n");
              this.log_richTextBox_m.AppendText("    ProfileName: " + this.coIODD_m.ProfileHeader.ProfileName.ToString() + "\n");
              this.log_richTextBox_m.AppendText("    ProfileSource: " + this.coIODD_m.ProfileHeader.ProfileSource.ToString() + "\n");
              this.log_richTextBox_m.AppendText("    ProfileClassID: " + this.coIODD_m.ProfileHeader.ProfileClassID.ToString() + "\n");


              this.log_richTextBox_m.AppendText("  ProfileBody:" + "\n");

              this.log_richTextBox_m.AppendText("    DeviceIdentity:" + "\n");
              this.log_richTextBox_m.AppendText("      DeviceId: " + this.coIODD_m.ProfileBody.DeviceIdentity.deviceId.ToString() + "\n");
              // Device id and vendor id are the identity values copied into DeviceData; the vendor
              // name is only logged.
              this.coDeviceData_m.u32DeviceId_m = this.coIODD_m.ProfileBody.DeviceIdentity.deviceId;

              this.log_richTextBox_m.AppendText("      VendorId: " + this.coIODD_m.ProfileBody.DeviceIdentity.vendorId.ToString() + "\n");
              this.coDeviceData_m.u16VendorId_m = this.coIODD_m.ProfileBody.DeviceIdentity.vendorId;

              this.log_richTextBox_m.AppendText("      VendorName: " + this.coIODD_m.ProfileBody.DeviceIdentity.vendorName + "\n");

              this.log_richTextBox_m.AppendText("    DeviceFunction: " + "\n");

              this.log_richTextBox_m.AppendText("      Features:" + "\n");
              this.log_richTextBox_m.AppendText("        BlockParameter: " + this.coIODD_m.ProfileBody.DeviceFunction.Features.blockParameter.ToString() + "\n");
              this.log_richTextBox_m.AppendText("        DataStorage: " + this.coIODD_m.ProfileBody.DeviceFunction.Features.dataStorage.ToString() + "\n");


              // The characteristic list may be absent. Every listed value is logged, and any
              // occurrence of 16385 sets the safety flag; a repeated occurrence just sets it
              // again.
              if (this.coIODD_m.ProfileBody.DeviceFunction.Features.profileCharacteristic != null)
              {
                foreach (ushort u16ProfileCharacteristic in this.coIODD_m.ProfileBody.DeviceFunction.Features.profileCharacteristic)
                {
                  this.log_richTextBox_m.AppendText("      ProfileCharacteristic + " + u16ProfileCharacteristic.ToString() + "\n");

                  if (u16ProfileCharacteristic == 16385) //Report characteristic for safety devices (SafetyDeviceWithSafetyPDU=0x4001)
                  {
                    this.coDeviceData_m.boSafety_m = true;
                  }
                }
              }

              this.log_richTextBox_m.AppendText("      StandardVariables:" + "\n");
              // Standard variables are added first and device variables second, both into the same
              // coISDUParameters_m list. The list order therefore follows this call order and then
              // the order of entries in the file.
              parseStdStrings(this.coIODD_m.ProfileBody.DeviceFunction.VariableCollection.StdVariableRef);
              

              this.log_richTextBox_m.AppendText("      Variables:" + "\n");
              parseVariables(this.coIODD_m.ProfileBody.DeviceFunction.VariableCollection.Variable);

              this.log_richTextBox_m.AppendText("      ProcessData:" + "\n");
              // Only the first ProcessData element is parsed. This call has to come after the
              // characteristic loop above, because parseProcessDataIn and parseProcessDataOut read
              // boSafety_m.
              parseProcessData(coIODD_m.ProfileBody.DeviceFunction.ProcessDataCollection.ProcessData[0]);

              this.log_richTextBox_m.AppendText("  CommNetworkProfile:" + "\n");

              // CommNetworkProfile is held as a general type and cast to the concrete wired or
              // wireless type the caller asked for.
              if (!boWireless)
              {
                //Wired interface
                try
                {
                  // A cast to the wrong profile type throws and lands in the catch. The catch also
                  // swallows any other exception from the parse, so the DeviceData is still
                  // returned with whatever comm fields were set before the failure.
                  this.parseCommNetworkProfileStd((IOLinkCommNetworkProfileT)this.coIODD_m.CommNetworkProfile);
                }
                catch (Exception )
                {
                  this.log_richTextBox_m.AppendText("\nCould not load Comm Network Profile ... probably an IODD for of an wireless device?\n");
                }
              }
              else
              {
                //Wireless interface
                try
                {
                  // Same pattern for the wireless profile. A wired file given here fails the cast
                  // and only logs the message below.
                  this.parseCommNetworkProfileWireless((IOLinkWirelessCommNetworkProfileT)this.coIODD_m.CommNetworkProfile);
                }
                catch (Exception)
                {
                  this.log_richTextBox_m.AppendText("\nCould not load Comm Network Profile ... probably an IODD of a wired device?\n");
                }
              }

            }//using
          } //using
        }//if

      }//using
      return this.coDeviceData_m; //return my return value
    }

    /// <summary>
    /// Turns each recognized standard variable reference into an IsduParameter with a hard-coded
    /// index, subindex 0, a type name and a length, and appends it. Ids not matched by any branch
    /// are skipped without logging. stdVars must be non-null because foreach runs over it directly.
    /// string.Equals is ordinal, so ids must match exactly, including case.
    /// </summary>
    private void parseStdStrings(StdVariableRefT[] stdVars)
    {
      foreach (StdVariableRefT coStdVar in stdVars)
      {
        // In the constructor calls the fourth and fifth arguments are the read and write flags and
        // the sixth is data storage, as labelled in parseRecordParam. This first direct-parameter
        // page is readable but not writable, and no default is applied to either page.
        if (coStdVar.id.Equals("V_DirectParameters_1"))
        {
          this.log_richTextBox_m.AppendText("          V_DirectParameters_1" + "\n");

          IsduParameter iSDUParameterTmp = new IsduParameter(
              "V_DirectParameters_1",
              0,
              0,
              true,
              false,
              false,
              "UIntegerT",
              8,
              "",
              false,
              0);

          coDeviceData_m.coISDUParameters_m.Add(iSDUParameterTmp);

        }
        else if (coStdVar.id.Equals("V_DirectParameters_2"))
        {
          // The second direct-parameter page is at index 1 and, unlike the first, is also
          // writable.
          this.log_richTextBox_m.AppendText("          V_DirectParameters_2" + "\n");
          IsduParameter iSDUParameterTmp = new IsduParameter(
              "V_DirectParameters_2",
              1,
              0,
              true,
              true,
              false,
              "UIntegerT",
              8,
              "",
              false,
              0);

          this.coDeviceData_m.coISDUParameters_m.Add(iSDUParameterTmp);

        }
        else if (coStdVar.id.Equals("V_SystemCommand"))
        {
          // V_SystemCommand at index 2 is created write-only: the read flag is false and the write
          // flag true.
          this.log_richTextBox_m.AppendText("          V_SystemCommand" + "\n");
          IsduParameter iSDUParameterTmp = new IsduParameter(
              "V_SystemCommand",
              2,
              0,
              false,
              true,
              false,
              "UIntegerT",
              8,
              "",
              false,
              0);

          this.coDeviceData_m.coISDUParameters_m.Add(iSDUParameterTmp);

        }
        else if (coStdVar.id.Equals("V_DeviceAccessLocks"))
        {
         // A RecordT at index 12 with a length of 120 passed, readable and writable. Its default
         // value, if the file has one, is copied unchanged as a string.
         this.log_richTextBox_m.AppendText("           V_DeviceAccessLocks:\n");
          IsduParameter iSDUParameterTmp = new IsduParameter(
              "V_DeviceAccessLocks",
              12,
              0,
              true,
              true,
              false,
              "RecordT",
              120,
              "",
              false,
              0);

          if (coStdVar.defaultValue != null)
          {
            iSDUParameterTmp.coValue_m = coStdVar.defaultValue;
          }
          this.coDeviceData_m.coISDUParameters_m.Add(iSDUParameterTmp);
          
        }
        else if (coStdVar.id.Equals("V_VendorName"))
        {
          // For the vendor and product name and text strings, 0 is passed as the length. It is
          // replaced by the default value's character count when a default exists, so a default of
          // "Sensor" gives 6; without a default the length stays 0.
          this.log_richTextBox_m.AppendText("           V_VendorName: " + coStdVar.defaultValue + "\n");
          IsduParameter iSDUParameterTmp = new IsduParameter(
              "V_VendorName",
              16,
              0,
              true,
              false,
              false,
              "StringT",
              0,
              "",
              false,
              0);


          if (coStdVar.defaultValue != null)
          {
            iSDUParameterTmp.coValue_m = coStdVar.defaultValue;
            iSDUParameterTmp.iLength_m = coStdVar.defaultValue.Length;
          }
          this.coDeviceData_m.coISDUParameters_m.Add(iSDUParameterTmp);
        }
        else if (coStdVar.id.Equals("V_VendorText"))
        {
          this.log_richTextBox_m.AppendText("           V_VendorText: " + coStdVar.defaultValue + "\n");
          IsduParameter iSDUParameterTmp = new IsduParameter(
              "V_VendorText",
              17,
              0,
              true,
              false,
              false,
              "StringT",
              0,
              "",
              false,
              0);

          if (coStdVar.defaultValue != null)
          {
            iSDUParameterTmp.coValue_m = coStdVar.defaultValue;
            iSDUParameterTmp.iLength_m = coStdVar.defaultValue.Length;
          }
          this.coDeviceData_m.coISDUParameters_m.Add(iSDUParameterTmp);
        }
        else if (coStdVar.id.Equals("V_ProductName"))
        {
          this.log_richTextBox_m.AppendText("           V_ProductName: " + coStdVar.defaultValue + "\n");
          IsduParameter iSDUParameterTmp = new IsduParameter(
              "V_ProductName",
              18,
              0,
              true,
              false,
              false,
              "StringT",
              0,
              "",
              false,
              0);
          if (coStdVar.defaultValue != null)
          {
            iSDUParameterTmp.coValue_m = coStdVar.defaultValue;
            iSDUParameterTmp.iLength_m = coStdVar.defaultValue.Length;
          }
          this.coDeviceData_m.coISDUParameters_m.Add(iSDUParameterTmp);
        }
        else if (coStdVar.id.Equals("V_ProductID"))
        {
          // V_ProductID is created with 8 passed as the length but, like the name strings, takes
          // the default's character count when a default is present.
          this.log_richTextBox_m.AppendText("           V_ProductID: " + coStdVar.defaultValue + "\n");
          IsduParameter iSDUParameterTmp = new IsduParameter(
              "V_ProductID",
              19,
              0,
              true,
              false,
              false,
              "StringT",
              8,
              "",
              false,
              0);

          if (coStdVar.defaultValue != null)
          {
            iSDUParameterTmp.coValue_m = coStdVar.defaultValue;
            iSDUParameterTmp.iLength_m = coStdVar.defaultValue.Length;
          }
          this.coDeviceData_m.coISDUParameters_m.Add(iSDUParameterTmp);
        }
        else if (coStdVar.id.Equals("V_ProductText"))
        {
          this.log_richTextBox_m.AppendText("           V_ProductText: " + coStdVar.defaultValue + "\n");
          IsduParameter iSDUParameterTmp = new IsduParameter(
              "V_ProductText",
              20,
              0,
              true,
              false,
              false,
              "StringT",
              0,
              "",
              false,
              0);
          if (coStdVar.defaultValue != null)
          {
            iSDUParameterTmp.coValue_m = coStdVar.defaultValue;
            iSDUParameterTmp.iLength_m = coStdVar.defaultValue.Length;
          }
          this.coDeviceData_m.coISDUParameters_m.Add(iSDUParameterTmp);
        }
        else if (coStdVar.id.Equals("V_SerialNumber"))
        {
          // Serial number, hardware revision and application-specific tag keep the 64 passed here.
          // A default only sets the value, not the length.
          this.log_richTextBox_m.AppendText("           V_SerialNumber: " + coStdVar.defaultValue + "\n");
          IsduParameter iSDUParameterTmp = new IsduParameter(
              "V_SerialNumber",
              21,
              0,
              true,
              false,
              false,
              "StringT",
              64,
              "",
              false,
              0);

          if (coStdVar.defaultValue != null)
          {
            iSDUParameterTmp.coValue_m = coStdVar.defaultValue;
          }
          this.coDeviceData_m.coISDUParameters_m.Add(iSDUParameterTmp);
        }
        else if (coStdVar.id.Equals("V_HardwareRevision"))
        {
          this.log_richTextBox_m.AppendText("           V_HardwareRevision: " + coStdVar.defaultValue + "\n");
          IsduParameter iSDUParameterTmp = new IsduParameter(
              "V_HardwareRevision",
              22,
              0,
              true,
              false,
              false,
              "StringT",
              64,
              "",
              false,
              0);

          if (coStdVar.defaultValue != null)
          {
            iSDUParameterTmp.coValue_m = coStdVar.defaultValue;
          }
          this.coDeviceData_m.coISDUParameters_m.Add(iSDUParameterTmp);
        }
        else if (coStdVar.id.Equals("V_FirmwareRevision"))
        {
          // The firmware revision default is logged, but this branch copies no default value into
          // the parameter.
          this.log_richTextBox_m.AppendText("           V_FirmwareRevision: " + coStdVar.defaultValue + "\n");
          IsduParameter iSDUParameterTmp = new IsduParameter(
              "V_FirmwareRevision",
              23,
              0,
              true,
              false,
              false,
              "StringT",
              64,
              "",
              false,
              0);
          this.coDeviceData_m.coISDUParameters_m.Add(iSDUParameterTmp);
        }
        else if (coStdVar.id.Equals("V_ApplicationSpecificTag"))
        {
          this.log_richTextBox_m.AppendText("           V_ApplicationSpecificTag: " + coStdVar.defaultValue + "\n");
          IsduParameter iSDUParameterTmp = new IsduParameter(
              "V_ApplicationSpecificTag",
              24,
              0,
              true,
              false,
              false,
              "StringT",
              64,
              "",
              false,
              0);

          if (coStdVar.defaultValue != null)
          {
            iSDUParameterTmp.coValue_m = coStdVar.defaultValue;
          }
          this.coDeviceData_m.coISDUParameters_m.Add(iSDUParameterTmp);
        }
        else if (coStdVar.id.Equals("V_ErrorCount"))
        {
         // This log line always shows 0, whatever default the file gives; the actual default is
         // still stored below.
         this.log_richTextBox_m.AppendText("           V_ErrorCount: 0\n");
          IsduParameter iSDUParameterTmp = new IsduParameter(
              "V_ErrorCount",
              32,
              0,
              true,
              false,
              false,
              "UIntegerT",
              16,
              "",
              false,
              0);

          if (coStdVar.defaultValue != null)
          {
            iSDUParameterTmp.coValue_m = coStdVar.defaultValue;
          }
          this.coDeviceData_m.coISDUParameters_m.Add(iSDUParameterTmp);
        }
        else if (coStdVar.id.Equals("V_DeviceStatus"))
        {
          // TryParse leaves iTmp at 0 when the default is null or not a decimal integer. The value
          // is logged as hex with at least two digits, so "10" shows as 0A and "300" as 12C.
          int iTmp;
          int.TryParse(coStdVar.defaultValue, out iTmp);
          this.log_richTextBox_m.AppendText("           V_DeviceStatus: " + iTmp.ToString("X2") + "\n");

          IsduParameter iSDUParameterTmp = new IsduParameter(
              "V_DeviceStatus",
              36,
              0,
              true,
              false,
              false,
              "UIntegerT",
              8,
              "",
              false,
              0);

          if (coStdVar.defaultValue != null)
          {
            iSDUParameterTmp.coValue_m = coStdVar.defaultValue;
          }
          this.coDeviceData_m.coISDUParameters_m.Add(iSDUParameterTmp);

        }
        else if (coStdVar.id.Equals("V_DetailedDeviceStatus"))
        {
          this.log_richTextBox_m.AppendText("           V_DetailedDeviceStatus:\n");

          // The length comes from the reference's fixedLengthRestriction, cast to int.
          IsduParameter iSDUParameterTmp = new IsduParameter(
              "V_DetailedDeviceStatus",
              37,
              0,
              true,
              false,
              false,
              "ArrayT",
              (int)coStdVar.fixedLengthRestriction,
              "",
              false,
              0);

          if (coStdVar.defaultValue != null)
          {
            iSDUParameterTmp.coValue_m = coStdVar.defaultValue;
          }
          this.coDeviceData_m.coISDUParameters_m.Add(iSDUParameterTmp);

        }
      }
    }


    /// <summary>
    /// Returns a datatype's size in bits, choosing the case by comparing the runtime type's string
    /// form with known type names; null gives 0. String and octet string types count 8 bits per
    /// fixed-length unit, so fixedLength 16 gives 128. Boolean gives 1, integers use their
    /// bitLength, Float32T gives 32 and both time types 64. Any other name, ImageT included, gives
    /// 0.
    /// </summary>
    private int getTypeLength(DatatypeT datatype)
    {
      int iTypeLen = 0;//in bits

      if (datatype == null)
      {
        return 0;
      }
      String sType = datatype.GetType().ToString();

      if (sType.Equals("StringT"))
      {
        iTypeLen = ((StringT)datatype).fixedLength * 8;//in bits

      }
      else if (sType.Equals("OctetStringT"))
      {
        iTypeLen = ((OctetStringT)datatype).fixedLength * 8;//in bits

      }
      else if (sType.Equals("BooleanT"))
      {
        iTypeLen = 1;//in bits
      }
      else if (sType.Equals("UIntegerT"))
      {
        iTypeLen = (int)((UIntegerT)datatype).bitLength;//in bits
      }
      else if (sType.Equals("IntegerT"))
      {
        iTypeLen = ((IntegerT)datatype).bitLength;//in bits
      }
      else if (sType.Equals("Float32T"))
      {
        iTypeLen = 32;//in bits
      }
      else if (sType.Equals("TimeT"))
      {
        iTypeLen = 64;//in bits
      }
      else if (sType.Equals("TimeSpanT"))
      {
        iTypeLen = 64;//in bits
      }
      else
      {
        //ImageT
        iTypeLen = 0;
      }
      return iTypeLen;
    }

    /// <summary>
    /// Sends each variable to one of three handlers. Variables with RecordItemInfo go to
    /// parseRecordParam, variables whose item type name is ArrayT go to parseArrayParam, and all
    /// others go to parseSimpleTypeParam. A null array adds nothing. Because RecordItemInfo is
    /// checked first, a record variable without item info goes to parseSimpleTypeParam, which
    /// expands its members there.
    /// </summary>
    private void parseVariables(VariableCollectionTVariable[] vars)
    {
      /*UIntegerT 
       * IntegerT
        StringT
        OctetStringT (variable length)  
        BooleanT
        Float32T
        TimeT
        TimeSpanT
        ImageT
     */

      if (vars != null)
      {
        foreach (VariableCollectionTVariable var in vars)
        {

          //for now seperate Record elements
          if (var.RecordItemInfo != null)
          {
            parseRecordParam(var);
          }else if (var.Item.GetType().ToString().Equals("ArrayT"))
          {
            parseArrayParam(var);
          }
          else
          {
            parseSimpleTypeParam(var);
          }//else
        }//foreach
      }
    }
    /// <summary>
    /// Adds one entry for a record variable at subindex 0, then one per record item at that item's
    /// subindex and bit offset. For a DatatypeRefT, the datatype is the first DatatypeCollection
    /// entry with a matching id; otherwise the inline item is used. In both cases the datatype is
    /// cast to RecordT, and that cast throws if it is not a record.
    /// </summary>
    private void parseRecordParam(VariableCollectionTVariable var)
    {

      //find datatype item
      String strType = var.Item.GetType().ToString();

      DatatypeT datatype = null;
      RecordT recordType = null;

      if (var.Item.GetType().ToString().Equals("DatatypeRefT"))
      {
        foreach (DatatypeT dt in this.coIODD_m.ProfileBody.DeviceFunction.DatatypeCollection.Datatype)
        {
          if (dt.id.Equals(((DatatypeRefT)var.Item).datatypeId))
          {
            dt.GetType();
            datatype = dt;
            recordType = (RecordT)dt;
            break;
          }
        }//foreach
      }
      else
      {
        datatype = (DatatypeT)var.Item;
        recordType = (RecordT)var.Item;
      }

      // The main entry and members are added only when the datatype's string form equals RecordT.
      if (datatype.ToString().Equals("RecordT"))
      {
        this.log_richTextBox_m.AppendText("           " + var.id + ": " + ", Index=" + var.index.ToString() + ", Subindex=0 " + "\n");

        // The read flag is set for ro or rw and the write flag for wo or rw. Data storage is the
        // inverse of excludedFromDataStorage, and the record's bitLength is used as the main
        // entry's length.
        IsduParameter iSDUParameterTmp = new IsduParameter(
            var.id,
            var.index,
            (byte)0,
            var.accessRights.Equals(AccessRightsT.ro) || var.accessRights.Equals(AccessRightsT.rw), //Read Flag
            var.accessRights.Equals(AccessRightsT.wo) || var.accessRights.Equals(AccessRightsT.rw), //Write Flag
            (!var.excludedFromDataStorage),
            datatype.ToString(),
            (int)recordType.bitLength,
            "",
            recordType.subindexAccessSupported,
            0);

        //Add "entry" for the main index
        this.coDeviceData_m.coISDUParameters_m.Add(iSDUParameterTmp);

        // Every member takes the variable's access rights, not the item's accessRightRestriction
        // that parseSimpleTypeParam uses.
        foreach (RecordItemT recordItem in recordType.RecordItem)
        {

          this.log_richTextBox_m.AppendText("           " + var.id + ": " + recordItem.Name.textId + ", Index=" + var.index.ToString() + ", Subindex=" + recordItem.subindex.ToString() + "\n");

          //First find type
          strType = recordItem.Item.GetType().ToString();
          datatype = null;
         

          // A DatatypeRefT member is resolved through the collection by id, as the record itself
          // was; an inline item is cast directly.
          if (strType.Equals("DatatypeRefT"))
          {
            foreach (DatatypeT dt in this.coIODD_m.ProfileBody.DeviceFunction.DatatypeCollection.Datatype)
            {
              if (dt.id.Equals(((DatatypeRefT)recordItem.Item).datatypeId))
              {
                dt.GetType();
                datatype = dt;
                break;
              }
            }//foreach
            
          }
          else
          {
            datatype = (DatatypeT)recordItem.Item;
          }

          //Parameter with subindex
          iSDUParameterTmp = new IsduParameter(
              recordItem.Name.textId,
              var.index,
              recordItem.subindex,
              var.accessRights.Equals(AccessRightsT.ro) || var.accessRights.Equals(AccessRightsT.rw), //Read Flag
              var.accessRights.Equals(AccessRightsT.wo) || var.accessRights.Equals(AccessRightsT.rw), //Write Flag
              (true),
              datatype.ToString(),
              getTypeLength(datatype),
              "",
              recordType.subindexAccessSupported,
              (int)recordItem.bitOffset
              );
          //find default value
          foreach (RecordItemInfoT recordInfo  in var.RecordItemInfo)
          {
            // Each member's data storage flag starts true. The first RecordItemInfo with the same
            // subindex supplies the default value and replaces the flag with the inverse of its
            // excludedFromDataStorage. A member with no matching info keeps no default and stays
            // storable.
            if (recordInfo.subindex == recordItem.subindex)
            {
              iSDUParameterTmp.coValue_m = recordInfo.defaultValue;
              iSDUParameterTmp.boDataStorage_m = !recordInfo.excludedFromDataStorage; //store on Master

              break;
            }
          }
          this.coDeviceData_m.coISDUParameters_m.Add(iSDUParameterTmp);

        }//foreach
      }
    }

    /// <summary>
    /// Adds a main entry for an array variable at subindex 0 with length 0, then one entry per
    /// element for subindexes 1 through count. All entries share the variable's index, and the
    /// element entries carry the array's id as their name. Each element's iLength_m is added to the
    /// main entry's iLength_m, so the main entry ends with the sum of its elements. A count of 0
    /// adds only the main entry.
    /// </summary>
    private void parseArrayParam(VariableCollectionTVariable var)
    {
      this.log_richTextBox_m.AppendText("           " + var.id + ": " + ", Index=" + var.index.ToString() + ", Subindex=0 " + "\n");

      //Add "entry" for the main index
      IsduParameter iSDUParameterTmp = new IsduParameter(
            var.id,
            var.index,
            (byte)0,
            var.accessRights.Equals(AccessRightsT.ro) || var.accessRights.Equals(AccessRightsT.rw), //Read Flag
            var.accessRights.Equals(AccessRightsT.wo) || var.accessRights.Equals(AccessRightsT.rw), //Write Flag
            (!var.excludedFromDataStorage),
            "ArrayT",
            0,
            "",
            ((ArrayT)var.Item).subindexAccessSupported,
            0);

      this.coDeviceData_m.coISDUParameters_m.Add(iSDUParameterTmp);

          // The subindex is cast to byte when the element is built, so it is meaningful only up to
          // 255.
          for (int iSubindex = 1; iSubindex <= ((ArrayT)var.Item).count; iSubindex++)
          {
            this.log_richTextBox_m.AppendText("           " + var.id + ": " + ((ArrayT)var.Item).id + ", Index=" + var.index.ToString() + ", Subindex=" + iSubindex.ToString() + "\n");

        //First find type
        String strType = ((ArrayT)var.Item).Item.GetType().Name;
            DatatypeT datatype = null;

            // The element type is resolved again on each pass. It is the same item every time, so
            // every element gets the same type and length.
            if (strType.Equals("DatatypeRefT"))
            {
              foreach (DatatypeT dt in this.coIODD_m.ProfileBody.DeviceFunction.DatatypeCollection.Datatype)
              {
                if (dt.id.Equals(((DatatypeRefT)((ArrayT)var.Item).Item).datatypeId))
                {
                  dt.GetType();
                  datatype = dt;
                  break;
                }
              }//foreach
              
            }
            else
            {
              datatype = (DatatypeT)((ArrayT)var.Item).Item;
            }

            //Parameter with subindex
            IsduParameter iSDUItemTmp = new IsduParameter(
                ((ArrayT)var.Item).id,
                var.index,
                (byte)iSubindex,
                var.accessRights.Equals(AccessRightsT.ro) || var.accessRights.Equals(AccessRightsT.rw), //Read Flag
                var.accessRights.Equals(AccessRightsT.wo) || var.accessRights.Equals(AccessRightsT.rw), //Write Flag
                (!var.excludedFromDataStorage),
                datatype.ToString(),
                getTypeLength(datatype),
                "",
                ((ArrayT)var.Item).subindexAccessSupported,
                    (((ArrayT)var.Item).count - iSubindex)*getTypeLength(datatype));
                                                                  
            // The last constructor argument, built above, gives element 1 the highest offset. With
            // count 3 and 8-bit elements, subindexes 1, 2 and 3 get offsets 16, 8 and 0.
            this.coDeviceData_m.coISDUParameters_m.Add(iSDUItemTmp);
            //add length to array item length
            iSDUParameterTmp.iLength_m += iSDUItemTmp.iLength_m;
          }


    }

    /// <summary>
    /// Adds one entry at subindex 0 for a variable that is neither an array nor has RecordItemInfo,
    /// carrying its default value and with subindex access passed as true. The type name is the
    /// item's runtime type string, or the resolved datatype's when the item is a DatatypeRefT. If
    /// the resolved datatype's string form is RecordT, each member is also added at its own
    /// subindex and bit offset.
    /// </summary>
    private void parseSimpleTypeParam(VariableCollectionTVariable var)
    {
      this.log_richTextBox_m.AppendText("           " + var.id + ": " + var.Name.textId + ", Index=" + var.index + "\n");

      //find datatype item
      String strType = var.Item.GetType().ToString();

      DatatypeT datatype = null;
      IsduParameter iSDUParameterTmp;

      if (var.Item.GetType().ToString().Equals("DatatypeRefT"))
      {
        foreach (DatatypeT dt in this.coIODD_m.ProfileBody.DeviceFunction.DatatypeCollection.Datatype)
        {
          if (dt.id.Equals(((DatatypeRefT)var.Item).datatypeId))
          {
            // strType switches to the referenced type's name, so the parameter records the real
            // datatype rather than the reference type.
            strType = dt.GetType().ToString();
            datatype = dt;
            break;
          }
        }//foreach
      }
      else
      {
        datatype = (DatatypeT)var.Item;
      }


      iSDUParameterTmp = new IsduParameter(
                var.id,
                var.index,
                (byte)0,
                var.accessRights.Equals(AccessRightsT.ro) || var.accessRights.Equals(AccessRightsT.rw), //Read Flag
                var.accessRights.Equals(AccessRightsT.wo) || var.accessRights.Equals(AccessRightsT.rw), //Write Flag
                (!var.excludedFromDataStorage),
                strType,
                getTypeLength(datatype),
                var.defaultValue,
                true,
                0);

      this.coDeviceData_m.coISDUParameters_m.Add(iSDUParameterTmp);


      //for RecordT add all members with SubIndex
      if (datatype.ToString().Equals("RecordT"))
      {
        //add the members as extra parameters with only subindexAcces possible
        RecordT recordTmp = (RecordT)datatype;
        // Each member takes its read and write flags from its own accessRightRestriction and its
        // data storage flag from the parent variable. No default value is set for members.
        foreach (RecordItemT recordItem in recordTmp.RecordItem)
        {

          this.log_richTextBox_m.AppendText("           " + var.id + ": " + recordItem.Name.textId + ", Index=" + var.index + ", Subindex=" + recordItem.subindex + "\n");

          //First find type
          strType = recordItem.Item.GetType().ToString();
          datatype = null;


          if (strType.Equals("DatatypeRefT"))
          {
            foreach (DatatypeT dt in this.coIODD_m.ProfileBody.DeviceFunction.DatatypeCollection.Datatype)
            {
              if (dt.id.Equals(((DatatypeRefT)recordItem.Item).datatypeId))
              {
                strType = dt.GetType().ToString();
                datatype = dt;
                break;
              }
            }//foreach
          }
          else
          {
            datatype = (DatatypeT)recordItem.Item;
          }
          //Parameter with subindex
          iSDUParameterTmp = new IsduParameter(
              recordItem.Name.textId,
              var.index, //same main index due to subindex access
              recordItem.subindex,
              recordItem.accessRightRestriction.Equals(AccessRightsT.ro) || recordItem.accessRightRestriction.Equals(AccessRightsT.rw), //Read Flag
              recordItem.accessRightRestriction.Equals(AccessRightsT.wo) || recordItem.accessRightRestriction.Equals(AccessRightsT.rw), //Write Flag
              (!var.excludedFromDataStorage),
              datatype.ToString(),
              getTypeLength(datatype),
              "",
              recordTmp.subindexAccessSupported,
              (int)recordItem.bitOffset
              );


          this.coDeviceData_m.coISDUParameters_m.Add(iSDUParameterTmp);

        }//foreach
      }//recordT


    }

    /// <summary>
    /// Parses input data first, then output data; a null element adds nothing. Both calls read
    /// boSafety_m, so it must already be final.
    /// </summary>
    private void parseProcessData(ProcessDataT coProcData)
    {

     /*
      <ProcessData id="ProcessData1">
        <ProcessDataIn id="ProcessData1.In">
          <SingleValue         defaultValue="0">
            <Name textId="TBD1"/>
          </SingleValue>
        </ProcessDataIn>
        <ProcessDataOut id="ProcessData1.Out">
          <SingleValue         defaultValue="0">
            <Name textId="TBD1"/>
          </SingleValue>
        </ProcessDataOut>
      </ProcessData>
       */

      if (coProcData != null)
      {
        this.parseProcessDataIn(coProcData.ProcessDataIn);
        this.parseProcessDataOut(coProcData.ProcessDataOut);

      }
    }

    /// <summary>
    /// Stores the input bit length and, for safety devices, counts the fields of the input record
    /// to derive the safety input lengths. Null or zero-length input data is skipped entirely,
    /// which leaves u16PiBitLength_m as the new DeviceData had it.
    /// </summary>
    private void parseProcessDataIn(ProcessDataItemT processDataIn)
    {
      if (processDataIn != null && processDataIn.bitLength != 0)
      {
        this.log_richTextBox_m.AppendText("        ProcessDataIn:" + "\n");
        this.log_richTextBox_m.AppendText("          BitLength: " + processDataIn.bitLength.ToString() + "\n");
        this.coDeviceData_m.u16PiBitLength_m = processDataIn.bitLength;

        // For safety devices the item must resolve to a RecordT, either through a DatatypeRefT
        // lookup or inline; any other type throws on the cast.
        if (this.coDeviceData_m.boSafety_m && processDataIn.Item != null)
        {
          RecordT procInRecordT = null;
          if (processDataIn.Item.GetType().ToString().Equals("DatatypeRefT"))
          {
            foreach (DatatypeT dt in this.coIODD_m.ProfileBody.DeviceFunction.DatatypeCollection.Datatype)
            {
              if (dt.id.Equals(((DatatypeRefT)processDataIn.Item).datatypeId))
              {
                dt.GetType();
                procInRecordT = (RecordT)dt;
                break;
              }
            }
          }
          else
          {
            procInRecordT = (RecordT)processDataIn.Item;
          }

          int iBooleanCount = 0;
          int iFsProcDataLen = 0;
          // Worked example: 10 booleans, one 16-bit integer and an SPDU octet string of
          // fixedLength 4 give user data of 2 + 2 = 4 octets. After the loop that 4 is added, so
          // iSPDUInLength_m becomes 8.
          foreach (RecordItemT recordItem in procInRecordT.RecordItem)
          {
            // Items with a subindex above 0x7F are ignored. Subindex 0x7F sets the SPDU length and
            // is not counted as user data.
            if (recordItem != null && recordItem.subindex <= 0x7F)
            {
              this.log_richTextBox_m.AppendText("          SubIndex: " + recordItem.subindex.ToString() + "\n");
              if (recordItem.subindex == 0x7F)
              {
                //OctetString for SafetyPDU
                this.coDeviceData_m.iSPDUInLength_m = ((OctetStringT)recordItem.Item).fixedLength;
              }
              else
              {
                SimpleDatatypeT simpleType = null;
                if (recordItem.Item.GetType().ToString().Equals("DatatypeRefT"))
                {
                  foreach (DatatypeT dt in this.coIODD_m.ProfileBody.DeviceFunction.DatatypeCollection.Datatype)
                  {
                    if (dt.id.Equals(((DatatypeRefT)recordItem.Item).datatypeId))
                    {
                      dt.GetType();
                      simpleType = (SimpleDatatypeT)dt;
                      break;
                    }
                  }
                }
                else
                {
                  simpleType = (SimpleDatatypeT)recordItem.Item;
                }

                // Booleans are packed 8 per octet: a new octet is counted when the boolean count
                // is a multiple of 8, so 10 booleans open octets at counts 0 and 8, making 2. Each
                // integer adds bitLength/8 octets, and only 16- and 32-bit integers increment the
                // width counters. Other simple types add nothing.
                if (simpleType.ToString().Equals("BooleanT"))
                {
                  if (iBooleanCount % 8 == 0)
                  {
                    iFsProcDataLen++;
                    this.coDeviceData_m.iFSInOctets_m++;
                  }
                  iBooleanCount++;
                  this.coDeviceData_m.iFSInBits_m++;
                }else if (simpleType.ToString().Equals("IntegerT"))
                {
                  iFsProcDataLen += (((IntegerT)simpleType).bitLength / 8);
                  this.log_richTextBox_m.AppendText("         BitLength: " + (((IntegerT)simpleType).bitLength).ToString() + "\n");
                  if (((IntegerT)simpleType).bitLength == 16)
                  {
                    this.coDeviceData_m.iFSInInt16_m++;
                  }
                  else if (((IntegerT)simpleType).bitLength == 32)
                  {
                    this.coDeviceData_m.iFSInInt32_m++;
                  }
                }
                // Rewritten after each counted item, so after the loop it holds the total user
                // data length.
                this.coDeviceData_m.iFsProcDataInLen_m = iFsProcDataLen;
                this.log_richTextBox_m.AppendText("          Name: " + recordItem.Name.textId + "\n");
              }

            }
          }
          //add SPDU length to iFsProcDataInLen (needed to get length of user data cyclic PD) - check function getFrameCapabitlity()
          this.coDeviceData_m.iSPDUInLength_m += this.coDeviceData_m.iFsProcDataInLen_m;
        }
      }

    }

    /// <summary>
    /// Mirrors parseProcessDataIn for output data and fills the Out counterparts. It also logs each
    /// item's type string before it is resolved.
    /// </summary>
    private void parseProcessDataOut(ProcessDataItemT processDataOut)
    {
      if (processDataOut != null && processDataOut.bitLength != 0)
      {
        this.log_richTextBox_m.AppendText("       ProcessDataOut:" + "\n");
        this.log_richTextBox_m.AppendText("         BitLength: " + processDataOut.bitLength.ToString() + "\n");
        this.coDeviceData_m.u16PoBitLength_m = processDataOut.bitLength;

        if (this.coDeviceData_m.boSafety_m && processDataOut.Item != null)
        {
          RecordT procOutRecordT = null;
          if (processDataOut.Item.GetType().ToString().Equals("DatatypeRefT"))
          {
            foreach (DatatypeT dt in this.coIODD_m.ProfileBody.DeviceFunction.DatatypeCollection.Datatype)
            {
              if (dt.id.Equals(((DatatypeRefT)processDataOut.Item).datatypeId))
              {
                dt.GetType();
                procOutRecordT = (RecordT)dt;
                break;
              }
            }
          }
          else
          {
            procOutRecordT = (RecordT)processDataOut.Item;
          }

          // Same packing rules as the input side: 9 booleans give 2 octets, and a 32-bit integer
          // adds 4 octets and increments iFSOutInt32_m.
          int iBooleanCount = 0;
          int iFsProcDataLen = 0;
          foreach (RecordItemT recordItem in procOutRecordT.RecordItem)
          {
            if (recordItem != null && recordItem.subindex <= 0x7F)
            {
              this.log_richTextBox_m.AppendText("         SubIndex: " + recordItem.subindex.ToString() + "\n");
              this.log_richTextBox_m.AppendText("         SimpleDatatype: " + recordItem.Item.ToString() + "\n");
              // The SPDU length is assigned here and the user data length is added to it only
              // after the loop, so the position of subindex 0x7F within the record does not change
              // the total.
              if (recordItem.subindex == 0x7F)
              {
                //OctetString for SafetyPDU
                this.coDeviceData_m.iSPDUOutLength_m = ((OctetStringT)recordItem.Item).fixedLength;
              }
              else
              {
                SimpleDatatypeT simpleType = null;
                if (recordItem.Item.GetType().ToString().Equals("DatatypeRefT"))
                {
                  foreach (DatatypeT dt in this.coIODD_m.ProfileBody.DeviceFunction.DatatypeCollection.Datatype)
                  {
                    if (dt.id.Equals(((DatatypeRefT)recordItem.Item).datatypeId))
                    {
                      dt.GetType();
                      simpleType = (SimpleDatatypeT)dt;
                      break;
                    }
                  }
                }
                else
                {
                  simpleType = (SimpleDatatypeT)recordItem.Item;
                }


              if (simpleType.ToString().Equals("BooleanT"))
                {
                  if (iBooleanCount % 8 == 0)
                  {
                    iFsProcDataLen++;
                    this.coDeviceData_m.iFSOutOctets_m++;
                  }
                  iBooleanCount++;
                  this.coDeviceData_m.iFSOutBits_m++;
                }
                else if (simpleType.ToString().Equals("IntegerT"))
                {
                  iFsProcDataLen += (((IntegerT)simpleType).bitLength / 8);
                  this.log_richTextBox_m.AppendText("         BitLength: " + (((IntegerT)simpleType).bitLength).ToString() + "\n");
                  if (((IntegerT)simpleType).bitLength == 16)
                  {
                    this.coDeviceData_m.iFSOutInt16_m++;
                  }
                  else if (((IntegerT)simpleType).bitLength == 32)
                  {
                    this.coDeviceData_m.iFSOutInt32_m++;
                  }
                }
                this.coDeviceData_m.iFsProcDataOutLen_m = iFsProcDataLen;
                this.log_richTextBox_m.AppendText("          Name: " + recordItem.Name.textId + "\n");
              }
            }
          }
          //add SPDU length to iFsProcDataOutLen (needed to get length of user data cyclic PD) - check function getFrameCapabitlity()
          this.coDeviceData_m.iSPDUOutLength_m += this.coDeviceData_m.iFsProcDataOutLen_m;
        }
      }

    }

    /// <summary>
    /// Copies the wired physical-layer settings. The revision is optional and kept as text, the
    /// bitrate is stored in its string form, and the minimum cycle time and M-sequence capability
    /// are copied. sioSupported is only logged.
    /// </summary>
    private void parseCommNetworkProfileStd(IOLinkCommNetworkProfileT commNetworkProfile)
    {

      //min cycle time not only for std (wired) it is needed for both wireless and wired
      if (commNetworkProfile.iolinkRevision != null)
      {
        this.log_richTextBox_m.AppendText("    IolinkRevision: " + commNetworkProfile.iolinkRevision + "\n");
        this.coDeviceData_m.coIoLRevision_m = commNetworkProfile.iolinkRevision;
      }

      this.log_richTextBox_m.AppendText("  TransportLayers:" + "\n");
      this.log_richTextBox_m.AppendText("    PhysicalLayer:" + "\n");
      this.log_richTextBox_m.AppendText("      Bitrate: " + commNetworkProfile.TransportLayers.PhysicalLayer.bitrate.ToString() + "\n");
      // The bitrate is kept as its ToString text, not as the enum or number it was deserialized
      // to.
      this.coDeviceData_m.coBitRate_m = commNetworkProfile.TransportLayers.PhysicalLayer.bitrate.ToString();
      this.log_richTextBox_m.AppendText("      MinCycleTime: " + commNetworkProfile.TransportLayers.PhysicalLayer.minCycleTime.ToString() + "\n");
      this.coDeviceData_m.u32MinCycleTime_m = commNetworkProfile.TransportLayers.PhysicalLayer.minCycleTime;
      this.log_richTextBox_m.AppendText("      SioSupported: " + commNetworkProfile.TransportLayers.PhysicalLayer.sioSupported.ToString() + "\n");

      this.log_richTextBox_m.AppendText("      MSequenceCapability: " + commNetworkProfile.TransportLayers.PhysicalLayer.mSequenceCapability.ToString() + "\n");
      this.coDeviceData_m.u8MSeqCapability_m = commNetworkProfile.TransportLayers.PhysicalLayer.mSequenceCapability;

    }

    /// <summary>
    /// Wireless counterpart of parseCommNetworkProfileStd. It reads separate output and input
    /// minimum cycle times, transmit power, the default slot type and the low-power flag.
    /// </summary>
    private void parseCommNetworkProfileWireless(IOLinkWirelessCommNetworkProfileT commNetworkProfile)
    {

      //min cycle time not only for std interface; it is needed for both wireless and wired
      if (commNetworkProfile.iolinkWirelessRevision != null)
      {
        this.log_richTextBox_m.AppendText("    IolinkWirelessRevision: " + commNetworkProfile.iolinkWirelessRevision + "\n");
        this.coDeviceData_m.coIoLRevision_m = commNetworkProfile.iolinkWirelessRevision;
      }

      this.log_richTextBox_m.AppendText("  TransportLayers:" + "\n");
      this.log_richTextBox_m.AppendText("    PhysicalLayer:" + "\n");
      this.log_richTextBox_m.AppendText("      MinCycleTimePdOut: " + commNetworkProfile.TransportLayers.PhysicalLayer.WMinCycleTimeOut.ToString() + "\n");
      this.coDeviceData_m.u32MinCycleTimeOut_m = commNetworkProfile.TransportLayers.PhysicalLayer.WMinCycleTimeOut;
      this.log_richTextBox_m.AppendText("      MinCycleTimePDIn: " + commNetworkProfile.TransportLayers.PhysicalLayer.WMinCycleTimeIn.ToString() + "\n");
      this.coDeviceData_m.u32MinCycleTimeIn_m = commNetworkProfile.TransportLayers.PhysicalLayer.WMinCycleTimeIn;

      // The single minimum cycle time is the larger of output and input, so output 5000 and input
      // 8000 give 8000.
      this.coDeviceData_m.u32MinCycleTime_m = Math.Max(this.coDeviceData_m.u32MinCycleTimeOut_m, this.coDeviceData_m.u32MinCycleTimeIn_m);

      this.log_richTextBox_m.AppendText("      MaxTxPower: " + commNetworkProfile.TransportLayers.PhysicalLayer.maxTxPower + "\n");
      // maxTxPower is text. If it is null or not an integer, TryParse writes 0, and the stored
      // value becomes dBToPwrLevel alone.
      int.TryParse(commNetworkProfile.TransportLayers.PhysicalLayer.maxTxPower, out this.coDeviceData_m.iMaxTxPower_m);
      this.coDeviceData_m.iMaxTxPower_m += dBToPwrLevel;

      this.log_richTextBox_m.AppendText("      DoubleSlot: " + commNetworkProfile.TransportLayers.PhysicalLayer.defaultSlotType + "\n");
      // Only the exact, case-sensitive text DSLOT selects double slot. SSLOT, any other value and
      // null all leave it false.
      if (commNetworkProfile.TransportLayers.PhysicalLayer.defaultSlotType == "DSLOT")
      {
        this.coDeviceData_m.boDoubleSlot_m = true;
      }
      else if (commNetworkProfile.TransportLayers.PhysicalLayer.defaultSlotType == "SSLOT")
      {
        this.coDeviceData_m.boDoubleSlot_m = false;
      }
      else
      {
        this.coDeviceData_m.boDoubleSlot_m = false;
      }
      this.log_richTextBox_m.AppendText("      IsLowPowerDevice: " + commNetworkProfile.TransportLayers.PhysicalLayer.isLowPowerDevice.ToString() + "\n");
      // The low-power flag is copied unchanged.
      this.coDeviceData_m.boIsLowPowerDevice_m = commNetworkProfile.TransportLayers.PhysicalLayer.isLowPowerDevice;


    }



  }
}
