/*
 * Wraps a four-byte track status argument block: the ID, a track status byte and a transmit power
 * byte, held in a packed struct that GetByteArray marshals whole. The raw-data constructor fills
 * the struct from a buffer and derives eArgBlockID from its ID field through Endian16.
 */
using System;
using System.Runtime.InteropServices;

namespace IOLM_SMI
{
    public class ArgBlockWTrackStatusList : ArgBlock
    {
        #region subtypes

        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        struct IOLM_SMI_SWTrackStatusList
        {
            public ushort u16ArgBlockID_m;
            public byte u8TrackStatus;
            public byte u8TXPower;
        };

        #endregion subtypes

        #region vars
        IOLM_SMI_SWTrackStatusList suTrackStatus_m;
        #endregion vars

        #region methods

        public ArgBlockWTrackStatusList()
        {
            eArgBlockID = IOLM_SMI_EArgBlockID.IOLM_SMI_ARG_ID_DEVICE_TRACK_STATUS;
            suTrackStatus_m = new IOLM_SMI_SWTrackStatusList(); //zero

            suTrackStatus_m.u16ArgBlockID_m = HelperFuntions.Endian16((UInt16)eArgBlockID);
            // The power byte stays 0 from the zeroed struct, unlike the 0x1F default of the track
            // configuration block.
            suTrackStatus_m.u8TrackStatus = (byte)0;

        }

        public ArgBlockWTrackStatusList(byte[] au8RawData_p)
        {
            suTrackStatus_m = StructFromBytes<IOLM_SMI_SWTrackStatusList>(au8RawData_p);
            eArgBlockID = (IOLM_SMI_EArgBlockID)HelperFuntions.Endian16(suTrackStatus_m.u16ArgBlockID_m);
        }
       

        public override byte[] GetByteArray()
        {
            return BytesFromStruct(suTrackStatus_m);
        }

        #endregion methods


        #region properties

        public byte u8TrackStatus
        {
            get { return suTrackStatus_m.u8TrackStatus; }
            set { suTrackStatus_m.u8TrackStatus = value; }
        }

        /// <summary>
        /// Reads and writes the same byte as u8TrackStatus; the enum cast does not check the value.
        /// </summary>
        public IOLM_SMI_ETrackStatus eTrackStatus
        {
            get { return (IOLM_SMI_ETrackStatus)suTrackStatus_m.u8TrackStatus; }
            set { suTrackStatus_m.u8TrackStatus = (byte)value; }
        }

        public byte u8TxPower
        {
            get { return suTrackStatus_m.u8TXPower; }
            set { suTrackStatus_m.u8TXPower = value; }
        }

        #endregion properties
        
    }
}
