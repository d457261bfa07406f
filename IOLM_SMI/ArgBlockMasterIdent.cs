using System;
using System.Runtime.InteropServices;

namespace IOLM_SMI
{
    /// <summary>
    /// Structure for Identifying the Master
    /// is assembled from a response to an acyclic read
    /// </summary>
    public class ArgBlockMasterIdent : ArgBlock
    {
        /// <summary>
        /// Structure for Identifying the Master
        /// is assembled from a response to an acyclic read
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        private struct IOLM_SMI_SMasterIdentRaw
        {
            /// <summary>
            /// u16ArgBlockID_m : Id of argument block
            /// </summary>
            public UInt16 u16ArgBlockID_m;
            /// <summary>
            /// Assigned by the IO-Link interest group
            /// </summary>
            public UInt16 u16VendorID_m;
            /// <summary>
            /// Assigned by the manufacturer
            /// </summary>
            public UInt32 u32MasterID_m;
            /// <summary>
            /// 0x00..0x02: Master in IO-Link port type 1/2A/2B,
            /// 0x03..0xFF:reserved
            /// </summary>
            public byte u8MasterType_m;
            /// <summary>
            /// Bit0-1: 00 DeviceParBatch(from  index 12 DeviceParBatch)
            /// 01 DeviceParBatch
            /// 10 DeviceParBatch
            /// 11 reserved for Gateway masters
            /// Bit2: 0 Port power off / on
            /// 1 PortPowerOffOn(from  index 12 PortPowerOffOn)
            /// Bit3-7: 0 reserved
            /// Bit8-15: 0 reserved (for future IOL_PortDescriptor)
            /// </summary>
            public byte u8Features1_m;
            /// <summary>
            /// 0 reserved (for other future features)
            /// </summary>
            public byte u8Features2_m;
            /// <summary>
            /// 1...255
            /// </summary>
            public byte u8MaxNumberOfPorts_m;
        }

        /// <summary>
        /// SMI client descriptor handler object
        /// </summary>
        private IOLM_SMI_SMasterIdentRaw suMasterIdent_m;

        /// <summary>
        /// Variable port types
        /// </summary>
        private byte[] au8PortTypes_m;

        /// <summary>
        /// Constructor to build request SMI block based on raw argblock
        /// </summary>
        /// <param name="au8RawData_p"></param>
        public ArgBlockMasterIdent(byte[] au8RawData_p)
        {
            // The packed header is 2 + 2 + 4 + 1 + 1 + 1 + 1 = 12 bytes, and the port-type bytes
            // follow it.
            u16MasterIdentStructSize_m = 12;
            this.suMasterIdent_m = ArgBlock.StructFromBytes<IOLM_SMI_SMasterIdentRaw>(au8RawData_p);
            // This must run before the next line converts the ID field in place. Swapping the two
            // lines would apply Endian16 twice to the enum.
            this.eArgBlockID = (IOLM_SMI_EArgBlockID)HelperFuntions.Endian16(this.suMasterIdent_m.u16ArgBlockID_m);
            // From here on the ID, vendor ID and master ID hold the Endian-converted values, and
            // the properties return those.
            this.suMasterIdent_m.u16ArgBlockID_m = HelperFuntions.Endian16(this.suMasterIdent_m.u16ArgBlockID_m);
            this.suMasterIdent_m.u16VendorID_m = HelperFuntions.Endian16(this.suMasterIdent_m.u16VendorID_m);
            this.suMasterIdent_m.u32MasterID_m = HelperFuntions.Endian32(this.suMasterIdent_m.u32MasterID_m);
            // There is one port-type byte per port. A port count of 0 leaves an empty array.
            this.au8PortTypes_m = new byte[this.suMasterIdent_m.u8MaxNumberOfPorts_m];
            for (int i = 0; i < suMasterIdent_m.u8MaxNumberOfPorts_m; i++)
            {
                // Port types start at offset 12. The raw data must hold 12 + u8MaxNumberOfPorts
                // bytes, or this throws.
                this.au8PortTypes_m[i] = au8RawData_p[u16MasterIdentStructSize_m + i];
            }
        }

        /// <summary>
        /// structure size of client descriptor
        /// </summary>
        private UInt16 u16MasterIdentStructSize_m;

