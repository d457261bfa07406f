/*
 * Extends the wired PortConfigList with the fail-safe parameters of a safety master.
 * ArgBlockPortConfigList handles the first 12 octets, and everything after them is laid over a
 * packed struct of FS fields. The raw constructor lets the base parse the data, then copies the
 * tail from offset i32PortConfigListSize. GetByteArray appends the serialized FS struct to the
 * base output. Multi-octet fields are stored in the octet order of the data and pass through
 * HelperFuntions.Endian16 or Endian32 in every getter and setter; single-octet fields are copied
 * as they are.
 */
using System;
using System.Runtime.InteropServices;

namespace IOLM_SMI
{
    /// <summary>
    /// ID: 8100h FSPortConfigList of a safety master:
    /// the PortConfigList followed by the FS parameters
    /// </summary>
    public class ArgBlockFSPortConfigList : ArgBlockPortConfigList
    {
        /// <summary>
        /// With Pack = 1 the fields sum to 38 octets, so a full FSPortConfigList is 12 + 38 = 50
        /// octets.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        private struct IOLM_SMI_SFSPortConfigRaw
        {
            public UInt32 u32FSCPAuthenticity1_m;
            public UInt32 u32FSCPAuthenticity2_m;
            public byte u8FSPPort_m;
            public UInt16 u16FSPAuthentCRC_m;
            public byte u8FSPProtVersion_m;
            public byte u8FSPProtMode_m;
            public UInt16 u16FSPWatchdogTime_m;
            public UInt16 u16FSPIOStructCRC_m;
            public UInt32 u32FSPTechParCRC_m;
            public UInt16 u16FSPProtParCRC_m;
            public byte u8IODescVersion_m;
            public byte u8SPDUInLength_m;
            public byte u8TotalOfInBits_m;
            public byte u8TotalOfInOctets_m;
            public byte u8TotalOfInInt16_m;
            public byte u8TotalOfInInt32_m;
            public byte u8SPDUOutLength_m;
            public byte u8TotalOfOutBits_m;
            public byte u8TotalOfOutOctets_m;
            public byte u8TotalOfOutInt16_m;
            public byte u8TotalOfOutInt32_m;
            public UInt16 u16FSPTimeToReady_m;
            public UInt16 u16FSPMinShutDownTime_m;
        };

        private IOLM_SMI_SFSPortConfigRaw suFSPortConfig_m;

        /// <summary>
        /// The base default constructor runs first and sets the PortConfigList ID, which is
        /// replaced here. The base GetByteArray writes eArgBlockID into the header, so the
        /// serialized block carries the FS ID.
        /// </summary>
        public ArgBlockFSPortConfigList()
        {
            eArgBlockID = IOLM_SMI_EArgBlockID.IOLM_SMI_FS_PORT_CONFIG_LIST_ID;
            suFSPortConfig_m = new IOLM_SMI_SFSPortConfigRaw();
        }

        public ArgBlockFSPortConfigList(byte[] au8RawData_p) : base(au8RawData_p)
        {
            // Math.Max keeps the length at zero rather than negative; with exactly 12 octets of
            // input the FS part is an empty array.
            byte[] au8FSPart = new byte[Math.Max(au8RawData_p.Length - i32PortConfigListSize, 0)];
            Array.Copy(au8RawData_p, i32PortConfigListSize, au8FSPart, 0, au8FSPart.Length);
            suFSPortConfig_m = StructFromBytes<IOLM_SMI_SFSPortConfigRaw>(au8FSPart);
        }

        /// <summary>
        /// The base call comes first because it also writes the current ID into the list header;
        /// the FS octets then follow at offset au8PortConfig.Length.
        /// </summary>
        public override byte[] GetByteArray()
        {
            byte[] au8PortConfig = base.GetByteArray();
            byte[] au8FSPart = BytesFromStruct(suFSPortConfig_m);
            byte[] au8Data = new byte[au8PortConfig.Length + au8FSPart.Length];
            au8PortConfig.CopyTo(au8Data, 0);
            au8FSPart.CopyTo(au8Data, au8PortConfig.Length);
            return au8Data;
        }

        /// <summary>
        /// The getter and the setter both pass through HelperFuntions.Endian32, and the struct
        /// field holds the value in the form that BytesFromStruct writes out.
        /// </summary>
        public UInt32 u32FSCPAuthenticity1
        {
            get { return HelperFuntions.Endian32(suFSPortConfig_m.u32FSCPAuthenticity1_m); }
            set { suFSPortConfig_m.u32FSCPAuthenticity1_m = HelperFuntions.Endian32(value); }
        }

        public UInt32 u32FSCPAuthenticity2
        {
            get { return HelperFuntions.Endian32(suFSPortConfig_m.u32FSCPAuthenticity2_m); }
            set { suFSPortConfig_m.u32FSCPAuthenticity2_m = HelperFuntions.Endian32(value); }
        }

        /// <summary>
        /// Single-octet fields need no conversion and are copied as they are.
        /// </summary>
        public byte u8FSPPort
        {
            get { return suFSPortConfig_m.u8FSPPort_m; }
            set { suFSPortConfig_m.u8FSPPort_m = value; }
        }

