using System;
using System.Runtime.InteropServices;
using System.Globalization;
using System.Text.RegularExpressions;
using System.Linq;

namespace IOLM_SMI {
	/// <summary>
	/// This class contains helper functions like Endian coversion.
	/// </summary>
	public static class HelperFuntions {
		/// <summary>
		/// Convert a 16 bit variable from little endian to big endian or vice versa.
		/// </summary>
		/// <param name="u16Value_p">The 16 bit value in big or little endian.</param>
		/// <returns>The converted 16 bit value.</returns>
		public static ushort Endian16(ushort u16Value_p) {
			// Unconditional swap, so applying it twice restores the value: 0x1234 becomes 0x3412.
			// The cast drops the bits shifted above bit 15. Wire order comes out high byte first
			// only on a little-endian host.
			return (ushort)((u16Value_p >> 8) | (u16Value_p << 8));
		}

		/// <summary>
		/// Convert a 32 bit variable from little endian to big endian or vice versa.
		/// </summary>
		/// <param name="u32Value_p">The 32 bit value in big or little endian.</param>
		/// <returns>The converted 32 bit value.</returns>
		public static uint Endian32(uint u32Value_p) {
			// Reverses all four bytes: 0x11223344 becomes 0x44332211.
			return ((u32Value_p >> 24) |
					((u32Value_p << 8) & 0x00FF0000) |
					((u32Value_p >> 8) & 0x0000FF00) |
					(u32Value_p << 24));
		}

        /// <summary>
        /// Get one or more bits from int32
        /// </summary>
        /// <param name="s32Value_p"> The int32 value</param>
        /// <param name="s32Offset_p"> The offset of the bits within the int32</param>
        /// <param name="s32Length_p"> The number of selected bits.</param>
        /// <returns>The selected bit(s) shifted to the right and masked</returns>
        	public static int GetBits(int s32Value_p, int s32Offset_p,int  s32Length_p  = 1)
        	{               
            		uint u32Message = (UInt32)UInt32.MaxValue;
            		// Example: value 0xB4, offset 2, length 3 gives 0xB4 >> 2 = 0x2D, masked to
            		// 0b101 = 5. The shift is arithmetic, so a negative value brings in ones from
            		// the left; the mask removes them while offset plus length stays within 32.
            		int s32TmpValue = s32Value_p;
           
            		// Shifting all-ones right by 32 minus the length leaves exactly s32Length_p
            		// low bits set. Length is meant to be 1 to 32; C# masks the shift count to
            		// five bits, so 0 yields a full 32-bit mask.
            		u32Message >>= 32 - s32Length_p;
            
            		/* selected bits shifted to the right */
            		s32TmpValue = (int)(s32TmpValue >> s32Offset_p);
            
            		/* masked value is returned */
           		 return ((int)s32TmpValue & (int)u32Message);
        	}
		/// <summary>
		/// Convert a hex string into a byte array.
		/// </summary>
		/// <param name="hexStr">The hex string.</param>
		/// <param name="hexByteArray">The byte array.</param>
		public static void stringToHexByteArray(string hexStr, out byte[] hexByteArray) {
			// The output is null for null, empty or unparsable input, so callers must test it
			// before use.
			hexByteArray = null;
			if (hexStr == null)
				return;
			byte b;
			string st = hexStr;
			if (st == "") { return; }
			RegexOptions options = RegexOptions.None;
			// Collapses runs of spaces so consecutive spaces between tokens give a single
			// separator.
			Regex regex = new Regex("[ ]{2,}", options);
			st = regex.Replace(st, " ");
			st = st.Replace('\r', ' ');
			st = st.Replace('\n', ' ');
			// Drops trailing separators, including a final line break, so Split does not produce
			// an empty last token.
			st = st.TrimEnd(' ');
			string[] splitString = st.Split(' ');
			hexByteArray = new byte[splitString.Count()];
			for (int i = 0; i < splitString.Count(); i++) {
				// Each token is parsed as hex without a 0x prefix, e.g. "01 A2 ff" gives 01, A2,
				// FF. A token above FF or with a non-hex character makes the whole result null,
				// not a partial array.
				if (Byte.TryParse(splitString[i], NumberStyles.HexNumber, CultureInfo.InvariantCulture, out b))
					hexByteArray[i] = b;
				else {
					hexByteArray = null;
					return;
				}
			}
		}
		
		/// <summary>
		/// Convert a byte array into a hex string.
		/// </summary>
		/// <param name="hexByteArray">The byte array.</param>
		/// <returns>The hex string.</returns>
		public static string HexByteArrayToString(byte[] hexByteArray) {
			// Each byte becomes two upper-case digits plus a space: {0x0A, 0xFF} gives "0A FF ".
			// stringToHexByteArray trims the trailing space on the way back. A null array throws
			// in the foreach.
			string hexStr = "";
			foreach (byte b in hexByteArray) {
				string by = string.Format("{0} ", b.ToString("X2").ToUpper());
				hexStr += by;
			}
			return hexStr;
		}
	}
	/// <summary>
	/// Base class of all argument blocks.
	/// </summary>
	public abstract class ArgBlock {
		/// <summary>
		/// Kept apart from the subclasses' raw structs. Changing eArgBlockID later does not alter
		/// the output of blocks that serialize their own struct, such as ArgBlockJobError. It does
		/// alter ArgBlockVoid and ArgBlockDataLog, which build their bytes from it.
		/// </summary>
		private IOLM_SMI_EArgBlockID eArgBlockID_m;

