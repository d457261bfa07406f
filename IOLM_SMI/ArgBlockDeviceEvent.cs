/*
 * Wraps a device event argument block as a packed five-byte struct: a two-byte block ID, one
 * qualifier byte and a two-byte event code. The ArgBlock base helpers marshal the struct to and
 * from bytes. The default constructor prepares an outgoing block, and the byte-array constructor
 * parses a received one. GetByteArray returns the struct as it stands, so it carries whatever the
 * property setters wrote before the call. The two-byte fields pass through HelperFuntions.Endian16
 * on every read and write, the same conversion used for the ID.
 */
using System;
using System.Runtime.InteropServices;

namespace IOLM_SMI
{
    public class ArgBlockDeviceEvent : ArgBlock
    {
        /// <summary>
        /// Pack = 1 keeps the fields adjacent with no padding bytes, so the marshaled struct is
        /// exactly five bytes in declaration order.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        private struct IOLM_SMI_SPortEvent
        {
            public UInt16 u16ArgBlockID;
            public byte u8EventQualifier;
            public UInt16 u16EventCode;
        };

        private IOLM_SMI_SPortEvent suRawData;

        public ArgBlockDeviceEvent()
        {
            eArgBlockID = IOLM_SMI_EArgBlockID.IOLM_ARGBLOCK_ID_DEVICEEVENT;
            suRawData = new IOLM_SMI_SPortEvent();
            suRawData.u16ArgBlockID = HelperFuntions.Endian16((UInt16)eArgBlockID);
        }

        public ArgBlockDeviceEvent(byte[] au8RawData_p)
        {
            suRawData = StructFromBytes<IOLM_SMI_SPortEvent>(au8RawData_p);
            eArgBlockID = (IOLM_SMI_EArgBlockID)HelperFuntions.Endian16(suRawData.u16ArgBlockID);
        }

        public override byte[] GetByteArray()
        {
            return ArgBlock.BytesFromStruct(suRawData);
        }

        public UInt16 u16EventCode
        {
            get { return HelperFuntions.Endian16(suRawData.u16EventCode); }
            set { suRawData.u16EventCode = HelperFuntions.Endian16(value); }
        }

        public IOL_EEMode eMode
        {
            // The qualifier byte holds four fields: bits 7-6 are the mode, bits 5-4 the type, bit
            // 3 the source and bits 2-0 the instance. For 0xE5 this getter gives 3, eType gives 2,
            // eSource gives 0 and eInstance gives 5.
            get { return (IOL_EEMode)((suRawData.u8EventQualifier >> 6) & 0x3); }
            set
            {
                // The mode bits are cleared before the new value is ORed in, so type, source and
                // instance keep their values.
                suRawData.u8EventQualifier &= 0x3F;
                suRawData.u8EventQualifier |= (byte)((int)value << 6);
            }
        }

        public IOL_EEType eType
        {
            get { return (IOL_EEType)((suRawData.u8EventQualifier >> 4) & 0x3); }
            set
            {
                suRawData.u8EventQualifier &= 0xCF;
                suRawData.u8EventQualifier |= (byte)((int)value << 4);
            }
        }

        public IOL_EEInstance eInstance
        {
            get { return (IOL_EEInstance)(suRawData.u8EventQualifier & 7); }
            set
            {
                suRawData.u8EventQualifier &= 0xF8;
                suRawData.u8EventQualifier |= (byte)((int)value);
            }
        }

        public IOL_EESource eSource
        {
            get { return (IOL_EESource)((suRawData.u8EventQualifier >> 3) & 0x1); }
            set
            {
                suRawData.u8EventQualifier &= 0xF7;
                suRawData.u8EventQualifier |= (byte)((int)value << 3);
            }
        }
    }
}
