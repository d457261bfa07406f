namespace IOLM_SMI
{
    /// <summary>
    /// ID: 9000h PortStatusList of a wired port.
    /// Same layout as the wireless PortStatusList; the octet after the RevisionID holds the transmission rate.
    /// </summary>
    public class ArgBlockPortStatusList : ArgBlockWPortStatusList
    {
        public ArgBlockPortStatusList(byte[] au8RawData_p) : base(au8RawData_p)
        {
        }

        public IOL_ETransferMode eBaudRateEnum
        {
            // The octet that the wireless layout reads as connection quality holds the transfer
            // mode on a wired port.
            get { return (IOL_ETransferMode)u8ConnectionQuality; }
        }
    }
}
