namespace IOLM_SMI
{
    /// <summary>
    /// Port qualifier information (PQI) of the process data:
    /// Bit7 PQ (port qualifier), Bit6 DevErr, Bit5 DevCom.
    /// </summary>
    public class IOLM_SMI_COPQI
    {
        /// <summary>
        /// Raw PQI octet. boPQ, boDevErr and boDevCom read bits 7, 6 and 5; nothing here reads bits
        /// 0 to 4.
        /// </summary>
        public byte u8Pqi;

        public bool boPQ
        {
            get { return HelperFuntions.GetBits(u8Pqi, 7) != 0; }
        }

        public bool boDevErr
        {
            get { return HelperFuntions.GetBits(u8Pqi, 6) != 0; }
        }

        public bool boDevCom
        {
            get { return HelperFuntions.GetBits(u8Pqi, 5) != 0; }
        }
    }
}
