/*
 * Packs and unpacks on-request data blocks: a 2-octet ID and a 2-octet index, both high octet
 * first, then one subindex octet, then any number of data octets. For example, 30 00 00 10 02 AA
 * decodes to ID 3000h, index 0010h, subindex 2 and data {AAh}, and GetByteArray rebuilds the same
 * six octets.
 */
using System;

namespace IOLM_SMI
{
    /// <summary>
    /// ID: 3000h (write) / 3001h (read). On request data of a device:
    /// Index (u16), Subindex (u8) and the data octets.
    /// </summary>
    public class ArgBlockOnRequestData : ArgBlock
    {
        private UInt16 u16Index_m;
        private byte u8Subindex_m;
        private byte[] au8Payload;

        public ArgBlockOnRequestData()
        {
            eArgBlockID = IOLM_SMI_EArgBlockID.IOLM_SMI_ON_REQ_DS_ID;
            au8Payload = new byte[0];
        }

        public ArgBlockOnRequestData(byte[] au8RawData_p)
        {
            // Five octets are the header alone and yield an empty payload; fewer cannot hold the
            // header and raise an exception.
            if (au8RawData_p.Length < 5)
            {
                throw new Exception("Not enough data for arg block on request data");
            }
            eArgBlockID = (IOLM_SMI_EArgBlockID)((au8RawData_p[0] << 8) | au8RawData_p[1]);
            u16Index_m = (UInt16)((au8RawData_p[2] << 8) | au8RawData_p[3]);
            u8Subindex_m = au8RawData_p[4];
            au8Payload = new byte[au8RawData_p.Length - 5];
            Array.Copy(au8RawData_p, 5, au8Payload, 0, au8Payload.Length);
        }

        public override byte[] GetByteArray()
        {
            // A null payload is written as an empty one, which gives a five-octet block.
            int i32PayloadLen = (au8Payload != null) ? au8Payload.Length : 0;
            byte[] au8Data = new byte[i32PayloadLen + 5];

            au8Data[0] = (byte)((UInt16)eArgBlockID >> 8);
            au8Data[1] = (byte)eArgBlockID;
            au8Data[2] = (byte)(u16Index_m >> 8);
            au8Data[3] = (byte)u16Index_m;
            au8Data[4] = u8Subindex_m;
            if (i32PayloadLen != 0)
                Array.Copy(au8Payload, 0, au8Data, 5, i32PayloadLen);
            return au8Data;
        }

        public UInt16 u16Index
        {
            get { return u16Index_m; }
            set { u16Index_m = value; }
        }

        public byte u8Subindex
        {
            get { return u8Subindex_m; }
            set { u8Subindex_m = value; }
        }

        /// <summary>
        /// The setter keeps the caller's array, so later changes to that array show up in the next
        /// GetByteArray.
        /// </summary>
        public byte[] au8Data
        {
            get { return au8Payload; }
            set { au8Payload = value; }
        }
    }
}
