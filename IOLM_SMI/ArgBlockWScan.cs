/*
 * Wraps a three-byte scan argument block, the ID followed by one transmit power byte, held in a
 * packed struct. The default constructor stores the ID through Endian16 and leaves the power at 0.
 * The raw-data constructor reads both back, and GetByteArray marshals the struct whole.
 */
using System;
using System.Runtime.InteropServices;

namespace IOLM_SMI
{
    public class ArgBlockWScan : ArgBlock
    {
        #region subtypes

        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        struct IOLM_SMI_SWScanList
        {
            public ushort u16ArgBlockID_m;
            public byte u8TXPower;
        };

        #endregion subtypes

        #region vars
        IOLM_SMI_SWScanList suTrackMode_m;
        #endregion vars

        #region methods

        public ArgBlockWScan()
        {
            eArgBlockID = IOLM_SMI_EArgBlockID.IOLM_SMI_ARG_ID_SCAN;
            suTrackMode_m = new IOLM_SMI_SWScanList(); //zero

            suTrackMode_m.u16ArgBlockID_m = HelperFuntions.Endian16((UInt16)eArgBlockID);

        }

        public ArgBlockWScan(byte[] au8RawData_p)
        {
            suTrackMode_m = StructFromBytes<IOLM_SMI_SWScanList>(au8RawData_p);
            eArgBlockID = (IOLM_SMI_EArgBlockID)HelperFuntions.Endian16(suTrackMode_m.u16ArgBlockID_m);
        }
       

        public override byte[] GetByteArray()
        {
            return BytesFromStruct(suTrackMode_m);
        }

        #endregion methods


        #region properties

        /// <summary>
        /// Not checked: any byte value is stored and sent as it is.
        /// </summary>
        public byte u8TxPower
        {
            get { return suTrackMode_m.u8TXPower; }
            set { suTrackMode_m.u8TXPower = value; }
        }

        #endregion properties
        
    }
}
