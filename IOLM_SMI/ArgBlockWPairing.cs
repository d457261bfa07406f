/*
 * Wraps a three-byte pairing argument block, the ID followed by one command byte, kept in a packed
 * struct that GetByteArray marshals whole. The raw-data constructor reads the same layout back. It
 * converts the ID with Endian16, the same conversion the default constructor applies when storing
 * it.
 */
using System;
using System.Runtime.InteropServices;

namespace IOLM_SMI
{
    public class ArgBlockWPairing : ArgBlock
    {
        #region subtypes

        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        struct IOLM_SMI_SWPair
        {
            public ushort u16ArgBlockID_m;
            public byte u8PairingCommand;
        };

        #endregion subtypes

        #region vars
        IOLM_SMI_SWPair suPairing;
        #endregion vars

        #region methods

        public ArgBlockWPairing()
        {
            eArgBlockID = IOLM_SMI_EArgBlockID.IOLM_SMI_ARG_ID_PAIRING;
            suPairing = new IOLM_SMI_SWPair(); //zero

            suPairing.u16ArgBlockID_m = HelperFuntions.Endian16((UInt16)eArgBlockID);

        }

        public ArgBlockWPairing(byte[] au8RawData_p)
        {
            suPairing = StructFromBytes<IOLM_SMI_SWPair>(au8RawData_p);
            eArgBlockID = (IOLM_SMI_EArgBlockID)HelperFuntions.Endian16(suPairing.u16ArgBlockID_m);
        }
       

        public override byte[] GetByteArray()
        {
            return BytesFromStruct(suPairing);

        }

        #endregion methods


        #region properties

        /// <summary>
        /// Exposes the command byte as IOLM_SMI_EPairCmd; the cast does not check the value, so
        /// unknown bytes pass through unchanged.
        /// </summary>
        public IOLM_SMI_EPairCmd u8PairingCommand
        {
            get { return (IOLM_SMI_EPairCmd)suPairing.u8PairingCommand; }
            set { suPairing.u8PairingCommand = (byte)value; }
        }

        #endregion properties
        
    }
}
