/*
 * Tests SMILib over TCP on loopback and the default port, after setting IOLINKSMI_MASTER to the
 * master kind. It covers port configuration readback, port status and diagnosis, process data,
 * on-request parameters and port events. Each test object opens a wired connection in its
 * constructor and closes it in Dispose. Configure and Status assert success, so a test stops at
 * the first failing call. Open is also used by other test classes of the same collection.
 */
using System;
using System.Net;
using System.Threading;
using IOLM_SMI;
using Xunit;

namespace IOLMasterTool.Tests
{
    /// <summary>SMILib against the stand-in of IOLinkSMI (stubs/IOLinkSMI); one master at a time</summary>
    [CollectionDefinition("IOLinkSMI stand-in", DisableParallelization = true)]
    public class StandInCollection
    {
    }

    [Collection("IOLinkSMI stand-in")]
    public class StandInMasterTests : IDisposable
    {
        /// <summary>
        /// One connection per test, because xUnit builds a new instance for each test.
        /// </summary>
        private readonly SMILib coLib_m;

        public StandInMasterTests()
        {
            coLib_m = Open("wired");
        }

        public void Dispose()
        {
            coLib_m.Close();
        }

        internal static SMILib Open(string strKind_p)
        {
            SMILib coLib = new SMILib();
            // The variable is set for the whole process before OpenTCP and stays set afterwards.
            // The serial collection keeps two kinds from being set at the same time.
            Environment.SetEnvironmentVariable("IOLINKSMI_MASTER", strKind_p);
            Assert.True(coLib.OpenTCP(IPAddress.Loopback, SMILib.u16DefaultTcpPort_p));
            return coLib;
        }

        private void Configure(int iPort_p, IOLM_SMI_EPortMode eMode_p, uint u32DeviceID_p = 0)
        {
            // Vendor 0x01A0 is fixed, and the device ID is 0 when a test passes none.
            ArgBlockPortConfigList coConfig = new ArgBlockPortConfigList { ePortMode = eMode_p, u16VendorID = 0x01A0, u32DeviceID = u32DeviceID_p };
            Assert.Equal(IOL_EErrorType.IOL_NO_ERROR, coLib_m.PortConfiguration(iPort_p, coConfig));
        }

        private ArgBlockPortStatusList Status(int iPort_p)
        {
            ArgBlock coStatus;
            Assert.Equal(IOL_EErrorType.IOL_NO_ERROR, coLib_m.PortStatus(iPort_p, out coStatus, IOLM_SMI_EArgBlockID.PortStatusList));
            // IsType fails unless the block comes back as ArgBlockPortStatusList, and it returns
            // the block typed.
            return Assert.IsType<ArgBlockPortStatusList>(coStatus);
        }

        [Fact]
        public void PortConfigurationIsReadBack()
        {
            ArgBlock coConfig;
            Configure(1, IOLM_SMI_EPortMode.ePortMode_IOL_Manual, 0x00123456);

            Assert.Equal(IOL_EErrorType.IOL_NO_ERROR, coLib_m.ReadbackPortConfiguration(1, out coConfig, IOLM_SMI_EArgBlockID.GetPortConfiguration));
            ArgBlockPortConfigList coRead = Assert.IsType<ArgBlockPortConfigList>(coConfig);
            Assert.Equal(IOLM_SMI_EPortMode.ePortMode_IOL_Manual, coRead.ePortMode);
            Assert.Equal(0x01A0, coRead.u16VendorID);
            Assert.Equal(0x00123456u, coRead.u32DeviceID);
        }

