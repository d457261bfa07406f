/*
 * Parses a received IQ input block into a packed three-byte struct holding a block ID and an IQ
 * state byte. The only constructor takes a byte array. The state is exposed read-only, and
 * GetByteArray marshals the parsed struct back unchanged.
 */
using System;
using System.Runtime.InteropServices;

namespace IOLM_SMI
{
    public class ArgBlockPdInIQ : ArgBlock
    {
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        private struct IOLM_SMI_SPdInIQRaw
        {
            public UInt16 u16ArgBlockID_m;
            public byte u8IQState_m;
        };

        private IOLM_SMI_SPdInIQRaw suPdInIQ_m;


        public ArgBlockPdInIQ(byte[] au8RawData_p)
        {
            suPdInIQ_m = StructFromBytes<IOLM_SMI_SPdInIQRaw>(au8RawData_p);
            eArgBlockID = (IOLM_SMI_EArgBlockID)HelperFuntions.Endian16(suPdInIQ_m.u16ArgBlockID_m);
        }

        public override byte[] GetByteArray()
        {
            return ArgBlock.BytesFromStruct(suPdInIQ_m);
        }

        public byte u8IQState
        {
            get { return suPdInIQ_m.u8IQState_m; }
        }
    }
}
