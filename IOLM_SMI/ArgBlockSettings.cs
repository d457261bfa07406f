using System;

namespace IOLM_SMI
{
    /// <summary>
    /// ID: E004h Settings: the first octet of the data selects the request
    /// </summary>
    public class ArgBlockSettings : ArgBlock
    {
        /// <summary>
        /// Requests of the Settings service, the same octets as IOLM_SMI_EParamPageType
        /// </summary>
        public enum IOLM_SMI_EArgBlockID
        {
            /// <summary>
            /// This nested enum shares the name of the namespace enum, so inside this class the
            /// outer one must be written as IOLM_SMI.IOLM_SMI_EArgBlockID.
            /// </summary>
            SETTINGS_ERROR_COUNTER_LIST     = IOLM_SMI_EParamPageType.IOLM_SMI_PARAMPAGE_MASTER_LINK_QUALITY_PEP,
            SETTINGS_RSSI_LEVEL_MASTER_LIST = IOLM_SMI_EParamPageType.IOLM_SMI_PARAMPAGE_DEVICE_RSSI,   // level at the master
            SETTINGS_RSSI_LEVEL_DEVICE_LIST = IOLM_SMI_EParamPageType.IOLM_SMI_PARAMPAGE_MASTER_RSSI,   // level at the device
        };

        private byte[] au8Payload;

        public ArgBlockSettings(byte[] au8RawData_p)
        {
            eArgBlockID = (IOLM_SMI.IOLM_SMI_EArgBlockID)((au8RawData_p[0] << 8) | au8RawData_p[1]);
            // At least two octets are needed. Everything after the ID is kept as the payload, and
            // its first octet selects the request.
            au8Payload = new byte[au8RawData_p.Length - 2];
            Array.Copy(au8RawData_p, 2, au8Payload, 0, au8Payload.Length);
        }

        public override byte[] GetByteArray()
        {
            // The only constructor always sets the payload, so it is not null here.
            byte[] au8Data = new byte[au8Payload.Length + 2];
            au8Data[0] = (byte)((UInt16)eArgBlockID >> 8);
            au8Data[1] = (byte)eArgBlockID;
            au8Payload.CopyTo(au8Data, 2);
            return au8Data;
        }
    }
}