        [Fact]
        public void StatusFollowsTheConfiguredDevice()
        {
            Configure(2, IOLM_SMI_EPortMode.ePortMode_IOL_Auto);
            ArgBlockPortStatusList coStatus = Status(2);
            Assert.Equal(IOLM_SMI_EPortStatus.IOLM_SMI_PORT_STATUS_OPERATE, coStatus.ePortStatusInfo);
            Assert.Null(coStatus.asuDiagEntry);

            // Asking for the reported device ID plus one, e.g. 0x123456 becomes 0x123457, makes
            // the configured ID differ from the device's. The status then shows port diag with
            // exactly one eEPortCode_IncorrecrDeviceID entry.
            Configure(2, IOLM_SMI_EPortMode.ePortMode_IOL_Manual, coStatus.u32DeviceID + 1);
            coStatus = Status(2);
            Assert.Equal(IOLM_SMI_EPortStatus.IOLM_SMI_PORT_STATUS_PORT_DIAG, coStatus.ePortStatusInfo);
            Assert.Equal((ushort)IOL_EEPortCode.eEPortCode_IncorrecrDeviceID, Assert.Single(coStatus.asuDiagEntry).u16EventCode);
        }

        [Fact]
        public void WrittenProcessDataIsReadBack()
        {
            ArgBlock coRead;
            Configure(3, IOLM_SMI_EPortMode.ePortMode_IOL_Auto);
            // The buffer length comes from the status' output data length, so the write matches
            // the port. Setting byte 0 needs a length of at least one.
            byte[] au8Data = new byte[Status(3).u8OutputDataLength];
            au8Data[0] = 0x5A;

            Assert.Equal(IOL_EErrorType.IOL_NO_ERROR, coLib_m.PDOut(3, new ArgBlockPDOut { u8OE = 1, au8Data = au8Data }));
            Assert.Equal(IOL_EErrorType.IOL_NO_ERROR, coLib_m.PDInOut(3, out coRead));
            ArgBlockPDInOut coInOut = Assert.IsType<ArgBlockPDInOut>(coRead);
            // The input data read back must equal the output just written, with OE reported as 1.
            Assert.Equal(au8Data, coInOut.au8DataIn);
            Assert.Equal(1, coInOut.u8OE);
        }

        [Fact]
        public void WrittenParameterIsReadAndMissingIndexFails()
        {
            ArgBlock coRead;
            Configure(4, IOLM_SMI_EPortMode.ePortMode_IOL_Auto);
            ArgBlockOnRequestData coWrite = new ArgBlockOnRequestData { eArgBlockID = IOLM_SMI_EArgBlockID.IOLM_SMI_WRITEREQUESTDATA, u16Index = 24, au8Data = new byte[] { 0x41, 0x42 } };

            Assert.Equal(IOL_EErrorType.IOL_NO_ERROR, coLib_m.DeviceWrite(4, coWrite));
            Assert.Equal(IOL_EErrorType.IOL_NO_ERROR, coLib_m.DeviceRead(4, new ArgBlockOnRequestData { u16Index = 24 }, out coRead));
            Assert.Equal(new byte[] { 0x41, 0x42 }, Assert.IsType<ArgBlockOnRequestData>(coRead).au8Data);
            // Index 0x1234 was never written, so the read must return some error code.
            Assert.NotEqual(IOL_EErrorType.IOL_NO_ERROR, coLib_m.DeviceRead(4, new ArgBlockOnRequestData { u16Index = 0x1234 }, out coRead));
        }

        [Fact]
        public void ConfigurationChangeRaisesPortEvent()
        {
            ArgBlock coEvent = null;
            byte u8EventPort = 0;
            ManualResetEventSlim coRaised = new ManualResetEventSlim();
            // The callback may run on another thread. It stores the port and the block before Set,
            // so both are visible once Wait returns true.
            coLib_m.SetPortEventCallback((u8Port_p, coEvent_p) => { u8EventPort = u8Port_p; coEvent = coEvent_p; coRaised.Set(); });

            Configure(5, IOLM_SMI_EPortMode.ePortMode_IOL_Auto);

            // Waits up to 2 s for the event that the configuration change raises.
            Assert.True(coRaised.Wait(2000));
            Assert.Equal(5, u8EventPort);
            Assert.Equal((ushort)IOL_EEPortCode.eEPortCode_PortStatusChanged, Assert.IsType<ArgBlockPortEvent>(coEvent).u16EventCode);
        }
    }
}
