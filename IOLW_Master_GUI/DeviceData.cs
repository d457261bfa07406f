/*
 * Plain data holder for one device's identity, connection, process-data length and cycle-time
 * values, plus a list of ISDU parameters that GetIsduValue searches by index and subindex.
 */
using System.Collections.Generic;

namespace IOLW_Master_GUI
{
    // Class to store iodevice file details
    public class DeviceData
    {
        // Identity revision
        public ushort u16VendorId_m;
        public uint u32DeviceId_m;

        // Device Connection Details
        public string coIoLRevision_m;
        public uint u32MinCycleTime_m;
        public string coBitRate_m;
        public byte u8MSeqCapability_m;
        public ushort u16PiBitLength_m;
        public ushort u16PoBitLength_m;
        public bool boSafety_m;
        public int iFsProcDataInLen_m;
        public int iFsProcDataOutLen_m;
        public int iSPDUInLength_m;
        public int iSPDUOutLength_m;
        public int iFSInBits_m;
        public int iFSInOctets_m;
        public int iFSInInt16_m;
        public int iFSInInt32_m;
        public int iFSOutBits_m;
        public int iFSOutOctets_m;
        public int iFSOutInt16_m;
        public int iFSOutInt32_m;
        public int iMaxTxPower_m;
        public bool boDoubleSlot_m;
        public bool boIsLowPowerDevice_m;

        //Cycle Time Values
        public uint u32MinCycleTimeOut_m;
        public uint u32MinCycleTimeIn_m;

        /// <summary>
        /// Created inline so GetIsduValue can loop over it before any parameter is added; an empty
        /// list gives an empty result.
        /// </summary>
        public List<IsduParameter> coISDUParameters_m = new List<IsduParameter>();

        //helper function to get isdu value
        public string GetIsduValue(ushort u16Index_p, byte u8SubIndex_p)
        {
            // Stays empty when nothing matches, so an absent parameter and one stored with an
            // empty value look alike to callers.
            string val = string.Empty;
            foreach (IsduParameter obj_l in coISDUParameters_m)
            {
                if (obj_l.u16Index_m == u16Index_p && obj_l.u8Subindex_m == u8SubIndex_p)
                {
                    val = obj_l.coValue_m;
                    // Stops at the first match, so with duplicate index and subindex pairs the
                    // earliest added entry wins.
                    break;
                }
            }

            return val;
        }
    }
}
