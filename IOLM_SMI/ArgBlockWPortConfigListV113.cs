/*
 * Maps the wireless PortConfigList of SMI V1.1.3 onto a packed 32-octet struct. Up to the retry
 * count it matches the V1.1 layout. The 16-bit IMA time becomes two single octets, base and
 * multiplier. Two cycle-time octets, for output and input process data, follow the segment length,
 * ahead of the 9-octet unique ID. Port mode here uses IOLM_SMI_EPortMode, whose values 8 to 11 are
 * the wireless modes. As in V1.1, GetByteArray copies the struct out without rewriting the header.
 */
using System;
using System.Runtime.InteropServices;

namespace IOLM_SMI
{
    /// <summary>
    /// ID: 8200h wireless PortConfigList SMI V1.1.3
    /// </summary>
    public class ArgBlockWPortConfigListV113 : ArgBlock
    {
        #region subtypes

        /// <summary>
        /// Offsets with Pack = 1 are Slot 12, ImaTimeBase 16, ImaTimeMulti 17, DoubleSlot 18,
        /// LowPowerDevice 19, MaxPDSegLength 20, PD out and in 21 and 22, and UniqueID 23-31.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        struct IOLM_SMI_SWPortConfigListV113Raw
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
            public byte u8ImaTimeBase_m;
            public byte u8ImaTimeMulti_m;
            public byte u8DoubleSlot_m;
            public byte u8LowPowerDevice_m;
            public byte u8MaxPDSegLength_m;
            public byte u8PortCycleTimePDOut_m;
            public byte u8PortCycleTimePDIn_m;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 9, ArraySubType = UnmanagedType.U1)]
            public byte[] au8UniqueID_m;
        };

        #endregion subtypes

        #region vars
        IOLM_SMI_SWPortConfigListV113Raw suWPortConfigListV113_m;
        #endregion vars

        #region methods

        public ArgBlockWPortConfigListV113()
        {
            // The ID is copied into the header below, since GetByteArray serializes the struct
            // without touching it.
            eArgBlockID = IOLM_SMI_EArgBlockID.IOLM_SMI_ARGBLOCK_ID_GW_PORT_CONFIG;
            suWPortConfigListV113_m = new IOLM_SMI_SWPortConfigListV113Raw(); //zero
            suWPortConfigListV113_m.u16ArgBlockID_m = HelperFuntions.Endian16((UInt16)eArgBlockID);
            // Allocated because a new struct leaves the array null; nine octets match SizeConst.
            suWPortConfigListV113_m.au8UniqueID_m = new byte[9];
        }

        public ArgBlockWPortConfigListV113(byte[] au8RawData_p)
        {
            suWPortConfigListV113_m = StructFromBytes<IOLM_SMI_SWPortConfigListV113Raw>(au8RawData_p);
            // eArgBlockID follows the received header, whatever ID it holds.
            eArgBlockID = (IOLM_SMI_EArgBlockID)HelperFuntions.Endian16(suWPortConfigListV113_m.u16ArgBlockID_m);
        }

        public override byte[] GetByteArray()
        {
            return BytesFromStruct(suWPortConfigListV113_m);
        }

        #endregion methods

        #region properties

        /// <summary>
        /// The cast has no range check, so any octet value is returned.
        /// </summary>
        public IOLM_SMI_EPortMode ePortMode
        {
            get { return (IOLM_SMI_EPortMode)suWPortConfigListV113_m.u8PortMode_m; }
            set { suWPortConfigListV113_m.u8PortMode_m = (byte)value; }
        }

        public IOLM_SMI_EValidationBackup ePortValidationBackup
        {
            get { return (IOLM_SMI_EValidationBackup)suWPortConfigListV113_m.u8ValidationBackup_m; }
            set { suWPortConfigListV113_m.u8ValidationBackup_m = (byte)value; }
        }

        public byte[] au8UniqueID
        {
            get { return suWPortConfigListV113_m.au8UniqueID_m; }
            // Stores the caller's array as it is; its length is not checked.
            set { suWPortConfigListV113_m.au8UniqueID_m = value; }
        }

        public bool boLowPowerDevice
        {
            // A nonzero octet reads as true; the setter writes 1 or 0.
            get { return suWPortConfigListV113_m.u8LowPowerDevice_m != 0; }
            set { suWPortConfigListV113_m.u8LowPowerDevice_m = (byte)(value ? 1 : 0); }
        }

        public bool boDoubleSlot
        {
            get { return suWPortConfigListV113_m.u8DoubleSlot_m != 0; }
            set { suWPortConfigListV113_m.u8DoubleSlot_m = (byte)(value ? 1 : 0); }
        }

        /// <summary>
        /// Has no setter, so the value comes from received octets or stays 0 after the default
        /// constructor.
        /// </summary>
        public byte u8PortCycleTime
        {
            get { return suWPortConfigListV113_m.u8PortCycleTime_m; }
        }

        public byte u8Slot
        {
            get { return suWPortConfigListV113_m.u8Slot_m; }
            set { suWPortConfigListV113_m.u8Slot_m = value; }
        }

        public byte u8Track
        {
            get { return suWPortConfigListV113_m.u8Track_m; }
            set { suWPortConfigListV113_m.u8Track_m = value; }
        }

        public byte u8DeviceTxPower
        {
            get { return suWPortConfigListV113_m.u8DeviceTxPower_m; }
            set { suWPortConfigListV113_m.u8DeviceTxPower_m = value; }
        }

        public byte u8MaxRetry
        {
            get { return suWPortConfigListV113_m.u8MaxRetry_m; }
            set { suWPortConfigListV113_m.u8MaxRetry_m = value; }
        }

        /// <summary>
        /// Base and multiplier are separate single octets with no endian conversion; no combined
        /// time is computed from them here.
        /// </summary>
        public byte u8ImaTimeBase
        {
            get { return suWPortConfigListV113_m.u8ImaTimeBase_m; }
            set { suWPortConfigListV113_m.u8ImaTimeBase_m = value; }
        }

        public byte u8ImaTimeMulti
        {
            get { return suWPortConfigListV113_m.u8ImaTimeMulti_m; }
            set { suWPortConfigListV113_m.u8ImaTimeMulti_m = value; }
        }

        /// <summary>
        /// Single octets at offsets 21 and 22, between MaxPDSegLength and the unique ID.
        /// </summary>
        public byte u8PortCycleTimePDOut
        {
            get { return suWPortConfigListV113_m.u8PortCycleTimePDOut_m; }
            set { suWPortConfigListV113_m.u8PortCycleTimePDOut_m = value; }
        }

        public byte u8PortCycleTimePDIn
        {
            get { return suWPortConfigListV113_m.u8PortCycleTimePDIn_m; }
            set { suWPortConfigListV113_m.u8PortCycleTimePDIn_m = value; }
        }

        public byte u8MaxPDSegLength
        {
            get { return suWPortConfigListV113_m.u8MaxPDSegLength_m; }
            set { suWPortConfigListV113_m.u8MaxPDSegLength_m = value; }
        }

        /// <summary>
        /// VendorID and DeviceID are the only multi-octet properties here, and both pass through
        /// the HelperFuntions endian helpers in both directions.
        /// </summary>
        public UInt16 u16VendorID
        {
            get { return HelperFuntions.Endian16(suWPortConfigListV113_m.u16VendorID_m); }
            set { suWPortConfigListV113_m.u16VendorID_m = HelperFuntions.Endian16(value); }
        }

        public UInt32 u32DeviceID
        {
            get { return HelperFuntions.Endian32(suWPortConfigListV113_m.u32DeviceID_m); }
            set { suWPortConfigListV113_m.u32DeviceID_m = HelperFuntions.Endian32(value); }
        }

        #endregion properties
    }
}
