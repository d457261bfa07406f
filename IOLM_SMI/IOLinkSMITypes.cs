using System;
using System.Runtime.InteropServices;

namespace IOLM_SMI
{
    /// <summary> Return value of the SMI services</summary>
    public enum IOL_EErrorType
    {
        /// <summary>
        /// Values are the numbers the native library returns. A code not listed here still converts
        /// to this enum as its plain number, so test against IOL_NO_ERROR rather than relying on a
        /// switch over the names.
        /// </summary>
        IOL_NO_ERROR                = 0,                    ///< no error
        /// <summary>
        /// Every alias from here down to NONE has the value 0. Only one of them can be a case label
        /// in a switch, and ToString on 0 may return any of these names.
        /// </summary>
        IOL_E_NO_ERROR              = IOL_NO_ERROR,
        IOL_OK                      = IOL_NO_ERROR,
        IOL_eOK                     = IOL_NO_ERROR,
        IOLM_SMI_ERR_OK             = IOL_NO_ERROR,
        IOLM_SMI_errNoError         = IOL_NO_ERROR,
        IOLS_ERR_NONE               = IOL_NO_ERROR,
        IOL_EVENT_NOERROR           = IOL_NO_ERROR,
        NOERROR                     = IOL_NO_ERROR,
        NONE                        = IOL_NO_ERROR,
        IOL_E_INVALID_PARAMETER     = 1,                    ///< invalid parameters are specified
        IOL_E_UNEXPECTED_VALUE      = 2,                    ///< a value out of range occurs
        IOL_E_NO_COMM_STATE         = 3,                    ///< COMM state is not achieved
        IOL_E_BUSY                  = 4,                    ///< service is busy, try again
        IOL_E_SEQUENCE              = 5,                    ///< no further element in a sequence
        /// <summary>
        /// 0xFF means the result is not known yet. It is neither success nor one of the failure
        /// codes above.
        /// </summary>
        IOL_ErrUndefined            = 0xFF,                 ///< undefined, result not yet known
    };

    /// <summary> Result of a test mode request</summary>
    public enum IOL_EErrorInfo
    {
        IOL_NO_ERROR                = 0,                    ///< no error
        /// <summary>
        /// Alias of IOL_NO_ERROR with the same value 0.
        /// </summary>
        IOL_EInfo_NO_ERROR          = IOL_NO_ERROR,
    };

    /// <summary> Event qualifier: mode (bit 6-7)</summary>
    public enum IOL_EEMode
    {
        /// <summary>
        /// The mode is bits 6 and 7 of the qualifier octet q, read as (q &gt;&gt; 6) &amp; 3.
        /// Example: q = 0xF4 gives mode 3, APPEARS.
        /// </summary>
        eEEMode_RESERVED            = 0,
        eEEMode_SINGLE_SHOT         = 1,
        eEEMode_DISAPPEARS          = 2,
        eEEMode_APPEARS             = 3,
    };

    /// <summary> Event qualifier: type (bit 4-5)</summary>
    public enum IOL_EEType
    {
        /// <summary>
        /// The type is bits 4 and 5, read as (q &gt;&gt; 4) &amp; 3. Example: q = 0xF4 gives type
        /// 3, ERROR.
        /// </summary>
        eEEType_RESERVED            = 0,
        eEEType_NOTIFICATION        = 1,
        eEEType_WARNING             = 2,
        eEEType_ERROR               = 3,
    };

    /// <summary> Event qualifier: instance (bit 0-2)</summary>
    public enum IOL_EEInstance
    {
        /// <summary>
        /// The instance is bits 0 to 2, read as q &amp; 7. Example: q = 0xF4 gives 4, APP.
        /// </summary>
        eEInstance_UNKNOWN          = 0,
        eEInstance_RESERVED_1       = 1,
        eEInstance_RESERVED_2       = 2,
        eEInstance_RESERVED_3       = 3,
        eEInstance_APP              = 4,
        eEInstance_RESERVED_5       = 5,
        eEInstance_RESERVED_6       = 6,
        eEInstance_RESERVED_7       = 7,
    };

