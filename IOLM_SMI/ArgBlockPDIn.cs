/*
 * Represents an input process data block laid out as two ID bytes, a PQI byte, an
 * input-data-length byte and then the payload. The byte-array constructor copies every byte after
 * the header into the payload. GetByteArray writes the stored length byte unchanged, so it matches
 * the payload only when the payload was assigned through au8Data.
 */
using System;
using System.Runtime.InteropServices;                                                                 

namespace IOLM_SMI
{
    public class ArgBlockPDIn : ArgBlock
    {
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        private struct IOLM_SMI_SPDIn
        {
            public byte u8PQI;
            public byte u8InputDataLength;
        };

        private IOLM_SMI_SPDIn suHeader;
        private byte[] au8Payload;

        public ArgBlockPDIn()
        {
            eArgBlockID = IOLM_SMI_EArgBlockID.IOLM_ARGBLOCK_ID_PDIn;
            au8Payload = null;
            suHeader = new IOLM_SMI_SPDIn();
        }

        public ArgBlockPDIn(byte[] au8RawData_p)
        {
            // Fewer than four bytes cannot hold the ID and the two header bytes.
            if(au8RawData_p.Length < 4)
            {
                throw new Exception("Not enough data for arg block on request data");
            }
            UInt16 u16RawBlockID = (ushort)(au8RawData_p[0] << 8);
            u16RawBlockID |= (ushort)(au8RawData_p[1]);
            eArgBlockID = (IOLM_SMI_EArgBlockID)u16RawBlockID;

            suHeader = new IOLM_SMI_SPDIn();
            suHeader.u8PQI = au8RawData_p[2];
            suHeader.u8InputDataLength = au8RawData_p[3];

            // The payload is the whole rest of the buffer, not the count in byte 3. A 7-byte
            // buffer gives a 3-byte payload whatever byte 3 says.
            au8Payload = new byte[au8RawData_p.Length - 4];
            Array.Copy(au8RawData_p, 4, au8Payload, 0, au8Payload.Length);
        }

        public override byte[] GetByteArray()
        {
            int i32PayloadLen = 0;
            if(au8Payload != null)
                i32PayloadLen = au8Payload.Length;
            byte[] au8Data = new byte[i32PayloadLen + 4];
            

            au8Data[0] = (byte)((UInt16)eArgBlockID >> 8);
            au8Data[1] = (byte)eArgBlockID;
            au8Data[2] = suHeader.u8PQI;
            au8Data[3] = suHeader.u8InputDataLength;
            if(i32PayloadLen != 0)
                Array.Copy(au8Payload, 0, au8Data, 4, i32PayloadLen);
            return au8Data;
        }

        public byte u8PQI
        {
            get { return suHeader.u8PQI; }
            set { suHeader.u8PQI = value; }
        }

        public byte[] au8Data
        {
            get { return au8Payload; }
            set
            {
                au8Payload = value;
                // The setter keeps the header length in step with the payload. Null sets the
                // length to 0, and GetByteArray then emits only the four header bytes.
                if (value != null)
                    suHeader.u8InputDataLength = (byte)au8Payload.Length;
                else suHeader.u8InputDataLength = 0;
            }
        }
    }
}
