/*
 * Wraps a test command block as a packed eight-byte struct: a two-byte block ID, a two-byte
 * command and four bytes of command data. The default constructor sets only the ID, and the
 * byte-array constructor parses all three fields. Command and data pass through Endian16 and
 * Endian32 on every read and write, and GetByteArray marshals the struct as it stands.
 */
using System;
using System.Runtime.InteropServices;

namespace IOLM_SMI                               
{
    public class ArgBlockTestCommand : ArgBlock
    {
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        private struct IOLM_SMI_STestCommand
        {
            public UInt16 u16ArgBlockID;
            public UInt16 u16Command;
            public UInt32 u32CommandData;
        };
        private IOLM_SMI_STestCommand suRawData;

        public ArgBlockTestCommand()
        {
            eArgBlockID = IOLM_SMI_EArgBlockID.IOLM_ARGBLOCK_ID_TEST_COMMAND;
            suRawData = new IOLM_SMI_STestCommand();
            suRawData.u16ArgBlockID = HelperFuntions.Endian16((UInt16)eArgBlockID);
        }

        public ArgBlockTestCommand(byte[] au8RawData_p)
        {
            suRawData = StructFromBytes<IOLM_SMI_STestCommand>(au8RawData_p);
            eArgBlockID = (IOLM_SMI_EArgBlockID)HelperFuntions.Endian16(suRawData.u16ArgBlockID);
        }

        public override byte[] GetByteArray()
        {
            return ArgBlock.BytesFromStruct(suRawData);
        }

        public UInt16 u16Command
        {
            get { return HelperFuntions.Endian16(suRawData.u16Command); }
            set { suRawData.u16Command = HelperFuntions.Endian16(value); }
        }

        public UInt32 u32CommandData
        {
            get { return HelperFuntions.Endian32(suRawData.u32CommandData); }
            set { suRawData.u32CommandData = HelperFuntions.Endian32(value); }
        }
    }
}