		/// <summary>
		/// Get the ArgBlock
		/// </summary>
		/// <returns>ArgBlock in byte array representation</returns>
		public abstract byte[] GetByteArray();
		/// <summary>
		/// The ID of the arg block.
		/// </summary>
		public IOLM_SMI_EArgBlockID eArgBlockID {
			get {
				return eArgBlockID_m;
			}
			set {
				eArgBlockID_m = value;
			}
		}
		/// <summary>
		/// Create a instance of ArgBlock from byte array
		/// </summary>
		/// <param name="au8ArgBlock_p">The rawdata representing the ArgBlock</param>
		/// <returns></returns>
		public static ArgBlock FromBytes(byte[] au8ArgBlock_p) {
			// A null array throws here. Fewer than two bytes cannot hold an ID and give
			// ArgBlockEmpty without a parse attempt.
			IOLM_SMI_EArgBlockID auiPayloadType;
			ArgBlock argBlock = null;
			if (au8ArgBlock_p.Length < 2) {
				return new ArgBlockEmpty();
			}
			//the first entry is always the ID
			auiPayloadType = (IOLM_SMI_EArgBlockID)((au8ArgBlock_p[0] << 8) | au8ArgBlock_p[1]);
			// The ID is read high byte first: bytes 92 02 give 0x9202. IDs without a case fall to
			// ArgBlockUnknown, so a new block type needs a case here and, if it exists in V1.1.3,
			// in FromBytesV113.
			switch (auiPayloadType) {
				case IOLM_SMI_EArgBlockID.IOLM_SMI_MASTER_IDENT_ID: //0x0001
                    argBlock = new ArgBlockMasterIdent(au8ArgBlock_p);
					break;
				case IOLM_SMI_EArgBlockID.IOLM_SMI_FS_MASTER_ACCESS_ID: // 0x0100
					argBlock = new ArgBlockFSMasterAccess(au8ArgBlock_p);
					break;
				case IOLM_SMI_EArgBlockID.eArgBlockID_FSCPAuthenticity: // 0x0101
					argBlock = new ArgBlockFSCPAuthenticity(au8ArgBlock_p);
					break;
				case IOLM_SMI_EArgBlockID.IOLM_SMI_PORT_CONFIG_LIST_ID: // 0x8000:
					argBlock = new ArgBlockPortConfigList(au8ArgBlock_p);
					break;
				case IOLM_SMI_EArgBlockID.IOLM_SMI_FS_PORT_CONFIG_LIST_ID: // 0x8100:
					argBlock = new ArgBlockFSPortConfigList(au8ArgBlock_p);
					break;
                // The wireless config and status IDs map to different classes in FromBytesV113.
                // The same bytes must go through the parser for the protocol version in use.
                case IOLM_SMI_EArgBlockID.IOLM_SMI_W_PORT_CONFIG_LIST_ID: // 0x8201:
                    argBlock = new ArgBlockWPortConfigList(au8ArgBlock_p);
                    break;
                case IOLM_SMI_EArgBlockID.IOLM_SMI_W_PORT_STATUS_LIST_ID: // 0x9202
                    argBlock = new ArgBlockWPortStatusList(au8ArgBlock_p);
                    break;
                case IOLM_SMI_EArgBlockID.IOLM_SMI_W_TRACK_STATUS_LIST_ID: // 0x9200
                    argBlock = new ArgBlockWTrackStatusList(au8ArgBlock_p);
                    break;
                case IOLM_SMI_EArgBlockID.IOLM_SMI_PORT_STATUS_LIST_ID: // 0x9000:
					argBlock = new ArgBlockPortStatusList(au8ArgBlock_p);
					break;
				case IOLM_SMI_EArgBlockID.IOLM_SMI_FS_PORT_STATUS_LIST_ID: // 0x9100:
					argBlock = new ArgBlockFSPortStatusList(au8ArgBlock_p);
					break;
				// Built as ArgBlockWMasterConfig here but as ArgBlockWMasterConfigV113 in
				// FromBytesV113.
				case IOLM_SMI_EArgBlockID.IOLM_SMI_MASTER_CONFIG_ID: // 0x0200:
                    argBlock = new ArgBlockWMasterConfig(au8ArgBlock_p);
					break;
                case IOLM_SMI_EArgBlockID.IOLM_SMI_W_TRACK_CONFIG_LIST_ID:// 0x8200
                    argBlock = new ArgBlockWTrackConfigList(au8ArgBlock_p);
                    break;
                case IOLM_SMI_EArgBlockID.IOLM_SMI_W_SCAN_ID: // 0x8202
                    argBlock = new ArgBlockWScan(au8ArgBlock_p);
                    break;
                case IOLM_SMI_EArgBlockID.IOLM_SMI_W_PAIRING_ID: // 0x7200
                    argBlock = new ArgBlockWPairing(au8ArgBlock_p);
                    break;

                // response on request data requests (onch[0], isdu[1])
                case IOLM_SMI_EArgBlockID.IOLM_SMI_ON_REQ_DS_ID: //                0x3001
                    // Both on-request IDs share one class, which must read the ID from the data to
                    // tell them apart.
                    argBlock = new ArgBlockOnRequestData(au8ArgBlock_p);
					break;
				case IOLM_SMI_EArgBlockID.IOLM_SMI_ON_REQ_PD_ID: //                0x3000
					argBlock = new ArgBlockOnRequestData(au8ArgBlock_p);
					break;

                // device and port event
				case IOLM_SMI_EArgBlockID.IOLM_SMI_DEVICE_EVT_ID: //           0xA000
                    argBlock = new ArgBlockDeviceEvent(au8ArgBlock_p);
					break;
				case IOLM_SMI_EArgBlockID.IOLM_SMI_PORT_EVT_ID: //             0xA001
                    argBlock = new ArgBlockPortEvent(au8ArgBlock_p);
					break;
                case IOLM_SMI_EArgBlockID.IOLM_SMI_W_SCAN_RESULT_ID: //             0x9201
                    argBlock = new ArgBlockScanResult(au8ArgBlock_p);
                    break;
                // void and error response
                case IOLM_SMI_EArgBlockID.IOLM_SMI_VOID_ID: //                 0xFFF0
                    argBlock = new ArgBlockVoid(au8ArgBlock_p);
					break;
				case IOLM_SMI_EArgBlockID.IOLM_SMI_JOB_ERROR_ID: //            0xFFFF
                    argBlock = new ArgBlockJobError(au8ArgBlock_p);
					break;
				case IOLM_SMI_EArgBlockID.IOLM_SMI_STACK_INFO_ID: //               0xE000
					argBlock = new ArgBlockStackInformation(au8ArgBlock_p);
					break;

				// Response/Subscription for access PDIn/PDOut
				case IOLM_SMI_EArgBlockID.IOLM_SMI_PD_IN_ID: //            0x1001
                    argBlock = new ArgBlockPDIn(au8ArgBlock_p);
                    break;
				case IOLM_SMI_EArgBlockID.IOLM_SMI_PD_OUT_ID: //           0x1002
                    argBlock = new ArgBlockPDOut(au8ArgBlock_p);
                    break;				
				case IOLM_SMI_EArgBlockID.IOLM_SMI_PD_INOUT_ID: //            0x1003
                    argBlock = new ArgBlockPDInOut(au8ArgBlock_p);
                    break;
                case IOLM_SMI_EArgBlockID.IOLM_SMI_FS_PD_INOUT_ID: //            0x1103
                    argBlock = new ArgBlockFSPDInOut(au8ArgBlock_p);
                    break;
                case IOLM_SMI_EArgBlockID.IOLM_SMI_DATALOG_ID: //         0xE001
					argBlock = new ArgBlockDataLog(au8ArgBlock_p);
					break;
				case IOLM_SMI_EArgBlockID.IOLM_SMI_TEST_CMD_ID:  //       0xE002
				argBlock = new ArgBlockTestCommand(au8ArgBlock_p);
                    break;
				/* GWM implementation */
				case IOLM_SMI_EArgBlockID.IOLM_GWM_MANAGER_IDENT_ID: //        0xFF00
					argBlock = new ArgBlockGatewayManagerIdentification(au8ArgBlock_p);
					break;
				case IOLM_SMI_EArgBlockID.IOLM_GWM_MANAGER_STATUS_ID: //        0xFF01
					argBlock = new ArgBlockGatewayManagerStatus(au8ArgBlock_p);
					break;
				case IOLM_SMI_EArgBlockID.IOLM_GWM_REGISTER_CLIENT_ID: //        0xFF02
					argBlock = new ArgBlockRegisterClient(au8ArgBlock_p);
					break;
				case IOLM_SMI_EArgBlockID.IOLM_GWM_PD_OUT_INFO_ID: //        0xFF03
					// Three descriptor IDs share ArgBlockClientDescriptor, so only the ID carried
					// in the data separates them.
					argBlock = new ArgBlockClientDescriptor(au8ArgBlock_p);
					break;
				case IOLM_SMI_EArgBlockID.IOLM_GWM_PD_IN_INFO_ID: //        0xFF04
					argBlock = new ArgBlockClientDescriptor(au8ArgBlock_p);
					break;
				case IOLM_SMI_EArgBlockID.IOLM_GWM_PD_IN_OUT_INFO_ID: //        0xFF05
					argBlock = new ArgBlockClientDescriptor(au8ArgBlock_p);
					break;
				case IOLM_SMI_EArgBlockID.IOLM_GWM_AR_INFO_ID: //        0xFF06
					argBlock = new ArgBlockSetAccessRights(au8ArgBlock_p);
					break;
				case IOLM_SMI_EArgBlockID.IOLM_GWM_PD_OUT_ACCESS_RIGHTS_ID: //        0xFF07
					argBlock = new ArgBlockGetAccessRights(au8ArgBlock_p);
					break;
				case IOLM_SMI_EArgBlockID.IOLM_GWM_PD_IN_ACCESS_RIGHTS_ID: //        0xFF08
					argBlock = new ArgBlockGetAccessRights(au8ArgBlock_p);
					break;
				case IOLM_SMI_EArgBlockID.IOLM_GWM_PD_IN_OUT_ACCESS_RIGHTS_ID: //        0xFF09
					argBlock = new ArgBlockSetAccessRights(au8ArgBlock_p);
					break;
				case IOLM_SMI_EArgBlockID.IOLM_GWM_EVENT_SUBS_WITH_PD_ID: //        0xFF0A
					argBlock = new ArgBlockEventSubscription(au8ArgBlock_p);
					break;
				case IOLM_SMI_EArgBlockID.IOLM_GWM_EVENT_SUBS_WITHOUT_PD_ID: //        0xFF0B
					argBlock = new ArgBlockEventSubscription(au8ArgBlock_p);
					break;
				case IOLM_SMI_EArgBlockID.IOLM_GWM_EVENT_SUBS_ONLY_PD_ID: //        0xFF0C
					argBlock = new ArgBlockEventSubscription(au8ArgBlock_p);
					break;
				case IOLM_SMI_EArgBlockID.IOLM_GWM_TEMP_PDOUT_ACCESS_ID: //        0xFF0D
					argBlock = new ArgBlockTempPDOutAccess(au8ArgBlock_p);
					break;
				case IOLM_SMI_EArgBlockID.IOLM_GWM_EXCL_ACYCLIC_ACCESS_ID: //        0xFF0E
					argBlock = new ArgBlockExclAcyclicAccess(au8ArgBlock_p);
					break;
				case IOLM_SMI_EArgBlockID.IOLM_GWM_FORCE_PDIN_ID: //        0xFF0F
					argBlock = new ArgBlockForcePDIn(au8ArgBlock_p);
					break;
				case IOLM_SMI_EArgBlockID.IOLM_GWM_GWM_ARGBLOCK_ID: //        0xFF10
					argBlock = new ArgBlockSetGWMAccessRights(au8ArgBlock_p);
					break;
				case IOLM_SMI_EArgBlockID.IOLM_GWM_GET_GWM_ACCESS_RIGHTS_ID: //        0xFF11
					argBlock = new ArgBlockGetGWMAccessRights(au8ArgBlock_p);
					break;
				case IOLM_SMI_EArgBlockID.IOLM_GWM_GET_GWM_ACCESS_STATUS_ID: //        0xFF12
					argBlock = new ArgBlockGetGWMAccessRights(au8ArgBlock_p);
					break;
				default:
					// An unrecognized ID alone does not make parsing fail; the block is kept as
					// ArgBlockUnknown.
					argBlock = new ArgBlockUnknown(au8ArgBlock_p);
					break;
			}
			return argBlock;
		}
		/// <summary>
		/// Create a instance of ArgBlock from byte array
		/// </summary>
		/// <param name="au8ArgBlock_p">The rawdata representing the ArgBlock</param>
		/// <returns></returns>
		public static ArgBlock FromBytesV113(byte[] au8ArgBlock_p) {
			// Same entry checks as FromBytes; only the ID-to-class mapping differs.
			IOLM_SMI_EArgBlockID auiPayloadType;
			ArgBlock argBlock = null;
			if (au8ArgBlock_p.Length < 2) {
				return new ArgBlockEmpty();
			}
			//the first entry is always the ID
			auiPayloadType = (IOLM_SMI_EArgBlockID)((au8ArgBlock_p[0] << 8) | au8ArgBlock_p[1]);
			switch (auiPayloadType) {
				case IOLM_SMI_EArgBlockID.IOLM_SMI_MASTER_IDENT_ID: //0x0001
                    argBlock = new ArgBlockMasterIdent(au8ArgBlock_p);
					break;
				case IOLM_SMI_EArgBlockID.IOLM_SMI_FS_MASTER_ACCESS_ID: // 0x0100
					argBlock = new ArgBlockFSMasterAccess(au8ArgBlock_p);
					break;
				case IOLM_SMI_EArgBlockID.IOLM_SMI_PORT_CONFIG_LIST_ID: // 0x8000:
					argBlock = new ArgBlockPortConfigList(au8ArgBlock_p);
					break;
				case IOLM_SMI_EArgBlockID.IOLM_SMI_FS_PORT_CONFIG_LIST_ID: // 0x8100:
					argBlock = new ArgBlockFSPortConfigList(au8ArgBlock_p);
					break;
				case IOLM_SMI_EArgBlockID.IOLM_SMI_PORT_STATUS_LIST_ID: // 0x9000:
					argBlock = new ArgBlockPortStatusList(au8ArgBlock_p);
					break;
				case IOLM_SMI_EArgBlockID.IOLM_SMI_FS_PORT_STATUS_LIST_ID: // 0x9100:
					argBlock = new ArgBlockFSPortStatusList(au8ArgBlock_p);
					break;
				case IOLM_SMI_EArgBlockID.IOLM_SMI_MASTER_CONFIG_ID: // 0x0200:
                    argBlock = new ArgBlockWMasterConfigV113(au8ArgBlock_p);
					break;
				// Here this ID gives the V1.1.3 port config list; FromBytes gives
				// ArgBlockWTrackConfigList for it.
				case IOLM_SMI_EArgBlockID.IOLM_SMI_W_TRACK_CONFIG_LIST_ID: // 0x8200:
					argBlock = new ArgBlockWPortConfigListV113(au8ArgBlock_p);
					break;
				// Here this ID gives ArgBlockWScanConfigList; FromBytes gives
				// ArgBlockWPortConfigList.
				case IOLM_SMI_EArgBlockID.IOLM_SMI_W_PORT_CONFIG_LIST_ID: // 0x8201
                    argBlock = new ArgBlockWScanConfigList(au8ArgBlock_p);
					break;
				case IOLM_SMI_EArgBlockID.IOLM_SMI_W_TRACK_STATUS_LIST_ID: // 0x9200  
					// The class extends the V1.1 ArgBlockWPortStatusList and reads the same
					// layout.
					argBlock = new ArgBlockWPortStatusListV113(au8ArgBlock_p);
					break;
				case IOLM_SMI_EArgBlockID.IOLM_SMI_W_SCAN_RESULT_ID: // 0x9201
                    argBlock = new ArgBlockWScanStatusList(au8ArgBlock_p);
					break;
                case IOLM_SMI_EArgBlockID.IOLM_SMI_W_PORT_STATUS_LIST_ID: // 0x9202
                    // The track and port status IDs swap roles between the two parsers.
                    argBlock = new ArgBlockWTrackStatusListV113(au8ArgBlock_p);
                    break;
                case IOLM_SMI_EArgBlockID.IOLM_SMI_W_QUALITY_STATUS_LIST_ID: // 0x9203
                    // Quality status lists are recognized only by this parser.
                    argBlock = new ArgBlockWQualityStatusListV113(au8ArgBlock_p);
                    break;
                case IOLM_SMI_EArgBlockID.IOLM_SMI_W_PAIRING_ID: // 0x7200
                    argBlock = new ArgBlockWPairing(au8ArgBlock_p);
                    break;

                // response on request data requests (onch[0], isdu[1])
                case IOLM_SMI_EArgBlockID.IOLM_SMI_ON_REQ_DS_ID: //                0x3001
                    argBlock = new ArgBlockOnRequestData(au8ArgBlock_p);
					break;
				case IOLM_SMI_EArgBlockID.IOLM_SMI_ON_REQ_PD_ID: //                0x3000
					argBlock = new ArgBlockOnRequestData(au8ArgBlock_p);
					break;

                // device and port event
				case IOLM_SMI_EArgBlockID.IOLM_SMI_DEVICE_EVT_ID: //           0xA000
                    argBlock = new ArgBlockDeviceEvent(au8ArgBlock_p);
					break;
				case IOLM_SMI_EArgBlockID.IOLM_SMI_PORT_EVT_ID: //             0xA001
                    argBlock = new ArgBlockPortEvent(au8ArgBlock_p);
					break;
				// void and error response
                case IOLM_SMI_EArgBlockID.IOLM_SMI_VOID_ID: //                 0xFFF0
                    argBlock = new ArgBlockVoid(au8ArgBlock_p);
					break;
				case IOLM_SMI_EArgBlockID.IOLM_SMI_JOB_ERROR_ID: //            0xFFFF
                    argBlock = new ArgBlockJobError(au8ArgBlock_p);
					break;
				case IOLM_SMI_EArgBlockID.IOLM_SMI_STACK_INFO_ID: //               0xE000
					argBlock = new ArgBlockStackInformation(au8ArgBlock_p);
					break;

				// Response/Subscription for access PDIn/PDOut
				case IOLM_SMI_EArgBlockID.IOLM_SMI_PD_IN_ID: //            0x1001
                    argBlock = new ArgBlockPDIn(au8ArgBlock_p);
                    break;
				case IOLM_SMI_EArgBlockID.IOLM_SMI_PD_OUT_ID: //           0x1002
                    argBlock = new ArgBlockPDOut(au8ArgBlock_p);
                    break;				
				case IOLM_SMI_EArgBlockID.IOLM_SMI_PD_INOUT_ID: //            0x1003
                    argBlock = new ArgBlockPDInOut(au8ArgBlock_p);
                    break;
                case IOLM_SMI_EArgBlockID.IOLM_SMI_DATALOG_ID: //         0xE001
					argBlock = new ArgBlockDataLog(au8ArgBlock_p);
					break;
				case IOLM_SMI_EArgBlockID.IOLM_SMI_TEST_CMD_ID:  //       0xE002
				argBlock = new ArgBlockTestCommand(au8ArgBlock_p);
                    break;
				/* GWM implementation */
				case IOLM_SMI_EArgBlockID.IOLM_GWM_MANAGER_IDENT_ID: //        0xFF00
					argBlock = new ArgBlockGatewayManagerIdentification(au8ArgBlock_p);
					break;
				case IOLM_SMI_EArgBlockID.IOLM_GWM_MANAGER_STATUS_ID: //        0xFF01
					argBlock = new ArgBlockGatewayManagerStatus(au8ArgBlock_p);
					break;
				case IOLM_SMI_EArgBlockID.IOLM_GWM_REGISTER_CLIENT_ID: //        0xFF02
					argBlock = new ArgBlockRegisterClient(au8ArgBlock_p);
					break;
				case IOLM_SMI_EArgBlockID.IOLM_GWM_PD_OUT_INFO_ID: //        0xFF03
					argBlock = new ArgBlockClientDescriptor(au8ArgBlock_p);
					break;
				case IOLM_SMI_EArgBlockID.IOLM_GWM_PD_IN_INFO_ID: //        0xFF04
					argBlock = new ArgBlockClientDescriptor(au8ArgBlock_p);
					break;
				case IOLM_SMI_EArgBlockID.IOLM_GWM_PD_IN_OUT_INFO_ID: //        0xFF05
					argBlock = new ArgBlockClientDescriptor(au8ArgBlock_p);
					break;
				case IOLM_SMI_EArgBlockID.IOLM_GWM_AR_INFO_ID: //        0xFF06
					argBlock = new ArgBlockSetAccessRights(au8ArgBlock_p);
					break;
				case IOLM_SMI_EArgBlockID.IOLM_GWM_PD_OUT_ACCESS_RIGHTS_ID: //        0xFF07
					argBlock = new ArgBlockGetAccessRights(au8ArgBlock_p);
					break;
				case IOLM_SMI_EArgBlockID.IOLM_GWM_PD_IN_ACCESS_RIGHTS_ID: //        0xFF08
					argBlock = new ArgBlockGetAccessRights(au8ArgBlock_p);
					break;
				case IOLM_SMI_EArgBlockID.IOLM_GWM_PD_IN_OUT_ACCESS_RIGHTS_ID: //        0xFF09
					argBlock = new ArgBlockSetAccessRights(au8ArgBlock_p);
					break;
				case IOLM_SMI_EArgBlockID.IOLM_GWM_EVENT_SUBS_WITH_PD_ID: //        0xFF0A
					argBlock = new ArgBlockEventSubscription(au8ArgBlock_p);
					break;
				case IOLM_SMI_EArgBlockID.IOLM_GWM_EVENT_SUBS_WITHOUT_PD_ID: //        0xFF0B
					argBlock = new ArgBlockEventSubscription(au8ArgBlock_p);
					break;
				case IOLM_SMI_EArgBlockID.IOLM_GWM_EVENT_SUBS_ONLY_PD_ID: //        0xFF0C
					argBlock = new ArgBlockEventSubscription(au8ArgBlock_p);
					break;
				case IOLM_SMI_EArgBlockID.IOLM_GWM_TEMP_PDOUT_ACCESS_ID: //        0xFF0D
					argBlock = new ArgBlockTempPDOutAccess(au8ArgBlock_p);
					break;
				case IOLM_SMI_EArgBlockID.IOLM_GWM_EXCL_ACYCLIC_ACCESS_ID: //        0xFF0E
					argBlock = new ArgBlockExclAcyclicAccess(au8ArgBlock_p);
					break;
				case IOLM_SMI_EArgBlockID.IOLM_GWM_FORCE_PDIN_ID: //        0xFF0F
					argBlock = new ArgBlockForcePDIn(au8ArgBlock_p);
					break;
				case IOLM_SMI_EArgBlockID.IOLM_GWM_GWM_ARGBLOCK_ID: //        0xFF10
					argBlock = new ArgBlockSetGWMAccessRights(au8ArgBlock_p);
					break;
				case IOLM_SMI_EArgBlockID.IOLM_GWM_GET_GWM_ACCESS_RIGHTS_ID: //        0xFF11
					argBlock = new ArgBlockGetGWMAccessRights(au8ArgBlock_p);
					break;
				case IOLM_SMI_EArgBlockID.IOLM_GWM_GET_GWM_ACCESS_STATUS_ID: //        0xFF12
					argBlock = new ArgBlockGetGWMAccessRights(au8ArgBlock_p);
					break;
				case IOLM_SMI_EArgBlockID.IOLM_SMI_SETTINGS_ID: // 0xE004:
					// Settings blocks are recognized only by this parser; FromBytes returns
					// ArgBlockUnknown for them.
					argBlock = new ArgBlockSettings(au8ArgBlock_p);
					break;
				default:
					// IDs handled only by FromBytes, such as eArgBlockID_FSCPAuthenticity,
					// IOLM_SMI_FS_PD_INOUT_ID and IOLM_SMI_W_SCAN_ID, also end up here.
					argBlock = new ArgBlockUnknown(au8ArgBlock_p);
					break;
			}
			return argBlock;
		}
		/// <summary>
		/// Allocate memory and make a copy from the current instance.
		/// </summary>
		/// <typeparam name="T">The type of the arg block.</typeparam>
		/// <param name="str">The arg block.</param>
		/// <returns>The arg block as byte array.</returns>
		protected static byte[] BytesFromStruct<T>(T str) {
			// Output length is the marshalled size of T, e.g. 30 bytes for
			// ArgBlockWPortConfigList. Fields are copied as stored, which is why the structs hold
			// multi-byte values already swapped.
			int len = Marshal.SizeOf(str);
			byte[] arr = new byte[len];
			IntPtr ptr = Marshal.AllocHGlobal(len);
			Marshal.StructureToPtr(str, ptr, true);
			Marshal.Copy(ptr, arr, 0, len);
			Marshal.FreeHGlobal(ptr);
			return arr;
		}

