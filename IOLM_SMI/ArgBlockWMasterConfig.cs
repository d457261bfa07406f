/*
 * Holds the wireless master configuration as a packed 16-byte struct: block ID, master ID byte,
 * AHT enable byte, a 10-byte blacklist and a two-byte pairing timeout. The default constructor
 * fills in a starting configuration, and the byte-array constructor parses a received one.
 * GetByteArray marshals the struct with the blacklist inline.
 */
using System;
using System.Runtime.InteropServices;

namespace IOLM_SMI
{
    public class ArgBlockWMasterConfig : ArgBlock
    {
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        private struct IOLM_SMI_SWMasterConfig
        {
            public UInt16 u16ArgBlockID_m;
            public byte u8MasterID_m;
            public byte u8AHTEnable_m;
            /// <summary>
            /// SizeConst = 10 makes the marshaler lay the blacklist out as ten bytes inside the
            /// struct rather than as a reference.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, ArraySubType = UnmanagedType.U1, SizeConst = 10)]
            public byte[] au8BlackList_m;
            public UInt16 u16PairingTimeout;
        };

        private IOLM_SMI_SWMasterConfig suWMasterConfig_m;

        public ArgBlockWMasterConfig()
        {
            eArgBlockID = IOLM_SMI_EArgBlockID.IOLM_ARGBLOCK_ID_WMASTER_CONFIG;
            suWMasterConfig_m = new IOLM_SMI_SWMasterConfig();
            suWMasterConfig_m.u16ArgBlockID_m = HelperFuntions.Endian16((UInt16)eArgBlockID);
            // The default blacklist is zero apart from 0x40 at index 0 and 0x2 at index 9. The
            // default pairing timeout is 5, stored through Endian16.
            suWMasterConfig_m.au8BlackList_m = new byte[10];
            suWMasterConfig_m.au8BlackList_m[0] = 0x40;
            suWMasterConfig_m.au8BlackList_m[9] = 0x2;
            suWMasterConfig_m.u16PairingTimeout = HelperFuntions.Endian16((UInt16)0x5);
        }

        public ArgBlockWMasterConfig(byte[] au8RawData_p)
        {
            suWMasterConfig_m = StructFromBytes<IOLM_SMI_SWMasterConfig>(au8RawData_p);
            eArgBlockID = (IOLM_SMI_EArgBlockID)HelperFuntions.Endian16(suWMasterConfig_m.u16ArgBlockID_m);
        }

        public override byte[] GetByteArray()
        {
            return ArgBlock.BytesFromStruct(suWMasterConfig_m);
        }

        public byte u8MasterID
        {
            get { return suWMasterConfig_m.u8MasterID_m; }
            set { suWMasterConfig_m.u8MasterID_m = value; }
        }

        public byte[] au8BlackList
        {
            get { return suWMasterConfig_m.au8BlackList_m; }
            set { suWMasterConfig_m.au8BlackList_m = value; }
        }

        public bool boAHTEnable
        {
            // Any nonzero stored byte reads as true, but the setter always writes exactly 1 or 0.
            get { return suWMasterConfig_m.u8AHTEnable_m > 0 ? true : false; }
            set { suWMasterConfig_m.u8AHTEnable_m = (byte)(value? 1: 0); }
        }

        public UInt16 u16PairingTimeout
        {
            get { return HelperFuntions.Endian16(suWMasterConfig_m.u16PairingTimeout); }
            set { suWMasterConfig_m.u16PairingTimeout = HelperFuntions.Endian16(value); }
        }
    }
}
