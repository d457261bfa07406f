/*
 * Holds the stack information block as a packed 14-byte struct: block ID, four single version
 * bytes, a tag version, a hardware revision and a reserved 32-bit field. The default constructor
 * sets only the ID and leaves every other field zero. The byte-array constructor parses a
 * filled-in block. Single bytes are read and written directly. The 16- and 32-bit fields pass
 * through Endian16 or Endian32 on every access, the same conversion used for the ID, so the struct
 * always holds the converted form.
 */
using System;
using System.Runtime.InteropServices;

namespace IOLM_SMI
{
    public class ArgBlockStackInformation : ArgBlock
    {
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        private struct IOLM_SMI_SStackInfo
        {
            public UInt16 u16ArgBlockID;
            public byte u8Version0;
            public byte u8Version1;
            public byte u8Version2;
            public byte u8Version3;
            public UInt16 u16TagVersion;
            public UInt16 u16HWRev;
            /// <summary>
            /// Though reserved, this field is marshaled like the others, so it keeps the block at
            /// 14 bytes and round-trips whatever value it was given.
            /// </summary>
            public UInt32 u32Reserved;
        };

        private IOLM_SMI_SStackInfo suRawData;

        public ArgBlockStackInformation()
        {
            eArgBlockID = IOLM_SMI_EArgBlockID.IOLM_ARGBLOCK_ID_GET_STACK_INFORMATION;
            suRawData = new IOLM_SMI_SStackInfo();
            suRawData.u16ArgBlockID = HelperFuntions.Endian16((UInt16)eArgBlockID);
        }

        public ArgBlockStackInformation(byte[] au8RawData_p)
        {
            suRawData = StructFromBytes<IOLM_SMI_SStackInfo>(au8RawData_p);
            eArgBlockID = (IOLM_SMI_EArgBlockID)HelperFuntions.Endian16(suRawData.u16ArgBlockID);
        }

        public override byte[] GetByteArray()
        {
            return ArgBlock.BytesFromStruct(suRawData);
        }

        public byte u8Version0
        {
            get { return suRawData.u8Version0; }
            set { suRawData.u8Version0 = value; }
        }

        public byte u8Version1
        {
            get { return suRawData.u8Version1; }
            set { suRawData.u8Version1 = value; }
        }

        public byte u8Version2
        {
            get { return suRawData.u8Version2; }
            set { suRawData.u8Version2 = value; }
        }

        public byte u8Version3
        {
            get { return suRawData.u8Version3; }
            set { suRawData.u8Version3 = value; }
        }

        public UInt16 u16TagVersion
        {
            get { return HelperFuntions.Endian16(suRawData.u16TagVersion); }
            set { suRawData.u16TagVersion = HelperFuntions.Endian16(value); }
        }

        public UInt16 u16HWRev
        {
            get { return HelperFuntions.Endian16(suRawData.u16HWRev); }
            set { suRawData.u16HWRev = HelperFuntions.Endian16(value); }
        }

        public UInt32 u32Reserved
        {
            // Four-byte fields need Endian32 rather than Endian16 so that all four bytes are
            // converted together.
            get { return HelperFuntions.Endian32(suRawData.u32Reserved); }
            set { suRawData.u32Reserved = HelperFuntions.Endian32(value); }
        }
    }
}