		protected static T StructFromBytes<T>(byte[] arr) {
			int len = Marshal.SizeOf(typeof(T));            // Size Of The Structure
			// The allocation covers the larger of struct size and input length.
			len = (len > arr.Count()) ? len : arr.Count();  // Use the larger count for the allocation

			int straLen = Marshal.SizeOf(typeof(T));        // Size Of The Structure
			// The copy is capped at the struct size, so trailing input bytes are ignored. It is
			// also capped at the input length, so a short array is never read past its end. A null
			// array throws.
			straLen = (straLen < arr.Count()) ? straLen : arr.Count();  // Use the more restrictive count
			IntPtr ptr = Marshal.AllocHGlobal(len);         // Create a pointer to the memory (allocate the memory)
			Marshal.Copy(arr, 0, ptr, straLen);             // Copy the array to the memory
			T str = Marshal.PtrToStructure<T>(ptr);         // Create a instance of the structure from memory
			Marshal.FreeHGlobal(ptr);                       // Free the memory
			return str;
		}
		/// <summary>
		/// Create an argument block.
		/// </summary>
		protected ArgBlock() {

		}
	}
	/// <summary>
	/// An empty argument block, used when the received data is too short to hold an ID.
	/// </summary>
	public class ArgBlockEmpty : ArgBlock {
		/// <summary>
		/// Serializes to zero bytes; nothing of the short input is kept.
		/// </summary>
		public override byte[] GetByteArray() {
			return new byte[0];
		}