        /// <summary>
        /// Two octets at offset 9 of the FS part, after the two authenticity values and the port
        /// octet.
        /// </summary>
        public UInt16 u16FSPAuthentCRC
        {
            get { return HelperFuntions.Endian16(suFSPortConfig_m.u16FSPAuthentCRC_m); }
            set { suFSPortConfig_m.u16FSPAuthentCRC_m = HelperFuntions.Endian16(value); }
        }

        public byte u8FSPProtVersion
        {
            get { return suFSPortConfig_m.u8FSPProtVersion_m; }
            set { suFSPortConfig_m.u8FSPProtVersion_m = value; }
        }

        public byte u8FSPProtMode
        {
            get { return suFSPortConfig_m.u8FSPProtMode_m; }
            set { suFSPortConfig_m.u8FSPProtMode_m = value; }
        }

        /// <summary>
        /// Two octets at FS offset 13. The value is passed through as a plain number, and no unit
        /// is applied here.
        /// </summary>
        public UInt16 u16FSPWatchdogTime
        {
            get { return HelperFuntions.Endian16(suFSPortConfig_m.u16FSPWatchdogTime_m); }
            set { suFSPortConfig_m.u16FSPWatchdogTime_m = HelperFuntions.Endian16(value); }
        }

        public UInt16 u16FSPIOStructCRC
        {
            get { return HelperFuntions.Endian16(suFSPortConfig_m.u16FSPIOStructCRC_m); }
            set { suFSPortConfig_m.u16FSPIOStructCRC_m = HelperFuntions.Endian16(value); }
        }

        /// <summary>
        /// The only 32-bit CRC of the FS part; it sits at offset 17, between the IO structure CRC
        /// and the protection parameter CRC.
        /// </summary>
        public UInt32 u32FSPTechParCRC
        {
            get { return HelperFuntions.Endian32(suFSPortConfig_m.u32FSPTechParCRC_m); }
            set { suFSPortConfig_m.u32FSPTechParCRC_m = HelperFuntions.Endian32(value); }
        }

        public UInt16 u16FSPProtParCRC
        {
            get { return HelperFuntions.Endian16(suFSPortConfig_m.u16FSPProtParCRC_m); }
            set { suFSPortConfig_m.u16FSPProtParCRC_m = HelperFuntions.Endian16(value); }
        }

        /// <summary>
        /// The octet at offset 23 opens the IO description. The input group follows at offsets 24
        /// to 28 and the output group at 29 to 33; each group is an SPDU length followed by four
        /// totals.
        /// </summary>
        public byte u8IODescVersion
        {
            get { return suFSPortConfig_m.u8IODescVersion_m; }
            set { suFSPortConfig_m.u8IODescVersion_m = value; }
        }

        public byte u8SPDUInLength
        {
            get { return suFSPortConfig_m.u8SPDUInLength_m; }
            set { suFSPortConfig_m.u8SPDUInLength_m = value; }
        }

        public byte u8TotalOfInBits
        {
            get { return suFSPortConfig_m.u8TotalOfInBits_m; }
            set { suFSPortConfig_m.u8TotalOfInBits_m = value; }
        }

        public byte u8TotalOfInOctets
        {
            get { return suFSPortConfig_m.u8TotalOfInOctets_m; }
            set { suFSPortConfig_m.u8TotalOfInOctets_m = value; }
        }

        public byte u8TotalOfInInt16
        {
            get { return suFSPortConfig_m.u8TotalOfInInt16_m; }
            set { suFSPortConfig_m.u8TotalOfInInt16_m = value; }
        }

        public byte u8TotalOfInInt32
        {
            get { return suFSPortConfig_m.u8TotalOfInInt32_m; }
            set { suFSPortConfig_m.u8TotalOfInInt32_m = value; }
        }

        public byte u8SPDUOutLength
        {
            get { return suFSPortConfig_m.u8SPDUOutLength_m; }
            set { suFSPortConfig_m.u8SPDUOutLength_m = value; }
        }

        public byte u8TotalOfOutBits
        {
            get { return suFSPortConfig_m.u8TotalOfOutBits_m; }
            set { suFSPortConfig_m.u8TotalOfOutBits_m = value; }
        }

        public byte u8TotalOfOutOctets
        {
            get { return suFSPortConfig_m.u8TotalOfOutOctets_m; }
            set { suFSPortConfig_m.u8TotalOfOutOctets_m = value; }
        }

        public byte u8TotalOfOutInt16
        {
            get { return suFSPortConfig_m.u8TotalOfOutInt16_m; }
            set { suFSPortConfig_m.u8TotalOfOutInt16_m = value; }
        }

        public byte u8TotalOfOutInt32
        {
            get { return suFSPortConfig_m.u8TotalOfOutInt32_m; }
            set { suFSPortConfig_m.u8TotalOfOutInt32_m = value; }
        }

        /// <summary>
        /// The two trailing 16-bit values occupy FS offsets 34 to 37 and end the 38-octet FS part.
        /// </summary>
        public UInt16 u16FSPTimeToReady
        {
            get { return HelperFuntions.Endian16(suFSPortConfig_m.u16FSPTimeToReady_m); }
            set { suFSPortConfig_m.u16FSPTimeToReady_m = HelperFuntions.Endian16(value); }
        }

        public UInt16 u16FSPMinShutDownTime
        {
            get { return HelperFuntions.Endian16(suFSPortConfig_m.u16FSPMinShutDownTime_m); }
            set { suFSPortConfig_m.u16FSPMinShutDownTime_m = HelperFuntions.Endian16(value); }
        }
    }
}