    /// <summary> Event qualifier: source (bit 3)</summary>
    public enum IOL_EESource
    {
        /// <summary>
        /// The source is bit 3 alone, read as (q &gt;&gt; 3) &amp; 1. Example: q = 0xF4 gives 0,
        /// DEVICE.
        /// </summary>
        eESource_DEVICE             = 0,
        eESource_MASTER             = 1,
    };

    /// <summary> Device event codes</summary>
    public enum IOL_EECode
    {
    };

    /// <summary> Port event codes of the master</summary>
    public enum IOL_EEPortCode
    {
        /// <summary>
        /// These are full 16-bit codes, so compare the whole value. The high octet alone does not
        /// tell them apart: 0x1800 to 0x1813 all share 0x18.
        /// </summary>
        eEPortCode_NoDevice                 = 0x1800,
        eEPortCode_DeviceStartupParamError  = 0x1801,
        eEPortCode_IncorrectVendorID        = 0x1802,
        eEPortCode_IncorrecrDeviceID        = 0x1803,
        eEPortCode_ShortCircuit             = 0x1804,
        eEPortCode_PhyOverTemperature       = 0x1805,
        eEPortCode_ShortCircuitLP           = 0x1806,
        eEPortCode_OvercurrentAtLp          = 0x1807,
        eEPortCode_DeviceEventOverflow      = 0x1808,
        eEPortCode_BackupMemoryOutOfRange   = 0x1809,
        eEPortCode_BackupIdentityFault      = 0x180A,
        eEPortCode_BackupUnspecificError    = 0x180B,
        eEPortCode_BackupUploadFault        = 0x180C,
        eEPortCode_BackupDownloadFault      = 0x180D,
        eEPortCode_P24MissingUnderVoltage   = 0x180E,
        eEPortCode_ShortCircuitP24          = 0x180F,
        eEPortCode_ShortCircuitIQ           = 0x1810,
        eEPortCode_ShortCircuitCQ           = 0x1811,
        eEPortCode_OvercurrentIQ            = 0x1812,
        eEPortCode_OvercurrentCQ            = 0x1813,
        eEPortCode_EvaluationExpired        = 0x1F00,
        eEPortCode_WirelessRetryError       = 0x3000,
        eEPortCode_WirelessIMATimeout       = 0x3001,
        eEPortCode_InvalidCycleTime         = 0x6000,
        eEPortCode_RevisionFault            = 0x6001,
        eEPortCode_ISDUBatchFailer          = 0x6002,
        eEPortCode_NewSlaveDetected         = 0xFF21,
        eEPortCode_DeviceComLost            = 0xFF22,
        eEPortCode_DataStorageIdentMismatch = 0xFF23,
        eEPortCode_DataStorageBufferOverflow= 0xFF24,
        eEPortCode_DataStorageAccessDenied  = 0xFF25,
        eEPortCode_PortStatusChanged        = 0xFF26,
        eEPortCode_DataStorageComplete      = 0xFF27,
        eEPortCode_IncorectEventSignalling  = 0xFF31,
    };

    /// <summary> Frame monitor settings (Settings request)</summary>
    public enum IOL_EFrameMonitorOptions
    {
        IOLM_SMI_E_FrameMonitoringOff       = 0,
        IOLM_SMI_E_FrameMonitoringOn        = 1,
        IOLM_SMI_E_FrameMonitoringMainCommand = 0x0C,
    };

    /// <summary> Test pattern of the TX test mode: the pattern octet of the request</summary>
    public enum IOL_ETestmodeTxTestPattern
    {
        /// <summary>
        /// TestmodeStartTx casts the value to a byte and sends it as the fourth request octet, so
        /// every pattern must fit in one octet.
        /// </summary>
        IOL_TXTEST_PATTERN_00       = 0x00,
        IOL_TXTEST_PATTERN_FF       = 0xFF,
        IOL_TXTEST_PATTERN_55       = 0x55,
        IOL_TXTEST_PATTERN_AA       = 0xAA,
        IOL_TXTEST_PATTERN_PN9      = 0x09,
    };