		/// <summary>
		/// Implement the inherited method ToString
		/// </summary>
		/// <returns></returns>
		public override string ToString() {
			return "Empty ArgBlock";
		}
	}
	/// <summary>
	/// ID: FFF0h IOLM_SMI_ARGBLOCK_VOID. This argument block just
	/// contains the id-field with the contents 0xFFF0. It can be used
	/// for protocol-checks or for synchronization.
	/// </summary>
	public class ArgBlockVoid : ArgBlock {
		/// <summary>
		/// Create an arg block form byte array.
		/// </summary>
		/// <param name="au8RawData_p"></param>
		public ArgBlockVoid(byte[] au8RawData_p) {
			// Needs at least two bytes, which both parsers guarantee; anything after the ID is
			// ignored.
			ushort argid = (ushort)(au8RawData_p[0] << 8);
			argid |= (au8RawData_p[1]);
			eArgBlockID = (IOLM_SMI_EArgBlockID)argid;
		}

		/// <summary>
		/// Get the arg block.
		/// </summary>
		/// <returns>The byte array.</returns>
		public override byte[] GetByteArray() {
			byte[] returnval;
			// High byte first, so FFF0h serializes as FF F0.
			returnval = new byte[] {
				(byte)((ushort)eArgBlockID >> 8),
				(byte) eArgBlockID
			};
			return returnval;
		}
		/// <summary>
		/// Implement the inherited method ToString
		/// </summary>
		/// <returns></returns>
		public override string ToString() {
			return "Void ArgBlock";
		}
	}
	/// <summary>
	/// ID: FFFFh IOLM_SMI_ARGBLOCK_JOBERROR. This argument block is used
	/// when SMI-specific error conditions occur. As default, the Client shall
	/// send the Void ArgBlock (due to FFF0h). The Master can evaluate this
	/// ArgBlock and create an appropriate message.
	/// </summary>
	public class ArgBlockJobError : ArgBlock {
		/// <summary>
		/// Six bytes: own ID, expected ID and error code. The getters swap each value to host
		/// order.
		/// </summary>
		[StructLayout(LayoutKind.Sequential, Pack = 1)]
		struct IOLM_SMI_SJobError_Raw {
			public ushort u16ArgBlockID_m;
			public ushort u16ExpArgBlockID;
			public ushort u16ErrorCode;
		}
		IOLM_SMI_SJobError_Raw suJobError_m;
		/// <summary>
		/// Create an arg block from byte array.
		/// </summary>
		/// <param name="au8RawData_p">The byte array.</param>
		public ArgBlockJobError(byte[] au8RawData_p) {
			suJobError_m = StructFromBytes<IOLM_SMI_SJobError_Raw>(au8RawData_p);
			eArgBlockID = (IOLM_SMI_EArgBlockID)HelperFuntions.Endian16(suJobError_m.u16ArgBlockID_m);
		}
		/// <summary>
		/// COpy the arg block to byte array.
		/// </summary>
		/// <returns>The byte array.</returns>
		public override byte[] GetByteArray() {
			return BytesFromStruct(suJobError_m);
		}
		/// <summary>
		/// Implement the inherited method ToString
		/// </summary>
		/// <returns></returns>
		public override string ToString() {
			return "Void ArgBlock";
		}
		/// <summary>
		/// Get the expected argument block ID.
		/// </summary>
		public ushort u16ExpArgBlockID {
			get {
				return HelperFuntions.Endian16(suJobError_m.u16ExpArgBlockID);
			}
		}
		/// <summary>
		/// Get the error code.
		/// The description of the error codes can be found in the chapter JobErrorArgBlock.
		/// </summary>
		public ushort u16ErrorCode {
			get {
				return HelperFuntions.Endian16(suJobError_m.u16ErrorCode);
			}
		}
	}

