/*
 * Builds the FSMasterAccess request and decodes the master's answer to it. ArgBlockFSMasterAccess
 * sends its ID high octet first, followed by eight zero octets, so the request already has the
 * 10-octet size of the answer. ArgBlockFSCPAuthenticity lays the answer over a packed struct
 * holding the ID and two 32-bit values, and each getter passes its value through the
 * HelperFuntions endian helpers.
 */
using System;
using System.Runtime.InteropServices;

namespace IOLM_SMI
{
    /// <summary>
    /// ID: 0100h FSMasterAccess request, answered in the same octets by the FSCPAuthenticity of the master
    /// </summary>
    public class ArgBlockFSMasterAccess : ArgBlock
    {
        public ArgBlockFSMasterAccess()
        {
            eArgBlockID = IOLM_SMI_EArgBlockID.IOLM_SMI_FS_MASTER_ACCESS_ID;
        }

        public ArgBlockFSMasterAccess(byte[] au8RawData_p)
        {
            // Only octets 0 and 1 are read, high octet first; an array shorter than two octets
            // throws IndexOutOfRangeException.
            eArgBlockID = (IOLM_SMI_EArgBlockID)((au8RawData_p[0] << 8) | au8RawData_p[1]);
        }

        public override byte[] GetByteArray()
        {
            // ID, then room for FSCPAuthenticity1 and 2
            return new byte[] { (byte)((UInt16)eArgBlockID >> 8), (byte)eArgBlockID, 0, 0, 0, 0, 0, 0, 0, 0 };
        }
    }

    /// <summary>
    /// ID: 0101h FSCPAuthenticity of the safety master
    /// </summary>
    public class ArgBlockFSCPAuthenticity : ArgBlock
    {
        /// <summary>
        /// Pack = 1 leaves no padding, so the struct is 2 + 4 + 4 = 10 octets, the same length as
        /// the request built above.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        private struct IOLM_SMI_SFSCPAuthenticity
        {
            public UInt16 u16ArgBlockID_m;
            public UInt32 u32FSCPAuthenticity1_m;
            public UInt32 u32FSCPAuthenticity2_m;
        };

        private IOLM_SMI_SFSCPAuthenticity suFSCPAuthenticity_m;

        public ArgBlockFSCPAuthenticity(byte[] au8RawData_p)
        {
            suFSCPAuthenticity_m = StructFromBytes<IOLM_SMI_SFSCPAuthenticity>(au8RawData_p);
            eArgBlockID = (IOLM_SMI_EArgBlockID)HelperFuntions.Endian16(suFSCPAuthenticity_m.u16ArgBlockID_m);
        }

        public override byte[] GetByteArray()
        {
            return BytesFromStruct(suFSCPAuthenticity_m);
        }

        public UInt32 u32FSCPAuthenticity1
        {
            get { return HelperFuntions.Endian32(suFSCPAuthenticity_m.u32FSCPAuthenticity1_m); }
        }

        public UInt32 u32FSCPAuthenticity2
        {
            get { return HelperFuntions.Endian32(suFSCPAuthenticity_m.u32FSCPAuthenticity2_m); }
        }
    }
}
