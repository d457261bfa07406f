/*
 * Reads a track status list argument block: a two-byte ID followed by a fixed run of 255 two-byte
 * entries, each a track mode and a transmit power. The raw-data constructor marshals the buffer
 * into a packed struct, and GetByteArray marshals it back unchanged. The port status list block
 * uses the same ID, so the ID alone does not tell the two layouts apart.
 */
using System;
using System.Runtime.InteropServices;

namespace IOLM_SMI
{
    public class ArgBlockWTrackStatusListV113 : ArgBlock
    {
        #region subtypes
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct IOLM_SMI_STrackStatusEntry
        {
            public byte u8TrackMode_m;
            public byte u8TrackTxPower_m;

            public byte u8TrackMode
            {
                get { return u8TrackMode_m; }
            }

            public byte u8TrackTxPower
            {
                get { return u8TrackTxPower_m; }
            }
        };

        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        struct IOLM_SMI_SWTrackStatusListRaw
        {
            public ushort u16ArgBlockID_m;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 255, ArraySubType = UnmanagedType.Struct)]
            public IOLM_SMI_STrackStatusEntry[] acoTrackStatusEntry_m;
        };

        #endregion subtypes

        #region vars
        IOLM_SMI_SWTrackStatusListRaw suWTrackStatusList_m;
        #endregion vars

        #region methods

        public ArgBlockWTrackStatusListV113()
        {
            eArgBlockID = IOLM_SMI_EArgBlockID.IOLM_SMI_ARG_ID_DEVICE_TRACK_STATUS_LIST;
            suWTrackStatusList_m = new IOLM_SMI_SWTrackStatusListRaw();

            suWTrackStatusList_m.u16ArgBlockID_m = HelperFuntions.Endian16((UInt16)eArgBlockID);
            // With no entry array, asuTrackStatusEntry returns null for a block built this way.
            suWTrackStatusList_m.acoTrackStatusEntry_m = null;

        }

        public ArgBlockWTrackStatusListV113(byte[] au8RawData_p)
        {
            suWTrackStatusList_m = StructFromBytes<IOLM_SMI_SWTrackStatusListRaw>(au8RawData_p);
            eArgBlockID = (IOLM_SMI_EArgBlockID)HelperFuntions.Endian16(suWTrackStatusList_m.u16ArgBlockID_m);
        }
       

        public override byte[] GetByteArray()
        {
            return BytesFromStruct(suWTrackStatusList_m);
        }

        #endregion methods


        #region properties

        /// <summary>
        /// Copies every slot of the stored array into a new array, so the result always has the
        /// stored array's length and edits to it leave the block unchanged. Null comes back when no
        /// array is stored.
        /// </summary>
        public IOLM_SMI_STrackStatusEntry [] asuTrackStatusEntry
        {
            get {
                IOLM_SMI_STrackStatusEntry[] asuTrackStatusEntryRet = null;
                if (suWTrackStatusList_m.acoTrackStatusEntry_m != null)
                {
                    asuTrackStatusEntryRet = new IOLM_SMI_STrackStatusEntry[suWTrackStatusList_m.acoTrackStatusEntry_m.Length];
                    for (int i32Index = 0; i32Index < suWTrackStatusList_m.acoTrackStatusEntry_m.Length; i32Index++)
                    {
                        asuTrackStatusEntryRet[i32Index].u8TrackMode_m = suWTrackStatusList_m.acoTrackStatusEntry_m[i32Index].u8TrackMode_m;
                        asuTrackStatusEntryRet[i32Index].u8TrackTxPower_m = suWTrackStatusList_m.acoTrackStatusEntry_m[i32Index].u8TrackTxPower_m;
                    }
                }
                return asuTrackStatusEntryRet;
            }
        }
        #endregion properties

        
    }
}