	public class ArgBlockUnknown : ArgBlock {
		public byte[] au8RawData_m;
		public ArgBlockUnknown(byte[] au8RawData_p) {
			// Holds the caller's array itself, not a copy.
			au8RawData_m = au8RawData_p;
			ushort argid = (ushort)(au8RawData_m[0] << 8);
			argid |= (au8RawData_m[1]);
			eArgBlockID = (IOLM_SMI_EArgBlockID)argid;
		}

		/// <summary>
		/// Returns no bytes, so an unknown block is never sent back out; the raw data stays
		/// readable through au8RawData_m.
		/// </summary>
		public override byte[] GetByteArray() {
			return new byte[0];
		}
		/// <summary>
		/// Implement the inherited method ToString
		/// </summary>
		/// <returns></returns>
		public override string ToString() {
			return "Unknown ArgBlock with ArgBlock-ID " + eArgBlockID.ToString(); 
		}
	}

	public class ArgBlockDataLog : ArgBlock {
		/// <summary>
		/// ID: E001h. This ArgBlock type is for logging purposes only. 
		/// The ArgBlock type cannot be used to pass complete 
		/// ArgBlocks through the IOLink system.
		/// ArgBlock type 'DataLog' can be used to log data from/to the SMI interface.
		/// </summary>
		[StructLayout(LayoutKind.Sequential, Pack = 1)]
		struct IOLM_SMI_SDataLog {
				public ushort u16ArgBlockID;		/* E001h */
				public ushort u16TimeStamp;			/* timestamp of log entry */	
				public byte u8Type;					/* type of logged data */
		};
		private IOLM_SMI_SDataLog suHeader;
		private byte[] au8Payload;
		public ArgBlockDataLog() {
			eArgBlockID = IOLM_SMI_EArgBlockID.IOLM_SMI_DATALOG_ID;
			// A null payload is allowed; GetByteArray then emits only the five header bytes.
			au8Payload = null;
			suHeader = new IOLM_SMI_SDataLog();
		}
		public ArgBlockDataLog(byte[] au8RawData_p) {
			// Header is ID (2), timestamp (2) and type (1). Exactly five bytes give an empty, not
			// null, payload.
			if (au8RawData_p.Length < 5) {
				throw new Exception("Not enough data for arg block on request data");
			}
			ushort argid = (ushort)(au8RawData_p[0] << 8);
			argid |= (au8RawData_p[1]);
			eArgBlockID = (IOLM_SMI_EArgBlockID)argid;
			// The header is parsed byte by byte instead of through StructFromBytes. The struct's
			// ID field therefore stays 0, and the ID lives only in eArgBlockID.
			suHeader = new IOLM_SMI_SDataLog();
			// Read high byte first and kept in host order, so u16Timestamp needs no swap: bytes 12
			// 34 give 0x1234.
			suHeader.u16TimeStamp = (ushort)(au8RawData_p[2] << 8);
			suHeader.u16TimeStamp |= (au8RawData_p[3]);
			suHeader.u8Type = au8RawData_p[4];
			au8Payload = new byte[au8RawData_p.Length - 5];
			Array.Copy(au8RawData_p, 5, au8Payload, 0, au8Payload.Length);
		}
		public override byte[] GetByteArray() {
			int payloadlen = 0;
			if (au8Payload != null) {
				payloadlen = au8Payload.Length;
			}
			byte[] returnVal = new byte[payloadlen + 5];
			returnVal[0] = (byte)((ushort)eArgBlockID >> 8);
			returnVal[1] = (byte)eArgBlockID;
			returnVal[2] = (byte)(suHeader.u16TimeStamp >> 8);
			returnVal[3] = (byte)suHeader.u16TimeStamp;
			returnVal[4] = (byte)suHeader.u8Type;
			// A zero-length payload is skipped too, giving the same five-byte output as a null
			// one.
			if (payloadlen != 0) {
				Array.Copy(au8Payload, 0, returnVal, 5, payloadlen);
			}
			return returnVal;
		}

