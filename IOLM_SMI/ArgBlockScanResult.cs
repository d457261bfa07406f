/*
 * Decodes one device found by a track scan into a packed 13-octet struct: the ID, a 9-octet unique
 * ID, the slot type and the revision ID. The class has only a raw constructor and getters, so a
 * block is read-only. GetByteArray serializes the struct exactly as it was read.
 */
using System;
using System.Runtime.InteropServices;

namespace IOLM_SMI
{
    /// <summary>
    /// ID: 9201h result of a track scan SMI V1.1: one found device
    /// </summary>
    public class ArgBlockScanResult : ArgBlock
    {
        #region subtypes

        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        struct IOLM_SMI_SScanResult
        {
            public ushort u16ArgBlockID_m;
            /// <summary>
            /// SizeConst = 9 fixes the unique ID at nine octets inside the packed layout.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 9, ArraySubType = UnmanagedType.U1)]
            public byte[] au8UniqueID_m;
            public byte u8SlotType_m;
            public byte u8RevisionID_m;
        };

        #endregion subtypes

        #region vars
        IOLM_SMI_SScanResult suScanResult_m;
        #endregion vars

        #region methods

        public ArgBlockScanResult(byte[] au8RawData_p)
        {
            suScanResult_m = StructFromBytes<IOLM_SMI_SScanResult>(au8RawData_p);
            eArgBlockID = (IOLM_SMI_EArgBlockID)HelperFuntions.Endian16(suScanResult_m.u16ArgBlockID_m);
        }

        public override byte[] GetByteArray()
        {
            return BytesFromStruct(suScanResult_m);
        }

        #endregion methods

        #region properties

        /// <summary>
        /// Returns the array held in the struct, not a copy; writing into it changes what
        /// GetByteArray produces.
        /// </summary>
        public byte[] au8UniqueID
        {
            get { return suScanResult_m.au8UniqueID_m; }
        }

        /// <summary>
        /// 0: single slot, 1: double slot
        /// </summary>
        public byte u8SlotType
        {
            get { return suScanResult_m.u8SlotType_m; }
        }

        public byte u8RevisionID
        {
            get { return suScanResult_m.u8RevisionID_m; }
        }

        #endregion properties
    }
}
