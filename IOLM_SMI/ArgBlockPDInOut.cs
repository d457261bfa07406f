/*
 * Models a process data block with both directions in it: an input payload and an output payload
 * behind a PQI byte and an OE byte. The byte-array constructor walks the buffer with running
 * offsets that depend on the input length. GetByteArray writes the same layout back and takes the
 * length bytes from the current arrays rather than from stored values. Assigning au8DataIn or
 * au8DataOut is therefore enough to change what gets sent.
 */
using System;
using System.Runtime.InteropServices;

namespace IOLM_SMI
{
    public class ArgBlockPDInOut : ArgBlock
    {
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        private struct IOLM_SMI_SPDInOut
        {
            public byte u8PQI;
            public byte u8OE;
        };

        private IOLM_SMI_SPDInOut suHeader;
        private byte[] au8PayloadIn;
        private byte[] au8PayloadOut;

        public ArgBlockPDInOut()
        {
            eArgBlockID = IOLM_SMI_EArgBlockID.IOLM_ARGBLOCK_ID_PDInOut;
            au8PayloadIn = null;
            au8PayloadOut = null;
            suHeader = new IOLM_SMI_SPDInOut();
        }

        public ArgBlockPDInOut(byte[] au8RawData_p)
        {
            if(au8RawData_p.Length < 4)
            {
                throw new Exception("Not enough data for arg block on request data");
            }
            // Bytes 0 and 1 form the block ID with byte 0 as the high byte, matching what
            // GetByteArray writes.
            UInt16 u16RawBlockID = (ushort)(au8RawData_p[0] << 8);
            u16RawBlockID |= (ushort)(au8RawData_p[1]);
            eArgBlockID = (IOLM_SMI_EArgBlockID)u16RawBlockID;

            suHeader = new IOLM_SMI_SPDInOut();
            suHeader.u8PQI = au8RawData_p[2];
            suHeader.u8OE = au8RawData_p[3];

            // The input length at index 4 decides every later offset. For example, with 3 input
            // bytes, the output length is read at index 8 and the output data starts at index 9.
            int i32InLen = au8RawData_p[4];
            // If the declared input length overruns the buffer, it becomes zero. Parsing then goes
            // on and reads the output length at index 5.
            if(au8RawData_p.Length < i32InLen + 5)
            {
                i32InLen = 0;
            }
            au8PayloadIn = new byte[i32InLen];
            Array.Copy(au8RawData_p, 5, au8PayloadIn, 0, au8PayloadIn.Length);

            int i32OutLen = au8RawData_p[5 + i32InLen];
            // The output length check accounts for the six fixed bytes plus the input payload. An
            // output length that does not fit is likewise reduced to zero.
            if(au8RawData_p.Length < i32OutLen + i32InLen +6)
            {
                i32OutLen = 0;
            }
            au8PayloadOut = new byte[i32OutLen];
            Array.Copy(au8RawData_p, 6 + i32InLen, au8PayloadOut, 0, au8PayloadOut.Length);
        }

        public override byte[] GetByteArray()
        {
            int i32PayloadInLen = 0;
            int i32PayloadOutLen = 0;
            if (au8PayloadIn != null)
                i32PayloadInLen = au8PayloadIn.Length;
            if (au8PayloadOut != null)
                i32PayloadOutLen = au8PayloadOut.Length;
            // The total is two ID bytes, PQI, OE, two length bytes and both payloads. Null
            // payloads add nothing.
            byte[] au8Data = new byte[i32PayloadInLen + i32PayloadOutLen + 6];


            au8Data[0] = (byte)((UInt16)eArgBlockID >> 8);
            au8Data[1] = (byte)eArgBlockID;
            au8Data[2] = suHeader.u8PQI;
            au8Data[3] = suHeader.u8OE;
            au8Data[4] = (byte)i32PayloadInLen;
            if (i32PayloadInLen != 0)
                Array.Copy(au8PayloadIn, 0, au8Data, 5, i32PayloadInLen);
            au8Data[5 + i32PayloadInLen] = (byte)i32PayloadOutLen;
            if (i32PayloadOutLen != 0)
                Array.Copy(au8PayloadOut, 0, au8Data, 6 + i32PayloadInLen, i32PayloadOutLen);
            return au8Data;
        }

        public byte u8PQI 
        {
            get { return suHeader.u8PQI; }
            set { suHeader.u8PQI = value; }
        }

        public byte u8OE
        {
            get { return suHeader.u8OE; }
            set { suHeader.u8OE = value; }
        }

        public byte[] au8DataIn
        {
            get { return au8PayloadIn; }
            set 
            {
                au8PayloadIn = value;
            }
        }

        public byte[] au8DataOut
        {
            get { return au8PayloadOut; }
            set
            {
                au8PayloadOut = value;
            }
        }
    }
}
