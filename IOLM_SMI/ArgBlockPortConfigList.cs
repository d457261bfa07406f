/*
 * Maps the PortConfigList of a wired port onto a packed 12-octet struct and serves as the base of
 * the safety master's FS list. The raw constructor takes the ID from the struct header.
 * GetByteArray writes eArgBlockID back into that header before serializing, so a subclass that
 * changes the ID sends its own ID. Multi-octet fields pass through HelperFuntions.Endian16 or
 * Endian32 in both directions; the enum and byte fields are copied as they are.
 */
using System;
using System.Runtime.InteropServices;

namespace IOLM_SMI
{
    /// <summary>
    /// ID: 8000h PortConfigList of a wired port
    /// </summary>
    public class ArgBlockPortConfigList : ArgBlock
    {
        /// <summary>
        /// With Pack = 1 the fields total 2 + 1 + 1 + 1 + 1 + 2 + 4 = 12 octets, the value of
        /// i32PortConfigListSize. The two must change together, since ArgBlockFSPortConfigList
        /// reads its FS part from that offset.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        private struct IOLM_SMI_SPortConfigListRaw
        {
            public UInt16 u16ArgBlockID_m;
            public byte u8PortMode_m;
            public byte u8ValidationBackup_m;
            public byte u8IQBehavior_m;
            public byte u8PortCycleTime_m;
            public UInt16 u16VendorID_m;
            public UInt32 u32DeviceID_m;
        };

        private IOLM_SMI_SPortConfigListRaw suPortConfigList_m;

        /// <summary>
        /// Size of the PortConfigList in octets
        /// </summary>
        protected const int i32PortConfigListSize = 12;

        public ArgBlockPortConfigList()
        {
            eArgBlockID = IOLM_SMI_EArgBlockID.IOLM_SMI_PORT_CONFIG_LIST_ID;
            suPortConfigList_m = new IOLM_SMI_SPortConfigListRaw();
        }

        public ArgBlockPortConfigList(byte[] au8RawData_p)
        {
            suPortConfigList_m = StructFromBytes<IOLM_SMI_SPortConfigListRaw>(au8RawData_p);
            eArgBlockID = (IOLM_SMI_EArgBlockID)HelperFuntions.Endian16(suPortConfigList_m.u16ArgBlockID_m);
        }

        public override byte[] GetByteArray()
        {
            suPortConfigList_m.u16ArgBlockID_m = HelperFuntions.Endian16((UInt16)eArgBlockID);
            return BytesFromStruct(suPortConfigList_m);
        }

        /// <summary>
        /// The casts don't check the range, so an octet with no matching IOLM_SMI_EPortMode member
        /// is returned as an unnamed enum value.
        /// </summary>
        public IOLM_SMI_EPortMode ePortMode
        {
            get { return (IOLM_SMI_EPortMode)suPortConfigList_m.u8PortMode_m; }
            set { suPortConfigList_m.u8PortMode_m = (byte)value; }
        }

        public IOLM_SMI_EValidationBackup ePortValidationBackup
        {
            get { return (IOLM_SMI_EValidationBackup)suPortConfigList_m.u8ValidationBackup_m; }
            set { suPortConfigList_m.u8ValidationBackup_m = (byte)value; }
        }

        public IOLM_SMI_EIQBehavior eIQBehavior
        {
            get { return (IOLM_SMI_EIQBehavior)suPortConfigList_m.u8IQBehavior_m; }
            set { suPortConfigList_m.u8IQBehavior_m = (byte)value; }
        }

        public byte u8PortCycleTime
        {
            get { return suPortConfigList_m.u8PortCycleTime_m; }
            set { suPortConfigList_m.u8PortCycleTime_m = value; }
        }

        public UInt16 u16VendorID
        {
            get { return HelperFuntions.Endian16(suPortConfigList_m.u16VendorID_m); }
            set { suPortConfigList_m.u16VendorID_m = HelperFuntions.Endian16(value); }
        }

        public UInt32 u32DeviceID
        {
            get { return HelperFuntions.Endian32(suPortConfigList_m.u32DeviceID_m); }
            set { suPortConfigList_m.u32DeviceID_m = HelperFuntions.Endian32(value); }
        }
    }
}
