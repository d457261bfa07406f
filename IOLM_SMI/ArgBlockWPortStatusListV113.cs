namespace IOLM_SMI
{
    /// <summary>
    /// ID: 9200h wireless PortStatusList SMI V1.1.3.
    /// Same layout as the V1.1 list; the two octets after the RevisionID hold the master cycle times out and in.
    /// </summary>
    public class ArgBlockWPortStatusListV113 : ArgBlockWPortStatusList
    {
        public ArgBlockWPortStatusListV113(byte[] au8RawData_p) : base(au8RawData_p)
        {
        }

        public byte u8MasterCycleTimeOut
        {
            // V1.1.3 reuses the octets the base class parses as ConnectionQuality and
            // MasterCycleTime; nothing is parsed here.
            get { return (byte)u8ConnectionQuality; }
        }

        public byte u8MasterCycleTimeIn
        {
            get { return u8MasterCycleTime; }
        }
    }
}