    /// <summary> Parameter pages of the Settings request</summary>
    public enum IOLM_SMI_EParamPageType
    {
        /// <summary>
        /// The page value is the only octet of the Settings request, and the reply replaces the
        /// request array. Counters come as two octets, low octet first: 0x2C, 0x01 is 300.
        /// </summary>
        IOLM_SMI_PARAMPAGE_MASTER_LINK_QUALITY      = 1,    ///< error counter per channel, u16 little endian
        /// <summary>
        /// TestmodeReadErrorCounter expects 8 error counters (16 octets), then 5 groups of 8 retry
        /// counters, 96 octets in all. A reply shorter than 96 octets yields only the error
        /// counters.
        /// </summary>
        IOLM_SMI_PARAMPAGE_MASTER_LINK_QUALITY_PEP  = 2,    ///< error counter per slot, then 5 retry counters per slot, u16 little endian
        /// <summary>
        /// The first reply octet is read as a signed byte: 0xF6 is -10.
        /// </summary>
        IOLM_SMI_PARAMPAGE_TRACK_TEMPERATURE        = 3,    ///< temperature of the track, s8
        /// <summary>
        /// One signed octet per slot, as for the track temperature.
        /// </summary>
        IOLM_SMI_PARAMPAGE_MASTER_RSSI              = 4,    ///< RSSI of the master's signal at the device per slot, s8
        IOLM_SMI_PARAMPAGE_DEVICE_RSSI              = 5,    ///< RSSI of the device's signal at the master per slot, s8
    };

    /// <summary> Master types of the master identification</summary>
    public enum IOLM_SMI_EMasterTypes
    {
        eMasterType_Unspecific      = 0,
        eMasterType_12_Port         = 1,
        eMasterType_Safety_12_Port  = 2,
        eMasterType_Wireless        = 3,
    };

    /// <summary> Port types of the master identification</summary>
    public enum IOLM_SMI_EPortTypes
    {
        IOLM_SMI_ePortType_1        = 0,                    ///< IO-Link port type 1
        IOLM_SMI_ePortType_2A       = 1,                    ///< IO-Link port type 2A
        IOLM_SMI_ePortType_2B       = 2,                    ///< IO-Link port type 2B
    };

    /// <summary> Port modes of the port configuration</summary>
    /// the five standard modes come first, the safety modes follow them
    public enum IOLM_SMI_EPortMode
    {
        /// <summary>
        /// Do not cast between this enum and IOLM_SMI_EPortModeOld. The wireless modes have other
        /// numbers there: CYCLIC is 9 here and 1 there.
        /// </summary>
        IOLM_SMI_ePortMode_DEACTIVATED      = 0,
        ePortMode_IOL_Manual                = 1,
        ePortMode_IOL_Auto                  = 2,
        ePortMode_DI_CQ                     = 3,
        ePortMode_DO_CQ                     = 4,
        ePortMode_IOL_Autostart             = 5,            ///< safety
        ePortMode_IOL_Manual_F_Parameter    = 6,            ///< safety
        ePortMode_OSSDE                     = 7,            ///< safety
        /// <summary>
        /// The wireless modes take 8 to 11, after the safety modes at 5 to 7. A range test over 0
        /// to 4 therefore covers only the standard modes.
        /// </summary>
        IOLM_SMI_ePortMode_CYCLIC_AUTO      = 8,            ///< wireless
        IOLM_SMI_ePortMode_CYCLIC           = 9,            ///< wireless
        IOLM_SMI_ePortMode_ROAMING_AUTO     = 10,           ///< wireless
        IOLM_SMI_ePortMode_ROAMING          = 11,           ///< wireless
    };

