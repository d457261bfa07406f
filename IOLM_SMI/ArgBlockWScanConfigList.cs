/*
 * Wraps a four-byte scan configuration argument block: the ID, a transmit power byte and a scan
 * behavior byte in a packed struct. The raw-data constructor marshals a received buffer into that
 * struct and converts the ID with Endian16 for eArgBlockID. GetByteArray marshals the struct back
 * whole, so edits made through the properties go out directly.
 */
using System;
using System.Runtime.InteropServices;

namespace IOLM_SMI
{
    public class ArgBlockWScanConfigList : ArgBlock
    {
        #region subtypes

        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        struct IOLM_SMI_SWScanConfigList
        {
            public ushort u16ArgBlockID_m;
            public byte u8TxPower_m;
            public byte u8ScanBehavior_m;
        };

        #endregion subtypes

        #region vars
        IOLM_SMI_SWScanConfigList suWScanConfigList_m;
        #endregion vars

        #region methods

        public ArgBlockWScanConfigList()
        {
            eArgBlockID = IOLM_SMI_EArgBlockID.IOLM_SMI_ARG_ID_SCAN_CONFIG;
            suWScanConfigList_m = new IOLM_SMI_SWScanConfigList(); //zero

            suWScanConfigList_m.u16ArgBlockID_m = HelperFuntions.Endian16((UInt16)eArgBlockID);
            // Defaults are power 0x1F and behavior 0; a block built from raw data takes both from
            // the buffer instead.
            suWScanConfigList_m.u8TxPower_m = (byte)0x1F;
            suWScanConfigList_m.u8ScanBehavior_m = 0x00;

        }

        public ArgBlockWScanConfigList(byte[] au8RawData_p)
        {
            suWScanConfigList_m = StructFromBytes<IOLM_SMI_SWScanConfigList>(au8RawData_p);
            eArgBlockID = (IOLM_SMI_EArgBlockID)HelperFuntions.Endian16(suWScanConfigList_m.u16ArgBlockID_m);
        }
       

        public override byte[] GetByteArray()
        {
            return BytesFromStruct(suWScanConfigList_m);
        }

        #endregion methods


        #region properties

        public byte u8TxPower
        {
            get { return suWScanConfigList_m.u8TxPower_m; }
            set { suWScanConfigList_m.u8TxPower_m = value; }
        }

        /// <summary>
        /// Stored and sent without any check on the value.
        /// </summary>
        public byte u8ScanBehavior
        {
            get { return suWScanConfigList_m.u8ScanBehavior_m; }
            set { suWScanConfigList_m.u8ScanBehavior_m = value; }
        }

        #endregion properties
        
    }
}
