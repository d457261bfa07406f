/*
 * Tests that argument blocks survive a trip between their members and their byte form. Objects
 * built in code are serialized with GetByteArray and parsed back through ArgBlock.FromBytes or
 * FromBytesV113, and the tests check that the parser returns the matching subclass with every
 * asserted field restored. One test decodes a hand-written port status buffer, including its
 * diagnosis entries. Another checks the byte order of an ISDU Float32 value in both directions.
 * Each test builds its own objects, and no state is shared between them.
 */
using IOLM_SMI;
using IOLW_Master_GUI;
using Xunit;

namespace IOLMasterTool.Tests
{
    public class ArgBlockTests
    {
        [Fact]
        public void PortConfigListSetThroughMembersIsParsedBackByFromBytes()
        {
            ArgBlockPortConfigList coConfig = new ArgBlockPortConfigList
            {
                ePortMode = IOLM_SMI_EPortMode.ePortMode_IOL_Manual,
                ePortValidationBackup = IOLM_SMI_EValidationBackup.IOLM_SMI_ePortValBack_TYPE_COMP_V11,
                eIQBehavior = IOLM_SMI_EIQBehavior.IOLM_SMI_ePortIQBehavior_DIGITAL_OUTPUT,
                u8PortCycleTime = 0x20,
                u16VendorID = 0x1234,
                u32DeviceID = 0x00ABCDEF
            };
            byte[] au8Bytes = coConfig.GetByteArray();

            // The expected bytes fix the wire layout. The block ID comes first as 0x80 0x00, then
            // the three enum bytes 1, 2 and 2, then the cycle time. After that, VendorID 0x1234 is
            // written as 0x12 0x34 and DeviceID 0x00ABCDEF as four bytes, so multi-byte fields go
            // out most significant byte first.
            Assert.Equal(new byte[] { 0x80, 0x00, 1, 2, 2, 0x20, 0x12, 0x34, 0x00, 0xAB, 0xCD, 0xEF }, au8Bytes);
            // Assert.IsType fails unless FromBytes chose the PortConfigList subclass for these
            // bytes, and it returns the object cast to that type.
            ArgBlockPortConfigList coParsed = Assert.IsType<ArgBlockPortConfigList>(ArgBlock.FromBytes(au8Bytes));
            Assert.Equal(IOLM_SMI_EArgBlockID.eArgBlockID_PortConfigList, coParsed.eArgBlockID);
            Assert.Equal(IOLM_SMI_EPortMode.ePortMode_IOL_Manual, coParsed.ePortMode);
            Assert.Equal(IOLM_SMI_EValidationBackup.IOLM_SMI_ePortValBack_TYPE_COMP_V11, coParsed.ePortValidationBackup);
            Assert.Equal(IOLM_SMI_EIQBehavior.IOLM_SMI_ePortIQBehavior_DIGITAL_OUTPUT, coParsed.eIQBehavior);
            Assert.Equal(0x20, coParsed.u8PortCycleTime);
            Assert.Equal(0x1234, coParsed.u16VendorID);
            // The u suffix makes the expected value a uint, matching the type of the DeviceID
            // field.
            Assert.Equal(0x00ABCDEFu, coParsed.u32DeviceID);
        }

        [Fact]
        public void WirelessPortConfigListV113IsParsedBackByFromBytesV113()
        {
            ArgBlockWPortConfigListV113 coConfig = new ArgBlockWPortConfigListV113
            {
                ePortMode = IOLM_SMI_EPortMode.IOLM_SMI_ePortMode_ROAMING,
                au8UniqueID = new byte[] { 1, 2, 3, 4, 5, 6, 7, 8, 9 },
                u8Track = 2,
                u8Slot = 5,
                u8ImaTimeBase = 0x01,
                u8ImaTimeMulti = 0x40,
                u8PortCycleTimePDOut = 0x10,
                u8PortCycleTimePDIn = 0x11,
                boDoubleSlot = true,
                u32DeviceID = 0x010203
            };

            // The V1.1.3 wireless block is parsed with FromBytesV113 rather than FromBytes.
            ArgBlockWPortConfigListV113 coParsed = Assert.IsType<ArgBlockWPortConfigListV113>(ArgBlock.FromBytesV113(coConfig.GetByteArray()));
            Assert.Equal(IOLM_SMI_EArgBlockID.eArgBlockID_WPortConfigList_V113, coParsed.eArgBlockID);
            Assert.Equal(IOLM_SMI_EPortMode.IOLM_SMI_ePortMode_ROAMING, coParsed.ePortMode);
            Assert.Equal(new byte[] { 1, 2, 3, 4, 5, 6, 7, 8, 9 }, coParsed.au8UniqueID);
            Assert.Equal(2, coParsed.u8Track);
            Assert.Equal(5, coParsed.u8Slot);
            Assert.Equal(0x40, coParsed.u8ImaTimeMulti);
            Assert.Equal(0x11, coParsed.u8PortCycleTimePDIn);
            Assert.True(coParsed.boDoubleSlot);
            // boLowPowerDevice was never set, so it must still read false after parsing even
            // though boDoubleSlot is true.
            Assert.False(coParsed.boLowPowerDevice);
            Assert.Equal(0x010203u, coParsed.u32DeviceID);
        }