		public ushort u16Timestamp {
			get {
				return suHeader.u16TimeStamp;
			}
			set {
				suHeader.u16TimeStamp = value;
			}
		}
		public byte u8Type {
			get {
				return suHeader.u8Type;
			}
			set {
				suHeader.u8Type = value;
			}
		}
		public byte[] au8Data {
			get {
				return au8Payload;
			}
			set {
				au8Payload = value;
			}
		}
	}

	/* GWM implementation */
	/// <summary>
	/// ID: FF00h IOLM_GWM_MANAGER_IDENT. This argument block notify the IDM version. 
	/// The IDM track IO-Link status. 
	/// If the GWM receive this arg block it supports IO-Link Protocol Adapter feature 
	/// so the GWM can use IO-Link Protocol Adapter feature.
	/// </summary>
	/// 
	public class ArgBlockGatewayManagerIdentification : ArgBlock {
		/// <summary>
		/// Pack = 1, 23 bytes. The properties read and write the fields as stored, without Endian16
		/// or Endian32, while both constructors keep the ID swapped.
		/// </summary>
		[StructLayout(LayoutKind.Sequential, Pack = 1)]
		struct IOLM_SGI_GatewayManagerIdent {
				public ushort u16ArgBlockID_m;
				public ushort u16VendorID_m;
				public uint u32GatewayManagerID_m;
				public byte u8Features_1_m;
				public byte u8Features_2_m;
				public uint u32SupportedVersion_m;
				public uint u32SoftwareRevision_m;
				public uint u32HardwareRevision_m;
				public byte u8MaxNumberOfClients_m;
		};
		IOLM_SGI_GatewayManagerIdent gatewayManagerIdent;
		public ArgBlockGatewayManagerIdentification() {
			eArgBlockID = IOLM_SMI_EArgBlockID.IOLM_GWM_MANAGER_IDENT_ID;
			gatewayManagerIdent = new IOLM_SGI_GatewayManagerIdent();
			gatewayManagerIdent.u16ArgBlockID_m = (ushort)HelperFuntions.Endian16((ushort)eArgBlockID);
		}
		public ArgBlockGatewayManagerIdentification(byte[] au8RawData_p) {
			gatewayManagerIdent = StructFromBytes<IOLM_SGI_GatewayManagerIdent>(au8RawData_p);
			eArgBlockID = (IOLM_SMI_EArgBlockID) HelperFuntions.Endian16(gatewayManagerIdent.u16ArgBlockID_m);
		}
		public override byte[] GetByteArray() {
			return BytesFromStruct(gatewayManagerIdent);
		}