        /// <summary>
        /// Returns argument block in obj format ready to sendeto IO-Link-Structure
        /// </summary>
        /// <returns></returns>
        public override byte[] GetByteArray()
        {
            // Four ports give 12 + 4 = 16 bytes.
            byte[] finalArray = new byte[u16MasterIdentStructSize_m + suMasterIdent_m.u8MaxNumberOfPorts_m];
            // BytesFromStruct is given the struct as converted in the constructor. Nothing
            // converts the fields back before they are copied.
            Array.Copy(ArgBlock.BytesFromStruct<IOLM_SMI_SMasterIdentRaw>(suMasterIdent_m), finalArray, (int)u16MasterIdentStructSize_m);
            for (int i = 0; i < suMasterIdent_m.u8MaxNumberOfPorts_m; i++)
            {
                // au8PortTypes_m is sized from u8MaxNumberOfPorts in the constructor, so this loop
                // stays within both arrays.
                finalArray[u16MasterIdentStructSize_m + i] = au8PortTypes_m[i];
            }
            return finalArray;
        }

        /// <summary>
        /// get Assigned by the IO-Link interest group
        /// </summary>
        public UInt16 u16VendorID
        {
            get { return this.suMasterIdent_m.u16VendorID_m; }
        }
        /// <summary>
        /// get Assigned by the manufacturer
        /// </summary>
        public UInt32 u32MasterID
        {
            get { return this.suMasterIdent_m.u32MasterID_m; }
        }
        /// <summary>
        /// get/set 0x00..0x02: Master in IO-Link port type 1/2A/2B,
        /// 0x03..0xFF:reserved
        /// </summary>
        public byte u8MasterType
        {
            get { return this.suMasterIdent_m.u8MasterType_m; }
        }
        /// <summary>
        /// get/set 0x00..0x02: Master in IO-Link port type 1/2A/2B,
        /// 0x03..0xFF:reserved
        /// </summary>
        public IOLM_SMI_EMasterTypes eMasterType
        {
            // The cast does no range check. Reserved values 0x03..0xFF come through as undefined
            // enum values.
            get { return (IOLM_SMI_EMasterTypes)this.suMasterIdent_m.u8MasterType_m; }
        }
        /// <summary>
        /// Bit0-1: 00 DeviceParBatch(from  index 12 DeviceParBatch)
        /// 01 DeviceParBatch
        /// 10 DeviceParBatch
        /// 11 reserved for Gateway masters
        /// Bit2: 0 Port power off / on
        /// 1 PortPowerOffOn(from  index 12 PortPowerOffOn)
        /// Bit3-7: 0 reserved
        /// Bit8-15: 0 reserved (for future IOL_PortDescriptor)
        /// </summary>
        public byte u8Features_1
        {
            get { return this.suMasterIdent_m.u8Features1_m; }
        }

        /// <summary>
        /// Bit0-1: 00 DeviceParBatch(from  index 12 DeviceParBatch)
        /// 01 DeviceParBatch
        /// 10 DeviceParBatch
        /// 11 reserved for Gateway masters
        /// </summary>
        public bool DeviceParBatch
        {
            get
            {
                // This returns false only when both single-bit reads, at positions 0 and 1, are
                // zero, which is the 00 pattern. Any of 01, 10 or 11 gives true.
                if ((HelperFuntions.GetBits(suMasterIdent_m.u8Features1_m, 0, 1) <= 0)
                    && (HelperFuntions.GetBits(suMasterIdent_m.u8Features1_m, 1, 1) <= 0))
                    return false;
                else
                    return true;
            }
        }

        /// <summary>
        /// PortPowerOffOn: 0 Port power off / on
        /// 1 PortPowerOffOn(from  index 12 PortPowerOffOn)
        /// </summary>
        public bool PortPowerOffOn
        {
            get
            {
                // Only position 2 is read. The other bits of u8Features1 do not affect the result.
                if (HelperFuntions.GetBits(suMasterIdent_m.u8Features1_m, 2, 1) <= 0)
                    return false;
                else
                    return true;
            }
        }

        /// <summary>
        /// 0 reserved (for other future features)
        /// </summary>
        public byte u8Features_2
        {
            get { return this.suMasterIdent_m.u8Features2_m; }
        }
        /// <summary>
        /// 1...255
        /// </summary>
        public byte u8MaxNumberOfPorts
        {
            get { return this.suMasterIdent_m.u8MaxNumberOfPorts_m; }
        }
        /// <summary>
        /// This holds the port-type bytes that follow the 12-byte header, one per port. Its length
        /// equals u8MaxNumberOfPorts.
        /// </summary>
        public byte[] au8PortTypes
        {
            get { return this.au8PortTypes_m; }
        }
    }
}