    /// <summary> Port modes of the wireless port configuration SMI V1.1</summary>
    public enum IOLM_SMI_EPortModeOld
    {
        /// <summary>
        /// Same mode names as IOLM_SMI_EPortMode but different numbers: ROAMING is 2 here and 11
        /// there. Map by name, not by value.
        /// </summary>
        IOLM_SMI_ePortModeOld_DEACTIVATED   = 0,
        IOLM_SMI_ePortModeOld_CYCLIC        = 1,
        IOLM_SMI_ePortModeOld_ROAMING       = 2,
    };

    /// <summary> Validation and backup of the port configuration</summary>
    public enum IOLM_SMI_EValidationBackup
    {
        IOLM_SMI_ePortValBack_NO_CHECK              = 0,
        IOLM_SMI_ePortValBack_TYPE_COMP_V10         = 1,
        IOLM_SMI_ePortValBack_TYPE_COMP_V11         = 2,
        IOLM_SMI_ePortValBack_BACKUP_RESTORE        = 3,
        IOLM_SMI_ePortValBack_RESTORE               = 4,
    };

    /// <summary> Behavior of the I/Q pin</summary>
    public enum IOLM_SMI_EIQBehavior
    {
        IOLM_SMI_ePortIQBehavior_NOT_SUPPORTED      = 0,
        IOLM_SMI_ePortIQBehavior_DIGITAL_INPUT      = 1,
        IOLM_SMI_ePortIQBehavior_DIGITAL_OUTPUT     = 2,
    };

    /// <summary> Mode of the PortPowerOffOn service</summary>
    public enum IOLM_SMI_EPortPowerMode
    {
        IOLM_SMI_ePortPowerMode_OneTimeSwitchOff    = 0,
        IOLM_SMI_ePortPowerMode_SwitchOff           = 1,
        IOLM_SMI_ePortPowerMode_SwitchOn            = 2,
    };

    /// <summary> Port status of the port status list</summary>
    public enum IOLM_SMI_EPortStatus
    {
        IOLM_SMI_PORT_STATUS_NO_DEVICE      = 0,
        IOLM_SMI_PORT_STATUS_DEACTIVATED    = 1,
        IOLM_SMI_PORT_STATUS_PORT_DIAG      = 2,
        IOLM_SMI_PORT_STATUS_PREOPERATE     = 3,
        IOLM_SMI_PORT_STATUS_OPERATE        = 4,
        /// <summary>
        /// Alias with value 4. ToString on 4 may return either name.
        /// </summary>
        IOLM_SMI_IOL_STATUS_OPERATE         = IOLM_SMI_PORT_STATUS_OPERATE,
        IOLM_SMI_PORT_STATUS_DI_CQ          = 5,
        IOLM_SMI_PORT_STATUS_DO_CQ          = 6,
        IOLM_SMI_PORT_STATUS_PAIRING        = 7,
        /// <summary>
        /// 0xFF lies outside the contiguous range 0 to 7, so a range check over the list above does
        /// not cover it.
        /// </summary>
        IOLM_SMI_PORT_STATUS_NOT_AVAILABLE  = 0xFF,
    };

    /// <summary> Pairing commands (SMI V1.1 and V1.1.3 names)</summary>
    public enum IOLM_SMI_EPairCmd
    {
        /// <summary>
        /// Each name below has an alias with the same value, so ToString may return either the V1.1
        /// or the V1.1.3 name.
        /// </summary>
        IOLM_SMI_ePair_Unique       = 1,                    ///< pair the device with the configured unique ID
        IOLM_SMI_ePairingDevice     = IOLM_SMI_ePair_Unique,
        IOLM_SMI_ePair_Challenge    = 2,                    ///< pair the next device whose pairing button is pressed
        IOLM_SMI_ePairEvent         = IOLM_SMI_ePair_Challenge,
        IOLM_SMI_ePair_Unpair       = 3,                    ///< release the paired device
        IOLM_SMI_eUnPaire           = IOLM_SMI_ePair_Unpair,
        IOLM_SMI_ePair_Abort        = 4,                    ///< end a pending pairing
    };

