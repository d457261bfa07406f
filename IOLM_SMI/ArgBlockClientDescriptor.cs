using System;
using System.Text;
using System.Runtime.InteropServices;

namespace IOLM_SMI
{
    /// <summary>
    /// Represents an SMI argument block for retrieving information about a client
    /// </summary>
    public class ArgBlockClientDescriptor : ArgBlock
    {
        /// <summary>
        /// SMI client descriptor struct
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        private struct IOLM_SGI_SClientName
        {
            /// <summary>
            /// Id of argument block
            /// </summary>
            public UInt16 u16ArgBlockID_m;
            /// <summary>
            /// 0 = register client (will be created), 1 = get access rights for client
            /// </summary>
            public byte u8Option_m;
            /// <summary>
            /// Register: Only if u8Option =0
            /// </summary>
            public byte u8Register_m;
            /// <summary>
            /// Client (v) id to which the master access rights belong
            /// </summary>
            public byte u8TargetClientID_m;
            /// <summary>
            /// client name (not Null terminated)
            /// </summary>
            public byte u8NameLength_m;
        }

        /// <summary>
        /// SMI client descriptor handler object
        /// </summary>
        private IOLM_SGI_SClientName client_m;
        /// <summary>
        /// name of the client
        /// </summary>
        private byte[] a8Name_m;

        /// <summary>
        /// Constructor to build response SMI block for a client
        /// </summary>
        public ArgBlockClientDescriptor() : base()
        {
            u16ClientStructSize_m = (UInt16)Marshal.SizeOf(typeof(IOLM_SGI_SClientName));
            this.eArgBlockID = IOLM_SMI_EArgBlockID.SMI_ARGBLOCK_CLIENT_REGISTERD;
            this.client_m = new IOLM_SGI_SClientName();
            this.a8Name_m = new byte[255];
            this.client_m.u16ArgBlockID_m = HelperFuntions.Endian16((ushort)this.eArgBlockID);
        }

        /// <summary>
        /// structure size of client descriptor
        /// </summary>
        private UInt16 u16ClientStructSize_m;

        /// <summary>
        /// Constructor to build response SMI block for a client
        /// </summary>
        public ArgBlockClientDescriptor(string clientName) : base()
        {
            u16ClientStructSize_m = (UInt16)Marshal.SizeOf(typeof(IOLM_SGI_SClientName));
            this.eArgBlockID = IOLM_SMI_EArgBlockID.SMI_ARGBLOCK_CLIENT_ACCESS_RIGHTS;
            this.client_m = new IOLM_SGI_SClientName();
            byte[] tempName = Encoding.ASCII.GetBytes(clientName);
            this.a8Name_m = new byte[clientName.Length];
            this.u8NameLength = (byte)clientName.Length;
            Array.Copy(tempName, this.a8Name_m, (int)u8NameLength);
            this.client_m.u16ArgBlockID_m = HelperFuntions.Endian16((ushort)this.eArgBlockID);
        }

        /// <summary>
        /// Constructor to build request SMI block based on raw argblock
        /// </summary>
        /// <param name="au8RawData_p"></param>
        public ArgBlockClientDescriptor(byte[] au8RawData_p)
        {
            u16ClientStructSize_m = (UInt16)Marshal.SizeOf(typeof(IOLM_SGI_SClientName));
            this.client_m = ArgBlock.StructFromBytes<IOLM_SGI_SClientName>(au8RawData_p);
            this.eArgBlockID = (IOLM_SMI_EArgBlockID)HelperFuntions.Endian16(this.client_m.u16ArgBlockID_m);
            this.a8Name_m = new byte[this.client_m.u8NameLength_m];
            for (int i = 0; i < client_m.u8NameLength_m; i++)
            {
                this.a8Name_m[i] = au8RawData_p[u16ClientStructSize_m + i];
            }
        }

        /// <summary>
        /// Returns argument block in onj format ready to sendeto IO-Link-Structure
        /// </summary>
        /// <returns></returns>
        public override byte[] GetByteArray()
        {
            byte[] finalArray = new byte[u16ClientStructSize_m + client_m.u8NameLength_m];
            Array.Copy(ArgBlock.BytesFromStruct<IOLM_SGI_SClientName>(client_m), finalArray, (int)u16ClientStructSize_m);
            for (int i = 0; i < client_m.u8NameLength_m; i++)
            {
                finalArray[u16ClientStructSize_m + i] = a8Name_m[i];
            }
            return finalArray;
        }

        /// <summary>
        /// get/set Id of argument block
        /// </summary>
        public UInt16 u16ArgBlockID
        {
            get { return this.client_m.u16ArgBlockID_m; }
            set { this.client_m.u16ArgBlockID_m = value; }
        }
        /// <summary>
        /// get/set length of client name
        /// </summary>
        public byte u8NameLength
        {
            get { return this.client_m.u8NameLength_m; }
            set { this.client_m.u8NameLength_m = value; }
        }
        /// <summary>
        /// get/set Client name
        /// </summary>
        public byte[] a8Name
        {
            get { return this.a8Name_m; }
            set { this.a8Name_m = value; }
        }
        /// <summary>
        /// get/set Register: Only if u8Option =0: 0x02 = Acyclic services via IOL-SAP ports of all masters allowed,
        /// 0x04 = Allow random changes of PDOut, 0x08 = Allow update of Events
        /// </summary>
        public byte u8Register
        {
            get { return this.client_m.u8Register_m; }
            set { this.client_m.u8Register_m = value; }
        }
        /// <summary>
        /// get/set Client (v) id to which the master-(Acyclic/ PDOut/ Events-)access rights belong: Shall be 0 if u8Option =0,
        /// 0x0F if u8Option =1
        /// </summary>
        public byte u8TargetClientID
        {
            get { return this.client_m.u8TargetClientID_m; }
            set { this.client_m.u8TargetClientID_m = value; }
        }
    }
}
