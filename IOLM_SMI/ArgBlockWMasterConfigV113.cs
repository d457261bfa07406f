/*
 * Holds a W master configuration argument block as a fixed 20-byte header plus a variable tail of
 * per-track transmit power bytes. The default constructor fills in default values, and the
 * raw-data constructor splits a received buffer into header and tail. The properties edit header
 * fields in place, and GetByteArray writes the header byte by byte and then the tail. The header
 * lives in a packed struct and the tail in a separate array. The two meet only in GetByteArray and
 * in the au8TrackNTxPower setter, which keeps the track count byte in step with the tail length.
 */
using System;
using System.Runtime.InteropServices;

namespace IOLM_SMI
{
    public class ArgBlockWMasterConfigV113 : ArgBlock
    {
        #region subtypes

        /// <summary>
        /// Packed to exactly 20 bytes (2 + 1 + 2 + 10 + five single bytes), which is why the tail
        /// starts at offset 20 in both the raw-data constructor and GetByteArray.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        struct IOLM_SMI_SWMasterConfigList
        {
            public UInt16 u16ArgBlockID_m;
            public byte u8WMasterID_m;
            public UInt16 u16AdvancedConnectivity_m;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 10, ArraySubType = UnmanagedType.U1)] //0 to 9
            public byte[] au8BlockList_m;
            public byte u8PairingTimeout_m;
            public byte u8Reserved_m;
            public byte u8ServiceTrackN_m;
            public byte u8ServiceTrackMode_m;
            public byte u8NumberOfTracks_m;
        }
        #endregion subtypes


        #region vars
        IOLM_SMI_SWMasterConfigList suWMasterConfigList_m;
        /// <summary>
        /// Per-track power bytes that follow the header; null means GetByteArray writes no tail.
        /// </summary>
        byte[] au8TrackTxPower;
        #endregion vars

        #region methods

        public ArgBlockWMasterConfigV113()
        {
            eArgBlockID = IOLM_SMI_EArgBlockID.IOLM_SMI_ARG_ID_DEVICE_CONFIG_LIST;
            suWMasterConfigList_m = new IOLM_SMI_SWMasterConfigList(); //zero
            au8TrackTxPower = null;

            // GetByteArray does not read this struct copy of the ID; it writes the ID from
            // eArgBlockID, high byte first.
            suWMasterConfigList_m.u16ArgBlockID_m = HelperFuntions.Endian16((UInt16)eArgBlockID);
            suWMasterConfigList_m.au8BlockList_m = new byte[10];
            suWMasterConfigList_m.au8BlockList_m[0] = 0x40;
            suWMasterConfigList_m.au8BlockList_m[9] = 0x02;

            // Default pairing timeout; the track count stays 0 and the tail stays null until
            // au8TrackNTxPower is set.
            suWMasterConfigList_m.u8PairingTimeout_m = 5;

        }

        public ArgBlockWMasterConfigV113(byte[] au8RawData_p)
        {
            suWMasterConfigList_m = StructFromBytes<IOLM_SMI_SWMasterConfigList>(au8RawData_p);
            eArgBlockID = (IOLM_SMI_EArgBlockID)HelperFuntions.Endian16(suWMasterConfigList_m.u16ArgBlockID_m);
            // Converted here so the property holds the value in the form GetByteArray expects when
            // it writes the high byte first.
            suWMasterConfigList_m.u16AdvancedConnectivity_m = HelperFuntions.Endian16(suWMasterConfigList_m.u16AdvancedConnectivity_m);

            // Everything after the 20-byte header becomes the tail, so a 23-byte buffer yields 3
            // power bytes. A buffer shorter than 20 bytes gives a negative size and the
            // constructor throws. The track count byte is taken from the buffer as it is, not from
            // the tail length.
            au8TrackTxPower = new byte[au8RawData_p.Length - 10 - 10];
            Array.Copy(au8RawData_p, 20, au8TrackTxPower, 0, au8TrackTxPower.Length);
        }
       

        public override byte[] GetByteArray()
        {
            int i32ExtraByteLen = 0;
            if (au8TrackTxPower != null)
            {
                i32ExtraByteLen = au8TrackTxPower.Length;
            }

            // Header size plus tail, so 3 power bytes give a 23-byte payload.
            byte[] payload = new byte[10 + 10 + i32ExtraByteLen];

            payload[0] = (byte)((UInt16)eArgBlockID >> 8);
            payload[1] = (byte)((UInt16)eArgBlockID);
            payload[2] = (byte)(suWMasterConfigList_m.u8WMasterID_m);
            payload[3] = (byte)(suWMasterConfigList_m.u16AdvancedConnectivity_m >> 8);
            payload[4] = (byte)(suWMasterConfigList_m.u16AdvancedConnectivity_m);

            // The block list must hold at least 10 bytes, and only the first 10 are written; a
            // shorter or null array makes Array.Copy throw.
            Array.Copy(suWMasterConfigList_m.au8BlockList_m, 0, payload, 5, 10);

            payload[15] = (byte)(suWMasterConfigList_m.u8PairingTimeout_m);
            payload[16] = (byte)(suWMasterConfigList_m.u8Reserved_m);
            payload[17] = (byte)(suWMasterConfigList_m.u8ServiceTrackN_m);
            payload[18] = (byte)(suWMasterConfigList_m.u8ServiceTrackMode_m);
            payload[19] = (byte)(suWMasterConfigList_m.u8NumberOfTracks_m);

            if (i32ExtraByteLen > 0)
            {
                Array.Copy(au8TrackTxPower, 0, payload, 20, i32ExtraByteLen);
            }
            return payload;
        }

        #endregion methods


        #region properties

        public byte u8WMasterID
        {
            get { return suWMasterConfigList_m.u8WMasterID_m; }
            set { suWMasterConfigList_m.u8WMasterID_m = value; }
        }

        public byte[] au8BlockList
        {
            get { return suWMasterConfigList_m.au8BlockList_m; }
            set { suWMasterConfigList_m.au8BlockList_m = value; }
        }

        public UInt16 u16AdvancedConnectivity
        {
            get { return suWMasterConfigList_m.u16AdvancedConnectivity_m; }
            set { suWMasterConfigList_m.u16AdvancedConnectivity_m = value; }
        }

        public byte u8PairingTimeout
        {
            get { return suWMasterConfigList_m.u8PairingTimeout_m; }
            set { suWMasterConfigList_m.u8PairingTimeout_m = value; }
        }

        /// <summary>
        /// Setting the count directly leaves the tail untouched, while GetByteArray sizes the
        /// payload from the tail length.
        /// </summary>
        public byte u8NumberOfTracks
        {
            get { return suWMasterConfigList_m.u8NumberOfTracks_m; }
            set { suWMasterConfigList_m.u8NumberOfTracks_m = value; }
        }

        public byte u8ServiceTrackN
        {
            get { return suWMasterConfigList_m.u8ServiceTrackN_m; }
            set { suWMasterConfigList_m.u8ServiceTrackN_m = value; }
        }

        public byte u8ServiceTrackMode
        {
            get { return suWMasterConfigList_m.u8ServiceTrackMode_m; }
            set { suWMasterConfigList_m.u8ServiceTrackMode_m = value; }
        }


        /// <summary>
        /// Assigning the tail also rewrites the track count: 3 bytes set it to 3, null sets it to
        /// 0, and a length above 255 wraps in the byte cast.
        /// </summary>
        public byte[] au8TrackNTxPower
        {
            get { return au8TrackTxPower; }
            set
            {
                au8TrackTxPower = value;
                if (value != null)
                    suWMasterConfigList_m.u8NumberOfTracks_m = (byte)au8TrackTxPower.Length;
                else
                    suWMasterConfigList_m.u8NumberOfTracks_m = (byte)0x00;
            }
        }


        #endregion properties
    }
}
