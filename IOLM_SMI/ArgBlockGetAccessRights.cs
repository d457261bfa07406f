using System;
using System.Runtime.InteropServices;

namespace IOLM_SMI
{
    /// <summary>
    /// Structure for setting the master access rights
    /// </summary>
    public class ArgBlockGetAccessRights : ArgBlock
    {
        /// <summary>
        /// Structure for setting the master access rights
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        private struct IOLM_SGI_SAccessRights
        {
            /// <summary>
            /// u16ArgBlockID_m : Id of argument block
            /// </summary>
            public UInt16 u16ArgBlockID_m;
            /// <summary>
            /// Client (v) to which the access rights belong: 0x00 = Client access rights, 0x0F = Default access rights
            /// </summary>
            public byte u8TargetClientID_m;
            /// <summary>
            /// Port 0x00 (applies to all ports): 1.. N-Port: Access rights belong to referenced port
            /// </summary>
            public byte u8TargetPort_m;
            /// <summary>
            /// Access right status. Each Master contributes to a subparameter e.g. of PDOut.From the bits in a subparameter
            /// one can deduce which Master holds the access rights for it.Bits 0 - 3 are assigned to Masters A to D.
            /// Bits 4 - 31 are reserved.
            /// </summary>
            public UInt32 u32Rights_m;
        }

        /// <summary>
        /// SMI client descriptor handler object
        /// </summary>
        private IOLM_SGI_SAccessRights accessRights_m;

        /// <summary>
        /// Constructor to build response SMI block for master access rights
        /// </summary>
        public ArgBlockGetAccessRights() : base()
        {
            // The packed layout is 2 + 1 + 1 + 4 = 8 bytes: ID, target client, target port,
            // rights.
            this.eArgBlockID = IOLM_SMI_EArgBlockID.SMI_ARGBLOCK_GET_ACCESSRIGHTS;
            this.accessRights_m = new IOLM_SGI_SAccessRights();
            // The ID is stored after Endian16 so the struct bytes are ready to send. The raw-data
            // constructor undoes it with the same call.
            this.accessRights_m.u16ArgBlockID_m = HelperFuntions.Endian16((ushort)this.eArgBlockID);
        }

        /// <summary>
        /// Constructor to build request SMI block based on raw argblock
        /// </summary>
        /// <param name="au8RawData_p"></param>
        public ArgBlockGetAccessRights(byte[] au8RawData_p)
        {
            this.accessRights_m = ArgBlock.StructFromBytes<IOLM_SGI_SAccessRights>(au8RawData_p);
            // Only the enum is converted back. u16ArgBlockID and u32Rights keep the form taken
            // from the raw bytes.
            this.eArgBlockID = (IOLM_SMI_EArgBlockID)HelperFuntions.Endian16(this.accessRights_m.u16ArgBlockID_m);
        }

        /// <summary>
        /// Returns argument block in byte format ready to send to IO-Link-Structure
        /// </summary>
        /// <returns></returns>
        public override byte[] GetByteArray()
        {
            // This emits the eight struct bytes with no conversion of u32Rights.
            return ArgBlock.BytesFromStruct<IOLM_SGI_SAccessRights>(accessRights_m);
        }

        /// <summary>
        /// get/set Id of argument block
        /// </summary>
        public UInt16 u16ArgBlockID
        {
            get { return this.accessRights_m.u16ArgBlockID_m; }
            set { this.accessRights_m.u16ArgBlockID_m = value; }
        }
        /// <summary>
        /// get/set Client (v) to which the access rights belong: 0x00 = Client access rights, 0x0F = Default access rights
        /// </summary>
        public byte u8TargetClientID
        {
            get { return this.accessRights_m.u8TargetClientID_m; }
            set { this.accessRights_m.u8TargetClientID_m = value; }
        }
        /// <summary>
        /// get/set Port 0x00 (applies to all ports): 1.. N-Port: Access rights belong to referenced port
        /// </summary>
        public byte u8TargetPort
        {
            get { return this.accessRights_m.u8TargetPort_m; }
            set { this.accessRights_m.u8TargetPort_m = value; }
        }
        /// <summary>
        /// get/set Access right status. Each Master contributes to a subparameter e.g. of PDOut.From the bits in a subparameter
        /// one can deduce which Master holds the access rights for it.Bits 0 - 3 are assigned to Masters A to D.
        /// Bits 4 - 31 are reserved.
        /// </summary>
        public UInt32 u32Rights
        {
            get { return this.accessRights_m.u32Rights_m; }
            // Bits 0 to 3 map to masters A to D, so 0x05 names masters A and C. The value is sent
            // as stored, without Endian32.
            set { this.accessRights_m.u32Rights_m = value; }
        }
    }
}