		/// <summary>
		/// @brief ArgBlockID
		/// Value Range – [0xFF00]
		/// </summary>
		public ushort u16ArgBlockID {
			get { return gatewayManagerIdent.u16ArgBlockID_m; }
			set { gatewayManagerIdent.u16ArgBlockID_m = value; }
		}

		/// <summary>
		/// @brief Vendor ID
		/// Value Range – IO Link Vendor ID
		/// </summary>
		public ushort u16VendorID {
			get { return gatewayManagerIdent.u16VendorID_m; }
			set { gatewayManagerIdent.u16VendorID_m = value; }
		}

		/// <summary>
		/// @brief GatewayManager ID
		/// Value Range – Manufacturer Specific ID
		/// </summary>
		public uint u32GatewayManagerID {
			get { return gatewayManagerIdent.u32GatewayManagerID_m; }
			set { gatewayManagerIdent.u32GatewayManagerID_m = value; }
		}

		/// <summary>
		/// @brief Supported Version.
		/// Value Range - 0x00000000 - 0xFFFFFFFF
		/// det = (bit31..28), mant = (bit27..24*10+bit23..20) , build = (bit19..16*100+bit15..12*10+bit11..8) build version = (bit7..4*10+bit3..0)
		/// 1.0.36.9 = 0x10613609
		/// </summary>
		public uint u32SupportedVersion {
			get { return gatewayManagerIdent.u32SupportedVersion_m; }
			set { gatewayManagerIdent.u32SupportedVersion_m = value; }
		}

