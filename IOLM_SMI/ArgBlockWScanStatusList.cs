/*
 * Handles a scan status argument block by hand instead of by marshalling. The layout is two ID
 * bytes, a status byte, a results byte, then any number of result bytes. The raw-data constructor
 * splits a buffer along that layout, and GetByteArray joins the same pieces back, writing the ID
 * from eArgBlockID high byte first.
 */
using System;
using System.Runtime.InteropServices;

namespace IOLM_SMI
{
    public class ArgBlockWScanStatusList : ArgBlock
    {
      
       #region subtypes

        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        struct IOLM_SMI_SWScanStatusList
        {
            public ushort u16ArgBlockID_m;
            public byte u8ScanStatus_m;
            public byte u8ScanResults_m;
        };

        #endregion subtypes

        #region vars
        IOLM_SMI_SWScanStatusList suWScanStatusList_m;
        byte[] au8WScanResults;
        #endregion vars

        #region methods

        public ArgBlockWScanStatusList()
        {
            eArgBlockID = IOLM_SMI_EArgBlockID.IOLM_SMI_ARG_ID_SCAN_STATUS;
            au8WScanResults = null; 
            suWScanStatusList_m = new IOLM_SMI_SWScanStatusList(); //zero

            suWScanStatusList_m.u16ArgBlockID_m = HelperFuntions.Endian16((UInt16)eArgBlockID);
            suWScanStatusList_m.u8ScanStatus_m = 0x00;
            suWScanStatusList_m.u8ScanResults_m = 0x00;

        }

        public ArgBlockWScanStatusList(byte[] au8RawData_p)
        {

            // Fewer than 4 bytes cannot hold the fixed header, so parsing stops with an exception.
            if (au8RawData_p.Length < 4)
            {
                throw new Exception("Not enough data for arg block on request data");
            }

            // The ID is read big-endian by hand, so bytes 0x12 0x34 give 0x1234. The struct's own
            // ID field stays 0, and GetByteArray never reads it.
            UInt16 ui16TempArgBlockIdBigEnd = (UInt16)(au8RawData_p[0] << 8);
            ui16TempArgBlockIdBigEnd |= (UInt16)(au8RawData_p[1]);
            eArgBlockID = (IOLM_SMI_EArgBlockID)ui16TempArgBlockIdBigEnd;

            suWScanStatusList_m = new IOLM_SMI_SWScanStatusList(); //zero
            suWScanStatusList_m.u8ScanStatus_m = au8RawData_p[2];
            suWScanStatusList_m.u8ScanResults_m = au8RawData_p[3];

            // Whatever follows the header is kept as it is; a 4-byte buffer yields an empty array,
            // and GetByteArray then writes just the header.
            au8WScanResults = new byte[au8RawData_p.Length -4];
            Array.Copy(au8RawData_p, 4, au8WScanResults, 0, au8WScanResults.Length);
            

        }
       
        public override byte[] GetByteArray()
        {
            int i32ExtraByteLen = 0;
            if (au8WScanResults != null)
            {
                i32ExtraByteLen = au8WScanResults.Length;
            }

            byte[] payload = new byte[4 + i32ExtraByteLen];

            payload[0] = (byte)((UInt16)eArgBlockID >> 8);
            payload[1] = (byte)((UInt16)eArgBlockID);
            payload[2] = (byte)(suWScanStatusList_m.u8ScanStatus_m);
            payload[3] = (byte)(suWScanStatusList_m.u8ScanResults_m);
            if (i32ExtraByteLen > 0)
            {
                Array.Copy((byte[])au8WScanResults, 0, payload, 4, (int)i32ExtraByteLen);
            }
            return payload;
        }

        #endregion methods


        #region properties

        public byte u8ScanStatus
        {
            get { return suWScanStatusList_m.u8ScanStatus_m; }
            set { suWScanStatusList_m.u8ScanStatus_m = value; }
        }

        /// <summary>
        /// This byte is independent of the result bytes array; setting it changes neither that
        /// array's length nor what GetByteArray appends.
        /// </summary>
        public byte u8ScanResults
        {
            get { return suWScanStatusList_m.u8ScanResults_m; }
            set { suWScanStatusList_m.u8ScanResults_m = value; }
        }


        #endregion properties

        
    }
}
