using System;
using System.Runtime.InteropServices;

namespace IOLM_SMI
{
    /// <summary>
    /// Structure for getting the masters access rights
    /// </summary>
    public class ArgBlockEventSubscription : ArgBlock
    {
        /// <summary>
        ///  SMI structure for subscribing of events
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        private struct IOLM_SGI_SEventSubscription
        {
            /// <summary>
            /// u16ArgBlockID_m : Id of argument block
            /// </summary>
            public UInt16 u16ArgBlockID_m;
            /// <summary>
            /// Subscribe for event notification (NetIndication Write Event and NetIndication Read Event)
            /// 0x00 = do not subscribe, otherwise: Slot number of GWMA(for additional client notification)
            /// </summary>
            public byte u8Subscribe_m;
        }

        /// <summary>
        /// SMI client descriptor handler object
        /// </summary>
        private IOLM_SGI_SEventSubscription eventSubscriptions_m;

        /// <summary>
        /// Size of on whole request structure
        /// </summary>
        public static byte u8Size = 5;

        /// <summary>
        /// Constructor to build response SMI block for master access rights
        /// </summary>
        public ArgBlockEventSubscription() : base()
        {
            // This block is three packed bytes: the two-byte ID and the subscribe byte.
            this.eArgBlockID = IOLM_SMI_EArgBlockID.SMI_ARGBLOCK_EVENT_SUBSCRIPTION;
            this.eventSubscriptions_m = new IOLM_SGI_SEventSubscription();
            // The ID is stored after Endian16 so the struct bytes are already in sending order.
            // The raw-data constructor reverses it with the same call.
            this.eventSubscriptions_m.u16ArgBlockID_m = HelperFuntions.Endian16((ushort)this.eArgBlockID);
        }

        /// <summary>
        /// Constructor to build request SMI block based on raw argblock
        /// </summary>
        /// <param name="au8RawData_p"></param>
        public ArgBlockEventSubscription(byte[] au8RawData_p)
        {
            this.eventSubscriptions_m = ArgBlock.StructFromBytes<IOLM_SGI_SEventSubscription>(au8RawData_p);
            // Only eArgBlockID is converted back. The struct field and u16ArgBlockID keep the form
            // taken from the raw bytes.
            this.eArgBlockID = (IOLM_SMI_EArgBlockID)HelperFuntions.Endian16(this.eventSubscriptions_m.u16ArgBlockID_m);
        }

        /// <summary>
        /// Returns argument block in byte format ready to send to IO-Link-Structure
        /// </summary>
        /// <returns></returns>
        public override byte[] GetByteArray()
        {
            // The three struct bytes are returned as they are. u8Subscribe goes out unchanged,
            // with 0x00 meaning no subscription.
            return ArgBlock.BytesFromStruct<IOLM_SGI_SEventSubscription>(eventSubscriptions_m);
        }

        /// <summary>
        /// get/set Id of argument block
        /// </summary>
        public UInt16 u16ArgBlockID
        {
            // This returns the struct value in sending order, not the enum value held in
            // eArgBlockID.
            get { return this.eventSubscriptions_m.u16ArgBlockID_m; }
            set { this.eventSubscriptions_m.u16ArgBlockID_m = value; }
        }
        /// <summary>
        /// get/set Subscribe for event notification (NetIndication Write Event and NetIndication Read Event)
        /// 0x00 = do not subscribe, otherwise: Slot number of GWMA(for additional client notification)
        /// </summary>
        public byte u8Subscribe
        {
            get { return this.eventSubscriptions_m.u8Subscribe_m; }
            set { this.eventSubscriptions_m.u8Subscribe_m = value; }
        }
    }
}