    /// <summary> Track modes</summary>
    public enum IOLM_SMI_ETrackMode
    {
        /// <summary>
        /// Track mode and track status use the same numbers 0 to 3 for the same names, so a status
        /// value equals the mode with that number.
        /// </summary>
        IOLM_SMI_E_TRACK_OFF        = 0,
        IOLM_SMI_E_TRACK_ON         = 1,
        IOLM_SMI_E_TRACK_ROAMING    = 2,
        IOLM_SMI_E_TRACK_SERVICE    = 3,
    };

    /// <summary> Track status</summary>
    public enum IOLM_SMI_ETrackStatus
    {
        IOLM_SMI_E_TRACK_STATUS_OFF     = 0,
        IOLM_SMI_E_TRACK_STATUS_ON      = 1,
        IOLM_SMI_E_TRACK_STATUS_ROAMING = 2,
        IOLM_SMI_E_TRACK_STATUS_SERVICE = 3,
    };

    /// <summary> Mode of the service track of the W-Master configuration</summary>
    public enum IOLM_SMI_ServiceTrackMode
    {
        IOLM_SMI_ServiceTrackMode_OFF   = 0,
        IOLM_SMI_ServiceTrackMode_ON    = 1,
    };

    /// <summary> Services of ReadWriteService</summary>
    public enum IOLM_SMI_EServiceID
    {
    };

    /// <summary> Type of a logged frame</summary>
    public enum IOLM_ELogType
    {
        M_SEQUENCE                  = 0,
        COMLOST                     = 1,
        CLASSICC                    = 2,
        STACK                       = 3,
    };

    /// <summary> Constant values of the on request data ArgBlock</summary>
    public enum ConstValue
    {
        /// <summary>
        /// Occupies the high octet of a 16-bit ArgBlock ID, so the full ID is 0x30nn, with nn in
        /// the low octet.
        /// </summary>
        MC_DevWrite                 = 0x30,                 ///< high byte of the ArgBlock ID for a device write
    };

    /// <summary> ISDU indices of the wireless device validation</summary>
    public static class CParameterDefinition
    {
        /// <summary>
        /// The reply is a single signed octet.
        /// </summary>
        public const ushort cOd_CMD_VALIDATION_QUALITY_INDICATOR_DEVICE = 0x5010;  ///< link quality indicator, s8
        /// <summary>
        /// Two 16-bit counters, high octet first: 0x01, 0x02 is 258. This is the opposite order to
        /// the little-endian counters of the Settings parameter pages.
        /// </summary>
        public const ushort cOD_CMD_VALIDATION_ERROR_COUNT_DEVICE       = 0x5011;  ///< errors and frames, u16 big endian each
    }

    /// <summary> Parameter of every native SMI call</summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct IOLM_SMI_SArgBlockParam
    {
        /// <summary>
        /// This struct is passed by reference to native code with sequential layout. Field order
        /// and field sizes must match the native struct, so do not add, remove or reorder fields.
        /// </summary>
        public IntPtr pu8ArgBlock;                          ///< pointer to the argument block
        /// <summary>
        /// On entry this is the request length. After the call, every wrapper here reads it back as
        /// the reply length and copies exactly that many octets from pu8ArgBlock.
        /// </summary>
        public UInt16 u16ArgBlockLength;                    ///< length of the argument block
        /// <summary>
        /// Every wrapper sets this to no more than the number of octets it allocated at
        /// pu8ArgBlock. Often that is the request length, when only the request was allocated.
        /// </summary>
        public UInt16 u16ArgBlockLengthMax;                 ///< size of the memory at pu8ArgBlock
        /// <summary>
        /// Set through HelperFuntions.Endian16 by the readback and port status wrappers, and left
        /// at 0 by all others.
        /// </summary>
        public UInt16 u16ExpRefArgBlockId;                  ///< expected ArgBlock ID, big endian
    };
}
