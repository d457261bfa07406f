using System;
using System.Runtime.InteropServices;

namespace IOLM_SMI
{
    /// <summary>
    /// Structure for getting the masters access rights
    /// </summary>
    public class ArgBlockSetPDOutAccess : ArgBlock
    {
        /// <summary>
        /// Access structure for PDOut
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        private struct IOLM_SGI_SPDOutAccessRights
        {
            /// <summary>
            /// u16ArgBlockID_m : Id of argument block
            /// </summary>
            public UInt16 u16ArgBlockID_m;
            /// <summary>
            /// Client (v) to which the access rights belong: FF = subscription service
            /// </summary>
            public byte u8TargetClientID_m;
        }

        /// <summary>
        /// PDOut Access structure
        /// </summary>
        private IOLM_SGI_SPDOutAccessRights accessRights_m;

        /// <summary>
        /// Constructor to build response SMI block for master access rights
        /// </summary>
        public ArgBlockSetPDOutAccess() : base()
        {
            // This block is three packed bytes: the two-byte ID and the target client.
            this.eArgBlockID = IOLM_SMI_EArgBlockID.SMI_ARGBLOCK_SET_PDOUT_ACCESS;
            this.accessRights_m = new IOLM_SGI_SPDOutAccessRights();
            // The ID is stored after Endian16 so the struct bytes are in sending order. The
            // raw-data constructor uses the same call to recover the enum.
            this.accessRights_m.u16ArgBlockID_m = HelperFuntions.Endian16((ushort)this.eArgBlockID);
        }

        /// <summary>
        /// Constructor to build request SMI block based on raw argblock
        /// </summary>
        /// <param name="au8RawData_p"></param>
        public ArgBlockSetPDOutAccess(byte[] au8RawData_p)
        {
            this.accessRights_m = ArgBlock.StructFromBytes<IOLM_SGI_SPDOutAccessRights>(au8RawData_p);
            // The enum is converted back. u16ArgBlockID still returns the raw struct value.
            this.eArgBlockID = (IOLM_SMI_EArgBlockID)HelperFuntions.Endian16(this.accessRights_m.u16ArgBlockID_m);
        }

        /// <summary>
        /// Returns argument block in byte format ready to send to IO-Link-Structure
        /// </summary>
        /// <returns></returns>
        public override byte[] GetByteArray()
        {
            // This returns the three struct bytes unchanged.
            return ArgBlock.BytesFromStruct<IOLM_SGI_SPDOutAccessRights>(accessRights_m);
        }

        /// <summary>
        ///  get/set Id of argument block
        /// </summary>
        public UInt16 u16ArgBlockID
        {
            get { return this.accessRights_m.u16ArgBlockID_m; }
            set { this.accessRights_m.u16ArgBlockID_m = value; }
        }
        /// <summary>
        /// get/set Client (v) to which the reservation belongs: FF = subscription service
        /// </summary>
        public byte u8TargetClientID
        {
            get { return this.accessRights_m.u8TargetClientID_m; }
            // 0xFF selects the subscription service. Any other byte is stored and sent as given.
            set { this.accessRights_m.u8TargetClientID_m = value; }
        }
    }
}
