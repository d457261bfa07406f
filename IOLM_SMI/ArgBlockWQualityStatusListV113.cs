/*
 * Reads a quality status list argument block: a two-byte ID followed by a fixed run of 255
 * four-byte entries. Each entry holds LQI and RSSI values for the M and D sides. The raw-data
 * constructor marshals the buffer into a packed struct, GetByteArray marshals it back unchanged,
 * and asuQualityStatusEntry hands out copies of the entries.
 */
using System;
using System.Runtime.InteropServices;

namespace IOLM_SMI
{
    public class ArgBlockWQualityStatusListV113 : ArgBlock
    {
        
        #region subtypes
        /// <summary>
        /// Four bytes packed; the two RSSI fields are signed bytes, so a raw 0xB0 reads as -80.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct IOLM_SMI_SQualityStatusEntry
        {
            public byte u8LQI_M_m;
            public sbyte s8RSSI_M_m;
            public byte u8LQI_D_m;
            public sbyte s8RSSI_D_m;

            public byte u8LQI_M
            {
                get { return u8LQI_M_m; }
            }

            public sbyte s8RSSI_M
            {
                get { return s8RSSI_M_m; }
            }
            public byte u8LQI_D
            {
                get { return u8LQI_D_m; }
            }

            public sbyte s8RSSI_D
            {
                get { return s8RSSI_D_m; }
            }
            
        };

        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        struct IOLM_SMI_SWQualityStatusListRaw
        {
            public ushort u16ArgBlockID_m;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 255, ArraySubType = UnmanagedType.Struct)]
            public IOLM_SMI_SQualityStatusEntry[] acoQualityStatusEntry_m;
        };

        #endregion subtypes

        #region vars
        IOLM_SMI_SWQualityStatusListRaw suWQualityStatusList_m;
        #endregion vars

        #region methods

        public ArgBlockWQualityStatusListV113()
        {
            eArgBlockID = IOLM_SMI_EArgBlockID.IOLM_SMI_ARG_ID_DEVICE_QUALITY_STATUS_LIST;
            suWQualityStatusList_m = new IOLM_SMI_SWQualityStatusListRaw();

            suWQualityStatusList_m.u16ArgBlockID_m = HelperFuntions.Endian16((UInt16)eArgBlockID);
            // With no entry array, asuQualityStatusEntry returns null until a block is built from
            // raw data.
            suWQualityStatusList_m.acoQualityStatusEntry_m = null;

        }

        public ArgBlockWQualityStatusListV113(byte[] au8RawData_p)
        {
            suWQualityStatusList_m = StructFromBytes<IOLM_SMI_SWQualityStatusListRaw>(au8RawData_p);
            eArgBlockID = (IOLM_SMI_EArgBlockID)HelperFuntions.Endian16(suWQualityStatusList_m.u16ArgBlockID_m);
        }
       

        public override byte[] GetByteArray()
        {
            return BytesFromStruct(suWQualityStatusList_m);
        }

        #endregion methods


        #region properties

        /// <summary>
        /// Copies every slot of the stored array field by field into a new array, so callers cannot
        /// change the stored block through the result. With no count field, the result has as many
        /// entries as the stored array holds, and null comes back when the stored array is null.
        /// </summary>
        public IOLM_SMI_SQualityStatusEntry [] asuQualityStatusEntry
        {
            get
            {
                IOLM_SMI_SQualityStatusEntry[] asuQualityStatusEntryRet = null;
                if (suWQualityStatusList_m.acoQualityStatusEntry_m != null)
                {
                    asuQualityStatusEntryRet = new IOLM_SMI_SQualityStatusEntry[suWQualityStatusList_m.acoQualityStatusEntry_m.Length];
                    for (int i32Index = 0; i32Index < suWQualityStatusList_m.acoQualityStatusEntry_m.Length; i32Index++)
                    {
                        asuQualityStatusEntryRet[i32Index].u8LQI_M_m = suWQualityStatusList_m.acoQualityStatusEntry_m[i32Index].u8LQI_M_m;
                        asuQualityStatusEntryRet[i32Index].s8RSSI_M_m = suWQualityStatusList_m.acoQualityStatusEntry_m[i32Index].s8RSSI_M_m;
                        asuQualityStatusEntryRet[i32Index].u8LQI_D_m = suWQualityStatusList_m.acoQualityStatusEntry_m[i32Index].u8LQI_D_m;
                        asuQualityStatusEntryRet[i32Index].s8RSSI_D_m = suWQualityStatusList_m.acoQualityStatusEntry_m[i32Index].s8RSSI_D_m;
                    }
                }
                return asuQualityStatusEntryRet;
            }
        }

        #endregion properties
        
    }
}