		/// <summary>
		/// @brief Software Revision
		/// Value Range - 0x00000000 - 0xFFFFFFFF
		/// det = (bit31..28), mant = (bit27..24*10+bit23..20) , build = (bit19..16*100+bit15..12*10+bit11..8) build version = (bit7..4*10+bit3..0)
		/// 1.0.36.9 = 0x10613609
		/// </summary>
		public uint u32SoftwareRevision {
			get { return gatewayManagerIdent.u32SoftwareRevision_m; }
			set { gatewayManagerIdent.u32SoftwareRevision_m = value; }
		}

		/// <summary>
		/// @brief Hardware Revision
		/// Value Range - 0x00000000 - 0xFFFFFFFF
		/// </summary>
		public uint u32HardwareRevision {
			get { return gatewayManagerIdent.u32HardwareRevision_m; }
			set { gatewayManagerIdent.u32HardwareRevision_m = value; }
		}

		/// <summary>
		/// @brief Features bitmask 1
		/// </summary>
		public byte u8Features_1 {
			get { return gatewayManagerIdent.u8Features_1_m; }
			set { gatewayManagerIdent.u8Features_1_m = value; }
		}

		/// <summary>
		/// @brief Features bitmask 2
		/// </summary>
		public byte u8Features_2 {
			get { return gatewayManagerIdent.u8Features_2_m; }
			set { gatewayManagerIdent.u8Features_2_m = value; }
		}

		/// <summary>
		/// @brief Max Number Of Clients
		/// Value Range - 0x01 - 0X08
		/// </summary>
		public byte u8MaxNumberOfClients {
			get { return gatewayManagerIdent.u8MaxNumberOfClients_m; }
			set { gatewayManagerIdent.u8MaxNumberOfClients_m = value; }
		}
	}

	/// <summary>
	/// ID: FF01h IOLM_GWM_MANAGER_STATUS. 
	/// This argument block notify the GWM about registered clients.
	/// The IDM track IO-Link clients. 
	/// </summary>
	public class ArgBlockGatewayManagerStatus : ArgBlock {
		[StructLayout(LayoutKind.Sequential, Pack = 1)]
		struct IOLM_SGI_SManagerStatus {
				 public ushort u16ArgBlockID_m;
				 public byte u8StatusInfo_m;
				 public byte u8NumberConnectedClients_m;
		};
		IOLM_SGI_SManagerStatus managerStatus_m;
		/// <summary>
		/// Null until raw data is parsed. A default-constructed block has a client count of 0, so
		/// GetByteArray never reads it.
		/// </summary>
		byte[] u8ConnectedClient_m;
		public ArgBlockGatewayManagerStatus() {
			// Must equal the marshalled size of IOLM_SGI_SManagerStatus (2 + 1 + 1); client IDs
			// start at this offset.
			u16ManagerStatusStructSize_m = 4;
			eArgBlockID = IOLM_SMI_EArgBlockID.IOLM_GWM_MANAGER_STATUS_ID;
			managerStatus_m = new IOLM_SGI_SManagerStatus();
			managerStatus_m.u16ArgBlockID_m = (ushort)HelperFuntions.Endian16((ushort)eArgBlockID);
		}
		private ushort u16ManagerStatusStructSize_m;
		public ArgBlockGatewayManagerStatus(byte[] au8RawData_p) {
			u16ManagerStatusStructSize_m = 4;
			managerStatus_m = StructFromBytes<IOLM_SGI_SManagerStatus>(au8RawData_p);
			eArgBlockID = (IOLM_SMI_EArgBlockID) HelperFuntions.Endian16(managerStatus_m.u16ArgBlockID_m);
			// One client ID byte follows the header per connected client, so three clients need 7
			// bytes of input. A shorter array throws IndexOutOfRangeException.
			u8ConnectedClient_m = new byte[managerStatus_m.u8NumberConnectedClients_m];
			for (int i = 0; i < managerStatus_m.u8NumberConnectedClients_m; i++) {
				u8ConnectedClient_m[i] = au8RawData_p[u16ManagerStatusStructSize_m + i];
			}
		}
		public override byte[] GetByteArray() {
			int structsize = u16ManagerStatusStructSize_m;
			int count = managerStatus_m.u8NumberConnectedClients_m;
			byte[] returnVal = new byte[structsize + count];
			// Only the header bytes of the struct are taken; the client IDs are appended after
			// them.
			Array.Copy(BytesFromStruct(managerStatus_m), returnVal, structsize);
			for (int i = 0; i < managerStatus_m.u8NumberConnectedClients_m; i++) {
				returnVal[structsize + i] = (byte)u8ConnectedClient_m[i];
			}
			return returnVal;
		}
		/// <summary>
		/// @brief ArgBlockID
		/// Value Range – [0xFF01]
		/// </summary>
		public ushort u16ArgBlockID {
			get { return managerStatus_m.u16ArgBlockID_m; }
			set { managerStatus_m.u16ArgBlockID_m = value; }
		}
		
		/// <summary>
		/// @brief StatusInfo
		/// 
		/// </summary>
		public byte u8StatusInfo {
			get { return managerStatus_m.u8StatusInfo_m; }
		}
		/// <summary>
		/// @brief Number of Connected Clients 
		/// 
		/// </summary>
		public byte u8NumberConnectedClients {
			get { return managerStatus_m.u8NumberConnectedClients_m; }
		}

		/// <summary>
		/// @brief ClientID
		/// Value Range – Client IDs
		/// </summary>
		public byte[] u8ConnectedClient {
			get { return u8ConnectedClient_m; }
		}
	}
}
