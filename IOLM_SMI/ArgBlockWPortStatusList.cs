/*
 * Decodes a port status list argument block received as raw bytes. A packed header carries port
 * state, quality bits, revision, data lengths, IDs and a diagnostic count, followed by up to 255
 * three-byte diagnostic entries. The raw-data constructor marshals the whole buffer into one
 * struct, and the read-only properties decode fields on demand. Multi-byte values are converted
 * with Endian16 or Endian32 when read, not when parsed. GetByteArray marshals the stored struct
 * back, so the stored multi-byte fields stay in the order they arrived.
 */
using System;
using System.Runtime.InteropServices;

namespace IOLM_SMI
{
    public class ArgBlockWPortStatusList : ArgBlock
    {
        #region subtypes

        /// <summary>
        /// One diagnostic entry, 3 bytes packed: a qualifier byte, whose bit fields the properties
        /// below split out, and an event code.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct IOLM_SMI_SPortStatusDiagEntry
        {
            public byte u8EventQualifier;
            public ushort u16EventCode;

            public IOL_EEInstance eEventQualifierInstance
            {
                get
                {
                    // Bits 0 to 2 of the qualifier; across the four properties, qualifier 0xE4
                    // gives instance 4, source 0, type 2 and mode 3.
                    return (IOL_EEInstance)(HelperFuntions.GetBits(u8EventQualifier, 0, 3));
                }
            }

            public IOL_EESource eEventQualifierSource
            {
                get
                {
                    return (IOL_EESource)(HelperFuntions.GetBits(u8EventQualifier, 3, 1));
                }
            }

            public IOL_EEType eEventQualifierType
            {
                get
                {
                    return (IOL_EEType)(HelperFuntions.GetBits(u8EventQualifier, 4, 2));
                }
            }
            public IOL_EEMode eEventQualifierMode
            {
                get
                {
                    return (IOL_EEMode)(HelperFuntions.GetBits(u8EventQualifier, 6, 2));
                }
            }

        };


        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        struct IOLM_SMI_SWPortStatusListRaw
        {
            public ushort u16ArgBlockID_m;
            public byte u8PortStatusInfo_m;
            public byte u8PortQualityInfo_m;
            public byte u8RevisionID_m;
            public byte u8ConnectionQuality_m;
            public byte u8MasterCycleTime_m;
            public byte u8InputDataLength_m;
            public byte u8OutputDataLength_m;
            public UInt16 u16VendorID_m;
            public UInt32 u32DeviceID_m;
            public byte u8NumberOfDiags_m;
            /// <summary>
            /// Fixed at 255 slots for marshalling; asuDiagEntry reads only the first
            /// u8NumberOfDiags_m of them.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 255, ArraySubType = UnmanagedType.Struct)]
            public IOLM_SMI_SPortStatusDiagEntry[] acoDiagEntry_m;
        };

        #endregion subtypes

        #region vars
        IOLM_SMI_SWPortStatusListRaw suWPortStatusList_m;
        #endregion vars

        #region methods

        public ArgBlockWPortStatusList()
        {
            eArgBlockID = IOLM_SMI_EArgBlockID.IOLM_SMI_ARG_ID_DEVICE_TRACK_STATUS_LIST; //same ID as track info
            suWPortStatusList_m = new IOLM_SMI_SWPortStatusListRaw(); //zero

            suWPortStatusList_m.u16ArgBlockID_m = HelperFuntions.Endian16((UInt16)eArgBlockID);
            // With no entries and a count of 0, asuDiagEntry returns null for a block built this
            // way.
            suWPortStatusList_m.acoDiagEntry_m = null;
        }


        public ArgBlockWPortStatusList(byte[] au8RawData_p)
        {

            suWPortStatusList_m = StructFromBytes<IOLM_SMI_SWPortStatusListRaw>(au8RawData_p);
           
            eArgBlockID = (IOLM_SMI_EArgBlockID)HelperFuntions.Endian16(suWPortStatusList_m.u16ArgBlockID_m);
        }

        public override byte[] GetByteArray()
        {
            return BytesFromStruct(suWPortStatusList_m);
        }

        #region PortStatus