        [Fact]
        public void PortStatusListWithTwoDiagEntriesDecodesTheEventQualifiers()
        {
            // Each diagnosis entry is three bytes: a qualifier byte followed by a two-byte event
            // code, high byte first. For qualifier 0xF4 (binary 11 11 0 100), read from the top
            // bits down: mode 11 is appears, type 11 is error, source bit 0 is device, and
            // instance 100 is application. For 0x5C (01 01 1 100) the fields give single shot,
            // notification, master and application.
            byte[] au8Raw =
            {
                0x90, 0x00,             // PortStatusList
                (byte)IOLM_SMI_EPortStatus.IOLM_SMI_PORT_STATUS_PORT_DIAG,
                0x02,                   // PD out invalid
                0x11,                   // revision 1.1
                0x02,                   // COM2
                0x20, 2, 3,             // cycle time, PD lengths
                0x01, 0x2C,             // vendor ID
                0x00, 0x00, 0x04, 0xD2, // device ID
                2,                      // number of diags
                0xF4, 0x18, 0x02,       // appears, error, device, application: 0x1802
                0x5C, 0xFF, 0x26,       // single shot, notification, master, application: 0xFF26
            };

            ArgBlockPortStatusList coStatus = Assert.IsType<ArgBlockPortStatusList>(ArgBlock.FromBytes(au8Raw));
            Assert.Equal(IOLM_SMI_EPortStatus.IOLM_SMI_PORT_STATUS_PORT_DIAG, coStatus.ePortStatusInfo);
            Assert.True(coStatus.boPDInDataValid);
            Assert.False(coStatus.boPDOutDataValid);
            // The revision byte 0x11 becomes "1.1", with its high nibble as the major number and
            // its low nibble as the minor number.
            Assert.Equal("1.1", coStatus.st8RevisionIDStr);
            Assert.Equal(IOL_ETransferMode.IOL_eTransferMode_COM2, coStatus.eBaudRateEnum);
            // The vendor bytes 0x01 0x2C give 0x012C, which is 300; the device bytes 00 00 04 D2
            // give 1234.
            Assert.Equal(300, coStatus.u16VendorID);
            Assert.Equal(1234u, coStatus.u32DeviceID);
            Assert.Equal(2, coStatus.u8NumberOfDiags);

            ArgBlockPortStatusList.IOLM_SMI_SPortStatusDiagEntry[] asuDiag = coStatus.asuDiagEntry;
            // The array length must equal the count byte, 2, with no extra entries.
            Assert.Equal(2, asuDiag.Length);
            Assert.Equal(0x1802, asuDiag[0].u16EventCode);
            Assert.Equal(IOL_EEMode.eEEMode_APPEARS, asuDiag[0].eEventQualifierMode);
            Assert.Equal(IOL_EEType.eEEType_ERROR, asuDiag[0].eEventQualifierType);
            Assert.Equal(IOL_EESource.eESource_DEVICE, asuDiag[0].eEventQualifierSource);
            Assert.Equal(IOL_EEInstance.eEInstance_APP, asuDiag[0].eEventQualifierInstance);
            Assert.Equal(0xFF26, asuDiag[1].u16EventCode);
            Assert.Equal(IOL_EEMode.eEEMode_SINGLE_SHOT, asuDiag[1].eEventQualifierMode);
            Assert.Equal(IOL_EEType.eEEType_NOTIFICATION, asuDiag[1].eEventQualifierType);
            Assert.Equal(IOL_EESource.eESource_MASTER, asuDiag[1].eEventQualifierSource);
            Assert.Equal(IOL_EEInstance.eEInstance_APP, asuDiag[1].eEventQualifierInstance);
        }

        [Fact]
        public void IsduFloat32IsSentMostSignificantByteFirstAndReadBack()
        {
            IsduParameter coParam = new IsduParameter("V_Gain", 70, 0, true, true, true, "Float32T", 32, "1.5", true, 0);
            byte[] au8Data = null;
            // SerializeValue allocates the buffer through the ref argument, so it may start out
            // null.
            coParam.SerializeValue(ref au8Data, false);

            // 0x3FC00000 is the IEEE 754 single-precision form of 1.5, written sign and exponent
            // byte first.
            Assert.Equal(new byte[] { 0x3F, 0xC0, 0x00, 0x00 }, au8Data);
            // 0xC0200000 is -2.5 in the same most-significant-first order, and the decoded value
            // is stored as text in coValue_m.
            coParam.DeserializeValue(new byte[] { 0xC0, 0x20, 0x00, 0x00 }, false);
            Assert.Equal("-2.5", coParam.coValue_m);
        }

        [Fact]
        public void ClientDescriptorKeepsRegisterAndTargetClientApart()
        {
            ArgBlockClientDescriptor coClient = new ArgBlockClientDescriptor
            {
                u8Register = 0x0E,
                u8TargetClientID = 0,
                a8Name = new byte[] { (byte)'G', (byte)'U', (byte)'I' },
                u8NameLength = 3
            };

            // After the round trip, Register 0x0E and TargetClientID 0 must land in separate
            // fields, and the name must come back as the three bytes given by u8NameLength.
            ArgBlockClientDescriptor coParsed = Assert.IsType<ArgBlockClientDescriptor>(ArgBlock.FromBytes(coClient.GetByteArray()));
            Assert.Equal(0x0E, coParsed.u8Register);
            Assert.Equal(0, coParsed.u8TargetClientID);
            Assert.Equal(new byte[] { (byte)'G', (byte)'U', (byte)'I' }, coParsed.a8Name);
        }
    }
}
