/*
 * Builds an outgoing port power off/on request as a packed five-byte struct: block ID, power mode
 * byte and a two-byte power-off time, marshaled by GetByteArray. Both settable fields are
 * write-only. A block sent without setting them carries mode 0 and time 500.
 */
using System;
using System.Runtime.InteropServices;

namespace IOLM_SMI
{
    public class ArgBlockPortPowerOffOn : ArgBlock
    {
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        private struct IOLM_SMI_SPortPowerOffOn
        {
            public UInt16 u16ArgBlockID_m;
            public byte u8PortPowerMode_m;
            public UInt16 u16PowerOffTime_m;
        };

        private IOLM_SMI_SPortPowerOffOn suPortPowerOffOn_m;

        public ArgBlockPortPowerOffOn()
        {
            eArgBlockID = IOLM_SMI_EArgBlockID.IOLM_ARGBLOCK_ID_PortPowerOffOn;
            suPortPowerOffOn_m = new IOLM_SMI_SPortPowerOffOn();
            suPortPowerOffOn_m.u16ArgBlockID_m = HelperFuntions.Endian16((UInt16)eArgBlockID);
            suPortPowerOffOn_m.u8PortPowerMode_m = 0;
            // The default time goes through Endian16, the same conversion the u16PowerOffTime
            // setter applies, so the stored bytes look alike either way.
            suPortPowerOffOn_m.u16PowerOffTime_m = HelperFuntions.Endian16(500);

        }


        public override byte[] GetByteArray()
        {
            return ArgBlock.BytesFromStruct(suPortPowerOffOn_m);
        }

        public IOLM_SMI_EPortPowerMode ePortPowerMode
        {
            set { suPortPowerOffOn_m.u8PortPowerMode_m = (byte)value; }
        }

        public UInt16 u16PowerOffTime
        {
            set { suPortPowerOffOn_m.u16PowerOffTime_m = HelperFuntions.Endian16(value); }
        }
    }
}
