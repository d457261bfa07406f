/*
 * Maps the wireless PortConfigList of SMI V1.1 onto a packed 30-octet struct and exposes its
 * fields as properties. The first 12 octets match the wired list, except that octet 4 is reserved.
 * After them come slot, track, power, retry, IMA time, the slot and power flags, segment length
 * and the 9-octet unique ID. GetByteArray serializes the struct as it stands and does not rewrite
 * the header, so the ID comes from whichever constructor filled it. Port mode uses the three-value
 * IOLM_SMI_EPortModeOld set.
 */
using System;
using System.Runtime.InteropServices;

namespace IOLM_SMI
{
    /// <summary>
    /// ID: 8201h wireless PortConfigList SMI V1.1
    /// </summary>
    public class ArgBlockWPortConfigList : ArgBlock
    {
        #region subtypes

        /// <summary>
        /// Offsets with Pack = 1 are VendorID 6, DeviceID 8, Slot 12, Track 13, ImaTime 16-17 and
        /// UniqueID 21-29.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        struct IOLM_SMI_SWPortConfigListRaw
        {
            public UInt16 u16ArgBlockID_m;
            public byte u8PortMode_m;
            public byte u8ValidationBackup_m;
            public byte u8Reserved_m;
            public byte u8PortCycleTime_m;
            public UInt16 u16VendorID_m;
            public UInt32 u32DeviceID_m;
            public byte u8Slot_m;
            public byte u8Track_m;
            public byte u8DeviceTxPower_m;
            public byte u8MaxRetry_m;
            public UInt16 u16ImaTime_m;
            public byte u8DoubleSlot_m;
            public byte u8LowPowerDevice_m;
            public byte u8MaxPDSegLength_m;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 9, ArraySubType = UnmanagedType.U1)]
            public byte[] au8UniqueID_m;
        };

        #endregion subtypes

        #region vars
        IOLM_SMI_SWPortConfigListRaw suWPortConfigList_m;
        #endregion vars

        #region methods

        public ArgBlockWPortConfigList()
        {
            eArgBlockID = IOLM_SMI_EArgBlockID.IOLM_SMI_W_PORT_CONFIG_LIST_ID;
            suWPortConfigList_m = new IOLM_SMI_SWPortConfigListRaw(); //zero
            // The header is filled here because GetByteArray never writes eArgBlockID itself.
            suWPortConfigList_m.u16ArgBlockID_m = HelperFuntions.Endian16((UInt16)eArgBlockID);
            // A new struct leaves the array null; nine octets give marshalling an array that
            // matches SizeConst.
            suWPortConfigList_m.au8UniqueID_m = new byte[9];
        }

        public ArgBlockWPortConfigList(byte[] au8RawData_p)
        {
            suWPortConfigList_m = StructFromBytes<IOLM_SMI_SWPortConfigListRaw>(au8RawData_p);
            // The ID is taken from the received header, and GetByteArray sends that same header
            // back out unchanged.
            eArgBlockID = (IOLM_SMI_EArgBlockID)HelperFuntions.Endian16(suWPortConfigList_m.u16ArgBlockID_m);
        }

        public override byte[] GetByteArray()
        {
            return BytesFromStruct(suWPortConfigList_m);
        }

        #endregion methods

        #region properties

        /// <summary>
        /// The cast has no range check; 0 to 2 are the named modes.
        /// </summary>
        public IOLM_SMI_EPortModeOld ePortMode
        {
            get { return (IOLM_SMI_EPortModeOld)suWPortConfigList_m.u8PortMode_m; }
            set { suWPortConfigList_m.u8PortMode_m = (byte)value; }
        }

        public IOLM_SMI_EValidationBackup ePortValidationBackup
        {
            get { return (IOLM_SMI_EValidationBackup)suWPortConfigList_m.u8ValidationBackup_m; }
            set { suWPortConfigList_m.u8ValidationBackup_m = (byte)value; }
        }

        /// <summary>
        /// The setter stores the caller's array without copying it or checking its length.
        /// </summary>
        public byte[] au8UniqueID
        {
            get { return suWPortConfigList_m.au8UniqueID_m; }
            set { suWPortConfigList_m.au8UniqueID_m = value; }
        }

        /// <summary>
        /// Any nonzero octet reads as true; the setter writes only 0 or 1.
        /// </summary>
        public bool boLowPowerDevice
        {
            get { return suWPortConfigList_m.u8LowPowerDevice_m != 0; }
            set { suWPortConfigList_m.u8LowPowerDevice_m = (byte)(value ? 1 : 0); }
        }

        public bool boDoubleSlot
        {
            get { return suWPortConfigList_m.u8DoubleSlot_m != 0; }
            set { suWPortConfigList_m.u8DoubleSlot_m = (byte)(value ? 1 : 0); }
        }

        /// <summary>
        /// Unlike in V1.1.3, the cycle time can be written here.
        /// </summary>
        public byte u8PortCycleTime
        {
            get { return suWPortConfigList_m.u8PortCycleTime_m; }
            set { suWPortConfigList_m.u8PortCycleTime_m = value; }
        }

        public byte u8Slot
        {
            get { return suWPortConfigList_m.u8Slot_m; }
            set { suWPortConfigList_m.u8Slot_m = value; }
        }

        public byte u8Track
        {
            get { return suWPortConfigList_m.u8Track_m; }
            set { suWPortConfigList_m.u8Track_m = value; }
        }

        public byte u8DeviceTxPower
        {
            get { return suWPortConfigList_m.u8DeviceTxPower_m; }
            set { suWPortConfigList_m.u8DeviceTxPower_m = value; }
        }

        public byte u8MaxRetry
        {
            get { return suWPortConfigList_m.u8MaxRetry_m; }
            set { suWPortConfigList_m.u8MaxRetry_m = value; }
        }

        /// <summary>
        /// The only 16-bit field after DeviceID; it passes through HelperFuntions.Endian16 both
        /// ways, and V1.1.3 splits it into two octets.
        /// </summary>
        public UInt16 u16ImaTime
        {
            get { return HelperFuntions.Endian16(suWPortConfigList_m.u16ImaTime_m); }
            set { suWPortConfigList_m.u16ImaTime_m = HelperFuntions.Endian16(value); }
        }

        public byte u8MaxPDSegLength
        {
            get { return suWPortConfigList_m.u8MaxPDSegLength_m; }
            set { suWPortConfigList_m.u8MaxPDSegLength_m = value; }
        }

        public UInt16 u16VendorID
        {
            get { return HelperFuntions.Endian16(suWPortConfigList_m.u16VendorID_m); }
            set { suWPortConfigList_m.u16VendorID_m = HelperFuntions.Endian16(value); }
        }

        public UInt32 u32DeviceID
        {
            get { return HelperFuntions.Endian32(suWPortConfigList_m.u32DeviceID_m); }
            set { suWPortConfigList_m.u32DeviceID_m = HelperFuntions.Endian32(value); }
        }

        #endregion properties
    }
}
