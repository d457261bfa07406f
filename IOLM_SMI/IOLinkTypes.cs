namespace IOLM_SMI
{
    /// <summary> ISDU Adressumfang</summary>
    public enum IOL_EISDUIndex
    {
        /// <summary>
        /// Indexes 0 to 41 fit in one byte and can go in the 8-bit index services of IOL_EIService.
        /// The wireless indexes from 0x5001 up are above 255, so they need a 16-bit index service.
        /// </summary>
        IOL_eISDUIndex_DirectParam1         = 0,            ///< Index: DirectParam1
        IOL_eISDUIndex_DirectParam2         = 1,            ///< Index: DirectParam2
        IOL_eISDUIndex_SystemCommand        = 2,            ///< Index: SystemCommand
        IOL_eISDUIndex_DataStorage          = 3,            ///< Index: Beginning of Data storage
        IOL_eISDUIndex_DeviceAccessLocks    = 12,           ///< Index: Device Access Locks
        IOL_eISDUIndex_ProfileCharacteristic= 13,           ///< Index: Profile characteristic
        IOL_eISDUIndex_PDInputDescriptor    = 14,           ///< Index: PDInput descriptor
        IOL_eISDUIndex_PDOutputDescriptor   = 15,           ///< Index: PDOutput descriptor
        IOL_eISDUIndex_VendorName           = 16,           ///< Index: Vendor name
        IOL_eISDUIndex_VendorText           = 17,           ///< Index: Vendor Text
        IOL_eISDUIndex_ProductName          = 18,           ///< Index: Product name
        IOL_eISDUIndex_ProductID            = 19,           ///< Index: Product ID
        IOL_eISDUIndex_ProductText          = 20,           ///< Index: productText
        IOL_eISDUIndex_SerialNumber         = 21,           ///< Index: Serial number
        IOL_eISDUIndex_HardwareRevision     = 22,           ///< Index: Hardware revision
        IOL_eISDUIndex_FirmwareRevision     = 23,           ///< Index: Firmware revision
        IOL_eISDUIndex_AppSpecificTag       = 24,           ///< Index: ApplicationSpecificTag
        IOL_eISDUIndex_FunctionTag          = 25,           ///< Index: FunctionTag
        IOL_eISDUIndex_LocationTag          = 26,           ///< Index: LocationTag
        IOL_eISDUIndex_ErrorCount           = 32,           ///< Index: Error count
        IOL_eISDUIndex_DeviceStatus         = 36,           ///< Index: Device status
        IOL_eISDUIndex_DetailedDeviceStatus = 37,           ///< Index: Detailed Device Status
        IOL_eISDUIndex_ProcessDataInput     = 40,           ///< Index: Process Data Input
        IOL_eISDUIndex_ProcessDataOutput    = 41,           ///< Index: Process Data Output

        //Wireless Specific Indexes
        IOL_eISDUIndex_WirelessSystemMgmnt  = 0x5001,       ///< Index: Wireless System Management
        IOL_eISDUIndex_WirelessSystemCfg    = 0x5002,       ///< Index: Wireless System Configuration
        IOL_eISDUIndex_LinkQuality          = 0x5003,       ///< Index: Link Quality
        IOL_eISDUIndex_WBridgeInfo          = 0x5004,       ///< Index: Wireless Bridge Information
        IOL_eISDUIndex_WirelessRadioInfo    = 0x5005,       ///< Index: Wireless Radio Info
        IOL_eISDUIndex_AdaptiveHopTable     = 0x5006,       ///< Index: Adaptive Hop Table
        IOL_eISDUIndex_WCycleTime           = 0x5007,       ///< Index: Device Specific Cycle Time
    };

    
    /// <summary> Master I-Service</summary> 
    public enum IOL_EIService
    {
        /// <summary>
        /// Reserved codes 6 to 8, 14 and 15 are named so that every four-bit value converts to a
        /// defined member.
        /// </summary>
        IOL_eIService_NO_SERVICE         =  0,              ///< Idle message
        /// <summary>
        /// Each read code is its write counterpart plus 8, so bit 3 (0x08) alone separates read
        /// from write: WR_REQ_16B_IDX_SIDX 3 | 8 gives RD_REQ_16B_IDX_SIDX 11, and WR_RES_OK 5 | 8
        /// gives RD_RES_OK 13. The codes fill the whole range 0 to 15, so a service always fits in
        /// four bits. Keep this pairing when adding or changing values.
        /// </summary>
        IOL_eIService_WR_REQ_8B_IDX      =  1,              ///< 8-bit ISDU index Write request
        IOL_eIService_WR_REQ_8B_IDX_SIDX =  2,              ///< 8-bit ISDU index + 8-bit subindex Write request
        IOL_eIService_WR_REQ_16B_IDX_SIDX = 3,              ///< 16-bit ISDU index + 8-bit subindex Write request
        IOL_eIService_WR_RES_NOK         =  4,              ///< Write response - failed   
        IOL_eIService_WR_RES_OK          =  5,              ///< Write response - success
        IOL_eIService_RESERVED_1         =  6,              ///< Reserved 
        IOL_eIService_RESERVED_2         =  7,              ///< Reserved 
        IOL_eIService_RESERVED_3         =  8,              ///< Reserved 
        IOL_eIService_RD_REQ_8B_IDX      =  9,              ///< 8-bit ISDU index Read request
        IOL_eIService_RD_REQ_8B_IDX_SIDX = 10,              ///< 8-bit ISDU index + 8-bit subindex Read request
        IOL_eIService_RD_REQ_16B_IDX_SIDX = 11,             ///< 16-bit ISDU index + 8-bit subindex Read request
        IOL_eIService_RD_RES_NOK         = 12,              ///< Read response - failed
        IOL_eIService_RD_RES_OK          = 13,              ///< Read response - success
        IOL_eIService_RESERVED_4         = 14,              ///< Reserved 
        IOL_eIService_RESERVED_5         = 15,              ///< Reserved 
    };

    /// <summary> Master Handler Info</summary> 
    public enum IOL_EMHInfo
    {
        IOL_eMHInfo_COMLOST          = 0,                   ///< Communication Lost - The Device doesn't answer
        IOL_eMHInfo_ILLEGAL_MESSAGETYPE= 1,                 ///< Illegal Message Type - The Device replies with an illegal message type
        IOL_eMHInfo_CHECKSUM_MISMATCH  = 2,                 ///< Checksum mismatch - The checksum generated in the device doesn't match with the master's.                                                
    };
    
    /// <summary> Master Message sequence type</summary> 
    public enum IOL_EMSequence
    {
        /// <summary>
        /// The sequence types sit in bits 7 and 6 only, so a byte ANDed with TYPE_MASK 0xC0 yields
        /// 0x00, 0x40, 0x80 or 0xC0. For example, 0x93 &amp; 0xC0 gives 0x80, which is TYPE_2. The
        /// result 0xC0 equals TYPE_MASK itself and matches no named type.
        /// </summary>
        IOL_eMSequence_TYPE_0      = 0x00,                  ///< Nur Process Data -  No Master I-Service
        IOL_eMSequence_TYPE_1      = 0x40,                  ///< Process Data und Master 8-bit Index Write/Read Request
        IOL_eMSequence_TYPE_2      = 0x80,                  ///< Process Data und Master 16 or 8-bit Index Write/Read Request
        IOL_eMSequence_TYPE_MASK   = 0xC0,                  ///< Debug - shall be masked
    };
    
    /// <summary> Master Commands</summary> 
    public enum IOL_EMasterCommand
    {
        IOL_eMasterCommand_Fallback             = 0x5A,
        IOL_eMasterCommand_Inactive             = 0x5C,     ///< Port disabled
        IOL_eMasterCommand_PreDLink             = 0x5D,     ///< Port Configured in D Input
        IOL_eMasterCommand_FullDLink            = 0x5E,     ///< Port Configured in D Output
        IOL_eMasterCommand_Unpairing            = 0x5F,     ///< Uncheck Device ID
        IOL_eMasterCommand_MasterIdent          = 0x95,     ///< Master Ident
        IOL_eMasterCommand_DeviceIdent          = 0x96,     ///< Device Ident        
        IOL_eMasterCommand_DeviceStartup        = 0x97,     ///< Device startup
        IOL_eMasterCommand_ProcessDataOutputOperate = 0x98, ///< Process Data Output Operate
        IOL_eMasterCommand_DeviceOperate        = 0x99,     ///< Device Operate
        IOL_eMasterCommand_DevicePreoperate     = 0x9A,     ///< Device Preoperate
        /// <summary>
        /// The jump commands are 0xF0 plus the jump number: Jump_10 is 0xF0 + 10 = 0xFA. The series
        /// stops at Jump_14 (0xFE) because 0xFF is taken by WakeUp.
        /// </summary>
        IOL_eMasterCommand_Jump_0               = 0xF0,     ///< COM3-Kanal COM1
        IOL_eMasterCommand_Jump_1               = 0xF1,     ///< COM3-Kanal COM2
        IOL_eMasterCommand_Jump_2               = 0xF2,     ///< COM3-Kanal COM3
        IOL_eMasterCommand_Jump_3               = 0xF3,     ///< COM3-Kanal SIO
        IOL_eMasterCommand_Jump_4               = 0xF4,     ///< COM3-Kanal SDCI
        IOL_eMasterCommand_Jump_5               = 0xF5,     ///< COM3-Kanal SDCI + 26V
        IOL_eMasterCommand_Jump_6               = 0xF6,     ///< COM3-Kanal SDCI + 6.5V
        IOL_eMasterCommand_Jump_7               = 0xF7,     ///< COM3-Kanal SDCI - PL/PE
        IOL_eMasterCommand_Jump_8               = 0xF8,     ///< COM3-Kanal SDCI - PL
        IOL_eMasterCommand_Jump_9               = 0xF9,     ///< COM3-Kanal SIO + 26V
        IOL_eMasterCommand_Jump_10              = 0xFA,     ///< COM3-Kanal SIO + 6.5V
        IOL_eMasterCommand_Jump_11              = 0xFB,     ///< COM3-Kanal SIO - PL/PE
        IOL_eMasterCommand_Jump_12              = 0xFC,     ///< COM3-Kanal SIO - PL
        IOL_eMasterCommand_Jump_13              = 0xFD,     ///< COM3-Kanal High-Current SIO + 26V
        IOL_eMasterCommand_Jump_14              = 0xFE,     ///< COM3-Kanal High-Current SIO + 6.5V
        IOL_eMasterCommand_WakeUp               = 0xFF,     ///< Wake up
    };
    
    /// <summary> Data Length by ODIndex</summary> 
    public enum IOL_EODLen
    {
        /// <summary>
        /// The size code takes only the values 0 to 3, so it fits in two bits.
        /// </summary>
        IOL_eODLen_1_Byte          = 0x00,                  ///< Range 0 -      255 Byte
        IOL_eODLen_2_Byte          = 0x01,                  ///< Range 0 -    65793 Byte
        IOL_eODLen_8_Byte          = 0x02,                  ///< Range 0 - 16843008 Byte
        IOL_eODLen_32_Byte         = 0x03,                  ///< Range 0 - 4311810304 Byte (other requested Size is truncated to 32)
    };
    
    /// <summary> PD in status</summary> 
    public enum IOL_EPDInStatus
    {
        /// <summary>
        /// INVALID is the single bit 0x40 and VALID is zero, so VALID means that bit is absent.
        /// </summary>
        IOL_ePDInStatus_VALID      = 0x00,                  ///< PDIn is valid
        IOL_ePDInStatus_INVALID    = 0x40,                  ///< PDIn is NOT valid
    };
    
    /// <summary> PD out status</summary> 
    public enum IOL_EPDOutStatus
    {
        /// <summary>
        /// Unlike IOL_EPDInStatus, these are small consecutive codes, not bit positions.
        /// </summary>
        IOL_ePDOutStatus_PDOUTVALID       = 0x00,           ///< PDOut is valid
        IOL_ePDOutStatus_PDOUTINVALID     = 0x01,           ///< PDOut is NOT valid
        IOL_ePDOutStatus_RTFAULT          = 0x02,           ///< PDOut is defaultvalues for DIL=0
    };
    
    /// <summary> Port Mode</summary> 
    public enum IOL_EPortMode
    {
        /// <summary>
        /// Every member has an explicit value, so reordering the lines leaves each mode's number
        /// unchanged. Changing a number changes the meaning of any port mode already stored or
        /// exchanged as an integer.
        /// </summary>
        IOL_ePortMode_INACTIVE     = 0,                     ///< IO-Link inactive - no device connected
        IOL_ePortMode_DI           = 1,                     ///< Digital Input
        IOL_ePortMode_DO           = 2,                     ///< Digital Output
        IOL_ePortMode_COMREADY     = 3,                     ///< IO-Link Comm Startup
        IOL_ePortMode_READY_TO_OPERATE = 4,                 ///< IO-Link Ready to operate. Process Data and On-Request Data is active
        IOL_ePortMode_SM_OPERATE   = 5,                     ///< State machine is Operate
        IOL_ePortMode_COMLOST      = 6,                     ///< No Device Found
        IOL_ePortMode_REVISION_FAULT=7,                     ///< More recent Device Server Revision Link- or IOL-Protocol
        IOL_ePortMode_COMP_FAULT   = 8,                     ///< Compatible Device found
        IOL_ePortMode_SERNUM_FAULT = 9,                     ///< Different Device found
        IOL_ePortMode_DS_FAULT     =10,                     ///< Data Storage fault
        IOL_ePortMode_CYCTIME_FAULT=11,                     ///< Cycle Time to short or too long
        IOL_ePortMode_PORTPOWEROFF =12,                     ///< Not Power
    };
    
    /// <summary> Slot Type</summary> 
    public enum IOL_ESlotType
    {
        IOL_eSlotType_SSLOT        = 0,                     ///< Single Slot
        IOL_eSlotType_DSLOT        = 1,                     ///< Double Slot
    };
    
    /// <summary> System Command</summary> 
    /// Master-Ident SystemCommands (MSCO)
    public enum IOL_ESystemCommand
    {
        /// <summary>
        /// Codes 0x01 to 0x06 control a data storage transfer. Codes from 0x80 up act on the device
        /// as a whole. The values are sent as numbers, so each one must stay as it is.
        /// </summary>
        IOL_eSystemCommand_Reserved       = 0x00,           ///< Reserved
        IOL_eSystemCommand_UploadStart    = 0x01,           ///< Upload start
        IOL_eSystemCommand_UploadEnd      = 0x02,           ///< Upload end
        IOL_eSystemCommand_DownloadStart  = 0x03,           ///< Download start
        IOL_eSystemCommand_DownloadEnd    = 0x04,           ///< Download end
        IOL_eSystemCommand_DownloadEndStore=0x05,           ///< Download end with device restart (store data)
        IOL_eSystemCommand_Break          = 0x06,           ///< Abort Data transfer
        IOL_eSystemCommand_LocatorStart   = 0x7E,
        IOL_eSystemCommand_LocatorStop    = 0x7F,
        IOL_eSystemCommand_DeviceReset    = 0x80,           ///< Device is set to the state after power-on
        IOL_eSystemCommand_ApplicationReset = 0x81,         ///< Application specific restet
        IOL_eSystemCommand_RestoreFactorySettings = 0x82,   ///< Restore the factory data
        IOL_eSystemCommand_BackToBox        = 0x83,         ///< Back to box
    };
    
    /// <summary> Target Port Mode</summary> 
    public enum IOL_ETargetMode
    {
        /// <summary>
        /// These numbers differ from IOL_ETransferMode: COM1 is 5 here but 1 there, and DI is 1
        /// here but 4 there. Converting between the two enums by casting the integer value gives
        /// the wrong mode, so map the names instead.
        /// </summary>
        IOL_eTargetMode_INACTIVE   = 0,                     ///< No communication
        IOL_eTargetMode_DI         = 1,                     ///< D Input
        IOL_eTargetMode_DO         = 2,                     ///< D Output
        IOL_eTargetMode_CFGCOM     = 3,                     ///< COMx
        IOL_eTargetMode_AUTOCOM    = 4,                     ///< Automatic detect IO-Link COMx baudrate
        IOL_eTargetMode_COM1       = 5,                     ///< COM1
        IOL_eTargetMode_COM2       = 6,                     ///< COM2
        IOL_eTargetMode_COM3       = 7,                     ///< COM3
        IOL_eTargetMode_OSSDE      = 8,                     ///< OSSD Enable
        IOL_eTargetMode_SAFETYCOM       = 9,                     ///< Safety Mode: Safety Communication
        IOL_eTargetMode_MIXEDSAFETYCOM  = 10,                    ///< Safety Mode: Mixed Safety Communication (Safe and Non-Safe Data)
    };
    
    /// <summary> Transmission Mode (Device Mode)</summary> 
    public enum IOL_ETransferMode
    {
        /// <summary>
        /// This numbering does not match IOL_ETargetMode, so convert by name, never by integer
        /// value.
        /// </summary>
        IOL_eTransferMode_INACTIVE   = 0,                   ///< No communication
        IOL_eTransferMode_COM1       = 1,                   ///< COM1
        IOL_eTransferMode_COM2       = 2,                   ///< COM2
        IOL_eTransferMode_COM3       = 3,                   ///< COM3
        IOL_eTransferMode_DI         = 4,                   ///< Digital Input
        IOL_eTransferMode_DO         = 5,                   ///< Digital Output
    };
    
    /// <summary> Transfer Status</summary> 
    public enum IOL_ETransferStatus
    {
        IOL_eTransferStatus_OK         = 0,                 ///< Okay - data transfer was succesfully
        IOL_eTransferStatus_PARITY_ERROR = 1,               ///< Wrong parity - data transfer failed
        IOL_eTransferStatus_FRAMING_ERROR =2,               ///< Timing problem - data transfer failed  
        IOL_eTransferStatus_OVERRUN    = 3,                 ///< Recieve overrun - data transfer failed
    };
}
