/*
 * Reads a safety master's port status list through the wired list's parsing. Its diagnosis entries
 * are offered as a type that also decodes the event qualifier octet.
 */
namespace IOLM_SMI
{
    /// <summary>
    /// ID: 9100h FSPortStatusList of a safety master, same layout as the PortStatusList
    /// </summary>
    public class ArgBlockFSPortStatusList : ArgBlockPortStatusList
    {
        /// <summary>
        /// The qualifier octet is split with HelperFuntions.GetBits into instance (bits 0-2),
        /// source (bit 3), type (bits 4-5) and mode (bits 6-7). For example, F4h gives instance 4
        /// (APP), source 0 (DEVICE), type 3 (ERROR) and mode 3 (APPEARS).
        /// </summary>
        public struct IOLM_SMI_SFSPortStatusDiagEntry
        {
            public byte u8EventQualifier;
            public ushort u16EventCode;

            public IOL_EEInstance eEventQualifierInstance
            {
                get { return (IOL_EEInstance)(HelperFuntions.GetBits(u8EventQualifier, 0, 3)); }
            }

            public IOL_EESource eEventQualifierSource
            {
                get { return (IOL_EESource)(HelperFuntions.GetBits(u8EventQualifier, 3, 1)); }
            }

            public IOL_EEType eEventQualifierType
            {
                get { return (IOL_EEType)(HelperFuntions.GetBits(u8EventQualifier, 4, 2)); }
            }

            public IOL_EEMode eEventQualifierMode
            {
                get { return (IOL_EEMode)(HelperFuntions.GetBits(u8EventQualifier, 6, 2)); }
            }
        };

        public ArgBlockFSPortStatusList(byte[] au8RawData_p) : base(au8RawData_p)
        {
        }

        /// <summary>
        /// Hides the base property with new. Each get builds a fresh array copied from the base
        /// entries, so edits to the result don't reach the block, and a null base result stays
        /// null.
        /// </summary>
        public new IOLM_SMI_SFSPortStatusDiagEntry[] asuDiagEntry
        {
            get
            {
                IOLM_SMI_SPortStatusDiagEntry[] asuEntries = base.asuDiagEntry;
                if (asuEntries == null)
                {
                    return null;
                }
                IOLM_SMI_SFSPortStatusDiagEntry[] asuFSEntries = new IOLM_SMI_SFSPortStatusDiagEntry[asuEntries.Length];
                for (int i32Index = 0; i32Index < asuEntries.Length; i32Index++)
                {
                    asuFSEntries[i32Index].u8EventQualifier = asuEntries[i32Index].u8EventQualifier;
                    asuFSEntries[i32Index].u16EventCode = asuEntries[i32Index].u16EventCode;
                }
                return asuFSEntries;
            }
        }
    }
}
