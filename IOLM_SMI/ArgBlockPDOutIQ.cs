/*
 * Builds an outgoing IQ output block as a packed three-byte struct: a block ID and one IQ state
 * byte, starting at state 0. The state can only be written, through u8IQState. GetByteArray
 * marshals the struct as it stands.
 */
using System;
using System.Runtime.InteropServices;

namespace IOLM_SMI
{
    public class ArgBlockPDOutIQ : ArgBlock
    {
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        private struct IOLM_SMI_SPDOutIQ
        {
            public UInt16 u16ArgBlockID_m;
            public byte u8IQState_m;
        };

        private IOLM_SMI_SPDOutIQ suPDOutIQ_m;

        public ArgBlockPDOutIQ()
        {
            eArgBlockID = IOLM_SMI_EArgBlockID.IOLM_ARGBLOCK_ID_PDOutIQ;
            suPDOutIQ_m = new IOLM_SMI_SPDOutIQ();
            suPDOutIQ_m.u16ArgBlockID_m = HelperFuntions.Endian16((UInt16)eArgBlockID);
            suPDOutIQ_m.u8IQState_m = 0;
        }


        public override byte[] GetByteArray()
        {
            return ArgBlock.BytesFromStruct(suPDOutIQ_m);
        }

        public byte u8IQState
        {
            set { suPDOutIQ_m.u8IQState_m = value; }
        }
    }
}
