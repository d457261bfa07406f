/*
 * Wraps a four-byte track configuration argument block: the ID, a track mode byte and a transmit
 * power byte in a packed struct. Both constructors store or read the ID through Endian16, and
 * GetByteArray marshals the struct whole.
 */
using System;
using System.Runtime.InteropServices;

namespace IOLM_SMI
{
    public class ArgBlockWTrackConfigList : ArgBlock
    {
        #region subtypes

        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        struct IOLM_SMI_SWTrackConfiguration
        {
            public ushort u16ArgBlockID_m;
            public byte u8TrackMode;
            public byte u8TXPower;
        };

        #endregion subtypes

        #region vars
        IOLM_SMI_SWTrackConfiguration suTrackMode_m;
        #endregion vars

        #region methods

        public ArgBlockWTrackConfigList()
        {
            eArgBlockID = IOLM_SMI_EArgBlockID.IOLM_SMI_ARG_ID_TRACKING_DATA;
            suTrackMode_m = new IOLM_SMI_SWTrackConfiguration(); //zero

            suTrackMode_m.u16ArgBlockID_m = HelperFuntions.Endian16((UInt16)eArgBlockID);
            suTrackMode_m.u8TrackMode = 0x00;
            // Defaults are mode 0 and power 0x1F; a block built from raw data takes both from the
            // buffer.
            suTrackMode_m.u8TXPower = 0x1F;

        }
        public ArgBlockWTrackConfigList(byte[] au8RawData_p)
        {
            suTrackMode_m = StructFromBytes<IOLM_SMI_SWTrackConfiguration>(au8RawData_p);
            eArgBlockID = (IOLM_SMI_EArgBlockID)HelperFuntions.Endian16(suTrackMode_m.u16ArgBlockID_m);
        }
       

        public override byte[] GetByteArray()
        {
            return BytesFromStruct(suTrackMode_m);

        }

        #endregion methods


        #region properties

        public byte u8TrackMode
        {
            get { return suTrackMode_m.u8TrackMode; }
            set { suTrackMode_m.u8TrackMode = value; }
        }

        /// <summary>
        /// Shares the mode byte with u8TrackMode, so writing either changes what the other returns,
        /// and the enum cast passes unknown values through.
        /// </summary>
        public IOLM_SMI_ETrackMode eTrackMode
        {
            get { return (IOLM_SMI_ETrackMode)suTrackMode_m.u8TrackMode; }
            set { suTrackMode_m.u8TrackMode = (byte)value; }
        }

        public byte u8TxPower
        {
            get { return suTrackMode_m.u8TXPower; }
            set { suTrackMode_m.u8TXPower = value; }
        }

        #endregion properties
        
    }
}
