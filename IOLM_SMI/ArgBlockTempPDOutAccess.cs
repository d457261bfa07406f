using System;
using System.Runtime.InteropServices;

namespace IOLM_SMI
{
    /// <summary>
    /// Temporary PDOut access
    /// </summary>
    public class ArgBlockTempPDOutAccess : ArgBlock
    {
        /// <summary>
        ///  Temporary PDOut access
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        private struct IOLM_SGI_STempPDOutAccess
        {
            /// <summary>
            /// u16ArgBlockID_m : Id of argument block
            /// </summary>
            public UInt16 u16ArgBlockID_m;
            /// <summary>
            /// Subscription (0x00/0x01),
            /// additional protection against a power failure of the client
            /// </summary>
            public byte u8Subscribe_m;
            /// <summary>
            /// Target port of default right, 0x00 subscription
            /// </summary>
            public byte u8TargetPort_m;
            /// <summary>
            /// Auto Release  Timeout 1 … 255min,
            /// additinonal protection against a power failure of the client
            /// </summary>
            public byte u8AutoReleaseTimeout_m;
        }

        /// <summary>
        /// Object for handling structure
        /// </summary>
        private IOLM_SGI_STempPDOutAccess pdOutAccess_m;

        /// <summary>
        /// Constructor to build response SMI block for master access rights
        /// </summary>
        public ArgBlockTempPDOutAccess() : base()
        {
            // The packed layout is five bytes: ID, subscribe, target port, auto-release timeout.
            this.eArgBlockID = IOLM_SMI_EArgBlockID.SMI_ARGBLOCK_PDOUT_TEMP_ACCESS;
            this.pdOutAccess_m = new IOLM_SGI_STempPDOutAccess();
            // The ID goes through Endian16 so the struct is ready to send. The raw-data
            // constructor applies the same call to get the enum back.
            this.pdOutAccess_m.u16ArgBlockID_m = HelperFuntions.Endian16((ushort)this.eArgBlockID);
        }

        /// <summary>
        /// Constructor to build request SMI block based on raw argblock
        /// </summary>
        /// <param name="au8RawData_p"></param>
        public ArgBlockTempPDOutAccess(byte[] au8RawData_p)
        {
            this.pdOutAccess_m = ArgBlock.StructFromBytes<IOLM_SGI_STempPDOutAccess>(au8RawData_p);
            // Only eArgBlockID is converted back. The struct, and so u16ArgBlockID, keeps the raw
            // ID.
            this.eArgBlockID = (IOLM_SMI_EArgBlockID)HelperFuntions.Endian16(this.pdOutAccess_m.u16ArgBlockID_m);
        }

        /// <summary>
        /// Returns argument block in byte format ready to send to IO-Link-Structure
        /// </summary>
        /// <returns></returns>
        public override byte[] GetByteArray()
        {
            // This emits the five struct bytes in declaration order. Subscribe precedes the target
            // port regardless of property order.
            return ArgBlock.BytesFromStruct<IOLM_SGI_STempPDOutAccess>(pdOutAccess_m);
        }


        /// <summary>
        /// get/set Id of argument block
        /// </summary>
        public UInt16 u16ArgBlockID
        {
            get { return this.pdOutAccess_m.u16ArgBlockID_m; }
            set { this.pdOutAccess_m.u16ArgBlockID_m = value; }
        }
        /// <summary>
        /// get/set Target port of default right, 0x00 subscription (0x00/0x01)
        /// </summary>
        public byte u8TargetPort
        {
            get { return this.pdOutAccess_m.u8TargetPort_m; }
            set { this.pdOutAccess_m.u8TargetPort_m = value; }
        }
        /// <summary>
        /// get/set Subscription (0x00/0x01),
        /// additional protection against a power failure of the client
        /// </summary>
        public byte u8Subscribe
        {
            get { return this.pdOutAccess_m.u8Subscribe_m; }
            set { this.pdOutAccess_m.u8Subscribe_m = value; }
        }
        /// <summary>
        /// get/set Auto Release  Timeout 1 … 255min,
        /// additinonal protection against a power failure of the client
        /// </summary>
        public byte u8AutoReleaseTimeout
        {
            get { return this.pdOutAccess_m.u8AutoReleaseTimeout_m; }
            // The stored byte is not range-checked, so a timeout of 0 is sent as is.
            set { this.pdOutAccess_m.u8AutoReleaseTimeout_m = value; }
        }
    }
}