        public IOLM_SMI_EPortStatus ePortStatusInfo
        {
            get { return (IOLM_SMI_EPortStatus)suWPortStatusList_m.u8PortStatusInfo_m;}
        }

        #endregion port status


        #region port quality status

        /// <summary>
        /// True when bit 0 of the quality byte is clear; a set bit marks the input data as not
        /// valid.
        /// </summary>
        public bool boPDInDataValid
        {
            get 
            { 
                if(HelperFuntions.GetBits(suWPortStatusList_m.u8PortQualityInfo_m,0,1) != 0)
                {
                    return false;
                }
                else //is 0
                {
                    return true;
                }
            }
        }

        /// <summary>
        /// Same rule as boPDInDataValid, applied to bit 1 for the output data.
        /// </summary>
        public bool boPDOutDataValid
        {
            get 
            {
                if (HelperFuntions.GetBits(suWPortStatusList_m.u8PortQualityInfo_m, 1, 1) != 0)
                {
                    return false;
                }
                else //is 0
                {
                    return true;
                }
            }
        }

        #endregion port quality status

        /// <summary>
        /// High nibble of the revision byte, with the low nibble as i32MinorRev, so 0x11 reads as
        /// "1.1" in st8RevisionIDStr.
        /// </summary>
        public int i32MajorRev
        { 
            get{
                return HelperFuntions.GetBits(suWPortStatusList_m.u8RevisionID_m, 4, 4);
            }
        }

        public int i32MinorRev
        {
            get
            {
                return HelperFuntions.GetBits(suWPortStatusList_m.u8RevisionID_m, 0, 4);
            }
        }

        public string st8RevisionIDStr
        {
            get 
            {
                return i32MajorRev.ToString() + "." + i32MinorRev.ToString();
            }
        }

        public byte u8InputDataLength
        {
            get 
            {
                return suWPortStatusList_m.u8InputDataLength_m;
            }
        }

        public byte u8OutputDataLength
        {
            get
            {
                return suWPortStatusList_m.u8OutputDataLength_m;
            }
        }

        public byte u8MasterCycleTime
        {
            get
            {
                return suWPortStatusList_m.u8MasterCycleTime_m;
            }
        }
       
        /// <summary>
        /// Converted on every read; the struct keeps the received byte order, which GetByteArray
        /// writes back.
        /// </summary>
        public UInt16 u16VendorID
        {
            get
            {
                return HelperFuntions.Endian16(suWPortStatusList_m.u16VendorID_m);
            }
        }

        public UInt32 u32DeviceID
        {
            get
            {
                return HelperFuntions.Endian32(suWPortStatusList_m.u32DeviceID_m);
            }
        }

        public UInt32 u8ConnectionQuality
        {
            get
            {
                return suWPortStatusList_m.u8ConnectionQuality_m;           
            }
        }

        public byte u8NumberOfDiags  
        {
            get
            {
                return suWPortStatusList_m.u8NumberOfDiags_m;
            }
        }

        /// <summary>
        /// Builds a new array of u8NumberOfDiags entries, or returns null when the count is 0. It
        /// copies each qualifier and converts each event code with Endian16, so changing the
        /// returned entries leaves the stored block unchanged.
        /// </summary>
        public IOLM_SMI_SPortStatusDiagEntry[] asuDiagEntry  
        {
            get
            {
                IOLM_SMI_SPortStatusDiagEntry[] asoPortStatusDiagEntry = null;
                if (suWPortStatusList_m.u8NumberOfDiags_m > 0)
                {
                    asoPortStatusDiagEntry = new IOLM_SMI_SPortStatusDiagEntry[suWPortStatusList_m.u8NumberOfDiags_m];
                    for (int i32Index = 0; i32Index < suWPortStatusList_m.u8NumberOfDiags_m; i32Index++)
                    {
                        asoPortStatusDiagEntry[i32Index].u8EventQualifier = suWPortStatusList_m.acoDiagEntry_m[i32Index].u8EventQualifier;
                        asoPortStatusDiagEntry[i32Index].u16EventCode = HelperFuntions.Endian16(suWPortStatusList_m.acoDiagEntry_m[i32Index].u16EventCode);
                    }
                }

                return asoPortStatusDiagEntry;
            }
        }

        #endregion properties
        
    }
}
