using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Net;
using System.Net.NetworkInformation;

namespace IOLM_SMI
{
  /// <summary>
  /// Wrapper of the native IOLinkSMI library for one connection, held in pvHandle. Each service
  /// allocates unmanaged memory for the ArgBlock, calls the native function with an
  /// IOLM_SMI_SArgBlockParam, and frees the memory before it returns. On IOL_NO_ERROR it first
  /// copies back exactly u16ArgBlockLength octets. No method takes a lock, and the native docs
  /// state that callbacks can run on another thread.
  /// </summary>
  public class SMILib
  {
    // Delegate-Deklaration
    /*! \brief This delegate declaration is used in the methods SetPortEventCallback(), SetDeviceEventCallback()
             \param[in] pvHandle_p  context used to distinguish different IO-Link master connections
             \param[in] u8Port_p  offset of the first port
             \param[in] psuArgBlock_p  pointer to argument block
             */
    [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    delegate void PFUEventCallback(
        IntPtr pvHandle_p,
        byte u8Port_p,
        ref IOLM_SMI_SArgBlockParam psuArgBlock_p);

    /// <summary>
    /// Managed form of the port and device event callbacks. The ArgBlock is built from a managed
    /// copy of the native data, so it stays valid after the callback returns.
    /// </summary>
    public delegate void PFUEventCB(
      byte u8Port_p,
      ArgBlock psuEvent_p);

    /// <summary>
    /// These fields keep alive the delegates whose function pointers were handed to the native
    /// library. Without a reference, the garbage collector may collect a delegate while native code
    /// still holds its pointer, and the next callback would call into freed code.
    /// </summary>
    PFUEventCallback pfuPortDelegate;
    PFUEventCallback pfuDeviceDelegate;

    // Delegate-Deklaration
    /*! \brief This delegate declaration is used in the methods SetTrackScanResultCallback()
             \param[in] pvHandle_p  context used to distinguish different IO-Link master connections
             \param[in] psuArgBlock_p  pointer to argument block
             */
    [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    delegate void PFUTrackScanResultCallback(
        IntPtr pvHandle_p,
        ref IOLM_SMI_SArgBlockParam psuArgBlock_p);

    /// <summary>
    /// Managed form of the track scan result callback. Its ArgBlock is built with
    /// ArgBlock.FromBytes.
    /// </summary>
    public delegate void PFUTrackScanResultCB(
      ArgBlock psuEvent_p);

    // Delegate-Deklaration
    /*! \brief This delegate declaration is used in the methods SetScanStatusCallback()
             \param[in] pvHandle_p  context used to distinguish different IO-Link master connections
             \param[in] psuArgBlock_p  pointer to argument block
             */
    [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    delegate void PFUScanStatusCallback(
        IntPtr pvHandle_p,
        ref IOLM_SMI_SArgBlockParam psuArgBlock_p);

    /// <summary>
    /// Managed form of the scan status callback. Unlike the scan result, its ArgBlock is built with
    /// ArgBlock.FromBytesV113.
    /// </summary>
    public delegate void PFUScanStatusCB(
      ArgBlock psuEvent_p);

    // Delegate-Deklaration
    /*! \brief This delegate declaration is used in the methods SetTrackScanEndCallback()
             \param[in] pvHandle_p  context used to distinguish different IO-Link master connections
             */
    [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    delegate void PFUTrackScanEndCallback(
        IntPtr pvHandle_p);

    /// <summary>
    /// The scan end callback carries no data, only the fact that the scan ended.
    /// </summary>
    public delegate void PFUTrackScanEndCB(
      );

    // Delegate-Deklaration
    /*! \brief This delegate declaration is used in the method SetLogCallback()
             \param[in] pvHandle_p  context used to distinguish different IO-Link master connections
             \param[in] u8Instance_p  alternatively used as direction flag set to 0 for Rx or set to 1 for Tx
             \param[in] psuArgBlock_p  pointer to argument block holding the data block
             */
    [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    delegate void PFU_vLogCallback(
        IntPtr pvHandle_p,
        byte u8Instance_p,
        ref IOLM_SMI_SArgBlockParam psuArgBlock_p);

    /// <summary>
    /// au8Data_p is a new array on every call, so the receiver may keep it. u8Instance_p is passed
    /// on unchanged; per the native docs it is 0 for Rx and 1 for Tx.
    /// </summary>
    public delegate void PFULogCB(
      byte u8Instance_p,
      byte[] au8Data_p);

    /// <summary>
    /// Same rule as for pfuPortDelegate: each field holds the last delegate registered with the
    /// native library and must stay referenced as long as that registration exists.
    /// </summary>
    PFUTrackScanResultCallback pfuTrackScanResultDelegate;
    PFUScanStatusCallback pfuScanStatusDelegate;
    PFUTrackScanEndCallback pfuTrackScanEndDelegate;
    PFU_vLogCallback pfuLogDelegate;

    /// <summary>
    /// Managed targets. The internal handlers read these on every native call, so setting one to
    /// null silences the managed side even while a native registration remains.
    /// </summary>
    PFUEventCB pfuPortEvent;
    PFUEventCB pfuDeviceEvent;

    PFUTrackScanResultCB pfuTrackScanResult;
    PFUScanStatusCB pfuScanStatus;
    PFUTrackScanEndCB pfuTrackScanEnd;

    /// <summary>
    /// Target of LogCallback. LogCallback copies the data even when this is null.
    /// </summary>
    PFULogCB pfuLog;

    /*! Default TCP port number */
    public const ushort u16DefaultTcpPort_p = 5632;
    /*! Default UDP port number */
    public const ushort u16DefaultUdpPort_p = 5632;

    /*! Maximum number of addressable ports  */
    public const ushort u16MaxAddressablePorts_p = 40;

    /*! Dimensions of the test mode counters: tracks, slots per track, channels, retry counters */
    const byte u8TestmodeTracks = 5;
    /// <summary>
    /// Bounds of the test mode counter arrays: [5, 80] for the channels, [5, 8] for the peak error
    /// rate and [5, 5, 8] for the retry counters. The track index is track - 1, so valid tracks are
    /// 1 to 5.
    /// </summary>
    const byte u8TestmodeSlots = 8;
    const byte u8TestmodeChannels = 80;
    const byte u8TestmodeRetries = 5;

    /*! Test mode counters of every track, kept between the reads of the single tracks */
    UInt16[,] au16ErrorCounterChannel_m;
    /// <summary>
    /// These arrays are allocated on the first read, filled with 0xFFFF, and then kept for the life
    /// of this object. The Testmode read methods hand out these same instances, so a later read of
    /// another track changes an array a caller already holds. Copy it to keep a snapshot.
    /// </summary>
    UInt16[,] au16PeakErrorRate_m;
    UInt16[,,] au16RetryCounter_m;

    /*! \brief  Function to close the connection to an IO-Link master.
          \param[in]  pvHandle_p  context used to distinguish different IO-Link master connections

    */
    [DllImport("IOLinkSMI", CallingConvention = CallingConvention.Cdecl)]
    static extern void IOLM_SMI_vClose(
        IntPtr pvHandle_p);

    /*! \brief  Function to open an UDP connections to an IO-Link master.
          \param[in]  pc8RemoteAddr_p  pointer to destination IP address
          \param[in]  u16Port_p  destination port number
          \retval    > 0  context used to distinguish different IO-Link master connections
          \retval    = 0  error in creating the connections
    */
    [DllImport("IOLinkSMI", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)]
    static extern IntPtr IOLM_SMI_pvOpenUdp(
      [MarshalAs(UnmanagedType.LPStr)] string pc8RemoteAddr_p, UInt16 u16Port_p);

    /*! \brief  Function to open an TCP connection to an IO-Link master.
          \param[in]  pc8RemoteAddr_p  pointer to the destination IP address
          \param[in]  u16Port_p  destination port number
          \retval    > 0  context used to distinguish different IO-Link master connections
          \retval    = 0  error in creating the connection
    */
    [DllImport("IOLinkSMI", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)]
    static extern IntPtr IOLM_SMI_pvOpenTcp(
        [MarshalAs(UnmanagedType.LPStr)] string pc8RemoteAddr_p, UInt16 u16Port_p);

    /*! \brief  Function to open an USB connection to an IO-Link master.
          \param[in]  pc8InterfaceAddr_p  name of the USB device
          \retval    > 0  context used to distinguish different IO-Link master connections
          \retval    = 0  error in creating the connection
    */
    [DllImport("IOLinkSMI", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)]
    static extern IntPtr IOLM_SMI_pvOpenUSB(
        [MarshalAs(UnmanagedType.LPStr)] string pc8InterfaceAddr_p);

    /*! \brief  Function to retrieve the number of COM ports available in the system
          \retval    number of avaiable com ports
    */
    [DllImport("IOLinkSMI", CallingConvention = CallingConvention.Cdecl)]
    static extern UInt32 IOLM_SMI_u32EnumerateComPorts();

    /*! \brief  Function to get the name of a COM ports by index
          \param[in]  u32Index_p - index of the COM port
          \retval    string containing the COM port name, empty string if index is invalid
    */
    [DllImport("IOLinkSMI", CallingConvention = CallingConvention.Cdecl)]
    [return: MarshalAs(UnmanagedType.LPStr)]
    static extern string IOLM_SMI_pszGetComPortByIndex(UInt32 u32Index_p);

    /*! \brief Function for reading master identification.

              \param[in]  pvHandle_p  context used to distinguish different IO-Link master connections
              \param[in,out] psuArgBlock_p  pointer to argument block (see \ref MasterIdent, \ref GatewayMasterIdent)
              \retval    #IOL_NO_ERROR  on success
              \retval    #IOL_E_UNEXPECTED_VALUE  if any value out of range occurs
              \retval    #IOL_E_CONNECTION_ESTABLISHMENT  if no connection to master can be established
              \retval    #IOL_E_NO_ANSWER  if error occurs during transmission
              \retval    #IOL_E_NO_COMM_STATE  if COMM state is not achieved
              \retval    #IOL_E_TIMEOUT  if timeout occurs during transmission
              */
    [DllImport("IOLinkSMI", CallingConvention = CallingConvention.Cdecl)]
    static extern IOL_EErrorType IOLM_SMI_eMasterIdentification(
        IntPtr pvHandle_p,
        ref IOLM_SMI_SArgBlockParam psuArgBlock_p);


    /*! \brief Function to Set the Client ID
    */
    [DllImport("IOLinkSMI", CallingConvention = CallingConvention.Cdecl)]
    static extern void IOLM_SMI_vSetClientId(
        IntPtr pvHandle_p, byte u8ClientID_p);


    /*! \brief Function for performing IO-Link Read/Write Service.

              \param[in]  pvHandle_p  context used to distinguish different IO-Link master connections
              \param[in]  u8Instance_p  Object Dictionary instance
              \param[in]  u8Service_p  octet description see \ref IOLM_SMI_EServiceID
              \param[in,out] psuArgBlock_p  pointer to argument block (see \ref ReadWriteParameter)
              \param[in]  u32TimeoutMs_p  Timeout in ms for each IoLink interface request
              \retval    #IOL_NO_ERROR  on success
              \retval    #IOL_E_INVALID_PARAMETER  if invalid parameters are specified
              \retval    #IOL_E_CONNECTION_ESTABLISHMENT  if no connection to master can be established
              \retval    #IOL_E_NO_ANSWER  if error occurs during transmission
              \retval    #IOL_E_TOO_MANY_EVENTS  if number of events exceeds the buffer of argument block
              \retval    #IOL_E_TCP_BUSY  if TCP connection is busy
              \retval    #IOL_E_TIMEOUT  if timeout occurs during transmission
              \retval    #IOL_E_NO_COMM_STATE  if COMM state is not achieved
              \retval    #IOL_E_PORT_CONFIG_STATE  in case of a wrong port configuration state
              */
    [DllImport("IOLinkSMI", CallingConvention = CallingConvention.Cdecl)]
    static extern IOL_EErrorType IOLM_SMI_eReadWriteService(
        IntPtr pvHandle_p,
        byte u8Instance_p,
        byte u8Service_p,
        ref IOLM_SMI_SArgBlockParam psuArgBlock_p,
        UInt32 u32TimeoutMs_p);



    /*! \brief Function for writing the the port configuration

              \param[in]  pvHandle_p  context used to distinguish different IO-Link master connections
              \param[in]  u8Port_p  port number
              \param[in,out] psuArgBlock_p  pointer to argument block (see \ref PortConfig, \ref GatewayMasterIdent)
              \retval    #IOL_NO_ERROR  on success
              \retval    #IOL_E_UNEXPECTED_VALUE  if any value out of range occurs
              \retval    #IOL_E_CONNECTION_ESTABLISHMENT  if no connection to master can be established
              \retval    #IOL_E_NO_ANSWER  if error occurs during transmission
              \retval    #IOL_E_TIMEOUT  if timeout occurs during transmission
              \retval    #IOL_E_NO_COMM_STATE  if COMM state is not achieved
              \retval    #IOL_E_WRONG_DEVICE  if device id does not match
              \retval    #IOL_E_TOO_MANY_EVENTS  if number of events exceeds the buffer of argument block
              \retval    #IOL_E_TOO_MANY_EVENTS  if number of events exceeds the buffer of argument block
              \retval    #IOL_E_PORT_CONFIG_STATE  in case of a wrong port configuration state
              \retval    #IOL_E_VALIDATION_BACKUP  in case of a Validation and Backup incompliance
              */
    [DllImport("IOLinkSMI", CallingConvention = CallingConvention.Cdecl)]
    static extern IOL_EErrorType IOLM_SMI_ePortConfiguration(
        IntPtr pvHandle_p,
        byte u8Port_p,
        ref IOLM_SMI_SArgBlockParam psuArgBlock_p);

    /*! \brief Function for reading back the the port configuration

              \param[in]  pvHandle_p  context used to distinguish different IO-Link master connections
              \param[in]  u8Port_p  port number
              \param[in,out] psuArgBlock_p  pointer to argument block (see \ref PortConfig, \ref GatewayMasterIdent)
              \retval    #IOL_NO_ERROR  on success
              \retval    #IOL_E_UNEXPECTED_VALUE  if any value out of range occurs
              \retval    #IOL_E_CONNECTION_ESTABLISHMENT  if no connection to master can be established
              \retval    #IOL_E_NO_ANSWER  if error occurs during transmission
              \retval    #IOL_E_NO_COMM_STATE  if COMM state is not achieved
              \retval    #IOL_E_TIMEOUT  if timeout occurs during transmission
              */
    [DllImport("IOLinkSMI", CallingConvention = CallingConvention.Cdecl)]
    static extern IOL_EErrorType IOLM_SMI_eReadbackPortConfiguration(
        IntPtr pvHandle_p,
        byte u8Port_p,
        ref IOLM_SMI_SArgBlockParam psuArgBlock_p);

    /*! \brief Function for retrieving port status

              \param[in]  pvHandle_p  context used to distinguish different IO-Link master connections
              \param[in]  u8Port_p  port number
              \param[in,out] psuArgBlock_p  pointer to argument block (see \ref PortStatus)
              \retval    #IOL_NO_ERROR  on success
              \retval    #IOL_E_UNEXPECTED_VALUE  if any value out of range occurs
              \retval    #IOL_E_CONNECTION_ESTABLISHMENT  if no connection to master can be established
              \retval    #IOL_E_NO_ANSWER  if error occurs during transmission
              \retval    #IOL_E_TIMEOUT  if timeout occurs during transmission
              \retval    #IOL_E_NO_COMM_STATE  if COMM state is not achieved
              \retval    #IOL_E_WRONG_DEVICE  if device id does not match
              \retval    #IOL_E_TOO_MANY_EVENTS  if number of events exceeds the buffer of argument block
              */
    [DllImport("IOLinkSMI", CallingConvention = CallingConvention.Cdecl)]
    static extern IOL_EErrorType IOLM_SMI_ePortStatus(
        IntPtr pvHandle_p,
        byte u8Port_p,
        ref IOLM_SMI_SArgBlockParam psuArgBlock_p);

    [DllImport("IOLinkSMI", CallingConvention = CallingConvention.Cdecl)]
    static extern IOL_EErrorType IOLM_SMI_eFSMasterAccess(
    IntPtr pvHandle_p,
    ref IOLM_SMI_SArgBlockParam psuArgBlock_p);

    [DllImport("IOLinkSMI", CallingConvention = CallingConvention.Cdecl)]
    static extern IOL_EErrorType IOLM_SMI_eDeviceWrite(
      IntPtr pvHandle_p,
      byte u8Port_p,
      ref IOLM_SMI_SArgBlockParam psuArgBlock_p);

    [DllImport("IOLinkSMI", CallingConvention = CallingConvention.Cdecl)]
    static extern IOL_EErrorType IOLM_SMI_eDeviceRead(
      IntPtr pvHandle_p,
      byte u8Port_p,
      ref IOLM_SMI_SArgBlockParam psuArgBlock_p);

    /*! \brief Function for pairing ports

              \param[in]  pvHandle_p  context used to distinguish different IO-Link master connections
              \param[in]  u8Port_p  port number
              \param[in,out] psuArgBlock_p  pointer to argument block (see \ref PairingMask)
              \retval    #IOL_NO_ERROR  on success
              \retval    #IOL_E_CONNECTION_ESTABLISHMENT  if no connection to master can be established
              \retval    #IOL_E_NO_ANSWER  if error occurs during transmission
              \retval    #IOL_E_TIMEOUT  if timeout occurs during transmission
              \retval    #IOL_E_NO_COMM_STATE  if COMM state is not achieved
              \retval    #IOL_E_UNEXPECTED_VALUE  if any value out of range occurs
              */
    [DllImport("IOLinkSMI", CallingConvention = CallingConvention.Cdecl)]
    static extern IOL_EErrorType IOLM_SMI_ePortPairing(
        IntPtr pvHandle_p,
        byte u8Port_p,
        ref IOLM_SMI_SArgBlockParam psuArgBlock_p);


    /*! \brief Function for pairing ports (with report of device types)

              \param[in]  pvHandle_p  context used to distinguish different IO-Link master connections
              \param[in]  u8Port_p  port number
              \param[in,out] psuArgBlock_p  pointer to argument block (see \ref PairingMask)
              \retval    #IOL_NO_ERROR  on success
              \retval    #IOL_E_CONNECTION_ESTABLISHMENT  if no connection to master can be established
              \retval    #IOL_E_NO_ANSWER  if error occurs during transmission
              \retval    #IOL_E_TIMEOUT  if timeout occurs during transmission
              \retval    #IOL_E_NO_COMM_STATE  if COMM state is not achieved
              \retval    #IOL_E_UNEXPECTED_VALUE  if any value out of range occurs
              */
    [DllImport("IOLinkSMI", CallingConvention = CallingConvention.Cdecl)]
    static extern IOL_EErrorType IOLM_SMI_eWPortPairing(
        IntPtr pvHandle_p,
        byte u8Port_p,
        ref IOLM_SMI_SArgBlockParam psuArgBlock_p);


    /*! \brief Function for backing up all ISDUs stored in Parameter Server

              \param[in]  pvHandle_p  context used to distinguish different IO-Link master connections
              \param[in]  u8Port_p  port number
              \param[in,out] psuArgBlock_p  pointer to argument block
              \retval    #IOL_NO_ERROR  on success
              \retval    #IOL_E_UNEXPECTED_VALUE  if any value out of range occurs
              \retval    #IOL_E_CONNECTION_ESTABLISHMENT  if no connection to master can be established
              \retval    #IOL_E_NO_ANSWER  if error occurs during transmission
              \retval    #IOL_E_TIMEOUT  if timeout occurs during transmission
              \retval    #IOL_E_NO_COMM_STATE  if COMM state is not achieved
              */
    [DllImport("IOLinkSMI", CallingConvention = CallingConvention.Cdecl)]
    static extern IOL_EErrorType IOLM_SMI_eDSBackupToParServ(
        IntPtr pvHandle_p,
        byte u8Port_p,
        ref IOLM_SMI_SArgBlockParam psuArgBlock_p);

    /*! \brief Function for restoring all ISDUs from an array to Parameter Server

              \param[in]  pvHandle_p  context used to distinguish different IO-Link master connections
              \param[in]  u8Port_p  port number
              \param[in,out] psuArgBlock_p  pointer to argument block (see \ref RestoreParServ)
              \retval    #IOL_NO_ERROR  on success
              \retval    #IOL_E_UNEXPECTED_VALUE  if any value out of range occurs
              \retval    #IOL_E_CONNECTION_ESTABLISHMENT  if no connection to master can be established
              \retval    #IOL_E_NO_ANSWER  if error occurs during transmission
              \retval    #IOL_E_TIMEOUT  if timeout occurs during transmission
              \retval    #IOL_E_NO_COMM_STATE  if COMM state is not achieved
              */
    [DllImport("IOLinkSMI", CallingConvention = CallingConvention.Cdecl)]
    static extern IOL_EErrorType IOLM_SMI_eDSRestoreFromParServ(
        IntPtr pvHandle_p,
        byte u8Port_p,
        ref IOLM_SMI_SArgBlockParam psuArgBlock_p);

    /*! \brief Function for reading process data input from one or all ports

              \param[in]  pvHandle_p  context used to distinguish different IO-Link master connections
              \param[in]  u8Port_p  port number
              \param[in,out] psuArgBlock_p  pointer to argument block (see \ref PDReadWriteIn)
              \retval    #IOL_NO_ERROR  on success, all ports read
              \retval    #IOL_E_UNEXPECTED_VALUE  if any value out of range occurs
              \retval    #IOL_E_CONNECTION_ESTABLISHMENT  if no connection to master can be established
              \retval    #IOL_E_NO_ANSWER  if error occurs during transmission
              \retval    #IOL_E_NO_COMM_STATE  if COMM state is not achieved
              \retval    #IOL_W_NO_VALUE_CHANGE  if value has not changed since last read
              \retval    #IOL_W_INVALID_CYCLIC  if data can't be updated via red channel
              */
    [DllImport("IOLinkSMI", CallingConvention = CallingConvention.Cdecl)]
    static extern IOL_EErrorType IOLM_SMI_ePDIn(
        IntPtr pvHandle_p,
        byte u8Port_p,
        ref IOLM_SMI_SArgBlockParam psuArgBlock_p);

    [DllImport("IOLinkSMI", CallingConvention = CallingConvention.Cdecl)]
    static extern IOL_EErrorType IOLM_SMI_ePDInOut(
      IntPtr pvHandle_p,
      byte u8Port_p,
      ref IOLM_SMI_SArgBlockParam psuArgBlock_p);

    /*! \brief Function for writing process data output

              \param[in]  pvHandle_p  context used to distinguish different IO-Link master connections
              \param[in]  u8Port_p  port number or all ports
              \param[in,out] psuArgBlock_p  pointer to argument block (see \ref PDReadWriteOut)
              \retval    #IOL_NO_ERROR  on success, all ports written
              \retval    #IOL_E_UNEXPECTED_VALUE  if any value out of range occurs
              \retval    #IOL_E_CONNECTION_ESTABLISHMENT  if no connection to master can be established
              \retval    #IOL_E_NO_ANSWER  if error occurs during transmission
              \retval    #IOL_E_NO_COMM_STATE  if COMM state is not achieved
              \retval    #IOL_W_INVALID_CYCLIC  if data can't be updated via red channel
              */
    [DllImport("IOLinkSMI", CallingConvention = CallingConvention.Cdecl)]
    static extern IOL_EErrorType IOLM_SMI_ePDOut(
        IntPtr pvHandle_p,
        byte u8Port_p,
        ref IOLM_SMI_SArgBlockParam psuArgBlock_p);



    [DllImport("IOLinkSMI", CallingConvention = CallingConvention.Cdecl)]
    static extern IOL_EErrorType IOLM_SMI_eFSPDInOut(
    IntPtr pvHandle_p,
    byte u8Port_p,
    ref IOLM_SMI_SArgBlockParam psuArgBlock_p);

    [DllImport("IOLinkSMI", CallingConvention = CallingConvention.Cdecl)]
    static extern IOL_EErrorType IOLM_SMI_ePDInIQ(
        IntPtr pvHandle_p,
        byte u8Port_p,
        ref IOLM_SMI_SArgBlockParam psuArgBlock_p);

    [DllImport("IOLinkSMI", CallingConvention = CallingConvention.Cdecl)]
    static extern IOL_EErrorType IOLM_SMI_ePDOutIQ(
        IntPtr pvHandle_p,
        byte u8Port_p,
        ref IOLM_SMI_SArgBlockParam psuArgBlock_p);


    /*! \brief Function for reading process data input from one or all ports in FallBack mode

              \param[in]  pvHandle_p  context used to distinguish different IO-Link master connections
              \param[in]  u8Port_p  port number, only one port valid
              \param[in,out] psuArgBlock_p  pointer to argument block (see \ref PDReadWriteIn)
              \retval    #IOL_NO_ERROR  on success, all ports read
              \retval    #IOL_E_UNEXPECTED_VALUE  if any value out of range occurs
              \retval    #IOL_E_CONNECTION_ESTABLISHMENT  if no connection to master can be established
              \retval    #IOL_E_NO_ANSWER  if error occurs during transmission
              \retval    #IOL_E_NO_COMM_STATE  if COMM state is not achieved
              \retval    #IOL_W_NO_VALUE_CHANGE  if value has not changed since last read
              \retval    #IOL_W_INVALID_CYCLIC  if data can't be updated via red channel
              */
    [DllImport("IOLinkSMI", CallingConvention = CallingConvention.Cdecl)]
    static extern IOL_EErrorType IOLM_SMI_eFSPDIn(
        IntPtr pvHandle_p,
        byte u8Port_p,
        ref IOLM_SMI_SArgBlockParam psuArgBlock_p);

    /*! \brief Function for writing process data output in FallBack mode

              \param[in]  pvHandle_p  context used to distinguish different IO-Link master connections
              \param[in]  u8Port_p  port number or all ports
              \param[in,out] psuArgBlock_p  pointer to argument block (see \ref PDReadWriteOut)
              \retval    #IOL_NO_ERROR  on success, all ports written
              \retval    #IOL_E_UNEXPECTED_VALUE  if any value out of range occurs
              \retval    #IOL_E_CONNECTION_ESTABLISHMENT  if no connection to master can be established
              \retval    #IOL_E_NO_ANSWER  if error occurs during transmission
              \retval    #IOL_E_NO_COMM_STATE  if COMM state is not achieved
              \retval    #IOL_W_INVALID_CYCLIC  if data can't be updated via red channel
              */
    [DllImport("IOLinkSMI", CallingConvention = CallingConvention.Cdecl)]
    static extern IOL_EErrorType IOLM_SMI_eFSPDOut(
        IntPtr pvHandle_p,
        byte u8Port_p,
        ref IOLM_SMI_SArgBlockParam psuArgBlock_p);

    /*! \brief Function for power off or power on ports

              \param[in]  pvHandle_p  context used to distinguish different IO-Link master connections
              \param[in]  u8Port_p  number of port
              \param[in]  psuArgBlock_p  pointer to argument block
              \retval     #IOL_NO_ERROR  on success
              \retval    #IOL_E_CONNECTION_ESTABLISHMENT  if no connection to master can be established
              \retval    #IOL_E_NO_ANSWER  if error occurs during transmission
              \retval    #IOL_E_TIMEOUT  if timeout occurs during transmission
              \retval    #IOL_E_NO_COMM_STATE  if COMM state is not achieved
              */
    [DllImport("IOLinkSMI", CallingConvention = CallingConvention.Cdecl)]
    static extern IOL_EErrorType IOLM_SMI_ePortPowerOffOn(
        IntPtr pvHandle_p,
        byte u8Port_p,
        ref IOLM_SMI_SArgBlockParam psuArgBlock_p);


    /*! \brief Function for setting the master event callback function

              \param[in]  pvHandle_p  context used to distinguish different IO-Link master connections
              \param[in]  pfuCallback_p  pointer to callback function which can be called from an other thread context.
              \retval     #IOL_NO_ERROR  on success
              */
    [DllImport("IOLinkSMI", CallingConvention = CallingConvention.Cdecl)]
    static extern IOL_EErrorType IOLM_SMI_eSetPortEventCallback(
        IntPtr pvHandle_p,
        IntPtr pfuCallback_p);

    /*! \brief Function for setting the master event callback function

              \param[in]  pvHandle_p  context used to distinguish different IO-Link master connections
              \param[in]  pfuCallback_p  pointer to callback function which can be called from an other thread context.
              \retval     #IOL_NO_ERROR  on success
              */
    [DllImport("IOLinkSMI", CallingConvention = CallingConvention.Cdecl)]
    static extern IOL_EErrorType IOLM_SMI_eSetDeviceEventCallback(
        IntPtr pvHandle_p, IntPtr pfuCallback_p);


    /*! \brief Function for reading back master configuration

              \param[in]  pvHandle_p  context used to distinguish different IO-Link master connections
              \param[in,out] psuArgBlock_p  pointer to argument block (see \ref MasterConfig)
              \retval    #IOL_NO_ERROR  on success
              \retval    #IOL_E_UNEXPECTED_VALUE  if any value out of range occurs
              \retval    #IOL_E_CONNECTION_ESTABLISHMENT  if no connection to master can be established
              \retval    #IOL_E_NO_ANSWER  if error occurs during transmission
              \retval    #IOL_E_NO_COMM_STATE  if COMM state is not achieved
              \retval    #IOL_E_TIMEOUT  if timeout occurs during transmission
              */
    [DllImport("IOLinkSMI", CallingConvention = CallingConvention.Cdecl)]
    static extern IOL_EErrorType IOLM_SMI_eReadbackMasterConfiguration(
        IntPtr pvHandle_p,
        ref IOLM_SMI_SArgBlockParam psuArgBlock_p);


    /*! \brief Function for reading back master configuration (With report of device types)

              \param[in]  pvHandle_p  context used to distinguish different IO-Link master connections
              \param[in,out] psuArgBlock_p  pointer to argument block (see \ref MasterConfig)
              \retval    #IOL_NO_ERROR  on success
              \retval    #IOL_E_UNEXPECTED_VALUE  if any value out of range occurs
              \retval    #IOL_E_CONNECTION_ESTABLISHMENT  if no connection to master can be established
              \retval    #IOL_E_NO_ANSWER  if error occurs during transmission
              \retval    #IOL_E_NO_COMM_STATE  if COMM state is not achieved
              \retval    #IOL_E_TIMEOUT  if timeout occurs during transmission
              */
    [DllImport("IOLinkSMI", CallingConvention = CallingConvention.Cdecl)]
    static extern IOL_EErrorType IOLM_SMI_eReadbackWMasterConfiguration(
        IntPtr pvHandle_p,
        ref IOLM_SMI_SArgBlockParam psuArgBlock_p);

    /*! \brief Function for writing master configuration

              \param[in]  pvHandle_p  context used to distinguish different IO-Link master connections
              \param[in]  psuArgBlock_p  pointer to argument block (see \ref MasterConfig)
              \retval    #IOL_NO_ERROR  on success
              \retval    #IOL_E_UNEXPECTED_VALUE  if any value out of range occurs
              \retval    #IOL_E_CONNECTION_ESTABLISHMENT  if no connection to master can be established
              \retval    #IOL_E_NO_ANSWER  if error occurs during transmission
              \retval    #IOL_E_NO_COMM_STATE  if COMM state is not achieved
              \retval    #IOL_E_TIMEOUT  if timeout occurs during transmission
              */
    [DllImport("IOLinkSMI", CallingConvention = CallingConvention.Cdecl)]
    static extern IOL_EErrorType IOLM_SMI_eMasterConfiguration(
        IntPtr pvHandle_p,
        ref IOLM_SMI_SArgBlockParam psuArgBlock_p);


    /*! \brief Function for writing master configuration (With report of device types)

              \param[in]  pvHandle_p  context used to distinguish different IO-Link master connections
              \param[in]  psuArgBlock_p  pointer to argument block (see \ref MasterConfig)
              \retval    #IOL_NO_ERROR  on success
              \retval    #IOL_E_UNEXPECTED_VALUE  if any value out of range occurs
              \retval    #IOL_E_CONNECTION_ESTABLISHMENT  if no connection to master can be established
              \retval    #IOL_E_NO_ANSWER  if error occurs during transmission
              \retval    #IOL_E_NO_COMM_STATE  if COMM state is not achieved
              \retval    #IOL_E_TIMEOUT  if timeout occurs during transmission
              */
    [DllImport("IOLinkSMI", CallingConvention = CallingConvention.Cdecl)]
    static extern IOL_EErrorType IOLM_SMI_eWMasterConfiguration(
        IntPtr pvHandle_p,
        ref IOLM_SMI_SArgBlockParam psuArgBlock_p);


    /*! \brief Function for reading back track configuration

              \param[in]  pvHandle_p  context used to distinguish different IO-Link master connections
              \param[in]  u16TrackNumber_p  number of track index
              \param[in,out] psuArgBlock_p  pointer to argument block (see \ref TrackModeConfig)
              \retval    #IOL_NO_ERROR  on success
              \retval    #IOL_E_UNEXPECTED_VALUE  if any value out of range occurs
              \retval    #IOL_E_CONNECTION_ESTABLISHMENT  if no connection to master can be established
              \retval    #IOL_E_NO_ANSWER  if error occurs during transmission
              \retval    #IOL_E_NO_COMM_STATE  if COMM state is not achieved
              \retval    #IOL_E_TIMEOUT  if timeout occurs during transmission
              */
    [DllImport("IOLinkSMI", CallingConvention = CallingConvention.Cdecl)]
    static extern IOL_EErrorType IOLM_SMI_eReadbackTrackConfiguration(
        IntPtr pvHandle_p,
        UInt16 u16TrackNumber_p,
        ref IOLM_SMI_SArgBlockParam psuArgBlock_p);

    /*! \brief Function for configuring track mode

              \param[in]  pvHandle_p  context used to distinguish different IO-Link master connections
              \param[in]  u16TrackNumber_p  number of track index
              \param[in]  psuArgBlock_p  pointer to argument block (see \ref TrackModeConfig)
              \retval    #IOL_NO_ERROR  on success
              \retval    #IOL_E_UNEXPECTED_VALUE  if any value out of range occurs
              \retval    #IOL_E_CONNECTION_ESTABLISHMENT  if no connection to master can be established
              \retval    #IOL_E_NO_ANSWER  if error occurs during transmission
              \retval    #IOL_E_NO_COMM_STATE  if COMM state is not achieved
              \retval    #IOL_E_TIMEOUT  if timeout occurs during transmission
              */
    [DllImport("IOLinkSMI", CallingConvention = CallingConvention.Cdecl)]
    static extern IOL_EErrorType IOLM_SMI_eTrackConfiguration(
        IntPtr pvHandle_p,
        UInt16 u16TrackNumber_p,
        ref IOLM_SMI_SArgBlockParam psuArgBlock_p);

    /*! \brief Function for reading track status

              \param[in]  pvHandle_p  context used to distinguish different IO-Link master connections
              \param[in]  u16TrackNumber_p  number of track index
              \param[in,out] psuArgBlock_p  pointer to argument block (see \ref TrackModeConfig)
              \retval    #IOL_NO_ERROR  on success
              \retval    #IOL_E_UNEXPECTED_VALUE  if any value out of range occurs
              \retval    #IOL_E_CONNECTION_ESTABLISHMENT  if no connection to master can be established
              \retval    #IOL_E_NO_ANSWER  if error occurs during transmission
              \retval    #IOL_E_NO_COMM_STATE  if COMM state is not achieved
              \retval    #IOL_E_TIMEOUT  if timeout occurs during transmission
              */
    [DllImport("IOLinkSMI", CallingConvention = CallingConvention.Cdecl)]
    static extern IOL_EErrorType IOLM_SMI_eTrackStatus(
        IntPtr pvHandle_p,
        UInt16 u16TrackNumber_p,
        ref IOLM_SMI_SArgBlockParam psuArgBlock_p);


    /*! \brief Function for reading status

              \param[in]  pvHandle_p  context used to distinguish different IO-Link master connections
              \param[in,out] psuArgBlock_p  pointer to argument block (see \ref ScanConfig)
              \retval    #IOL_NO_ERROR  on success
              \retval    #IOL_E_UNEXPECTED_VALUE  if any value out of range occurs
              \retval    #IOL_E_CONNECTION_ESTABLISHMENT  if no connection to master can be established
              \retval    #IOL_E_NO_ANSWER  if error occurs during transmission
              \retval    #IOL_E_NO_COMM_STATE  if COMM state is not achieved
              \retval    #IOL_E_TIMEOUT  if timeout occurs during transmission
              */
    [DllImport("IOLinkSMI", CallingConvention = CallingConvention.Cdecl)]
    static extern IOL_EErrorType IOLM_SMI_eWTrackStatus(
        IntPtr pvHandle_p,
        UInt16 u16TrackNumber_p,
        ref IOLM_SMI_SArgBlockParam psuArgBlock_p);

    /*! \brief Function for reading Quality status

              \param[in]  pvHandle_p  context used to distinguish different IO-Link master connections
              \param[in,out] psuArgBlock_p  pointer to argument block (see \ref ScanConfig)
              \retval    #IOL_NO_ERROR  on success
              \retval    #IOL_E_UNEXPECTED_VALUE  if any value out of range occurs
              \retval    #IOL_E_CONNECTION_ESTABLISHMENT  if no connection to master can be established
              \retval    #IOL_E_NO_ANSWER  if error occurs during transmission
              \retval    #IOL_E_NO_COMM_STATE  if COMM state is not achieved
              \retval    #IOL_E_TIMEOUT  if timeout occurs during transmission
              */
    [DllImport("IOLinkSMI", CallingConvention = CallingConvention.Cdecl)]
    static extern IOL_EErrorType IOLM_SMI_eWQualityStatus(
        IntPtr pvHandle_p,
        UInt16 u16TrackNumber_p,
        ref IOLM_SMI_SArgBlockParam psuArgBlock_p);

    /*! \brief Function for initiating scan

              \param[in]  pvHandle_p  context used to distinguish different IO-Link master connections
              \param[in,out] psuArgBlock_p  pointer to argument block (see \ref ScanConfig)
              \retval    #IOL_NO_ERROR  on success
              \retval    #IOL_E_UNEXPECTED_VALUE  if any value out of range occurs
              \retval    #IOL_E_CONNECTION_ESTABLISHMENT  if no connection to master can be established
              \retval    #IOL_E_NO_ANSWER  if error occurs during transmission
              \retval    #IOL_E_NO_COMM_STATE  if COMM state is not achieved
              \retval    #IOL_E_TIMEOUT  if timeout occurs during transmission
              */
    [DllImport("IOLinkSMI", CallingConvention = CallingConvention.Cdecl)]
    static extern IOL_EErrorType IOLM_SMI_eScan(
        IntPtr pvHandle_p,
        ref IOLM_SMI_SArgBlockParam psuArgBlock_p);

    /*! \brief Function for setting scan configuration

              \param[in]  pvHandle_p  context used to distinguish different IO-Link master connections
              \param[in,out] psuArgBlock_p  pointer to argument block (see \ref ScanConfig)
              \retval    #IOL_NO_ERROR  on success
              \retval    #IOL_E_UNEXPECTED_VALUE  if any value out of range occurs
              \retval    #IOL_E_CONNECTION_ESTABLISHMENT  if no connection to master can be established
              \retval    #IOL_E_NO_ANSWER  if error occurs during transmission
              \retval    #IOL_E_NO_COMM_STATE  if COMM state is not achieved
              \retval    #IOL_E_TIMEOUT  if timeout occurs during transmission
              */
    [DllImport("IOLinkSMI", CallingConvention = CallingConvention.Cdecl)]
    static extern IOL_EErrorType IOLM_SMI_eWScanConfig(
        IntPtr pvHandle_p,
        ref IOLM_SMI_SArgBlockParam psuArgBlock_p);

    /*! \brief Function for getting the scan status

              \param[in]  pvHandle_p  context used to distinguish different IO-Link master connections
              \param[in,out] psuArgBlock_p  pointer to argument block (see \ref ScanConfig)
              \retval    #IOL_NO_ERROR  on success
              \retval    #IOL_E_UNEXPECTED_VALUE  if any value out of range occurs
              \retval    #IOL_E_CONNECTION_ESTABLISHMENT  if no connection to master can be established
              \retval    #IOL_E_NO_ANSWER  if error occurs during transmission
              \retval    #IOL_E_NO_COMM_STATE  if COMM state is not achieved
              \retval    #IOL_E_TIMEOUT  if timeout occurs during transmission
              */
    [DllImport("IOLinkSMI", CallingConvention = CallingConvention.Cdecl)]
    static extern IOL_EErrorType IOLM_SMI_eWScanStatus(
        IntPtr pvHandle_p,
        ref IOLM_SMI_SArgBlockParam psuArgBlock_p);


    /*! \brief Function for setting the track scan result callback function

              \param[in]  pvHandle_p  context used to distinguish different IO-Link master connections
              \param[in]  pfuCallback_p  pointer to callback function which can be called from an other thread context. The function's argument type is PFUTrackScanResultCallback.
              \retval     #IOL_NO_ERROR  on success
              */
    [DllImport("IOLinkSMI", CallingConvention = CallingConvention.Cdecl)]
    static extern IOL_EErrorType IOLM_SMI_eSetTrackScanResultCallback(
        IntPtr pvHandle_p,
        IntPtr pfuCallback_p);

    /*! \brief Function for setting the scan status event callback function

              \param[in]  pvHandle_p  context used to distinguish different IO-Link master connections
              \param[in]  pfuCallback_p  pointer to callback function which can be called from an other thread context. The function's argument type is PFUScanStatusCallback.
              \retval     #IOL_NO_ERROR  on success
              */
    [DllImport("IOLinkSMI", CallingConvention = CallingConvention.Cdecl)]
    static extern IOL_EErrorType IOLM_SMI_eSetScanStatusCallback(
        IntPtr pvHandle_p,
        IntPtr pfuCallback_p);

    /*! \brief Function for setting the track scan end event callback function

              \param[in]  pvHandle_p  context used to distinguish different IO-Link master connections
              \param[in]  pfuCallback_p  pointer to callback function which can be called from an other thread context. The function's argument type is PFUTrackScanEndCallback.
              \retval     #IOL_NO_ERROR  on success
              */
    [DllImport("IOLinkSMI", CallingConvention = CallingConvention.Cdecl)]
    static extern IOL_EErrorType IOLM_SMI_eSetTrackScanEndCallback(
        IntPtr pvHandle_p,
        IntPtr pfuCallback_p);

    /*! \brief Function for performing a firmware update

              \param[in]  pvHandle_p  context used to distinguish different IO-Link master connections
              \param[in]  u8Controller_p  chip# of the chip to update
              \param[in]  pc8Filename_p  .mot file name in PC to be passed to the master
              \retval     #IOL_NO_ERROR  on success, FW updated on that board
              */
    [DllImport("IOLinkSMI", CallingConvention = CallingConvention.Cdecl)]
    static extern IOL_EErrorType IOLM_FW_eUpdate(
        IntPtr pvHandle_p,
        byte u8Controller_p,
        string pc8Filename_p);

    /*! \brief Function for reading FW build version
    
              \param[in]  pvHandle_p  context used to distinguish different IO-Link master connections
              \param[in]  u8Controller_p  chip# of the chip to update
              \param[in]  psuArgBlock_p  pointer to argument block (see \ref GetChipInfo)
              \retval     #IOL_NO_ERROR  on success, FW info available
              */
    [DllImport("IOLinkSMI", CallingConvention = CallingConvention.Cdecl)]
    static extern IOL_EErrorType IOLM_FW_eGetChipInfo(
        IntPtr pvHandle_p,
        byte u8Controller_p,
        ref IOLM_SMI_SArgBlockParam psuArgBlock_p);


    [DllImport("IOLinkSMI", CallingConvention = CallingConvention.Cdecl)]
    static extern IOL_EErrorType IOLM_SMI_eTestCommand(
        IntPtr pvHandle_p,
        byte u8Port_p,
        ref IOLM_SMI_SArgBlockParam psuArgBlock_p);

    /// <summary>
    /// The controller parameter is 16 bits wide, but Settings casts its number to a byte first, so
    /// only 0 to 255 reach the native side.
    /// </summary>
    [DllImport("IOLinkSMI", CallingConvention = CallingConvention.Cdecl)]
    static extern IOL_EErrorType IOLM_eSettings(
        IntPtr pvHandle_p,
        UInt16 u8Controller_p,
        ref IOLM_SMI_SArgBlockParam psuArgBlock_p);

    [DllImport("IOLinkSMI", CallingConvention = CallingConvention.Cdecl)]
    static extern IOL_EErrorType IOLM_eResetToDefaultSettings(
      IntPtr pvHandle_p,
      byte u8Controller_p);

    /// <summary>
    /// SetLogCallback passes IntPtr.Zero here when its callback is null, and a function pointer to
    /// LogCallback otherwise.
    /// </summary>
    [DllImport("IOLinkSMI", CallingConvention = CallingConvention.Cdecl)]
    static extern IOL_EErrorType IOLM_eSetLogCallback(
        IntPtr pvHandle_p,

      IntPtr pfuCallback_p);

    //Gateway Class
    [DllImport("IOLinkSMI", CallingConvention = CallingConvention.Cdecl)]
    static extern IOL_EErrorType IOLM_SGI_SetGWMAccessRights(
        IntPtr pvHandle_p,
        ref IOLM_SMI_SArgBlockParam psuArgBlock_p);

    [DllImport("IOLinkSMI", CallingConvention = CallingConvention.Cdecl)]
    static extern IOL_EErrorType IOLM_SGI_GetGWMAccessRights(
        IntPtr pvHandle_p,
        ref IOLM_SMI_SArgBlockParam psuArgBlock_p);

    [DllImport("IOLinkSMI", CallingConvention = CallingConvention.Cdecl)]
    static extern IOL_EErrorType IOLM_SGI_RegisterClient(
        IntPtr pvHandle_p,
        ref IOLM_SMI_SArgBlockParam psuArgBlock_p);

    [DllImport("IOLinkSMI", CallingConvention = CallingConvention.Cdecl)]
    static extern IOL_EErrorType IOLM_SGI_GatewayManagerIdentification(
        IntPtr pvHandle_p,
        ref IOLM_SMI_SArgBlockParam psuArgBlock_p);

    [DllImport("IOLinkSMI", CallingConvention = CallingConvention.Cdecl)]
    static extern IOL_EErrorType IOLM_SGI_GetGatewayManagerStatus(
        IntPtr pvHandle_p,
        ref IOLM_SMI_SArgBlockParam psuArgBlock_p);

    [DllImport("IOLinkSMI", CallingConvention = CallingConvention.Cdecl)]
    static extern IOL_EErrorType IOLM_SGI_SetClientName(
       IntPtr pvHandle_p,
       ref IOLM_SMI_SArgBlockParam psuArgBlock_p);

    [DllImport("IOLinkSMI", CallingConvention = CallingConvention.Cdecl)]
    static extern IOL_EErrorType IOLM_SGI_GetClientName(
      IntPtr pvHandle_p,
      ref IOLM_SMI_SArgBlockParam psuArgBlock_p);

    [DllImport("IOLinkSMI", CallingConvention = CallingConvention.Cdecl)]
    static extern IOL_EErrorType IOLM_SGI_SetAccessRights(
        IntPtr pvHandle_p,
        ref IOLM_SMI_SArgBlockParam psuArgBlock_p);

    [DllImport("IOLinkSMI", CallingConvention = CallingConvention.Cdecl)]
    static extern IOL_EErrorType IOLM_SGI_GetAccessRights(
        IntPtr pvHandle_p,
        ref IOLM_SMI_SArgBlockParam psuArgBlock_p);

    /// <summary>
    /// In the gateway functions that take a port, the port comes after the ArgBlock, unlike the SMI
    /// services. The wrappers keep this order.
    /// </summary>
    [DllImport("IOLinkSMI", CallingConvention = CallingConvention.Cdecl)]
    static extern IOL_EErrorType IOLM_SGI_SetPDOutAccessRight(
        IntPtr pvHandle_p,
        ref IOLM_SMI_SArgBlockParam psuArgBlock_p, byte u8Port_p);

    [DllImport("IOLinkSMI", CallingConvention = CallingConvention.Cdecl)]
    static extern IOL_EErrorType IOLM_SGI_SubscribeForEvent(
        IntPtr pvHandle_p,
        ref IOLM_SMI_SArgBlockParam psuArgBlock_p, byte u8Port_p);

    [DllImport("IOLinkSMI", CallingConvention = CallingConvention.Cdecl)]
    static extern IOL_EErrorType IOLM_SGI_GetEventSubscription(
        IntPtr pvHandle_p,
        ref IOLM_SMI_SArgBlockParam psuArgBlock_p, byte u8Port_p);


    [DllImport("IOLinkSMI", CallingConvention = CallingConvention.Cdecl)]
    static extern IOL_EErrorType IOLM_SGI_ExclusiveAcyclicAccess(
        IntPtr pvHandle_p,
        ref IOLM_SMI_SArgBlockParam psuArgBlock_p);


    [DllImport("IOLinkSMI", CallingConvention = CallingConvention.Cdecl)]
    static extern IOL_EErrorType IOLM_SGI_TemporaryPDOutAccess(
        IntPtr pvHandle_p,
        ref IOLM_SMI_SArgBlockParam psuArgBlock_p);

    [DllImport("IOLinkSMI", CallingConvention = CallingConvention.Cdecl)]
    static extern IOL_EErrorType IOLM_SGI_ForcePDInAccess(
        IntPtr pvHandle_p,
        ref IOLM_SMI_SArgBlockParam psuArgBlock_p);


    /*! \brief  Numerical Context in C lib to distinguish multiple handles
              #Returns 0 on error
    */
    IntPtr pvHandle = IntPtr.Zero;

    /// <summary>
    /// Creates the wrapper without a connection. pvHandle stays IntPtr.Zero until one of the Open
    /// methods succeeds.
    /// </summary>
    public SMILib()
    {

    }

    /// <summary>
    /// pvHandle is still IntPtr.Zero here, so the client id reaches the native library before any
    /// connection exists and without a connection context.
    /// </summary>
    public SMILib(byte ClientID_p)
    {
      // Set Client ID percarrier. This is a one time task.
      IOLM_SMI_vSetClientId(pvHandle, ClientID_p);

    }

    /// <summary>
    /// Closes the connection if the object is collected without a call to Close. This runs on the
    /// finalizer thread and calls into the native library from there.
    /// </summary>
    ~SMILib()
    {
      // Close clears the callbacks first, so the finalizer also detaches every managed target
      // before the handle is closed.
      Close();
    }

    /*! \brief  Function to close the connection to an IO-Link master.
    */
    public void Close()
    {
      // IntPtr.Zero marks no open connection. Close is therefore a no-op after an earlier Close,
      // after a failed Open, and from the finalizer after an explicit Close.
      if (pvHandle != IntPtr.Zero)
      {
        // All six callbacks are cleared before the handle is closed, so no managed target stays
        // attached to a handle that no longer exists. For the three scan callbacks, null still
        // registers the internal handler, which then drops every call because its target is null.
        SetLogCallback(null);
        SetPortEventCallback(null);
        SetDeviceEventCallback(null);
        SetTrackScanEndCallback(null);
        SetTrackScanResultCallback(null);
        SetScanStatusCallback(null);

        // Must come after the callbacks are cleared, because those calls still pass the open
        // handle.
        IOLM_SMI_vClose(pvHandle);
        // Reset so that a second Close or the finalizer does not close the same handle again.
        pvHandle = IntPtr.Zero;
      }
    }

    /*! \brief  Function to open an UDP connections to an IO-Link master.
          \param[in]  IpAddress_p  destination IP address
          \param[in]  u16Port_p  destination port number
          \retval    true if connection is established
          \retval    false if a problem occured
          */
    public bool OpenUDP(IPAddress IpAddress_p, UInt16 u16Port_p)
    {
      bool fSuccess;
      Ping coPing = new Ping();
      PingReply coPingReply;

      // Any previous connection is closed first. A failed open therefore leaves this object with
      // no connection, not with the old one.
      Close();

      // Ping.Send waits up to its default timeout of 5 seconds and throws for a null address. A
      // master that does not answer ICMP echo cannot be opened this way, even if UDP would reach
      // it.
      coPingReply = coPing.Send(IpAddress_p);

      if (coPingReply.Status == IPStatus.Success)
      {
        // The address goes to the native open as ANSI text from IPAddress.ToString.
        pvHandle = IOLM_SMI_pvOpenUdp(IpAddress_p.ToString(), u16Port_p);
        // The native open returns IntPtr.Zero on failure, which also leaves the object closed.
        fSuccess = (pvHandle == IntPtr.Zero) ? false : true;
      }
      else
      {
        fSuccess = false;
      }

      return fSuccess;
    }

    /*! \brief  Function to open an TCP connection to an IO-Link master.
          \param[in]  IpAddress_p  destination IP address
          \param[in]  u16Port_p  destination port number
          \retval    true if connection is established
          \retval    false if a problem occured
          */
    public bool OpenTCP(IPAddress IpAddress_p, UInt16 u16Port_p)
    {
      bool fSuccess;
      Ping coPing = new Ping();
      PingReply coPingReply;

      // Same sequence as OpenUDP: close the old connection, ping, then open. A failed ping leaves
      // pvHandle at IntPtr.Zero.
      Close();

      coPingReply = coPing.Send(IpAddress_p);

      if (coPingReply.Status == IPStatus.Success)
      {
        // The native TCP open takes the address as ANSI text, as in OpenUDP.
        pvHandle = IOLM_SMI_pvOpenTcp(IpAddress_p.ToString(), u16Port_p);
        fSuccess = (pvHandle == IntPtr.Zero) ? false : true;
      }
      else
      {
        fSuccess = false;
      }

      return fSuccess;
    }

    /*! \brief  Function to open an USB connection to an IO-Link master.
          \param[in]  szInterfaceAddr_p  name of the USB interface
          \retval    true if connection is established
          \retval    false if a problem occured
          */
    public bool OpenUSB(String szInterfaceAddr_p)
    {
      bool fSuccess;

      // No ping here: the interface name goes straight to the native open as an ANSI string.
      Close();

      pvHandle = IOLM_SMI_pvOpenUSB(szInterfaceAddr_p);
      // IntPtr.Zero from the native open means failure and leaves the object closed.
      fSuccess = (pvHandle == IntPtr.Zero) ? false : true;

      return fSuccess;
    }

    /*! \brief  Function to search for available COM ports
          \retval number of all possible com ports
          */
    public uint EnumerateComPorts()
    {
      return IOLM_SMI_u32EnumerateComPorts();
    }

    /*! \brief  Function to retrieve the name of a COM port for the given index
          \param[in]  u32Index_p - index of the com port
          \retval com port name or empty string
          */
    public string GetComPortByIndex(uint u32Index_p)
    {
      // Per the native docs, an invalid index gives an empty string rather than an error code.
      return IOLM_SMI_pszGetComPortByIndex(u32Index_p);
    }

    /*! \brief Function for reading master identification.
           \param[out] coMasterIdent_p  Master identification
           \retval    #IOL_NO_ERROR  on success
           \retval    #IOL_E_UNEXPECTED_VALUE  if any value out of range occurs
           \retval    #IOL_E_CONNECTION_ESTABLISHMENT  if no connection to master can be established
           \retval    #IOL_E_NO_ANSWER  if error occurs during transmission
           \retval    #IOL_E_NO_COMM_STATE  if COMM state is not achieved
           \retval    #IOL_E_TIMEOUT  if timeout occurs during transmission
                */
    public IOL_EErrorType MasterIdentification(out ArgBlock coMasterIdent_p)
    {
      // Reply capacity of 256 octets, passed as u16ArgBlockLengthMax. The request length stays 0.
      UInt16 u16Length = 256;
      IntPtr arg = Marshal.AllocHGlobal(u16Length);
      Byte[] au8argBlockBytes;

      IOLM_SMI_SArgBlockParam psuArgBlock_p = new IOLM_SMI_SArgBlockParam();
      psuArgBlock_p.pu8ArgBlock = arg;
      psuArgBlock_p.u16ArgBlockLengthMax = u16Length;

      IOL_EErrorType eResult = IOLM_SMI_eMasterIdentification(pvHandle, ref psuArgBlock_p);
      // Null for every result other than IOL_NO_ERROR, so callers must check the result before
      // using the ArgBlock.
      coMasterIdent_p = null;
      if (eResult == IOL_EErrorType.IOL_NO_ERROR)
      {
        au8argBlockBytes = new byte[psuArgBlock_p.u16ArgBlockLength];
        // Copies exactly the reply length the native call wrote back, not the 256 octets
        // allocated.
        Marshal.Copy(arg, au8argBlockBytes, 0, psuArgBlock_p.u16ArgBlockLength);
        coMasterIdent_p = ArgBlock.FromBytes(au8argBlockBytes);
      }

      // free allocated memory
      Marshal.FreeHGlobal(arg);

      return eResult;
    }




    /*! \brief Function for performing IO-Link Read/Write Service.
           \param[in]  u8Intance_p  Object Dictionary instance
           \param[in]  eService_p  octet description see \ref IOLM_SMI_EServiceID
           \param[in]  coArgSend_p  argument block to send
           \param[out] coArgReceive_p  received arg block
           \param[in]  u32Timeout_p  Timeout in ms for each IoLink interface request
           \retval    #IOL_NO_ERROR  on success
           \retval    #IOL_E_INVALID_PARAMETER  if invalid parameters are specified
           \retval    #IOL_E_CONNECTION_ESTABLISHMENT  if no connection to master can be established
           \retval    #IOL_E_NO_ANSWER  if error occurs during transmission
           \retval    #IOL_E_TOO_MANY_EVENTS  if number of events exceeds the buffer of argument block
           \retval    #IOL_E_TIMEOUT  if timeout occurs during transmission
           \retval    #IOL_E_NO_COMM_STATE  if COMM state is not achieved
           \retval    #IOL_E_PORT_CONFIG_STATE  in case of a wrong port configuration state
           */
    public IOL_EErrorType ReadWriteService(int u8Intance_p, IOLM_SMI_EServiceID eService_p, ArgBlock coArgSend_p, out ArgBlock coArgReceive_p, UInt32 u32Timeout_p)
    {
      Byte[] au8argBlockBytes = null;
      IntPtr arg = new IntPtr(0);

      // The same 2100 octets carry the request and then the reply, so a request must not be longer
      // than 2100 octets.
      Int32 i32Length = 2100; // max IOL length

      // allocate memory
      arg = Marshal.AllocHGlobal(i32Length);

      // A null request is sent with length 0, for services that only read.
      if (coArgSend_p != null)
      {
        au8argBlockBytes = coArgSend_p.GetByteArray();
        Marshal.Copy(au8argBlockBytes, 0, arg, au8argBlockBytes.Length);
      }

      IOLM_SMI_SArgBlockParam psuArgBlock_p = new IOLM_SMI_SArgBlockParam();
      psuArgBlock_p.pu8ArgBlock = arg;
      psuArgBlock_p.u16ArgBlockLength = (UInt16)((au8argBlockBytes != null) ? au8argBlockBytes.Length : 0);
      psuArgBlock_p.u16ArgBlockLengthMax = (UInt16)i32Length;

      // u8Intance_p and eService_p are cut to their low octet: 257 becomes 1. IOLM_SMI_EServiceID
      // has no named values, so callers pass cast numbers.
      IOL_EErrorType eResult = IOLM_SMI_eReadWriteService(pvHandle, (byte)u8Intance_p, (byte)eService_p, ref psuArgBlock_p, u32Timeout_p);
      // Null whenever the result is not IOL_NO_ERROR.
      coArgReceive_p = null;
      if (eResult == IOL_EErrorType.IOL_NO_ERROR)
      {
        au8argBlockBytes = new byte[psuArgBlock_p.u16ArgBlockLength];
        Marshal.Copy(arg, au8argBlockBytes, 0, psuArgBlock_p.u16ArgBlockLength);
        // The reply is parsed with ArgBlock.FromBytes, whatever service was called.
        coArgReceive_p = ArgBlock.FromBytes(au8argBlockBytes);
      }

      // free allocated memory
      Marshal.FreeHGlobal(arg);

      return eResult;
    }

    /*! \brief Function for writing the the port configuration
           \param[in]  u8Port_p  port number
           \param[in]  coPortConfig_p  argument block with port config (see \ref PortConfig, \ref GatewayMasterIdent)
           \retval    #IOL_NO_ERROR  on success
           \retval    #IOL_E_UNEXPECTED_VALUE  if any value out of range occurs
           \retval    #IOL_E_CONNECTION_ESTABLISHMENT  if no connection to master can be established
           \retval    #IOL_E_NO_ANSWER  if error occurs during transmission
           \retval    #IOL_E_TIMEOUT  if timeout occurs during transmission
           \retval    #IOL_E_NO_COMM_STATE  if COMM state is not achieved
           \retval    #IOL_E_WRONG_DEVICE  if device id does not match
           \retval    #IOL_E_TOO_MANY_EVENTS  if number of events exceeds the buffer of argument block
           \retval    #IOL_E_TOO_MANY_EVENTS  if number of events exceeds the buffer of argument block
           \retval    #IOL_E_PORT_CONFIG_STATE  in case of a wrong port configuration state
           \retval    #IOL_E_VALIDATION_BACKUP  in case of a Validation and Backup incompliance
           */
    public IOL_EErrorType PortConfiguration(int u8Port_p, ArgBlock coPortConfig_p)
    {
      Byte[] au8argBlockBytes;

      // A null coPortConfig_p throws NullReferenceException here, before any memory is allocated.
      au8argBlockBytes = coPortConfig_p.GetByteArray();

      // allocate memory
      IntPtr arg = Marshal.AllocHGlobal(au8argBlockBytes.Length);
      IOLM_SMI_SArgBlockParam psuArgBlock_p = new IOLM_SMI_SArgBlockParam();
      Marshal.Copy(au8argBlockBytes, 0, arg, au8argBlockBytes.Length);
      psuArgBlock_p.pu8ArgBlock = arg;
      psuArgBlock_p.u16ArgBlockLength = (UInt16)au8argBlockBytes.Length;
      //maximum =  actual length
      psuArgBlock_p.u16ArgBlockLengthMax = psuArgBlock_p.u16ArgBlockLength;

      // The native call gets exactly the request and no room beyond it. Nothing is read back.
      IOL_EErrorType eResult = IOLM_SMI_ePortConfiguration(pvHandle, (byte)u8Port_p, ref psuArgBlock_p);

      // free allocated memory
      Marshal.FreeHGlobal(arg);

      return eResult;
    }

    /*! \brief Function for reading back the the port configuration
           \param[in]  u8Port_p  port number
           \param[out] coPortConfig_p  argument block with port config (see \ref PortConfig)
           \param[in]  eExpectedArgBlockId_p  expected arg block type (see #IOLM_SMI_EArgBlockID)
           \retval    #IOL_NO_ERROR  on success
           \retval    #IOL_E_UNEXPECTED_VALUE  if any value out of range occurs
           \retval    #IOL_E_CONNECTION_ESTABLISHMENT  if no connection to master can be established
           \retval    #IOL_E_NO_ANSWER  if error occurs during transmission
           \retval    #IOL_E_NO_COMM_STATE  if COMM state is not achieved
           \retval    #IOL_E_TIMEOUT  if timeout occurs during transmission
                */
    public IOL_EErrorType ReadbackPortConfiguration(int u8Port_p, out ArgBlock coPortConfig_p, IOLM_SMI_EArgBlockID eExpectedArgBlockId_p)
    {
      // 256 octets for the reply. The request itself is empty (length 0).
      UInt16 u16Length = 256;
      IntPtr arg = Marshal.AllocHGlobal(u16Length);
      Byte[] au8argBlockBytes;
      IOLM_SMI_SArgBlockParam psuArgBlock_p = new IOLM_SMI_SArgBlockParam();

      psuArgBlock_p.pu8ArgBlock = arg;
      psuArgBlock_p.u16ArgBlockLength = 0;
      psuArgBlock_p.u16ArgBlockLengthMax = u16Length;

      // The expected ArgBlock ID goes through HelperFuntions.Endian16, because
      // IOLM_SMI_SArgBlockParam carries it in big-endian order.
      psuArgBlock_p.u16ExpRefArgBlockId = HelperFuntions.Endian16((UInt16)eExpectedArgBlockId_p);

      IOL_EErrorType eResult = IOLM_SMI_eReadbackPortConfiguration(pvHandle, (byte)u8Port_p, ref psuArgBlock_p);
      coPortConfig_p = null;
      if (eResult == IOL_EErrorType.IOL_NO_ERROR)
      {
        au8argBlockBytes = new byte[psuArgBlock_p.u16ArgBlockLength];
        Marshal.Copy(arg, au8argBlockBytes, 0, psuArgBlock_p.u16ArgBlockLength);
        // Parsed with ArgBlock.FromBytes. ReadbackWPortConfiguration calls the same native service
        // but parses with FromBytesV113.
        coPortConfig_p = ArgBlock.FromBytes(au8argBlockBytes);
      }

      // free allocated memory
      Marshal.FreeHGlobal(arg);

      return eResult;
    }

    /*! \brief Function for readback the the port configuration for IO-Link V1.1
           \param[in]  u8Port_p  port number
           \param[out] coPortConfig_p  argument block with port config (see \ref PortConfig)
           \retval    #IOL_NO_ERROR  on success
           \retval    #IOL_E_UNEXPECTED_VALUE  if any value out of range occurs
           \retval    #IOL_E_CONNECTION_ESTABLISHMENT  if no connection to master can be established
           \retval    #IOL_E_NO_ANSWER  if error occurs during transmission
           \retval    #IOL_E_NO_COMM_STATE  if COMM state is not achieved
           \retval    #IOL_E_TIMEOUT  if timeout occurs during transmission
                */
    public IOL_EErrorType ReadbackWPortConfiguration(int u8Port_p, out ArgBlock coPortConfig_p)
    {
      UInt16 u16Length = 256;
      IntPtr arg = Marshal.AllocHGlobal(u16Length);
      Byte[] au8argBlockBytes;
      IOLM_SMI_SArgBlockParam psuArgBlock_p = new IOLM_SMI_SArgBlockParam();

      psuArgBlock_p.pu8ArgBlock = arg;
      psuArgBlock_p.u16ArgBlockLength = 0;
      psuArgBlock_p.u16ArgBlockLengthMax = u16Length;

      // Always asks for IOLM_SMI_ARGBLOCK_ID_GW_PORT_CONFIG, whatever the port.
      psuArgBlock_p.u16ExpRefArgBlockId = HelperFuntions.Endian16((UInt16)IOLM_SMI_EArgBlockID.IOLM_SMI_ARGBLOCK_ID_GW_PORT_CONFIG);

      IOL_EErrorType eResult = IOLM_SMI_eReadbackPortConfiguration(pvHandle, (byte)u8Port_p, ref psuArgBlock_p);
      coPortConfig_p = null;
      if (eResult == IOL_EErrorType.IOL_NO_ERROR)
      {
        au8argBlockBytes = new byte[psuArgBlock_p.u16ArgBlockLength];
        Marshal.Copy(arg, au8argBlockBytes, 0, psuArgBlock_p.u16ArgBlockLength);
        // The parser is chosen to go with the ID requested above. Keep the two together when
        // changing either.
        coPortConfig_p = ArgBlock.FromBytesV113(au8argBlockBytes);
      }

      // free allocated memory
      Marshal.FreeHGlobal(arg);

      return eResult;
    }


    /// <summary>
    /// The request and the reply share one buffer sized to the request.
    /// </summary>
    public IOL_EErrorType FSMasterAccess(int u8Port_p, ArgBlock coFSMasterAccess_p, out ArgBlock coFSCPAuthenticity_p)
    {

      Byte[] au8argBlockBytes;

      // A null coFSMasterAccess_p throws NullReferenceException here.
      au8argBlockBytes = coFSMasterAccess_p.GetByteArray();

      // allocate memory
      IntPtr arg = Marshal.AllocHGlobal(au8argBlockBytes.Length);
      IOLM_SMI_SArgBlockParam psuArgBlock_p = new IOLM_SMI_SArgBlockParam();
      Marshal.Copy(au8argBlockBytes, 0, arg, au8argBlockBytes.Length);
      psuArgBlock_p.pu8ArgBlock = arg;
      psuArgBlock_p.u16ArgBlockLength = (UInt16)au8argBlockBytes.Length;
      //maximum =  actual length
      psuArgBlock_p.u16ArgBlockLengthMax = psuArgBlock_p.u16ArgBlockLength;

      // The reply is read back from the request buffer, whose capacity equals the request length,
      // so the reply cannot be longer than the request.
      IOL_EErrorType eResult = IOLM_SMI_eFSMasterAccess(pvHandle, ref psuArgBlock_p);

      // Null whenever the result is not IOL_NO_ERROR.
      coFSCPAuthenticity_p = null;
      if (eResult == IOL_EErrorType.IOL_NO_ERROR)
      {
        au8argBlockBytes = new byte[psuArgBlock_p.u16ArgBlockLength];
        Marshal.Copy(arg, au8argBlockBytes, 0, psuArgBlock_p.u16ArgBlockLength);
        coFSCPAuthenticity_p = ArgBlock.FromBytes(au8argBlockBytes);
      }
      // free allocated memory
      Marshal.FreeHGlobal(arg);

      return eResult;
    }

    /*! \brief Function for retrieving port status
           \param[in]  u8Port_p  port number
           \param[out] coPortStatus_p  argument block with port status
           \param[in]  eExpectedArgBlockId_p  expected arg block type (see #IOLM_SMI_EArgBlockID)
           \retval    #IOL_NO_ERROR  on success
           \retval    #IOL_E_UNEXPECTED_VALUE  if any value out of range occurs
           \retval    #IOL_E_CONNECTION_ESTABLISHMENT  if no connection to master can be established
           \retval    #IOL_E_NO_ANSWER  if error occurs during transmission
           \retval    #IOL_E_TIMEOUT  if timeout occurs during transmission
           \retval    #IOL_E_NO_COMM_STATE  if COMM state is not achieved
           \retval    #IOL_E_WRONG_DEVICE  if device id does not match
           \retval    #IOL_E_TOO_MANY_EVENTS  if number of events exceeds the buffer of argument block
            */
    public IOL_EErrorType PortStatus(int u8Port_p, out ArgBlock coPortStatus_p, IOLM_SMI_EArgBlockID eExpectedArgBlockId_p)
    {
      // 256 octets for the reply. The request is empty and only u16ExpRefArgBlockId tells the
      // native side what to return.
      UInt16 u16Length = 256;
      IntPtr arg = Marshal.AllocHGlobal(u16Length);
      Byte[] au8argBlockBytes;
      IOLM_SMI_SArgBlockParam psuArgBlock_p = new IOLM_SMI_SArgBlockParam();

      psuArgBlock_p.pu8ArgBlock = arg;
      psuArgBlock_p.u16ArgBlockLength = 0;
      psuArgBlock_p.u16ArgBlockLengthMax = u16Length;

      // Byte-swapped through HelperFuntions.Endian16 into the big-endian order the struct field
      // expects.
      psuArgBlock_p.u16ExpRefArgBlockId = HelperFuntions.Endian16((UInt16)eExpectedArgBlockId_p);

      IOL_EErrorType eResult = IOLM_SMI_ePortStatus(pvHandle, (byte)u8Port_p, ref psuArgBlock_p);
      // Null on every result other than IOL_NO_ERROR.
      coPortStatus_p = null;
      if (eResult == IOL_EErrorType.IOL_NO_ERROR)
      {
        au8argBlockBytes = new byte[psuArgBlock_p.u16ArgBlockLength];
        Marshal.Copy(arg, au8argBlockBytes, 0, psuArgBlock_p.u16ArgBlockLength);
        coPortStatus_p = ArgBlock.FromBytes(au8argBlockBytes);
      }
      Marshal.FreeHGlobal(arg);

      return eResult;
    }

    /*! \brief Function for reading port status for IO-Link V1.1
           \param[in]  u32Port_p  port number
           \param[out] coWPortStatus_p  argument block with port status
           \retval #IOL_NO_ERROR  on success
           \retval #IOL_E_UNEXPECTED_VALUE  if any value out of range occurs
           \retval #IOL_E_CONNECTION_ESTABLISHMENT  if no connection to master can be established
           \retval #IOL_E_NO_ANSWER  if error occurs during transmission
           \retval #IOL_E_TIMEOUT  if timeout occurs during transmission
           \retval #IOL_E_NO_COMM_STATE  if COMM state is not achieved
           \retval #IOL_E_WRONG_DEVICE  if device id does not match
           \retval #IOL_E_TOO_MANY_EVENTS  if number of events exceeds the buffer of argument block
            */
    public IOL_EErrorType WPortStatus(int u32Port_p, out ArgBlock coWPortStatus_p)
    {
      UInt16 u16Length = 256;
      IntPtr arg = Marshal.AllocHGlobal(u16Length);
      Byte[] au8argBlockBytes;
      IOLM_SMI_SArgBlockParam psuArgBlock_p = new IOLM_SMI_SArgBlockParam();

      psuArgBlock_p.pu8ArgBlock = arg;
      psuArgBlock_p.u16ArgBlockLength = 0;
      psuArgBlock_p.u16ArgBlockLengthMax = u16Length;

      // Always asks for IOLM_SMI_ARGBLOCK_ID_GW_PORT_STATUS. The reply is therefore parsed with
      // FromBytesV113 below; keep the ID and the parser together.
      psuArgBlock_p.u16ExpRefArgBlockId = HelperFuntions.Endian16((UInt16)IOLM_SMI_EArgBlockID.IOLM_SMI_ARGBLOCK_ID_GW_PORT_STATUS);

      // u32Port_p is cut to a byte: 256 becomes port 0.
      IOL_EErrorType eResult = IOLM_SMI_ePortStatus(pvHandle, (byte)u32Port_p, ref psuArgBlock_p);
      coWPortStatus_p = null;
      if (eResult == IOL_EErrorType.IOL_NO_ERROR)
      {
        au8argBlockBytes = new byte[psuArgBlock_p.u16ArgBlockLength];
        Marshal.Copy(arg, au8argBlockBytes, 0, psuArgBlock_p.u16ArgBlockLength);
        coWPortStatus_p = ArgBlock.FromBytesV113(au8argBlockBytes);
      }

      // free allocated memory
      Marshal.FreeHGlobal(arg);
      return eResult;
    }

    /// <summary>
    /// Write only: the capacity equals the request length and nothing is read back.
    /// </summary>
    public IOL_EErrorType DeviceWrite(int u8Port_p, ArgBlock coOnRequest_p)
    {
      Byte[] au8argBlockBytes;

      // A null coOnRequest_p throws NullReferenceException here.
      au8argBlockBytes = coOnRequest_p.GetByteArray();

      // allocate memory
      IntPtr arg = Marshal.AllocHGlobal(au8argBlockBytes.Length);
      IOLM_SMI_SArgBlockParam psuArgBlock_p = new IOLM_SMI_SArgBlockParam();
      Marshal.Copy(au8argBlockBytes, 0, arg, au8argBlockBytes.Length);

      psuArgBlock_p.pu8ArgBlock = arg;
      psuArgBlock_p.u16ArgBlockLength = (UInt16)au8argBlockBytes.Length;
      psuArgBlock_p.u16ArgBlockLengthMax = psuArgBlock_p.u16ArgBlockLength;

      IOL_EErrorType eResult = IOLM_SMI_eDeviceWrite(pvHandle, (byte)u8Port_p, ref psuArgBlock_p);

      Marshal.FreeHGlobal(arg);

      return eResult;
    }

    /// <summary>
    /// The request and the reply share one 250-octet buffer.
    /// </summary>
    public IOL_EErrorType DeviceRead(int u8Port_p, ArgBlock coOnRequest_p, out ArgBlock coOnRequestRx_p)
    {
      Byte[] au8argBlockBytes;

      // A null coOnRequest_p throws NullReferenceException here, before the allocation.
      au8argBlockBytes = coOnRequest_p.GetByteArray();

      // allocate memory
      IntPtr arg = Marshal.AllocHGlobal(250);
      IOLM_SMI_SArgBlockParam psuArgBlock_p = new IOLM_SMI_SArgBlockParam();
      // The request is copied into the 250-octet buffer, so it must not be longer than 250 octets.
      // The same buffer then takes a reply of up to 250 octets.
      Marshal.Copy(au8argBlockBytes, 0, arg, au8argBlockBytes.Length);

      psuArgBlock_p.pu8ArgBlock = arg;
      psuArgBlock_p.u16ArgBlockLength = (UInt16)au8argBlockBytes.Length;
      psuArgBlock_p.u16ArgBlockLengthMax = 250;

      IOL_EErrorType eResult = IOLM_SMI_eDeviceRead(pvHandle, (byte)u8Port_p, ref psuArgBlock_p);
      // Null whenever the result is not IOL_NO_ERROR.
      coOnRequestRx_p = null; ;
      if (eResult == IOL_EErrorType.IOL_NO_ERROR)
      {
        au8argBlockBytes = new byte[psuArgBlock_p.u16ArgBlockLength];
        Marshal.Copy(arg, au8argBlockBytes, 0, psuArgBlock_p.u16ArgBlockLength);
        coOnRequestRx_p = ArgBlock.FromBytes(au8argBlockBytes);
      }

      // free allocated memory
      Marshal.FreeHGlobal(arg);

      return eResult;
    }

    /*! \brief Function for backing up all ISDUs stored in Parameter Server
           \param[in]  u8Port_p  port number
           \param[in,out] pu8ArgBlock_p  pointer to argument block. The source pointer can be NULL, 
           and may later be used as Restore buffer
           \retval    #IOL_NO_ERROR  on success
           \retval    #IOL_E_UNEXPECTED_VALUE  if any value out of range occurs
           \retval    #IOL_E_CONNECTION_ESTABLISHMENT  if no connection to master can be established
           \retval    #IOL_E_NO_ANSWER  if error occurs during transmission
           \retval    #IOL_E_TIMEOUT  if timeout occurs during transmission
           \retval    #IOL_E_NO_COMM_STATE  if COMM state is not achieved
           \retval    #IOL_E_WRONG_EVENT_AVAILABLE_STATE   IO-Link event service without event status
           */
    public IOL_EErrorType DSBackupToParServ(int u8Port_p, out byte[] pu8ArgBlock_p)
    {
      // 2064 octets for the backup. The request is empty.
      UInt16 u16Length = 2064;
      IntPtr arg = Marshal.AllocHGlobal(u16Length);
      IOLM_SMI_SArgBlockParam psuArgBlock_p = new IOLM_SMI_SArgBlockParam();

      psuArgBlock_p.pu8ArgBlock = arg;
      psuArgBlock_p.u16ArgBlockLength = 0;
      psuArgBlock_p.u16ArgBlockLengthMax = u16Length;
      IOL_EErrorType eResult = IOLM_SMI_eDSBackupToParServ(pvHandle, (byte)u8Port_p, ref psuArgBlock_p);

      // Null on failure. On success the array is the raw backup without ArgBlock parsing, in the
      // form DSRestoreFromParServ takes back.
      pu8ArgBlock_p = null;
      if (eResult == IOL_EErrorType.IOL_NO_ERROR)
      {
        pu8ArgBlock_p = new byte[psuArgBlock_p.u16ArgBlockLength];
        Marshal.Copy(arg, pu8ArgBlock_p, 0, psuArgBlock_p.u16ArgBlockLength);
      }
      // free allocated memory
      Marshal.FreeHGlobal(arg);

      return eResult;
    }

    /*! \brief Function for restoring all ISDUs from an array to Parameter Server
           \param[in]  u8Port_p  port number
           \param[in] pu8ArgBlock_p  pointer to argument block. The pointer can be NULL, if the 
           destination is not an ISDU array
           \retval    #IOL_NO_ERROR  on success
           \retval    #IOL_E_UNEXPECTED_VALUE  if any value out of range occurs
           \retval    #IOL_E_CONNECTION_ESTABLISHMENT  if no connection to master can be established
           \retval    #IOL_E_NO_ANSWER  if error occurs during transmission
           \retval    #IOL_E_TIMEOUT  if timeout occurs during transmission
           \retval    #IOL_E_NO_COMM_STATE  if COMM state is not achieved
           \retval    #IOL_E_WRONG_EVENT_AVAILABLE_STATE   IO-Link event service without event status
           */
    public IOL_EErrorType DSRestoreFromParServ(int u8Port_p, byte[] pu8ArgBlock_p)
    {
      // A null array throws NullReferenceException here, before the native call.
      IntPtr arg = Marshal.AllocHGlobal(pu8ArgBlock_p.Length);
      Marshal.Copy(pu8ArgBlock_p, 0, arg, pu8ArgBlock_p.Length);


      IOLM_SMI_SArgBlockParam psuArgBlock_p = new IOLM_SMI_SArgBlockParam();
      psuArgBlock_p.pu8ArgBlock = arg;
      // The length is cut to 16 bits: 70000 octets would be sent as 4464.
      psuArgBlock_p.u16ArgBlockLength = (UInt16)pu8ArgBlock_p.Length;
      //maximum =  actual length
      psuArgBlock_p.u16ArgBlockLengthMax = psuArgBlock_p.u16ArgBlockLength;

      IOL_EErrorType eResult = IOLM_SMI_eDSRestoreFromParServ(pvHandle, (byte)u8Port_p, ref psuArgBlock_p);

      // free allocated memory
      Marshal.FreeHGlobal(arg);

      return eResult;
    }

    /*! \brief Function for reading process data input from one or all ports
           \param[in]  u8Port_p  port number
           \param[out] coArgBlock_p  pointer to argument block (see \ref PDReadWriteIn)
           \retval    #IOL_NO_ERROR  on success, all ports read
           \retval    #IOL_E_UNEXPECTED_VALUE  if any value out of range occurs
           \retval    #IOL_E_CONNECTION_ESTABLISHMENT  if no connection to master can be established
           \retval    #IOL_E_NO_ANSWER  if error occurs during transmission
           \retval    #IOL_E_NO_COMM_STATE  if COMM state is not achieved
           \retval    #IOL_W_NO_VALUE_CHANGE  if value has not changed since last read
           \retval    #IOL_W_INVALID_CYCLIC  if data can't be updated via red channel
           */
    public IOL_EErrorType PDIn(int u8Port_p, out ArgBlock coArgBlock_p)
    {
      coArgBlock_p = null;
      Byte[] au8argBlockBytes;

      // Delegates to the byte[] overload. The ArgBlock stays null for every result other than
      // IOL_NO_ERROR.
      IOL_EErrorType eResult = PDIn(u8Port_p, out au8argBlockBytes);

      if (eResult == IOL_EErrorType.IOL_NO_ERROR)
      {
        coArgBlock_p = ArgBlock.FromBytes(au8argBlockBytes);
      }

      return eResult;
    }

    public IOL_EErrorType PDIn(int u8Port_p, out byte[] pu8ArgBlock_p)
    {
      UInt16 u16Length;
      // Only port 0 gets the 1414-octet buffer. Every other port gets 48 octets, so a single
      // port's reply must fit in 48.
      if (u8Port_p == 0)
      {
        u16Length = 1414;
      }
      else
      {
        u16Length = 48;
      }

      // allocate memory
      IntPtr arg = Marshal.AllocHGlobal(u16Length);
      IOLM_SMI_SArgBlockParam psuArgBlock_p = new IOLM_SMI_SArgBlockParam();

      psuArgBlock_p.pu8ArgBlock = arg;
      psuArgBlock_p.u16ArgBlockLength = 0;
      psuArgBlock_p.u16ArgBlockLengthMax = u16Length;

      IOL_EErrorType eResult = IOLM_SMI_ePDIn(pvHandle, (byte)u8Port_p, ref psuArgBlock_p);

      // Null on failure, and an array of exactly the reply length on success.
      pu8ArgBlock_p = null;
      if (eResult == IOL_EErrorType.IOL_NO_ERROR)
      {
        pu8ArgBlock_p = new byte[psuArgBlock_p.u16ArgBlockLength];
        Marshal.Copy(arg, pu8ArgBlock_p, 0, psuArgBlock_p.u16ArgBlockLength);
      }
      // free allocated memory
      Marshal.FreeHGlobal(arg);

      return eResult;
    }

    public IOL_EErrorType PDInOut(int u8Port_p, out ArgBlock coArgBlock_p)
    {
      coArgBlock_p = null;
      Byte[] au8argBlockBytes;

      // Delegates to the byte[] overload. The ArgBlock stays null unless the result is
      // IOL_NO_ERROR.
      IOL_EErrorType eResult = PDInOut(u8Port_p, out au8argBlockBytes);

      if (eResult == IOL_EErrorType.IOL_NO_ERROR)
      {
        coArgBlock_p = ArgBlock.FromBytes(au8argBlockBytes);
      }

      return eResult;
    }

    public IOL_EErrorType PDInOut(int u8Port_p, out byte[] pu8ArgBlock_p)
    {
      UInt16 u16Length;
      // 96 octets for any port number, port 0 included, unlike PDIn.
      u16Length = 96;

      // allocate memory
      IntPtr arg = Marshal.AllocHGlobal(u16Length);
      IOLM_SMI_SArgBlockParam psuArgBlock_p = new IOLM_SMI_SArgBlockParam();

      psuArgBlock_p.pu8ArgBlock = arg;
      psuArgBlock_p.u16ArgBlockLength = 0;
      psuArgBlock_p.u16ArgBlockLengthMax = u16Length;

      IOL_EErrorType eResult = IOLM_SMI_ePDInOut(pvHandle, (byte)u8Port_p, ref psuArgBlock_p);

      pu8ArgBlock_p = null;
      if (eResult == IOL_EErrorType.IOL_NO_ERROR)
      {
        pu8ArgBlock_p = new byte[psuArgBlock_p.u16ArgBlockLength];
        Marshal.Copy(arg, pu8ArgBlock_p, 0, psuArgBlock_p.u16ArgBlockLength);
      }
      // free allocated memory
      Marshal.FreeHGlobal(arg);

      return eResult;
    }



    public IOL_EErrorType FSPDInOut(int u8Port_p, out ArgBlock coArgBlock_p)
    {
      coArgBlock_p = null;
      Byte[] au8argBlockBytes;

      // Delegates to the byte[] overload and parses with ArgBlock.FromBytes only on IOL_NO_ERROR.
      IOL_EErrorType eResult = FSPDInOut(u8Port_p, out au8argBlockBytes);

      if (eResult == IOL_EErrorType.IOL_NO_ERROR)
      {
        coArgBlock_p = ArgBlock.FromBytes(au8argBlockBytes);
      }

      return eResult;
    }

    public IOL_EErrorType FSPDInOut(int u8Port_p, out byte[] pu8ArgBlock_p)
    {
      UInt16 u16Length;
      // Same 96-octet reply buffer as PDInOut, for any port.
      u16Length = 96;

      // allocate memory
      IntPtr arg = Marshal.AllocHGlobal(u16Length);
      IOLM_SMI_SArgBlockParam psuArgBlock_p = new IOLM_SMI_SArgBlockParam();

      psuArgBlock_p.pu8ArgBlock = arg;
      psuArgBlock_p.u16ArgBlockLength = 0;
      psuArgBlock_p.u16ArgBlockLengthMax = u16Length;

      IOL_EErrorType eResult = IOLM_SMI_eFSPDInOut(pvHandle, (byte)u8Port_p, ref psuArgBlock_p);

      pu8ArgBlock_p = null;
      if (eResult == IOL_EErrorType.IOL_NO_ERROR)
      {
        pu8ArgBlock_p = new byte[psuArgBlock_p.u16ArgBlockLength];
        Marshal.Copy(arg, pu8ArgBlock_p, 0, psuArgBlock_p.u16ArgBlockLength);
      }
      // free allocated memory
      Marshal.FreeHGlobal(arg);

      return eResult;
    }




    /*! \brief Function for writing process data output
           \param[in]  u8Port_p  port number or all ports
           \param[out] pu8ArgBlock_p  pointer to argument block
           \retval    #IOL_NO_ERROR  on success, all ports written
           \retval    #IOL_E_UNEXPECTED_VALUE  if any value out of range occurs
           \retval    #IOL_E_CONNECTION_ESTABLISHMENT  if no connection to master can be established
           \retval    #IOL_E_NO_ANSWER  if error occurs during transmission
           \retval    #IOL_E_NO_COMM_STATE  if COMM state is not achieved
           \retval    #IOL_W_INVALID_CYCLIC  if data can't be updated via red channel
           */
    public IOL_EErrorType PDOut(int u8Port_p, byte[] pu8ArgBlock_p)
    {
      // A null array throws NullReferenceException here, before the native call.
      IntPtr arg = Marshal.AllocHGlobal(pu8ArgBlock_p.Length);
      Marshal.Copy(pu8ArgBlock_p, 0, arg, pu8ArgBlock_p.Length);
      IOLM_SMI_SArgBlockParam psuArgBlock_p = new IOLM_SMI_SArgBlockParam();

      psuArgBlock_p.pu8ArgBlock = arg;
      // The length is cut to 16 bits, as in DSRestoreFromParServ.
      psuArgBlock_p.u16ArgBlockLength = (UInt16)pu8ArgBlock_p.Length;
      //maximum =  actual length
      psuArgBlock_p.u16ArgBlockLengthMax = psuArgBlock_p.u16ArgBlockLength;

      // Write only: no reply is copied back, whatever the result.
      IOL_EErrorType eResult = IOLM_SMI_ePDOut(pvHandle, (byte)u8Port_p, ref psuArgBlock_p);

      // free allocated memory
      Marshal.FreeHGlobal(arg);

      return eResult;
    }

    /*! \brief Function for writing process data output
           \param[in]  u8Port_p  port number or all ports
           \param[out] coArgBlock_p  argument block
           \retval    #IOL_NO_ERROR  on success, all ports written
           \retval    #IOL_E_UNEXPECTED_VALUE  if any value out of range occurs
           \retval    #IOL_E_CONNECTION_ESTABLISHMENT  if no connection to master can be established
           \retval    #IOL_E_NO_ANSWER  if error occurs during transmission
           \retval    #IOL_E_NO_COMM_STATE  if COMM state is not achieved
           \retval    #IOL_W_INVALID_CYCLIC  if data can't be updated via red channel
           */
    public IOL_EErrorType PDOut(int u8Port_p, ArgBlock coArgBlock_p)
    {
      // A null ArgBlock throws NullReferenceException before any allocation.
      return PDOut(u8Port_p, coArgBlock_p.GetByteArray());
    }

    /*! \brief Function for reading process data input from one or all ports
           \param[in]  u8Port_p  port number or all ports
           \param[out] coArgBlock_p  pointer to argument block (see \ref PDReadWriteIn)
           \retval    #IOL_NO_ERROR  on success, all ports read
           \retval    #IOL_E_UNEXPECTED_VALUE  if any value out of range occurs
           \retval    #IOL_E_CONNECTION_ESTABLISHMENT  if no connection to master can be established
           \retval    #IOL_E_NO_ANSWER  if error occurs during transmission
           \retval    #IOL_E_NO_COMM_STATE  if COMM state is not achieved
           \retval    #IOL_W_NO_VALUE_CHANGE  if value has not changed since last read
           \retval    #IOL_W_INVALID_CYCLIC  if data can't be updated via red channel
           */
    public IOL_EErrorType PDInIQ(int u8Port_p, out ArgBlock coArgBlock_p)
    {
      coArgBlock_p = null;
      Byte[] au8argBlockBytes;

      // Delegates to the byte[] overload. The ArgBlock stays null unless the result is
      // IOL_NO_ERROR.
      IOL_EErrorType eResult = PDInIQ(u8Port_p, out au8argBlockBytes);

      if (eResult == IOL_EErrorType.IOL_NO_ERROR)
      {
        coArgBlock_p = ArgBlock.FromBytes(au8argBlockBytes);
      }

      return eResult;
    }

    public IOL_EErrorType PDInIQ(int u8Port_p, out byte[] pu8ArgBlock_p)
    {
      // 48 octets for every port, port 0 included, unlike PDIn.
      UInt16 u16Length = 48;

      // allocate memory
      IntPtr arg = Marshal.AllocHGlobal(u16Length);
      IOLM_SMI_SArgBlockParam psuArgBlock_p = new IOLM_SMI_SArgBlockParam();

      psuArgBlock_p.pu8ArgBlock = arg;
      psuArgBlock_p.u16ArgBlockLength = 0;
      psuArgBlock_p.u16ArgBlockLengthMax = u16Length;

      IOL_EErrorType eResult = IOLM_SMI_ePDInIQ(pvHandle, (byte)u8Port_p, ref psuArgBlock_p);

      pu8ArgBlock_p = null;
      if (eResult == IOL_EErrorType.IOL_NO_ERROR)
      {
        pu8ArgBlock_p = new byte[psuArgBlock_p.u16ArgBlockLength];
        Marshal.Copy(arg, pu8ArgBlock_p, 0, psuArgBlock_p.u16ArgBlockLength);
      }
      // free allocated memory
      Marshal.FreeHGlobal(arg);

      return eResult;
    }

    /*! \brief Function for writing process data output
           \param[in]  u8Port_p  port number or all ports
           \param[out] pu8ArgBlock_p  pointer to argument block
           \retval    #IOL_NO_ERROR  on success, all ports written
           \retval    #IOL_E_UNEXPECTED_VALUE  if any value out of range occurs
           \retval    #IOL_E_CONNECTION_ESTABLISHMENT  if no connection to master can be established
           \retval    #IOL_E_NO_ANSWER  if error occurs during transmission
           \retval    #IOL_E_NO_COMM_STATE  if COMM state is not achieved
           \retval    #IOL_W_INVALID_CYCLIC  if data can't be updated via red channel
           */
    public IOL_EErrorType PDOutIQ(int u8Port_p, byte[] pu8ArgBlock_p)
    {
      // A null array throws NullReferenceException here. The capacity passed equals the request
      // length.
      IntPtr arg = Marshal.AllocHGlobal(pu8ArgBlock_p.Length);
      Marshal.Copy(pu8ArgBlock_p, 0, arg, pu8ArgBlock_p.Length);
      IOLM_SMI_SArgBlockParam psuArgBlock_p = new IOLM_SMI_SArgBlockParam();

      psuArgBlock_p.pu8ArgBlock = arg;
      psuArgBlock_p.u16ArgBlockLength = (UInt16)pu8ArgBlock_p.Length;
      //maximum =  actual length
      psuArgBlock_p.u16ArgBlockLengthMax = psuArgBlock_p.u16ArgBlockLength;

      IOL_EErrorType eResult = IOLM_SMI_ePDOutIQ(pvHandle, (byte)u8Port_p, ref psuArgBlock_p);

      // free allocated memory
      Marshal.FreeHGlobal(arg);

      return eResult;
    }

    /*! \brief Function for writing process data output
           \param[in]  u8Port_p  port number or all ports
           \param[out] coArgBlock_p  argument block
           \retval    #IOL_NO_ERROR  on success, all ports written
           \retval    #IOL_E_UNEXPECTED_VALUE  if any value out of range occurs
           \retval    #IOL_E_CONNECTION_ESTABLISHMENT  if no connection to master can be established
           \retval    #IOL_E_NO_ANSWER  if error occurs during transmission
           \retval    #IOL_E_NO_COMM_STATE  if COMM state is not achieved
           \retval    #IOL_W_INVALID_CYCLIC  if data can't be updated via red channel
           */
    public IOL_EErrorType PDOutIQ(int u8Port_p, ArgBlock coArgBlock_p)
    {
      // A null ArgBlock throws NullReferenceException before any allocation.
      return PDOutIQ(u8Port_p, coArgBlock_p.GetByteArray());
    }

    /*! \brief Function for reading process data input from one or all ports in FallBack mode
           \param[in]  u8Port_p  port number, only one port valid
           \param[out] coArgBlock_p  pointer to argument block (see \ref PDReadWriteIn)
           \retval    #IOL_NO_ERROR  on success, all ports read
           \retval    #IOL_E_UNEXPECTED_VALUE  if any value out of range occurs
           \retval    #IOL_E_CONNECTION_ESTABLISHMENT  if no connection to master can be established
           \retval    #IOL_E_NO_ANSWER  if error occurs during transmission
           \retval    #IOL_E_NO_COMM_STATE  if COMM state is not achieved
           \retval    #IOL_W_NO_VALUE_CHANGE  if value has not changed since last read
           \retval    #IOL_W_INVALID_CYCLIC  if data can't be updated via red channel
           */
    public IOL_EErrorType FSPDIn(int u8Port_p, out ArgBlock coArgBlock_p)
    {
      coArgBlock_p = null;
      Byte[] au8argBlockBytes;

      // Delegates to the byte[] overload. The ArgBlock stays null unless the result is
      // IOL_NO_ERROR.
      IOL_EErrorType eResult = FSPDIn(u8Port_p, out au8argBlockBytes);

      if (eResult == IOL_EErrorType.IOL_NO_ERROR)
      {
        coArgBlock_p = ArgBlock.FromBytes(au8argBlockBytes);
      }

      return eResult;
    }

    public IOL_EErrorType FSPDIn(int u8Port_p, out byte[] pu8ArgBlock_p)
    {
      // 48 octets for the reply. The native docs allow only one port here, not all ports.
      UInt16 u16Length = 48;

      // allocate memory
      IntPtr arg = Marshal.AllocHGlobal(u16Length);
      IOLM_SMI_SArgBlockParam psuArgBlock_p = new IOLM_SMI_SArgBlockParam();

      psuArgBlock_p.pu8ArgBlock = arg;
      psuArgBlock_p.u16ArgBlockLength = 0;
      psuArgBlock_p.u16ArgBlockLengthMax = u16Length;

      IOL_EErrorType eResult = IOLM_SMI_eFSPDIn(pvHandle, (byte)u8Port_p, ref psuArgBlock_p);

      pu8ArgBlock_p = null;
      if (eResult == IOL_EErrorType.IOL_NO_ERROR)
      {
        pu8ArgBlock_p = new byte[psuArgBlock_p.u16ArgBlockLength];
        Marshal.Copy(arg, pu8ArgBlock_p, 0, psuArgBlock_p.u16ArgBlockLength);
      }
      // free allocated memory
      Marshal.FreeHGlobal(arg);

      return eResult;
    }

    /*! \brief Function for writing process data output in FallBack mode
           \param[in]  u8Port_p  port number or all ports
           \param[out] pu8ArgBlock_p  pointer to argument block
           \retval    #IOL_NO_ERROR  on success, all ports written
           \retval    #IOL_E_UNEXPECTED_VALUE  if any value out of range occurs
           \retval    #IOL_E_CONNECTION_ESTABLISHMENT  if no connection to master can be established
           \retval    #IOL_E_NO_ANSWER  if error occurs during transmission
           \retval    #IOL_E_NO_COMM_STATE  if COMM state is not achieved
           \retval    #IOL_W_INVALID_CYCLIC  if data can't be updated via red channel
           */
    public IOL_EErrorType FSPDOut(int u8Port_p, byte[] pu8ArgBlock_p)
    {
      // A null array throws NullReferenceException here. The capacity passed equals the request
      // length.
      IntPtr arg = Marshal.AllocHGlobal(pu8ArgBlock_p.Length);
      Marshal.Copy(pu8ArgBlock_p, 0, arg, pu8ArgBlock_p.Length);
      IOLM_SMI_SArgBlockParam psuArgBlock_p = new IOLM_SMI_SArgBlockParam();

      psuArgBlock_p.pu8ArgBlock = arg;
      psuArgBlock_p.u16ArgBlockLength = (UInt16)pu8ArgBlock_p.Length;
      //maximum =  actual length
      psuArgBlock_p.u16ArgBlockLengthMax = psuArgBlock_p.u16ArgBlockLength;

      IOL_EErrorType eResult = IOLM_SMI_eFSPDOut(pvHandle, (byte)u8Port_p, ref psuArgBlock_p);

      // free allocated memory
      Marshal.FreeHGlobal(arg);

      return eResult;
    }

    /*! \brief Function for writing process data output in FallBack mode
           \param[in]  u8Port_p  port number or all ports
           \param[out] coArgBlock_p  argument block
           \retval    #IOL_NO_ERROR  on success, all ports written
           \retval    #IOL_E_UNEXPECTED_VALUE  if any value out of range occurs
           \retval    #IOL_E_CONNECTION_ESTABLISHMENT  if no connection to master can be established
           \retval    #IOL_E_NO_ANSWER  if error occurs during transmission
           \retval    #IOL_E_NO_COMM_STATE  if COMM state is not achieved
           \retval    #IOL_W_INVALID_CYCLIC  if data can't be updated via red channel
           */
    public IOL_EErrorType FSPDOut(int u8Port_p, ArgBlock coArgBlock_p)
    {
      // A null ArgBlock throws NullReferenceException before any allocation.
      return FSPDOut(u8Port_p, coArgBlock_p.GetByteArray());
    }

    /*! \brief Function for power off or power on ports
           \param[in]  u8Port_p  number of port
           \param[in]  coArgBlock_p  argument block
           \retval     #IOL_NO_ERROR  on success
           \retval    #IOL_E_CONNECTION_ESTABLISHMENT  if no connection to master can be established
           \retval    #IOL_E_NO_ANSWER  if error occurs during transmission
           \retval    #IOL_E_TIMEOUT  if timeout occurs during transmission
           \retval    #IOL_E_NO_COMM_STATE  if COMM state is not achieved
           */
    public IOL_EErrorType PortPowerOffOn(int u8Port_p, ArgBlock coArgBlock_p)
    {

      Byte[] au8argBlockBytes;

      // A null coArgBlock_p throws NullReferenceException here.
      au8argBlockBytes = coArgBlock_p.GetByteArray();

      // allocate memory
      IntPtr arg = Marshal.AllocHGlobal(au8argBlockBytes.Length);
      IOLM_SMI_SArgBlockParam psuArgBlock_p = new IOLM_SMI_SArgBlockParam();
      Marshal.Copy(au8argBlockBytes, 0, arg, au8argBlockBytes.Length);
      psuArgBlock_p.pu8ArgBlock = arg;
      psuArgBlock_p.u16ArgBlockLength = (UInt16)au8argBlockBytes.Length;
      //maximum =  actual length
      psuArgBlock_p.u16ArgBlockLengthMax = psuArgBlock_p.u16ArgBlockLength;

      // Write only: nothing is read back.
      IOL_EErrorType eResult = IOLM_SMI_ePortPowerOffOn(pvHandle, (byte)u8Port_p, ref psuArgBlock_p);

      // free allocated memory
      Marshal.FreeHGlobal(arg);

      return eResult;
    }

    /*! \brief Function for pairing ports
           \param[in]  u8Port_p  port number
           \param[in,out] psuArgBlock_p  pointer to argument block (see \ref PairingMask)
           \retval    #IOL_NO_ERROR  on success
           \retval    #IOL_E_CONNECTION_ESTABLISHMENT  if no connection to master can be established
           \retval    #IOL_E_NO_ANSWER  if error occurs during transmission
           \retval    #IOL_E_TIMEOUT  if timeout occurs during transmission
           \retval    #IOL_E_NO_COMM_STATE  if COMM state is not achieved
           \retval    #IOL_E_UNEXPECTED_VALUE  if any value out of range occurs
           */
    public IOL_EErrorType PortPairing(int u8Port_p, ref ArgBlock coArgBlock_p)
    {
      // 32 octets carry the request and then the reply, so a request must not be longer than 32
      // octets.
      UInt16 u16Length = 32;
      IntPtr arg = Marshal.AllocHGlobal(u16Length);
      Byte[] au8ArgBlockbytes;
      IOLM_SMI_SArgBlockParam psuArgBlock_p = new IOLM_SMI_SArgBlockParam();
      psuArgBlock_p.pu8ArgBlock = arg;

      // A null request is sent with length 0.
      if (coArgBlock_p != null)
      {
        au8ArgBlockbytes = coArgBlock_p.GetByteArray();
        Marshal.Copy(au8ArgBlockbytes, 0, arg, au8ArgBlockbytes.Length);
        psuArgBlock_p.u16ArgBlockLength = (UInt16)au8ArgBlockbytes.Length;
      }
      else
      {
        psuArgBlock_p.u16ArgBlockLength = 0;
      }
      psuArgBlock_p.u16ArgBlockLengthMax = u16Length;

      IOL_EErrorType eResult = IOLM_SMI_ePortPairing(pvHandle, (byte)u8Port_p, ref psuArgBlock_p);
      // An empty reply is treated like a failure here. Both leave coArgBlock_p as ArgBlockEmpty,
      // never null, so only the result code tells them apart.
      if ((eResult == IOL_EErrorType.IOL_NO_ERROR) && (psuArgBlock_p.u16ArgBlockLength > 0))
      {
        au8ArgBlockbytes = new byte[psuArgBlock_p.u16ArgBlockLength];
        Marshal.Copy(arg, au8ArgBlockbytes, 0, psuArgBlock_p.u16ArgBlockLength);
        coArgBlock_p = ArgBlock.FromBytes(au8ArgBlockbytes);
      }
      else
      {
        // This also replaces the caller's request on failure, so the request object is no longer
        // in the caller's variable afterwards.
        coArgBlock_p = new ArgBlockEmpty();
      }

      Marshal.FreeHGlobal(arg);

      return eResult;
    }

    /*! \brief Function for pairing ports (with report of device types)
           \param[in]  u8Port_p  port number
           \param[in,out] psuArgBlock_p  pointer to argument block (see \ref PairingMask)
           \retval    #IOL_NO_ERROR  on success
           \retval    #IOL_E_CONNECTION_ESTABLISHMENT  if no connection to master can be established
           \retval    #IOL_E_NO_ANSWER  if error occurs during transmission
           \retval    #IOL_E_TIMEOUT  if timeout occurs during transmission
           \retval    #IOL_E_NO_COMM_STATE  if COMM state is not achieved
           \retval    #IOL_E_UNEXPECTED_VALUE  if any value out of range occurs
           */
    public IOL_EErrorType WPortPairing(int u8Port_p, ref ArgBlock coArgBlock_p)
    {
      // Same 32-octet buffer, null request and empty-reply handling as PortPairing; only the
      // native service differs.
      UInt16 u16Length = 32;
      IntPtr arg = Marshal.AllocHGlobal(u16Length);
      Byte[] au8ArgBlockbytes;
      IOLM_SMI_SArgBlockParam psuArgBlock_p = new IOLM_SMI_SArgBlockParam();
      psuArgBlock_p.pu8ArgBlock = arg;

      if (coArgBlock_p != null)
      {
        au8ArgBlockbytes = coArgBlock_p.GetByteArray();
        Marshal.Copy(au8ArgBlockbytes, 0, arg, au8ArgBlockbytes.Length);
        psuArgBlock_p.u16ArgBlockLength = (UInt16)au8ArgBlockbytes.Length;
      }
      else
      {
        psuArgBlock_p.u16ArgBlockLength = 0;
      }
      psuArgBlock_p.u16ArgBlockLengthMax = u16Length;

      IOL_EErrorType eResult = IOLM_SMI_eWPortPairing(pvHandle, (byte)u8Port_p, ref psuArgBlock_p);
      if ((eResult == IOL_EErrorType.IOL_NO_ERROR) && (psuArgBlock_p.u16ArgBlockLength > 0))
      {
        au8ArgBlockbytes = new byte[psuArgBlock_p.u16ArgBlockLength];
        Marshal.Copy(arg, au8ArgBlockbytes, 0, psuArgBlock_p.u16ArgBlockLength);
        coArgBlock_p = ArgBlock.FromBytes(au8ArgBlockbytes);
      }
      else
      {
        // ArgBlockEmpty on failure or empty reply, never null.
        coArgBlock_p = new ArgBlockEmpty();
      }

      Marshal.FreeHGlobal(arg);
      return eResult;
    }

    /// <summary>
    /// Called by the native library, possibly on another thread. It reads the event from native
    /// memory described by psuArgBlock_p.
    /// </summary>
    private void PortEventCbIntern
    (
        IntPtr pvHandle_p,
        byte u8Port_p,
        ref IOLM_SMI_SArgBlockParam psuArgBlock_p)
    {
      ArgBlock Argblock;
      Byte[] au8argBlockBytes;

      // The native data is copied at once, so the ArgBlock passed on holds no reference to native
      // memory. The copy and parse happen even when no managed callback is set.
      au8argBlockBytes = new byte[psuArgBlock_p.u16ArgBlockLength];
      Marshal.Copy(psuArgBlock_p.pu8ArgBlock, au8argBlockBytes, 0, psuArgBlock_p.u16ArgBlockLength);
      Argblock = ArgBlock.FromBytes(au8argBlockBytes);
      // The managed call is skipped when no target is set, for example after
      // SetPortEventCallback(null).
      if (pfuPortEvent != null)
      {
        pfuPortEvent(u8Port_p, Argblock);
      }
    }

    public void SetPortEventCallback(PFUEventCB Callback)
    {
      // The managed target is stored before the native registration, so an event arriving right
      // after registration already finds it.
      pfuPortEvent = Callback;

      if (Callback == null)
      {
        // For null, IntPtr.Zero goes to the native side in place of a function pointer.
        // pfuPortDelegate keeps its last delegate.
        IOLM_SMI_eSetPortEventCallback(pvHandle, IntPtr.Zero);
      }
      else
      {
        // A new delegate on every call. Storing it in pfuPortDelegate drops the old one, which the
        // garbage collector may then collect, so the native registration is switched on the next
        // line.
        pfuPortDelegate = new PFUEventCallback(PortEventCbIntern);
        IOLM_SMI_eSetPortEventCallback(pvHandle, Marshal.GetFunctionPointerForDelegate(pfuPortDelegate));
      }
    }


    private void DeviceEventCbIntern
    (
        IntPtr pvHandle_p,
        byte u8Port_p,
        ref IOLM_SMI_SArgBlockParam psuArgBlock_p)
    {
      ArgBlock Argblock;
      Byte[] au8argBlockBytes;

      // Same copy rule as PortEventCbIntern: the native data is copied before the managed target
      // is called.
      au8argBlockBytes = new byte[psuArgBlock_p.u16ArgBlockLength];
      Marshal.Copy(psuArgBlock_p.pu8ArgBlock, au8argBlockBytes, 0, psuArgBlock_p.u16ArgBlockLength);
      Argblock = ArgBlock.FromBytes(au8argBlockBytes);
      if (pfuDeviceEvent != null)
      {
        pfuDeviceEvent(u8Port_p, Argblock);
      }
    }

    public void SetDeviceEventCallback(PFUEventCB Callback)
    {
      // Same order as SetPortEventCallback: the target first, then the native registration.
      pfuDeviceEvent = Callback;

      if (Callback == null)
      {
        IOLM_SMI_eSetDeviceEventCallback(pvHandle, IntPtr.Zero);
      }
      else
      {
        // The field keeps the delegate alive for as long as the native library holds its pointer.
        pfuDeviceDelegate = new PFUEventCallback(DeviceEventCbIntern);
        IOLM_SMI_eSetDeviceEventCallback(pvHandle, Marshal.GetFunctionPointerForDelegate(pfuDeviceDelegate));
      }
    }

    /*! \brief Function for reading back master configuration
           \param[in,out] psuArgBlock_p  pointer to argument block (see \ref MasterConfig)
           \retval    #IOL_NO_ERROR  on success
           \retval    #IOL_E_UNEXPECTED_VALUE  if any value out of range occurs
           \retval    #IOL_E_CONNECTION_ESTABLISHMENT  if no connection to master can be established
           \retval    #IOL_E_NO_ANSWER  if error occurs during transmission
           \retval    #IOL_E_NO_COMM_STATE  if COMM state is not achieved
           \retval    #IOL_E_TIMEOUT  if timeout occurs during transmission
                */

    public IOL_EErrorType ReadbackMasterConfiguration(out ArgBlock coMasterConfig_p)
    {
      // 256 octets for the reply. The request is empty.
      UInt16 u16Length = 256;
      IntPtr arg = Marshal.AllocHGlobal(u16Length);
      byte[] au8ArgBlockbytes;
      IOLM_SMI_SArgBlockParam psuArgBlock_p = new IOLM_SMI_SArgBlockParam();

      psuArgBlock_p.pu8ArgBlock = arg;
      psuArgBlock_p.u16ArgBlockLength = 0;
      psuArgBlock_p.u16ArgBlockLengthMax = u16Length;

      IOL_EErrorType eResult = IOLM_SMI_eReadbackMasterConfiguration(pvHandle, ref psuArgBlock_p);
      coMasterConfig_p = null;
      if (eResult == IOL_EErrorType.IOL_NO_ERROR)
      {
        au8ArgBlockbytes = new byte[psuArgBlock_p.u16ArgBlockLength];
        Marshal.Copy(arg, au8ArgBlockbytes, 0, psuArgBlock_p.u16ArgBlockLength);
        // Parsed with ArgBlock.FromBytes. The W variant below uses FromBytesV113 for its reply.
        coMasterConfig_p = ArgBlock.FromBytes(au8ArgBlockbytes);
      }
      Marshal.FreeHGlobal(arg);

      return eResult;
    }

    /*! \brief Function for reading back master configuration (With report of device types)
           \param[in,out] psuArgBlock_p  pointer to argument block (see \ref WMasterConfig)
           \retval    #IOL_NO_ERROR  on success
           \retval    #IOL_E_UNEXPECTED_VALUE  if any value out of range occurs
           \retval    #IOL_E_CONNECTION_ESTABLISHMENT  if no connection to master can be established
           \retval    #IOL_E_NO_ANSWER  if error occurs during transmission
           \retval    #IOL_E_NO_COMM_STATE  if COMM state is not achieved
           \retval    #IOL_E_TIMEOUT  if timeout occurs during transmission
                */
    public IOL_EErrorType ReadbackWMasterConfiguration(out ArgBlock coMasterConfig_p)
    {
      // Same 256-octet reply buffer as ReadbackMasterConfiguration.
      UInt16 u16Length = 256;
      IntPtr arg = Marshal.AllocHGlobal(u16Length);
      byte[] au8ArgBlockbytes;
      IOLM_SMI_SArgBlockParam psuArgBlock_p = new IOLM_SMI_SArgBlockParam();

      psuArgBlock_p.pu8ArgBlock = arg;
      psuArgBlock_p.u16ArgBlockLength = 0;
      psuArgBlock_p.u16ArgBlockLengthMax = u16Length;

      IOL_EErrorType eResult = IOLM_SMI_eReadbackWMasterConfiguration(pvHandle, ref psuArgBlock_p);
      coMasterConfig_p = null;
      if (eResult == IOL_EErrorType.IOL_NO_ERROR)
      {
        au8ArgBlockbytes = new byte[psuArgBlock_p.u16ArgBlockLength];
        Marshal.Copy(arg, au8ArgBlockbytes, 0, psuArgBlock_p.u16ArgBlockLength);
        // FromBytesV113 goes with the W-Master service.
        coMasterConfig_p = ArgBlock.FromBytesV113(au8ArgBlockbytes);
      }

      Marshal.FreeHGlobal(arg);

      return eResult;
    }

    /*! \brief Function for writing master configuration
           \param[in,out] psuArgBlock_p  pointer to argument block (see \ref MasterConfig)
           \retval    #IOL_NO_ERROR  on success
           \retval    #IOL_E_UNEXPECTED_VALUE  if any value out of range occurs
           \retval    #IOL_E_CONNECTION_ESTABLISHMENT  if no connection to master can be established
           \retval    #IOL_E_NO_ANSWER  if error occurs during transmission
           \retval    #IOL_E_NO_COMM_STATE  if COMM state is not achieved
           \retval    #IOL_E_TIMEOUT  if timeout occurs during transmission
                */
    public IOL_EErrorType MasterConfiguration(ArgBlock coMasterConfig_p)
    {
      Byte[] au8argBlockBytes;

      // A null coMasterConfig_p throws NullReferenceException here.
      au8argBlockBytes = coMasterConfig_p.GetByteArray();

      // allocate memory
      IntPtr arg = Marshal.AllocHGlobal(au8argBlockBytes.Length);
      IOLM_SMI_SArgBlockParam psuArgBlock_p = new IOLM_SMI_SArgBlockParam();
      Marshal.Copy(au8argBlockBytes, 0, arg, au8argBlockBytes.Length);
      psuArgBlock_p.pu8ArgBlock = arg;
      psuArgBlock_p.u16ArgBlockLength = (UInt16)au8argBlockBytes.Length;
      //maximum =  actual length
      psuArgBlock_p.u16ArgBlockLengthMax = psuArgBlock_p.u16ArgBlockLength;

      // Write only: the capacity equals the request length and nothing is read back.
      IOL_EErrorType eResult = IOLM_SMI_eMasterConfiguration(pvHandle, ref psuArgBlock_p);

      Marshal.FreeHGlobal(arg);

      return eResult;
    }

    /*! \brief Function for writing master configuration (With report of device types)
           \param[in,out] psuArgBlock_p  pointer to argument block (see \ref WMasterConfig)
           \retval    #IOL_NO_ERROR  on success
           \retval    #IOL_E_UNEXPECTED_VALUE  if any value out of range occurs
           \retval    #IOL_E_CONNECTION_ESTABLISHMENT  if no connection to master can be established
           \retval    #IOL_E_NO_ANSWER  if error occurs during transmission
           \retval    #IOL_E_NO_COMM_STATE  if COMM state is not achieved
           \retval    #IOL_E_TIMEOUT  if timeout occurs during transmission
                */
    public IOL_EErrorType WMasterConfiguration(ArgBlock coMasterConfig_p)
    {
      Byte[] au8argBlockBytes;

      // A null coMasterConfig_p throws NullReferenceException here.
      au8argBlockBytes = coMasterConfig_p.GetByteArray();

      // allocate memory
      IntPtr arg = Marshal.AllocHGlobal(au8argBlockBytes.Length);
      IOLM_SMI_SArgBlockParam psuArgBlock_p = new IOLM_SMI_SArgBlockParam();
      Marshal.Copy(au8argBlockBytes, 0, arg, au8argBlockBytes.Length);
      psuArgBlock_p.pu8ArgBlock = arg;
      psuArgBlock_p.u16ArgBlockLength = (UInt16)au8argBlockBytes.Length;
      //maximum =  actual length
      psuArgBlock_p.u16ArgBlockLengthMax = psuArgBlock_p.u16ArgBlockLength;

      // Write only, like MasterConfiguration.
      IOL_EErrorType eResult = IOLM_SMI_eWMasterConfiguration(pvHandle, ref psuArgBlock_p);

      Marshal.FreeHGlobal(arg);

      return eResult;
    }

    /*! \brief Function for reading track status
           \param[in]  u8TrackNumber_p  number of track index
           \param[out] coTrackStatus_p  pointer to argument block (see \ref TMasterTrackStatus)
           \retval    #IOL_NO_ERROR  on success
           \retval    #IOL_E_UNEXPECTED_VALUE  if any value out of range occurs
           \retval    #IOL_E_CONNECTION_ESTABLISHMENT  if no connection to master can be established
           \retval    #IOL_E_NO_ANSWER  if error occurs during transmission
           \retval    #IOL_E_NO_COMM_STATE  if COMM state is not achieved
           \retval    #IOL_E_TIMEOUT  if timeout occurs during transmission
                */
    public IOL_EErrorType TrackStatus(byte u8TrackNumber_p, out ArgBlock coTrackStatus_p)
    {
      UInt16 u16Length = 256;
      IntPtr arg = Marshal.AllocHGlobal(u16Length);
      byte[] au8ArgBlockbytes;
      IOLM_SMI_SArgBlockParam psuArgBlock_p = new IOLM_SMI_SArgBlockParam();

      psuArgBlock_p.pu8ArgBlock = arg;
      psuArgBlock_p.u16ArgBlockLength = 0;
      psuArgBlock_p.u16ArgBlockLengthMax = u16Length;

      // The byte track number is widened to the 16-bit native parameter, so only 0 to 255 can be
      // asked for.
      IOL_EErrorType eResult = IOLM_SMI_eTrackStatus(pvHandle, u8TrackNumber_p, ref psuArgBlock_p);
      // Null whenever the result is not IOL_NO_ERROR.
      coTrackStatus_p = null;
      if (eResult == IOL_EErrorType.IOL_NO_ERROR)
      {
        au8ArgBlockbytes = new byte[psuArgBlock_p.u16ArgBlockLength];
        Marshal.Copy(arg, au8ArgBlockbytes, 0, psuArgBlock_p.u16ArgBlockLength);
        coTrackStatus_p = ArgBlock.FromBytes(au8ArgBlockbytes);
      }
      Marshal.FreeHGlobal(arg);

      return eResult;
    }

    /*! \brief Function for reading back track configuration
           \param[in]  u8TrackNumber_p  number of track index
           \param[out] coTrackMode_p  pointer to argument block (see \ref TrackModeConfig)
           \retval    #IOL_NO_ERROR  on success
           \retval    #IOL_E_UNEXPECTED_VALUE  if any value out of range occurs
           \retval    #IOL_E_CONNECTION_ESTABLISHMENT  if no connection to master can be established
           \retval    #IOL_E_NO_ANSWER  if error occurs during transmission
           \retval    #IOL_E_NO_COMM_STATE  if COMM state is not achieved
           \retval    #IOL_E_TIMEOUT  if timeout occurs during transmission
                */
    public IOL_EErrorType ReadbackTrackConfiguration(int u8TrackNumber_p, out ArgBlock coTrackMode_p)
    {
      UInt16 u16Length = 256;
      IntPtr arg = Marshal.AllocHGlobal(u16Length);
      byte[] au8ArgBlockbytes;
      IOLM_SMI_SArgBlockParam psuArgBlock_p = new IOLM_SMI_SArgBlockParam();

      psuArgBlock_p.pu8ArgBlock = arg;
      psuArgBlock_p.u16ArgBlockLength = 0;
      psuArgBlock_p.u16ArgBlockLengthMax = u16Length;

      // The track number is cut to a byte before it is widened again: 256 becomes 0, while 0 to
      // 255 pass unchanged.
      IOL_EErrorType eResult = IOLM_SMI_eReadbackTrackConfiguration(pvHandle, (byte)u8TrackNumber_p, ref psuArgBlock_p);
      coTrackMode_p = null;
      if (eResult == IOL_EErrorType.IOL_NO_ERROR)
      {
        au8ArgBlockbytes = new byte[psuArgBlock_p.u16ArgBlockLength];
        Marshal.Copy(arg, au8ArgBlockbytes, 0, psuArgBlock_p.u16ArgBlockLength);
        coTrackMode_p = ArgBlock.FromBytes(au8ArgBlockbytes);
      }
      Marshal.FreeHGlobal(arg);

      return eResult;
    }

    /*! \brief Function for configuring track mode
           \param[in]  u8TrackNumber_p  number of track index
           \param[in]  coTrackMode_p  pointer to argument block (see \ref TrackModeConfig)
           \retval    #IOL_NO_ERROR  on success
           \retval    #IOL_E_UNEXPECTED_VALUE  if any value out of range occurs
           \retval    #IOL_E_CONNECTION_ESTABLISHMENT  if no connection to master can be established
           \retval    #IOL_E_NO_ANSWER  if error occurs during transmission
           \retval    #IOL_E_NO_COMM_STATE  if COMM state is not achieved
           \retval    #IOL_E_TIMEOUT  if timeout occurs during transmission
                */
    public IOL_EErrorType TrackConfiguration(int u8TrackNumber_p, ArgBlock coTrackMode_p)
    {
      Byte[] au8argBlockBytes;
      // A null coTrackMode_p throws NullReferenceException here.
      au8argBlockBytes = coTrackMode_p.GetByteArray();

      // allocate memory
      IntPtr arg = Marshal.AllocHGlobal(au8argBlockBytes.Length);
      IOLM_SMI_SArgBlockParam psuArgBlock_p = new IOLM_SMI_SArgBlockParam();
      Marshal.Copy(au8argBlockBytes, 0, arg, au8argBlockBytes.Length);
      psuArgBlock_p.pu8ArgBlock = arg;
      psuArgBlock_p.u16ArgBlockLength = (UInt16)au8argBlockBytes.Length;
      //maximum =  actual length
      psuArgBlock_p.u16ArgBlockLengthMax = psuArgBlock_p.u16ArgBlockLength;

      // The track number is cut to a byte as in ReadbackTrackConfiguration. Write only.
      IOL_EErrorType eResult = IOLM_SMI_eTrackConfiguration(pvHandle, (byte)u8TrackNumber_p, ref psuArgBlock_p);

      Marshal.FreeHGlobal(arg);

      return eResult;
    }

    /*! \brief Function for initiating scan
           \param[in,out] psuArgBlock_p  pointer to argument block (see \ref ScanConfig)
           \retval    #IOL_NO_ERROR  on success
           \retval    #IOL_E_UNEXPECTED_VALUE  if any value out of range occurs
           \retval    #IOL_E_CONNECTION_ESTABLISHMENT  if no connection to master can be established
           \retval    #IOL_E_NO_ANSWER  if error occurs during transmission
           \retval    #IOL_E_NO_COMM_STATE  if COMM state is not achieved
           \retval    #IOL_E_TIMEOUT  if timeout occurs during transmission
                */
    public IOL_EErrorType Scan(ArgBlock coTrackMode_p)
    {
      Byte[] au8argBlockBytes;

      // A null coTrackMode_p throws NullReferenceException here.
      au8argBlockBytes = coTrackMode_p.GetByteArray();

      // allocate memory
      IntPtr arg = Marshal.AllocHGlobal(au8argBlockBytes.Length);
      IOLM_SMI_SArgBlockParam psuArgBlock_p = new IOLM_SMI_SArgBlockParam();
      Marshal.Copy(au8argBlockBytes, 0, arg, au8argBlockBytes.Length);
      psuArgBlock_p.pu8ArgBlock = arg;
      psuArgBlock_p.u16ArgBlockLength = (UInt16)au8argBlockBytes.Length;
      //maximum =  actual length
      psuArgBlock_p.u16ArgBlockLengthMax = psuArgBlock_p.u16ArgBlockLength;

      // Write only: the capacity equals the request length.
      IOL_EErrorType eResult = IOLM_SMI_eScan(pvHandle, ref psuArgBlock_p);

      Marshal.FreeHGlobal(arg);

      return eResult;
    }

    /*! \brief Function for setting scan configuration
           \param[in,out] psuArgBlock_p  pointer to argument block (see \ref ScanConfig)
           \retval    #IOL_NO_ERROR  on success
           \retval    #IOL_E_UNEXPECTED_VALUE  if any value out of range occurs
           \retval    #IOL_E_CONNECTION_ESTABLISHMENT  if no connection to master can be established
           \retval    #IOL_E_NO_ANSWER  if error occurs during transmission
           \retval    #IOL_E_NO_COMM_STATE  if COMM state is not achieved
           \retval    #IOL_E_TIMEOUT  if timeout occurs during transmission
                */
    public IOL_EErrorType WScanConfig(ArgBlock coTrackMode_p)
    {
      Byte[] au8argBlockBytes;

      // A null coTrackMode_p throws NullReferenceException here.
      au8argBlockBytes = coTrackMode_p.GetByteArray();

      // allocate memory
      IntPtr arg = Marshal.AllocHGlobal(au8argBlockBytes.Length);
      IOLM_SMI_SArgBlockParam psuArgBlock_p = new IOLM_SMI_SArgBlockParam();
      Marshal.Copy(au8argBlockBytes, 0, arg, au8argBlockBytes.Length);
      psuArgBlock_p.pu8ArgBlock = arg;
      psuArgBlock_p.u16ArgBlockLength = (UInt16)au8argBlockBytes.Length;
      //maximum =  actual length
      psuArgBlock_p.u16ArgBlockLengthMax = psuArgBlock_p.u16ArgBlockLength;

      // Write only: the capacity equals the request length.
      IOL_EErrorType eResult = IOLM_SMI_eWScanConfig(pvHandle, ref psuArgBlock_p);

      Marshal.FreeHGlobal(arg);

      return eResult;
    }

    /*! \brief Function for getting the scan status
           \param[in,out] coScanStatus_p  pointer to argument block (see \ref ScanConfig)
           \retval    #IOL_NO_ERROR  on success
           \retval    #IOL_E_UNEXPECTED_VALUE  if any value out of range occurs
           \retval    #IOL_E_CONNECTION_ESTABLISHMENT  if no connection to master can be established
           \retval    #IOL_E_NO_ANSWER  if error occurs during transmission
           \retval    #IOL_E_NO_COMM_STATE  if COMM state is not achieved
           \retval    #IOL_E_TIMEOUT  if timeout occurs during transmission
                */
    public IOL_EErrorType WScanStatus(out ArgBlock coScanStatus_p)
    {
      byte[] au8ArgBlockbytes;
      // 2809 octets for the reply.
      Int32 i32Length = 2809;

      IntPtr arg = Marshal.AllocHGlobal(i32Length);
      IOLM_SMI_SArgBlockParam psuArgBlock_p = new IOLM_SMI_SArgBlockParam();

      psuArgBlock_p.pu8ArgBlock = arg;
      // sizeof(byte) is 1, so the request length is 1 + 3 = 4: one octet each for u8EndOfScan and
      // u8NumOfEvents, and two for u16NumOfDevices.
      psuArgBlock_p.u16ArgBlockLength = (sizeof(byte) + 3); // u8EndOfScan + u8NumOfEvents + u16NumOfDevices
      psuArgBlock_p.u16ArgBlockLengthMax = (UInt16)i32Length;

      IOL_EErrorType eResult = IOLM_SMI_eWScanStatus(pvHandle, ref psuArgBlock_p);
      coScanStatus_p = null;
      if (eResult == IOL_EErrorType.IOL_NO_ERROR)
      {
        au8ArgBlockbytes = new byte[psuArgBlock_p.u16ArgBlockLength];
        Marshal.Copy(arg, au8ArgBlockbytes, 0, psuArgBlock_p.u16ArgBlockLength);
        // FromBytesV113, as for every W service here.
        coScanStatus_p = ArgBlock.FromBytesV113(au8ArgBlockbytes);
      }

      Marshal.FreeHGlobal(arg);

      return eResult;
    }

    /*! \brief Function for reading track status
           \param[in]  u32TrackNumber_p  number of track index
           \param[out] coTrackStatus_p  pointer to argument block (see \ref TTrackStatusReport)
           \retval    #IOL_NO_ERROR  on success
           \retval    #IOL_E_UNEXPECTED_VALUE  if any value out of range occurs
           \retval    #IOL_E_CONNECTION_ESTABLISHMENT  if no connection to master can be established
           \retval    #IOL_E_NO_ANSWER  if error occurs during transmission
           \retval    #IOL_E_NO_COMM_STATE  if COMM state is not achieved
           \retval    #IOL_E_TIMEOUT  if timeout occurs during transmission
                */
    public IOL_EErrorType WTrackStatus(int u32TrackNumber_p, out ArgBlock coTrackStatus_p)
    {

      byte[] au8ArgBlockbytes;
      Int32 i32Length = 12;

      IntPtr arg = Marshal.AllocHGlobal(i32Length);
      IOLM_SMI_SArgBlockParam psuArgBlock_p = new IOLM_SMI_SArgBlockParam();

      psuArgBlock_p.pu8ArgBlock = arg;
      // Request length 4 with a 12-octet buffer for the reply.
      psuArgBlock_p.u16ArgBlockLength = 4;
      psuArgBlock_p.u16ArgBlockLengthMax = (UInt16)i32Length;
      // The track number is cut to a byte, then widened to the 16-bit native parameter: 300
      // becomes 44.
      IOL_EErrorType eResult = IOLM_SMI_eWTrackStatus(pvHandle, (byte)u32TrackNumber_p, ref psuArgBlock_p);
      coTrackStatus_p = null;
      if (eResult == IOL_EErrorType.IOL_NO_ERROR)
      {
        au8ArgBlockbytes = new byte[psuArgBlock_p.u16ArgBlockLength];
        Marshal.Copy(arg, au8ArgBlockbytes, 0, psuArgBlock_p.u16ArgBlockLength);
        coTrackStatus_p = ArgBlock.FromBytesV113(au8ArgBlockbytes);
      }
      Marshal.FreeHGlobal(arg);

      return eResult;
    }

    /*! \brief Function for reading Quality status
           \param[in]  u32PortNumber_p  number of port index
           \param[out] coQualityStatus_p  pointer to argument block (see \ref TQualityPortReport)
           \retval    #IOL_NO_ERROR  on success
           \retval    #IOL_E_UNEXPECTED_VALUE  if any value out of range occurs
           \retval    #IOL_E_CONNECTION_ESTABLISHMENT  if no connection to master can be established
           \retval    #IOL_E_NO_ANSWER  if error occurs during transmission
           \retval    #IOL_E_NO_COMM_STATE  if COMM state is not achieved
           \retval    #IOL_E_TIMEOUT  if timeout occurs during transmission
                */
    public IOL_EErrorType WQualityStatus(int u32PortNumber_p, out ArgBlock coQualityStatus_p)
    {
      byte[] au8ArgBlockbytes;
      // 162 octets for the reply. The request length is 4, as in WTrackStatus.
      Int32 i32Length = 162;

      IntPtr arg = Marshal.AllocHGlobal(i32Length);
      IOLM_SMI_SArgBlockParam psuArgBlock_p = new IOLM_SMI_SArgBlockParam();

      psuArgBlock_p.pu8ArgBlock = arg;
      psuArgBlock_p.u16ArgBlockLength = 4;
      psuArgBlock_p.u16ArgBlockLengthMax = (UInt16)i32Length;
      // The port number is cut to a byte before it is widened to the 16-bit native parameter.
      IOL_EErrorType eResult = IOLM_SMI_eWQualityStatus(pvHandle, (byte)u32PortNumber_p, ref psuArgBlock_p);
      coQualityStatus_p = null;
      if (eResult == IOL_EErrorType.IOL_NO_ERROR)
      {
        au8ArgBlockbytes = new byte[psuArgBlock_p.u16ArgBlockLength];
        Marshal.Copy(arg, au8ArgBlockbytes, 0, psuArgBlock_p.u16ArgBlockLength);
        coQualityStatus_p = ArgBlock.FromBytesV113(au8ArgBlockbytes);
      }

      Marshal.FreeHGlobal(arg);

      return eResult;
    }

    private void TrackScanResultCbIntern
    (
        IntPtr pvHandle_p,
        ref IOLM_SMI_SArgBlockParam psuArgBlock_p)
    {
      ArgBlock Argblock;
      Byte[] au8argBlockBytes;

      // The native data is copied before the managed target is called, as in the port event
      // handler.
      au8argBlockBytes = new byte[psuArgBlock_p.u16ArgBlockLength];
      Marshal.Copy(psuArgBlock_p.pu8ArgBlock, au8argBlockBytes, 0, psuArgBlock_p.u16ArgBlockLength);
      // Parsed with FromBytes, whereas the scan status handler uses FromBytesV113.
      Argblock = ArgBlock.FromBytes(au8argBlockBytes);
      if (pfuTrackScanResult != null)
      {
        pfuTrackScanResult(Argblock);
      }
    }

    public void SetTrackScanResultCallback(PFUTrackScanResultCB Callback)
    {
      pfuTrackScanResult = Callback;

      // The internal handler is registered even for null. A null target then makes the handler
      // drop every result, which Close relies on.
      pfuTrackScanResultDelegate = new PFUTrackScanResultCallback(TrackScanResultCbIntern);
      IOLM_SMI_eSetTrackScanResultCallback(pvHandle, Marshal.GetFunctionPointerForDelegate(pfuTrackScanResultDelegate));
    }

    private void ScanStatusCbIntern
    (
        IntPtr pvHandle_p,
        ref IOLM_SMI_SArgBlockParam psuArgBlock_p)
    {
      ArgBlock Argblock;
      Byte[] au8argBlockBytes;

      au8argBlockBytes = new byte[psuArgBlock_p.u16ArgBlockLength];
      Marshal.Copy(psuArgBlock_p.pu8ArgBlock, au8argBlockBytes, 0, psuArgBlock_p.u16ArgBlockLength);
      // FromBytesV113, unlike the scan result handler.
      Argblock = ArgBlock.FromBytesV113(au8argBlockBytes);
      if (pfuScanStatus != null)
      {
        pfuScanStatus(Argblock);
      }
    }

    public void SetScanStatusCallback(PFUScanStatusCB Callback)
    {
      pfuScanStatus = Callback;

      // Registered even for null, like SetTrackScanResultCallback.
      pfuScanStatusDelegate = new PFUScanStatusCallback(ScanStatusCbIntern);
      IOLM_SMI_eSetScanStatusCallback(pvHandle, Marshal.GetFunctionPointerForDelegate(pfuScanStatusDelegate));
    }

    private void TrackScanEndCbIntern
    (
        IntPtr pvHandle_p)
    {
      // With a null target the end of the scan is dropped without notice.
      if (pfuTrackScanEnd != null)
      {
        pfuTrackScanEnd();
      }
    }

    public void SetTrackScanEndCallback(PFUTrackScanEndCB Callback)
    {
      pfuTrackScanEnd = Callback;

      // Registered even for null. The field keeps the delegate alive while the native library
      // holds its pointer.
      pfuTrackScanEndDelegate = new PFUTrackScanEndCallback(TrackScanEndCbIntern);
      IOLM_SMI_eSetTrackScanEndCallback(pvHandle, Marshal.GetFunctionPointerForDelegate(pfuTrackScanEndDelegate));
    }

    /*! \brief Function for performing a firmware update
           \param[in]  u8Controller_p  chip# to be updated
           \param[in]  pc8Filename_p  *.mot file name in PC to be passed to the master
           \retval     #IOL_NO_ERROR  on success, FW updated on that board
           */
    public IOL_EErrorType FW_Update(int u8Controller_p, string pc8Filename_p)
    {
      // The file name is marshalled as ANSI, the default for a DllImport without CharSet. The
      // controller number is cut to a byte.
      return IOLM_FW_eUpdate(pvHandle, (byte)u8Controller_p, pc8Filename_p);
    }

    public IOL_EErrorType FW_GetChipInfo(int u8Controller_p, out ArgBlock coArgBlock_p)
    {
      // 256 octets for the chip information. The request is empty.
      UInt16 u16Length = 256;
      IntPtr arg = Marshal.AllocHGlobal(u16Length);
      byte[] au8argBlockBytes;
      IOLM_SMI_SArgBlockParam psuArgBlock_p = new IOLM_SMI_SArgBlockParam();

      psuArgBlock_p.pu8ArgBlock = arg;
      psuArgBlock_p.u16ArgBlockLength = 0;
      psuArgBlock_p.u16ArgBlockLengthMax = u16Length;
      // The controller number is cut to a byte: 256 becomes 0.
      IOL_EErrorType eResult = IOLM_FW_eGetChipInfo(pvHandle, (byte)u8Controller_p, ref psuArgBlock_p);

      coArgBlock_p = null;
      if (eResult == IOL_EErrorType.IOL_NO_ERROR)
      {
        au8argBlockBytes = new byte[psuArgBlock_p.u16ArgBlockLength];
        Marshal.Copy(arg, au8argBlockBytes, 0, psuArgBlock_p.u16ArgBlockLength);
        coArgBlock_p = ArgBlock.FromBytes(au8argBlockBytes);
      }
      Marshal.FreeHGlobal(arg);

      return eResult;
    }

    public IOL_EErrorType TestCommand(int u8Port_p, ArgBlock coArgBlock_p, out ArgBlock coArgBlockRet_p)
    {
      Byte[] au8argBlockBytes;

      // A null coArgBlock_p throws NullReferenceException here.
      au8argBlockBytes = coArgBlock_p.GetByteArray();

      // allocate memory
      IntPtr arg = Marshal.AllocHGlobal(au8argBlockBytes.Length);
      IOLM_SMI_SArgBlockParam psuArgBlock_p = new IOLM_SMI_SArgBlockParam();
      Marshal.Copy(au8argBlockBytes, 0, arg, au8argBlockBytes.Length);
      psuArgBlock_p.pu8ArgBlock = arg;
      psuArgBlock_p.u16ArgBlockLength = (UInt16)au8argBlockBytes.Length;
      //maximum =  actual length
      psuArgBlock_p.u16ArgBlockLengthMax = psuArgBlock_p.u16ArgBlockLength;

      // The reply is read back from the request buffer, whose capacity equals the request length,
      // so the reply cannot be longer than the request.
      IOL_EErrorType eResult = IOLM_SMI_eTestCommand(pvHandle, (byte)u8Port_p, ref psuArgBlock_p);

      coArgBlockRet_p = null;
      if (eResult == IOL_EErrorType.IOL_NO_ERROR)
      {
        au8argBlockBytes = new byte[psuArgBlock_p.u16ArgBlockLength];
        Marshal.Copy(arg, au8argBlockBytes, 0, psuArgBlock_p.u16ArgBlockLength);
        coArgBlockRet_p = ArgBlock.FromBytes(au8argBlockBytes);
      }

      Marshal.FreeHGlobal(arg);

      return eResult;
    }

    /// <summary>
    /// Sends au8Data to the controller and, on IOL_NO_ERROR, replaces it with the reply. On any
    /// other result au8Data still holds the request, which callers must not read as a reply.
    /// </summary>
    public IOL_EErrorType Settings(int u8Controller_p, ref byte[] au8Data)
    {
      // 256 octets for the request and the reply, so a request must not be longer than 256 octets.
      UInt16 u16Length = 256;
      IntPtr arg = Marshal.AllocHGlobal(u16Length);
      IOLM_SMI_SArgBlockParam psuArgBlock_p = new IOLM_SMI_SArgBlockParam();

      // A null au8Data throws NullReferenceException here, before the native call.
      Marshal.Copy(au8Data, 0, arg, au8Data.Length);

      psuArgBlock_p.pu8ArgBlock = arg;
      psuArgBlock_p.u16ArgBlockLength = (UInt16)au8Data.Length;
      psuArgBlock_p.u16ArgBlockLengthMax = u16Length;

      // The controller number is cut to a byte, then widened to the 16-bit native parameter.
      IOL_EErrorType eResult = IOLM_eSettings(pvHandle, (byte)u8Controller_p, ref psuArgBlock_p);
      if (eResult == IOL_EErrorType.IOL_NO_ERROR)
      {
        // A new array of the reply length. Callers must index by its length, not by the request
        // length.
        au8Data = new byte[psuArgBlock_p.u16ArgBlockLength];
        Marshal.Copy(arg, au8Data, 0, psuArgBlock_p.u16ArgBlockLength);
      }

      Marshal.FreeHGlobal(arg);

      return eResult;
    }

    /*! \brief Function for sending a Settings request to the first controller of a track
           \param[in]  i32Track_p  track number 1..5
           \param[in,out] au8Data_p  the request, replaced by the reply
           \retval    #IOL_NO_ERROR  on success
           */
    private IOL_EErrorType TrackSettings(int i32Track_p, ref byte[] au8Data_p)
    {
      // Track t goes to controller (t - 1) * 2 + 1, so tracks 1 to 5 map to 1, 3, 5, 7 and 9.
      // Track 0 gives -1, which the byte cast in Settings turns into 255.
      return Settings(((i32Track_p - 1) * 2) + 1, ref au8Data_p);
    }

    /*! \brief Function for reading the error counter of each channel of a track (test mode)
           \param[in]  i32Track_p  track number 1..5
           \param[in]  i32TrackPort_p  port of the track that answers, 1..2
           \param[out] au16ErrorCounter_p  error counter [track - 1, channel] of every track read so far, 0xFFFF where unknown
           \retval    #IOL_NO_ERROR  on success
           */
    public IOL_EErrorType TestmodeReadChannel(int i32Track_p, int i32TrackPort_p, out UInt16[,] au16ErrorCounter_p)
    {
      // One-octet request selecting the link quality page. Settings replaces this array with the
      // reply.
      byte[] au8Data = { (byte)IOLM_SMI_EParamPageType.IOLM_SMI_PARAMPAGE_MASTER_LINK_QUALITY };
      // The array outlives this call and holds every track read so far.
      if (au16ErrorCounterChannel_m == null)
      {
        au16ErrorCounterChannel_m = new UInt16[u8TestmodeTracks, u8TestmodeChannels];
        for (int i32Channel = 0; i32Channel < u8TestmodeChannels; i32Channel++)
        {
          for (int i32Track = 0; i32Track < u8TestmodeTracks; i32Track++)
          {
            // 0xFFFF marks a channel with no value read yet.
            au16ErrorCounterChannel_m[i32Track, i32Channel] = 0xFFFF;
          }
        }
      }
      // The caller receives the shared array, not a copy, even when the request fails.
      au16ErrorCounter_p = au16ErrorCounterChannel_m;

      // Controller (track - 1) * 2 + port: track 3 with port 2 gives 6. Port 1 reaches the same
      // controller as TrackSettings; port 2 reaches the next one.
      IOL_EErrorType eResult = Settings(((i32Track_p - 1) * 2) + i32TrackPort_p, ref au8Data);
      if (eResult == IOL_EErrorType.IOL_NO_ERROR)
      {
        // At most 80 channels, and at most as many as the reply has octet pairs. A 100-octet reply
        // fills channels 0 to 49 and leaves 50 to 79 as they were; an odd last octet is ignored.
        for (int i32Channel = 0; (i32Channel < u8TestmodeChannels) && (i32Channel < au8Data.Length / 2); i32Channel++)
        {
          // Little endian: octets 0x2C, 0x01 give 300. A track outside 1 to 5 throws
          // IndexOutOfRangeException here, after the request was already sent.
          au16ErrorCounter_p[i32Track_p - 1, i32Channel] = (UInt16)(au8Data[i32Channel * 2] | (au8Data[(i32Channel * 2) + 1] << 8));
        }
      }
      return eResult;
    }

    /*! \brief Function for reading the error and retry counters of each slot of a track (test mode)
           \param[in]  i32Track_p  track number 1..5
           \param[out] au16PeakErrorRate_p  errors per 4096 frames [track - 1, slot] of every track read so far, 0xFFFF where unknown
           \param[out] au16RetryCounter_p  retry counters [retry - 1, track - 1, slot], 0xFFFF where unknown
           \retval    #IOL_NO_ERROR  on success
           */
    public IOL_EErrorType TestmodeReadErrorCounter(int i32Track_p, out UInt16[,] au16PeakErrorRate_p, out UInt16[,,] au16RetryCounter_p)
    {
      // One-octet request selecting the per-slot error counter page.
      byte[] au8Data = { (byte)IOLM_SMI_EParamPageType.IOLM_SMI_PARAMPAGE_MASTER_LINK_QUALITY_PEP };
      // Both arrays are allocated together, but only au16PeakErrorRate_m is checked. They are
      // created and filled as a pair.
      if (au16PeakErrorRate_m == null)
      {
        au16PeakErrorRate_m = new UInt16[u8TestmodeTracks, u8TestmodeSlots];
        au16RetryCounter_m = new UInt16[u8TestmodeRetries, u8TestmodeTracks, u8TestmodeSlots];

        for (int i32Slot = 0; i32Slot < u8TestmodeSlots; i32Slot++)
        {
          for (int i32Track = 0; i32Track < u8TestmodeTracks; i32Track++)
          {
            au16PeakErrorRate_m[i32Track, i32Slot] = 0xFFFF;
            for (int i32Retry = 0; i32Retry < u8TestmodeRetries; i32Retry++)
            {
              // 0xFFFF marks a retry counter with no value read yet.
              au16RetryCounter_m[i32Retry, i32Track, i32Slot] = 0xFFFF;
            }
          }
        }
      }
      // The caller receives the shared instances, not copies.
      au16PeakErrorRate_p = au16PeakErrorRate_m;
      au16RetryCounter_p = au16RetryCounter_m;

      // Sent through TrackSettings, so always to the first controller of the track.
      IOL_EErrorType eResult = TrackSettings(i32Track_p, ref au8Data);
      // A reply of fewer than 16 octets (8 slots × 2) updates nothing, even on IOL_NO_ERROR.
      if ((eResult == IOL_EErrorType.IOL_NO_ERROR) && (au8Data.Length >= 2 * u8TestmodeSlots))
      {
        for (int i32Slot = 0; i32Slot < u8TestmodeSlots; i32Slot++)
        {
          // Little endian, as in TestmodeReadChannel. A track outside 1 to 5 throws
          // IndexOutOfRangeException here.
          au16PeakErrorRate_p[i32Track_p - 1, i32Slot] = (UInt16)(au8Data[i32Slot * 2] | (au8Data[(i32Slot * 2) + 1] << 8));
          // the retry counters follow the error counters, if the master sends them
          for (int i32Retry = 0; (i32Retry < u8TestmodeRetries) && (au8Data.Length >= 2 * u8TestmodeSlots * (u8TestmodeRetries + 1)); i32Retry++)
          {
            // The offset of retry r, slot s is 16 * (r + 1) + 2 * s. Retry 0, slot 0 is 16; retry
            // 4, slot 7 is 94. The last counter therefore ends at octet 95, and the loop requires
            // the full 96 octets.
            int i32Offset = (2 * u8TestmodeSlots * (i32Retry + 1)) + (i32Slot * 2);
            // Index order is [retry, track, slot], unlike the [track, slot] of the peak error
            // rate.
            au16RetryCounter_p[i32Retry, i32Track_p - 1, i32Slot] = (UInt16)(au8Data[i32Offset] | (au8Data[i32Offset + 1] << 8));
          }
        }
      }
      return eResult;
    }

    /*! \brief Function for reading the RSSI of the master's signal of each slot of a track (test mode)
           \param[in]  i32Track_p  track number 1..5
           \param[out] au8RssiMaster_p  RSSI of the master's signal at the device per slot (s8)
           \param[out] au8RssiDevice_p  the request of the RSSI of the device's signal per slot, which the caller sends through Settings
           \retval    #IOL_NO_ERROR  on success
           */
    public IOL_EErrorType TestModeReadRssi(int i32Track_p, out byte[] au8RssiMaster_p, out byte[] au8RssiDevice_p)
    {
      // Only the master RSSI request is sent. On success au8RssiMaster_p holds the reply; on
      // failure it still holds the one-octet request, value 4.
      au8RssiMaster_p = new byte[] { (byte)IOLM_SMI_EParamPageType.IOLM_SMI_PARAMPAGE_MASTER_RSSI };
      // Returned unsent, for the caller to pass to Settings.
      au8RssiDevice_p = new byte[] { (byte)IOLM_SMI_EParamPageType.IOLM_SMI_PARAMPAGE_DEVICE_RSSI };
      return TrackSettings(i32Track_p, ref au8RssiMaster_p);
    }

    /*! \brief Function for starting the continuous TX test mode of a track
           \param[in]  i32Track_p  track number 1..5
           \param[in]  u8TxPower_p  TX power
           \param[in]  i32Frequency_p  frequency as offset relative to 2400 MHz
           \param[in]  eTestPattern_p  test pattern
           \retval    #IOL_NO_ERROR  on success
           */
    public IOL_EErrorType TestmodeStartTx(int i32Track_p, byte u8TxPower_p, int i32Frequency_p, IOL_ETestmodeTxTestPattern eTestPattern_p)
    {
      // Octet order: command 7, frequency, TX power, pattern. The frequency offset is cut to a
      // byte: 80 gives 2480 MHz, and 300 is sent as 44.
      byte[] au8Data = { 7, (byte)i32Frequency_p, u8TxPower_p, (byte)eTestPattern_p };
      return TrackSettings(i32Track_p, ref au8Data);
    }

    /*! \brief Function for starting the continuous RX test mode of a track
           \param[in]  i32Track_p  track number 1..5
           \param[in]  i32Frequency_p  frequency as offset relative to 2400 MHz
           \retval    #IOL_NO_ERROR  on success
           */
    public IOL_EErrorType TestmodeStartRx(int i32Track_p, int i32Frequency_p)
    {
      // Command 6, then the frequency offset, cut to a byte as in TestmodeStartTx.
      byte[] au8Data = { 6, (byte)i32Frequency_p };
      return TrackSettings(i32Track_p, ref au8Data);
    }

    /*! \brief Function for starting the single frequency test mode of a track
           \param[in]  i32Track_p  track number 1..5
           \param[in]  i32Frequency_p  frequency as offset relative to 2400 MHz
           \retval    #IOL_NO_ERROR  on success
           */
    public IOL_EErrorType TestmodeStartSingleFrequency(int i32Track_p, int i32Frequency_p)
    {
      // Command 8, then the frequency offset, cut to a byte as in TestmodeStartTx.
      byte[] au8Data = { 8, (byte)i32Frequency_p };
      return TrackSettings(i32Track_p, ref au8Data);
    }

    /*! \brief Function for resetting the master, which ends every test mode
           \retval    #IOL_NO_ERROR  on success
           */
    public IOL_EErrorType TestmodeResetMaster()
    {
      byte[] au8Data = { 9 };
      // Sent to controller 0 directly, not through TrackSettings, so the request is not tied to a
      // track.
      return Settings(0, ref au8Data);
    }

    /*! \brief Function for setting the antenna gain of a track
           \param[in]  i32Track_p  track number 1..5
           \param[in]  u8Gain_p  antenna gain
           \retval    #IOL_NO_ERROR  on success
           */
    public IOL_EErrorType TestmodeSetAntennaGain(int i32Track_p, byte u8Gain_p)
    {
      // Command 10, then the gain octet as given.
      byte[] au8Data = { 10, u8Gain_p };
      return TrackSettings(i32Track_p, ref au8Data);
    }

    /*! \brief Function for reading the temperature of a track
           \param[in]  i32Track_p  track number 1..5
           \param[out] s8Temperature_p  temperature in degree Celsius
           \retval    #IOL_NO_ERROR  on success
           */
    public IOL_EErrorType TestmodeGetTemperature(int i32Track_p, out sbyte s8Temperature_p)
    {
      byte[] au8Data = { (byte)IOLM_SMI_EParamPageType.IOLM_SMI_PARAMPAGE_TRACK_TEMPERATURE };
      IOL_EErrorType eResult = TrackSettings(i32Track_p, ref au8Data);
      // The first reply octet is read as signed: 0xF6 gives -10. The value is 0 on failure, which
      // cannot be told apart from a reading of 0 without checking the result. An empty reply
      // throws IndexOutOfRangeException.
      s8Temperature_p = (eResult == IOL_EErrorType.IOL_NO_ERROR) ? (sbyte)au8Data[0] : (sbyte)0;
      return eResult;
    }

    /*! \brief Function for reading the channel spacing of a track
           \param[in]  i32Track_p  track number 1..5
           \param[out] u8Spacing_p  spacing in use, MHz
           \param[out] u8SpacingRequested_p  spacing requested by TestmodeSetSpacing, used after the next W-Master configuration
           \retval    #IOL_NO_ERROR  on success
           */
    public IOL_EErrorType TestmodeGetSpacing(int i32Track_p, out byte u8Spacing_p, out byte u8SpacingRequested_p)
    {
      // One-octet request 0x12. The reply replaces the array.
      byte[] au8Data = { 0x12 };
      IOL_EErrorType eResult = TrackSettings(i32Track_p, ref au8Data);
      // Reply octet 0 is the spacing in use. On success the reply must hold at least two octets,
      // or the next line throws.
      u8Spacing_p = (eResult == IOL_EErrorType.IOL_NO_ERROR) ? au8Data[0] : (byte)0;
      // Reply octet 1 is the requested spacing. Both outputs are 0 on failure.
      u8SpacingRequested_p = (eResult == IOL_EErrorType.IOL_NO_ERROR) ? au8Data[1] : (byte)0;
      return eResult;
    }

    /*! \brief Function for requesting the channel spacing of a track
           \param[in]  i32Track_p  track number 1..5
           \param[in]  u8Spacing_p  spacing in MHz
           \retval    #IOL_NO_ERROR  on success
           */
    public IOL_EErrorType TestmodeSetSpacing(int i32Track_p, byte u8Spacing_p)
    {
      // Request 0x13, followed by the spacing in MHz.
      byte[] au8Data = { 0x13, u8Spacing_p };
      return TrackSettings(i32Track_p, ref au8Data);
    }

    public IOL_EErrorType ResetToDefaults(int u8Controller_p)
    {
      // The controller number is cut to a byte.
      return IOLM_eResetToDefaultSettings(pvHandle, (byte)u8Controller_p);
    }

    private void LogCallback(
        IntPtr pvHandle_p,
        byte u8Instance_p,
        ref IOLM_SMI_SArgBlockParam psuArgBlock_p)
    {
      Byte[] au8argBlockBytes;
      // The native data is copied before the managed target is called, and even when no target is
      // set.
      au8argBlockBytes = new byte[psuArgBlock_p.u16ArgBlockLength];
      Marshal.Copy(psuArgBlock_p.pu8ArgBlock, au8argBlockBytes, 0, psuArgBlock_p.u16ArgBlockLength);
      if (pfuLog != null)
      {
        pfuLog(u8Instance_p, au8argBlockBytes);
      }
    }

    public void SetLogCallback(PFULogCB Callback)
    {
      // Same order as SetPortEventCallback: the target first, then the native registration.
      pfuLog = Callback;

      if (Callback == null)
      {
        IOLM_eSetLogCallback(pvHandle, IntPtr.Zero);
      }
      else
      {
        // The field keeps the delegate alive while the native library holds its pointer.
        pfuLogDelegate = new PFU_vLogCallback(LogCallback);
        IOLM_eSetLogCallback(pvHandle, Marshal.GetFunctionPointerForDelegate(pfuLogDelegate));
      }
    }

    //Gateway Class Functions

    public IOL_EErrorType SetGWMAccessRights(ArgBlock coArgBlock_p)
    {
      Byte[] au8argBlockBytes;

      // A null coArgBlock_p throws NullReferenceException here.
      au8argBlockBytes = coArgBlock_p.GetByteArray();

      // allocate memory
      IntPtr arg = Marshal.AllocHGlobal(au8argBlockBytes.Length);
      IOLM_SMI_SArgBlockParam psuArgBlock_p = new IOLM_SMI_SArgBlockParam();
      Marshal.Copy(au8argBlockBytes, 0, arg, au8argBlockBytes.Length);
      psuArgBlock_p.pu8ArgBlock = arg;
      psuArgBlock_p.u16ArgBlockLength = (UInt16)au8argBlockBytes.Length;
      //maximum =  actual length
      psuArgBlock_p.u16ArgBlockLengthMax = psuArgBlock_p.u16ArgBlockLength;

      // Write only: the capacity equals the request length and nothing is read back.
      IOL_EErrorType eResult = IOLM_SGI_SetGWMAccessRights(pvHandle, ref psuArgBlock_p);

      Marshal.FreeHGlobal(arg);

      return eResult;
    }

    public IOL_EErrorType GetGWMAccessRights(ref ArgBlock coArgBlock_p)
    {
      Byte[] au8argBlockBytes;
      // A null coArgBlock_p throws NullReferenceException here. The request buffer also takes the
      // reply, so the reply cannot be longer than the request.
      Byte[] au8ArgBlockbytes = coArgBlock_p.GetByteArray();

      // allocate memory
      IntPtr arg = Marshal.AllocHGlobal(au8ArgBlockbytes.Length);
      IOLM_SMI_SArgBlockParam psuArgBlock_p = new IOLM_SMI_SArgBlockParam();

      Marshal.Copy(au8ArgBlockbytes, 0, arg, au8ArgBlockbytes.Length);
      psuArgBlock_p.pu8ArgBlock = arg;
      psuArgBlock_p.u16ArgBlockLength = (UInt16)au8ArgBlockbytes.Length;
      psuArgBlock_p.u16ArgBlockLengthMax = psuArgBlock_p.u16ArgBlockLength;

      IOL_EErrorType eResult = IOLM_SGI_GetGWMAccessRights(pvHandle, ref psuArgBlock_p);
      // On failure coArgBlock_p keeps the caller's request. GetClientName and GetAccessRights set
      // it to null instead.
      if (eResult == IOL_EErrorType.IOL_NO_ERROR)
      {
        au8argBlockBytes = new byte[psuArgBlock_p.u16ArgBlockLength];
        Marshal.Copy(arg, au8argBlockBytes, 0, psuArgBlock_p.u16ArgBlockLength);
        coArgBlock_p = ArgBlock.FromBytes(au8argBlockBytes);
      }

      // free allocated memory
      Marshal.FreeHGlobal(arg);

      return eResult;

    }

    public IOL_EErrorType RegisterClient(ArgBlock coArgBlock_p)
    {
      Byte[] au8argBlockBytes;

      // A null coArgBlock_p throws NullReferenceException here.
      au8argBlockBytes = coArgBlock_p.GetByteArray();

      // allocate memory
      IntPtr arg = Marshal.AllocHGlobal(au8argBlockBytes.Length);
      IOLM_SMI_SArgBlockParam psuArgBlock_p = new IOLM_SMI_SArgBlockParam();
      Marshal.Copy(au8argBlockBytes, 0, arg, au8argBlockBytes.Length);
      psuArgBlock_p.pu8ArgBlock = arg;
      psuArgBlock_p.u16ArgBlockLength = (UInt16)au8argBlockBytes.Length;
      //maximum =  actual length
      psuArgBlock_p.u16ArgBlockLengthMax = psuArgBlock_p.u16ArgBlockLength;

      // Write only: the capacity equals the request length.
      IOL_EErrorType eResult = IOLM_SGI_RegisterClient(pvHandle, ref psuArgBlock_p);

      Marshal.FreeHGlobal(arg);

      return eResult;
    }

    public IOL_EErrorType GatewayManagerIdentification(ref ArgBlock coArgBlock_p)
    {
      Byte[] au8argBlockBytes;
      // The request buffer also takes the reply, so the reply cannot be longer than the request.
      Byte[] au8ArgBlockbytes = coArgBlock_p.GetByteArray();

      // allocate memory
      IntPtr arg = Marshal.AllocHGlobal(au8ArgBlockbytes.Length);
      IOLM_SMI_SArgBlockParam psuArgBlock_p = new IOLM_SMI_SArgBlockParam();

      Marshal.Copy(au8ArgBlockbytes, 0, arg, au8ArgBlockbytes.Length);
      psuArgBlock_p.pu8ArgBlock = arg;
      psuArgBlock_p.u16ArgBlockLength = (UInt16)au8ArgBlockbytes.Length;
      psuArgBlock_p.u16ArgBlockLengthMax = psuArgBlock_p.u16ArgBlockLength;

      IOL_EErrorType eResult = IOLM_SGI_GatewayManagerIdentification(pvHandle, ref psuArgBlock_p);
      // On failure coArgBlock_p keeps the caller's request, as in GetGWMAccessRights.
      if (eResult == IOL_EErrorType.IOL_NO_ERROR)
      {
        au8argBlockBytes = new byte[psuArgBlock_p.u16ArgBlockLength];
        Marshal.Copy(arg, au8argBlockBytes, 0, psuArgBlock_p.u16ArgBlockLength);
        coArgBlock_p = ArgBlock.FromBytes(au8argBlockBytes);
      }

      // free allocated memory
      Marshal.FreeHGlobal(arg);

      return eResult;

    }

    public IOL_EErrorType GetGatewayManagerStatus(ref ArgBlock coArgBlock_p)
    {
      Byte[] au8argBlockBytes;
      // A null coArgBlock_p throws NullReferenceException here.
      Byte[] au8ArgBlockbytes = coArgBlock_p.GetByteArray();

      // allocate memory
      IntPtr arg = Marshal.AllocHGlobal(au8ArgBlockbytes.Length);
      IOLM_SMI_SArgBlockParam psuArgBlock_p = new IOLM_SMI_SArgBlockParam();

      Marshal.Copy(au8ArgBlockbytes, 0, arg, au8ArgBlockbytes.Length);
      psuArgBlock_p.pu8ArgBlock = arg;
      psuArgBlock_p.u16ArgBlockLength = (UInt16)(au8ArgBlockbytes.Length);
      // The capacity equals the request length, so the status reply must fit in the size of the
      // request.
      psuArgBlock_p.u16ArgBlockLengthMax = (UInt16)(au8ArgBlockbytes.Length);

      IOL_EErrorType eResult = IOLM_SGI_GetGatewayManagerStatus(pvHandle, ref psuArgBlock_p);
      // On failure coArgBlock_p keeps the caller's request.
      if (eResult == IOL_EErrorType.IOL_NO_ERROR)
      {
        au8argBlockBytes = new byte[psuArgBlock_p.u16ArgBlockLength];
        Marshal.Copy(arg, au8argBlockBytes, 0, psuArgBlock_p.u16ArgBlockLength);
        coArgBlock_p = ArgBlock.FromBytes(au8argBlockBytes);
      }

      // free allocated memory
      Marshal.FreeHGlobal(arg);

      return eResult;

    }

    public IOL_EErrorType SetClientName(ArgBlock coArgBlock_p)
    {
      Byte[] au8argBlockBytes;

      // A null coArgBlock_p throws NullReferenceException here.
      au8argBlockBytes = coArgBlock_p.GetByteArray();

      // allocate memory
      IntPtr arg = Marshal.AllocHGlobal(au8argBlockBytes.Length);
      IOLM_SMI_SArgBlockParam psuArgBlock_p = new IOLM_SMI_SArgBlockParam();
      Marshal.Copy(au8argBlockBytes, 0, arg, au8argBlockBytes.Length);
      psuArgBlock_p.pu8ArgBlock = arg;
      psuArgBlock_p.u16ArgBlockLength = (UInt16)au8argBlockBytes.Length;
      psuArgBlock_p.u16ArgBlockLengthMax = psuArgBlock_p.u16ArgBlockLength;

      // Write only: the capacity equals the request length.
      IOL_EErrorType eResult = IOLM_SGI_SetClientName(pvHandle, ref psuArgBlock_p);

      Marshal.FreeHGlobal(arg);

      return eResult;
    }

    public IOL_EErrorType GetClientName(ref ArgBlock coArgBlock_p)
    {
      // Reply capacity of 133 octets, independent of the request length.
      Byte au8MaxSize = 133;
      Byte[] au8argBlockBytes;
      Byte[] au8ArgBlockbytes = coArgBlock_p.GetByteArray();

      // allocate memory
      IntPtr arg = Marshal.AllocHGlobal(Math.Max((int)au8MaxSize, au8ArgBlockbytes.Length));
      IOLM_SMI_SArgBlockParam psuArgBlock_p = new IOLM_SMI_SArgBlockParam();

      // The buffer holds at least 133 octets and at least the request, so a longer request still
      // fits. A 10-octet request allocates 133 and a 200-octet one allocates 200; the capacity
      // passed stays 133 either way.
      Marshal.Copy(au8ArgBlockbytes, 0, arg, au8ArgBlockbytes.Length);
      psuArgBlock_p.pu8ArgBlock = arg;
      psuArgBlock_p.u16ArgBlockLength = (UInt16)au8ArgBlockbytes.Length; ;
      psuArgBlock_p.u16ArgBlockLengthMax = au8MaxSize;

      // Set to null before the call, so on failure the caller gets null, not the request.
      coArgBlock_p = null;
      IOL_EErrorType eResult = IOLM_SGI_GetClientName(pvHandle, ref psuArgBlock_p);
      if (eResult == IOL_EErrorType.IOL_NO_ERROR)
      {
        au8argBlockBytes = new byte[psuArgBlock_p.u16ArgBlockLength];
        Marshal.Copy(arg, au8argBlockBytes, 0, psuArgBlock_p.u16ArgBlockLength);
        coArgBlock_p = ArgBlock.FromBytes(au8argBlockBytes);
      }

      // free allocated memory
      Marshal.FreeHGlobal(arg);

      return eResult;

    }

    public IOL_EErrorType SetAccessRights(ArgBlock coArgBlock_p)
    {
      Byte[] au8argBlockBytes;

      // A null coArgBlock_p throws NullReferenceException here.
      au8argBlockBytes = coArgBlock_p.GetByteArray();

      // allocate memory
      IntPtr arg = Marshal.AllocHGlobal(au8argBlockBytes.Length);
      IOLM_SMI_SArgBlockParam psuArgBlock_p = new IOLM_SMI_SArgBlockParam();
      Marshal.Copy(au8argBlockBytes, 0, arg, au8argBlockBytes.Length);
      psuArgBlock_p.pu8ArgBlock = arg;
      psuArgBlock_p.u16ArgBlockLength = (UInt16)au8argBlockBytes.Length;
      psuArgBlock_p.u16ArgBlockLengthMax = psuArgBlock_p.u16ArgBlockLength;

      // Write only: the capacity equals the request length.
      IOL_EErrorType eResult = IOLM_SGI_SetAccessRights(pvHandle, ref psuArgBlock_p);

      Marshal.FreeHGlobal(arg);

      return eResult;
    }

    public IOL_EErrorType GetAccessRights(ref ArgBlock coArgBlock_p)
    {
      Byte[] au8argBlockBytes;
      // The request buffer also takes the reply, so the reply cannot be longer than the request.
      Byte[] au8ArgBlockbytes = coArgBlock_p.GetByteArray();

      // allocate memory
      IntPtr arg = Marshal.AllocHGlobal(au8ArgBlockbytes.Length);
      Marshal.Copy(au8ArgBlockbytes, 0, arg, au8ArgBlockbytes.Length);
      IOLM_SMI_SArgBlockParam psuArgBlock_p = new IOLM_SMI_SArgBlockParam();

      psuArgBlock_p.pu8ArgBlock = arg;
      psuArgBlock_p.u16ArgBlockLength = (UInt16)au8ArgBlockbytes.Length; ;
      psuArgBlock_p.u16ArgBlockLengthMax = psuArgBlock_p.u16ArgBlockLength;

      // Set to null before the call, so on failure the caller gets null, as in GetClientName.
      coArgBlock_p = null;
      IOL_EErrorType eResult = IOLM_SGI_GetAccessRights(pvHandle, ref psuArgBlock_p);
      if (eResult == IOL_EErrorType.IOL_NO_ERROR)
      {
        au8argBlockBytes = new byte[psuArgBlock_p.u16ArgBlockLength];
        Marshal.Copy(arg, au8argBlockBytes, 0, psuArgBlock_p.u16ArgBlockLength);
        coArgBlock_p = ArgBlock.FromBytes(au8argBlockBytes);
      }

      // free allocated memory
      Marshal.FreeHGlobal(arg);

      return (eResult);
    }

    public IOL_EErrorType SetPDOutAccessRight(ArgBlock coArgBlock_p, byte u8Port_p)
    {
      Byte[] au8argBlockBytes;

      // A null coArgBlock_p throws NullReferenceException here.
      au8argBlockBytes = coArgBlock_p.GetByteArray();

      // allocate memory
      IntPtr arg = Marshal.AllocHGlobal(au8argBlockBytes.Length);
      IOLM_SMI_SArgBlockParam psuArgBlock_p = new IOLM_SMI_SArgBlockParam();
      Marshal.Copy(au8argBlockBytes, 0, arg, au8argBlockBytes.Length);
      psuArgBlock_p.pu8ArgBlock = arg;
      psuArgBlock_p.u16ArgBlockLength = (UInt16)au8argBlockBytes.Length;
      psuArgBlock_p.u16ArgBlockLengthMax = psuArgBlock_p.u16ArgBlockLength;

      // The port follows the ArgBlock, matching the native parameter order.
      IOL_EErrorType eResult = IOLM_SGI_SetPDOutAccessRight(pvHandle, ref psuArgBlock_p, u8Port_p);

      Marshal.FreeHGlobal(arg);

      return eResult;
    }

    public IOL_EErrorType SubscribeForEvent(ArgBlock coArgBlock_p, byte u8Port_p)
    {
      Byte[] au8argBlockBytes;

      // A null coArgBlock_p throws NullReferenceException here.
      au8argBlockBytes = coArgBlock_p.GetByteArray();

      // allocate memory
      IntPtr arg = Marshal.AllocHGlobal(au8argBlockBytes.Length);
      IOLM_SMI_SArgBlockParam psuArgBlock_p = new IOLM_SMI_SArgBlockParam();
      Marshal.Copy(au8argBlockBytes, 0, arg, au8argBlockBytes.Length);
      psuArgBlock_p.pu8ArgBlock = arg;
      psuArgBlock_p.u16ArgBlockLength = (UInt16)au8argBlockBytes.Length;
      psuArgBlock_p.u16ArgBlockLengthMax = psuArgBlock_p.u16ArgBlockLength;

      // The port follows the ArgBlock, matching the native parameter order. Write only.
      IOL_EErrorType eResult = IOLM_SGI_SubscribeForEvent(pvHandle, ref psuArgBlock_p, u8Port_p);

      Marshal.FreeHGlobal(arg);

      return eResult;
    }

    public IOL_EErrorType GetEventSubscription(ref ArgBlock coArgBlock_p, byte u8Port_p)
    {
      Byte[] au8argBlockBytes;
      // The request buffer also takes the reply, so the reply cannot be longer than the request.
      Byte[] au8ArgBlockbytes = coArgBlock_p.GetByteArray();

      // allocate memory
      IntPtr arg = Marshal.AllocHGlobal(au8ArgBlockbytes.Length);
      Marshal.Copy(au8ArgBlockbytes, 0, arg, au8ArgBlockbytes.Length);
      IOLM_SMI_SArgBlockParam psuArgBlock_p = new IOLM_SMI_SArgBlockParam();

      psuArgBlock_p.pu8ArgBlock = arg;
      psuArgBlock_p.u16ArgBlockLength = (UInt16)au8ArgBlockbytes.Length; ;
      psuArgBlock_p.u16ArgBlockLengthMax = psuArgBlock_p.u16ArgBlockLength;

      IOL_EErrorType eResult = IOLM_SGI_GetEventSubscription(pvHandle, ref psuArgBlock_p, u8Port_p);
      // On failure coArgBlock_p keeps the caller's request, unlike GetAccessRights.
      if (eResult == IOL_EErrorType.IOL_NO_ERROR)
      {
        au8argBlockBytes = new byte[psuArgBlock_p.u16ArgBlockLength];
        Marshal.Copy(arg, au8argBlockBytes, 0, psuArgBlock_p.u16ArgBlockLength);
        coArgBlock_p = ArgBlock.FromBytes(au8argBlockBytes);
      }

      // free allocated memory
      Marshal.FreeHGlobal(arg);

      return eResult;
    }

    public IOL_EErrorType ExclusiveAcyclicAccess(ArgBlock coArgBlock_p)
    {
      Byte[] au8argBlockBytes;

      // A null coArgBlock_p throws NullReferenceException here.
      au8argBlockBytes = coArgBlock_p.GetByteArray();

      // allocate memory
      IntPtr arg = Marshal.AllocHGlobal(au8argBlockBytes.Length);
      IOLM_SMI_SArgBlockParam psuArgBlock_p = new IOLM_SMI_SArgBlockParam();
      Marshal.Copy(au8argBlockBytes, 0, arg, au8argBlockBytes.Length);
      psuArgBlock_p.pu8ArgBlock = arg;
      psuArgBlock_p.u16ArgBlockLength = (UInt16)au8argBlockBytes.Length;
      psuArgBlock_p.u16ArgBlockLengthMax = psuArgBlock_p.u16ArgBlockLength;

      // Write only: the capacity equals the request length.
      IOL_EErrorType eResult = IOLM_SGI_ExclusiveAcyclicAccess(pvHandle, ref psuArgBlock_p);

      Marshal.FreeHGlobal(arg);

      return eResult;
    }

    public IOL_EErrorType TemporaryPDOutAccess(ArgBlock coArgBlock_p)
    {
      Byte[] au8argBlockBytes;

      // A null coArgBlock_p throws NullReferenceException here.
      au8argBlockBytes = coArgBlock_p.GetByteArray();

      // allocate memory
      IntPtr arg = Marshal.AllocHGlobal(au8argBlockBytes.Length);
      IOLM_SMI_SArgBlockParam psuArgBlock_p = new IOLM_SMI_SArgBlockParam();
      Marshal.Copy(au8argBlockBytes, 0, arg, au8argBlockBytes.Length);
      psuArgBlock_p.pu8ArgBlock = arg;
      psuArgBlock_p.u16ArgBlockLength = (UInt16)au8argBlockBytes.Length;
      psuArgBlock_p.u16ArgBlockLengthMax = psuArgBlock_p.u16ArgBlockLength;

      // Write only: the capacity equals the request length.
      IOL_EErrorType eResult = IOLM_SGI_TemporaryPDOutAccess(pvHandle, ref psuArgBlock_p);

      Marshal.FreeHGlobal(arg);

      return eResult;
    }
    public IOL_EErrorType ForcePDInAccess(ArgBlock coArgBlock_p)
    {
      Byte[] au8argBlockBytes;

      // A null coArgBlock_p throws NullReferenceException here.
      au8argBlockBytes = coArgBlock_p.GetByteArray();

      // allocate memory
      IntPtr arg = Marshal.AllocHGlobal(au8argBlockBytes.Length);
      IOLM_SMI_SArgBlockParam psuArgBlock_p = new IOLM_SMI_SArgBlockParam();
      Marshal.Copy(au8argBlockBytes, 0, arg, au8argBlockBytes.Length);
      psuArgBlock_p.pu8ArgBlock = arg;
      psuArgBlock_p.u16ArgBlockLength = (UInt16)au8argBlockBytes.Length;
      psuArgBlock_p.u16ArgBlockLengthMax = psuArgBlock_p.u16ArgBlockLength;

      // Write only: the capacity equals the request length.
      IOL_EErrorType eResult = IOLM_SGI_ForcePDInAccess(pvHandle, ref psuArgBlock_p);

      Marshal.FreeHGlobal(arg);

      return eResult;
    }
  }
}
