using System;
using System.Runtime.InteropServices;

namespace IOLM_SMI
{
    /// <summary>
    /// Structure for registering as Client
    /// </summary>
    public class ArgBlockRegisterClient : ArgBlock
    {
        /// <summary>
        ///  Structure for registering as Client
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        private struct IOLM_SGI_SClient
        {
            /// <summary>
            /// Id of argument block
            /// </summary>
            public UInt16 u16ArgBlockID_m;
            /// <summary>
            /// Register: Services requesting access rights for SMI
            /// </summary>
            public byte u8Register_m;
            /// <summary>
            /// Client name (not Null terminated)
            /// </summary>
            public byte u8NameLength_m;
        }

        /// <summary>
        /// SMI client descriptor handler object
        /// </summary>
        private IOLM_SGI_SClient client_m;
        /// <summary>
        /// name of the client
        /// </summary>
        private byte[] a8Name_m;

        /// <summary>
        /// Constructor to build response SMI block for a client
        /// </summary>
        public ArgBlockRegisterClient() : base()
        {
            // With Pack = 1 the header is 2 + 1 + 1 = 4 octets, and the name starts at this
            // offset.
            u16ClientStructSize_m = (UInt16)Marshal.SizeOf(typeof(IOLM_SGI_SClient));
            this.eArgBlockID = IOLM_SMI_EArgBlockID.SMI_ARGBLOCK_REGISTER_CLIENT;
            this.client_m = new IOLM_SGI_SClient();
            // The ID field is stored already converted because GetByteArray copies the struct
            // without refreshing it, so a later change of eArgBlockID is not sent.
            this.client_m.u16ArgBlockID_m = HelperFuntions.Endian16((ushort)this.eArgBlockID);
        }

        /// <summary>
        /// Constructor to build request SMI block based on raw argblock
        /// </summary>
        /// <param name="au8RawData_p"></param>
        public ArgBlockRegisterClient(byte[] au8RawData_p)
        {
            u16ClientStructSize_m = (UInt16)Marshal.SizeOf(typeof(IOLM_SGI_SClient));
            // The name length comes from the header, so the raw data must hold at least 4 + length
            // octets. A length of 0 gives an empty name.
            this.client_m = ArgBlock.StructFromBytes<IOLM_SGI_SClient>(au8RawData_p);
            this.eArgBlockID = (IOLM_SMI_EArgBlockID)HelperFuntions.Endian16(this.client_m.u16ArgBlockID_m);
            this.a8Name_m = new byte[this.client_m.u8NameLength_m];
            for (int i = 0; i < client_m.u8NameLength_m; i++)
            {
                this.a8Name_m[i] = au8RawData_p[u16ClientStructSize_m + i];
            }
        }

        /// <summary>
        /// Returns argument block in byte format ready to send to IO-Link-Structure
        /// </summary>
        /// <returns></returns>
        public override byte[] GetByteArray()
        {
            // The size follows u8NameLength, not a8Name.Length. The two must be kept in step: a
            // shorter name throws and a longer one is cut. With length 0 a null name is allowed.
            byte[] finalArray = new byte[u16ClientStructSize_m + client_m.u8NameLength_m];
            Array.Copy(ArgBlock.BytesFromStruct<IOLM_SGI_SClient>(client_m), finalArray, (int)u16ClientStructSize_m);
            for (int i = 0; i < client_m.u8NameLength_m; i++)
            {
                finalArray[u16ClientStructSize_m + i] = a8Name_m[i];
            }
            return finalArray;
        }

        /// <summary>
        /// structure size of client descriptor
        /// </summary>
        private UInt16 u16ClientStructSize_m;

        /// <summary>
        /// get/set Id of argument block
        /// </summary>
        public UInt16 u16ArgBlockID
        {
            // This reads and writes the wire-order field directly, not eArgBlockID. Setting it
            // does not change eArgBlockID, but it is what GetByteArray sends.
            get { return this.client_m.u16ArgBlockID_m; }
            set { this.client_m.u16ArgBlockID_m = value; }
        }
        /// <summary>
        /// get/set Register: Services requesting access rights for SMI
        /// Bit0: 0 = Do not request access rights for IOLM_SGI_SGWMAAccessRights
        /// Bit0: 1 = Request access rights for IOLM_SGI_SGWMAAccessRights
        /// Bit1: 0 = Do not request default access rights for IOLM_SGI_SAccessRights
        /// Bit1: 1 = Request default access rights for IOLM_SGI_SAccessRights
        /// </summary>
        public byte u8Register
        {
            get { return this.client_m.u8Register_m; }
            set { this.client_m.u8Register_m = value; }
        }
        /// <summary>
        /// get/set Length of client name
        /// </summary>
        public byte u8NameLength
        {
            get { return this.client_m.u8NameLength_m; }
            // Setting the length does not resize a8Name.
            set { this.client_m.u8NameLength_m = value; }
        }
        /// <summary>
        /// get/set client name
        /// </summary>
        public byte[] a8Name
        {
            get { return this.a8Name_m; }
            set { this.a8Name_m = value; }
        }
    }
}
