/*
 * Tests wireless features of SMILib against masters of kind wireless, wireless-v11 and
 * wireless-v113. It covers pairing by unique ID after a scan, a track scan that excludes the
 * paired device, test-mode error counters, RSSI and spacing, and master configuration readback.
 * Each test opens its own connection into coLib_m, and Dispose closes it if one was opened. Scan
 * results arrive through callbacks, so tests wait on ManualResetEventSlim for at most 2 s.
 * PairSlot3 prepares a paired V1.1.3 port for the test-mode tests.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using IOLM_SMI;
using Xunit;

namespace IOLMasterTool.Tests
{
    [Collection("IOLinkSMI stand-in")]
    public class WirelessMasterTests : IDisposable
    {
        /// <summary>
        /// Set inside each test rather than in a constructor, because tests open different master
        /// kinds. It stays null if a test fails before Open.
        /// </summary>
        private SMILib coLib_m;

        public void Dispose()
        {
            coLib_m?.Close();
        }

        [Fact]
        public void DevicePairedByUniqueIDOperates()
        {
            ArgBlock coScan = null, coStatus, coRead;
            ManualResetEventSlim coDone = new ManualResetEventSlim();
            coLib_m = StandInMasterTests.Open("wireless-v113");
            // The callback is registered before WScanConfig so the first scan status is captured.
            coLib_m.SetScanStatusCallback(coStatus_p => { coScan = coStatus_p; coDone.Set(); });
            Assert.Equal(IOL_EErrorType.IOL_NO_ERROR, coLib_m.WScanConfig(new ArgBlockWScanConfigList()));
            Assert.True(coDone.Wait(2000));
            // The 9 bytes from offset 4 of the scan status are taken as the unique ID of the first
            // device listed.
            byte[] au8UniqueID = Assert.IsType<ArgBlockWScanStatusList>(coScan).GetByteArray().Skip(4).Take(9).ToArray();

            ArgBlockWPortConfigListV113 coConfig = new ArgBlockWPortConfigListV113 { ePortMode = IOLM_SMI_EPortMode.IOLM_SMI_ePortMode_CYCLIC, au8UniqueID = au8UniqueID, u8Track = 1 };
            Assert.Equal(IOL_EErrorType.IOL_NO_ERROR, coLib_m.PortConfiguration(1, coConfig));
            ArgBlock coPairing = new ArgBlockWPairing { u8PairingCommand = IOLM_SMI_EPairCmd.IOLM_SMI_ePair_Unique };
            // Port 1 is configured with the ID first, then paired with the unique-ID command;
            // WPortPairing takes the block by ref.
            Assert.Equal(IOL_EErrorType.IOL_NO_ERROR, coLib_m.WPortPairing(1, ref coPairing));

            Assert.Equal(IOL_EErrorType.IOL_NO_ERROR, coLib_m.WPortStatus(1, out coStatus));
            ArgBlockWPortStatusListV113 coWStatus = Assert.IsType<ArgBlockWPortStatusListV113>(coStatus);
            Assert.Equal(IOLM_SMI_EPortStatus.IOLM_SMI_PORT_STATUS_OPERATE, coWStatus.ePortStatusInfo);
            Assert.Equal(IOL_EErrorType.IOL_NO_ERROR, coLib_m.DeviceRead(1, new ArgBlockOnRequestData { u16Index = 0 }, out coRead));
            byte[] au8Page = ((ArgBlockOnRequestData)coRead).au8Data;   // direct parameter page 1: vendor ID, device ID
            // The vendor ID is bytes 7 and 8, high byte first, e.g. 0x12 and 0x34 give 0x1234. The
            // device ID is built the same way from bytes 9 to 11.
            Assert.Equal((au8Page[7] << 8) | au8Page[8], coWStatus.u16VendorID);
            Assert.Equal((uint)((au8Page[9] << 16) | (au8Page[10] << 8) | au8Page[11]), coWStatus.u32DeviceID);
        }

        [Fact]
        public void ScanReportsUnpairedDevicesThenEnds()
        {
            ArgBlock coPairing = new ArgBlockWPairing { u8PairingCommand = IOLM_SMI_EPairCmd.IOLM_SMI_ePairEvent }, coConfig;
            List<byte[]> lstFound = new List<byte[]>();
            ManualResetEventSlim coEnd = new ManualResetEventSlim();
            coLib_m = StandInMasterTests.Open("wireless-v11");
            // Results are added under a lock because the callback may run on another thread while
            // the test reads the list.
            coLib_m.SetTrackScanResultCallback(coResult_p => { lock (lstFound) lstFound.Add(((ArgBlockScanResult)coResult_p).au8UniqueID); });
            coLib_m.SetTrackScanEndCallback(() => coEnd.Set());
            Assert.Equal(IOL_EErrorType.IOL_NO_ERROR, coLib_m.PortConfiguration(1, new ArgBlockWPortConfigList { ePortMode = IOLM_SMI_EPortModeOld.IOLM_SMI_ePortModeOld_CYCLIC, u8Track = 1 }));
            Assert.Equal(IOL_EErrorType.IOL_NO_ERROR, coLib_m.PortPairing(1, ref coPairing));
            // The readback after pairing supplies the paired unique ID to compare the scan results
            // with.
            Assert.Equal(IOL_EErrorType.IOL_NO_ERROR, coLib_m.ReadbackPortConfiguration(1, out coConfig, IOLM_SMI_EArgBlockID.IOLM_SMI_eABRead_PortConfigList));
            byte[] au8Paired = ((ArgBlockWPortConfigList)coConfig).au8UniqueID;

            Assert.Equal(IOL_EErrorType.IOL_NO_ERROR, coLib_m.Scan(new ArgBlockWScan { u8TxPower = 31 }));

            Assert.True(coEnd.Wait(2000));
            Assert.NotEmpty(lstFound);
            // SequenceEqual compares contents, since byte arrays would otherwise compare by
            // reference.
            Assert.DoesNotContain(lstFound, au8Found_p => au8Found_p.SequenceEqual(au8Paired));
        }

        // V1.1.3 master, a device paired by button on port 1, track 1, slot 3, sending with TX power 0
        private void PairSlot3()
        {
            ArgBlock coPairing = new ArgBlockWPairing { u8PairingCommand = IOLM_SMI_EPairCmd.IOLM_SMI_ePair_Challenge };
            coLib_m = StandInMasterTests.Open("wireless-v113");
            // Slot 3 is why the test-mode checks below read the counter and RSSI entries at index
            // 3.
            Assert.Equal(IOL_EErrorType.IOL_NO_ERROR, coLib_m.PortConfiguration(1, new ArgBlockWPortConfigListV113 { ePortMode = IOLM_SMI_EPortMode.IOLM_SMI_ePortMode_CYCLIC, u8Track = 1, u8Slot = 3 }));
            Assert.Equal(IOL_EErrorType.IOL_NO_ERROR, coLib_m.WPortPairing(1, ref coPairing));
        }

        [Fact]
        public void TestmodeErrorCountersCountTheFramesSinceTheLastRead()
        {
            ushort[,] au16Errors;
            ushort[,,] au16Retries;
            PairSlot3();
            // The unchecked cast turns -10 into byte 246, so the signed gain is passed as a byte.
            Assert.Equal(IOL_EErrorType.IOL_NO_ERROR, coLib_m.TestmodeSetAntennaGain(1, unchecked((byte)-10)));
            for (int i = 0; i < 100; i++)
            {
                // 100 frames with the data 0 to 99 are sent before the counters are read.
                Assert.Equal(IOL_EErrorType.IOL_NO_ERROR, coLib_m.PDOut(1, new ArgBlockPDOut { u8OE = 1, au8Data = new byte[] { (byte)i } }));
            }

            Assert.Equal(IOL_EErrorType.IOL_NO_ERROR, coLib_m.TestmodeReadErrorCounter(1, out au16Errors, out au16Retries));
            // Errors on slot 3 must lie between 1 and the 100 frames sent, and retries must stay
            // below that error count. The slot 2 entry must read 0xFFFF.
            Assert.InRange(au16Errors[0, 3], 1, 100);
            Assert.InRange(au16Retries[0, 0, 3], 0, au16Errors[0, 3] - 1);
            Assert.Equal(0xFFFF, au16Errors[0, 2]);
            // A second read right afterwards must show zero, so reading restarts the count.
            Assert.Equal(IOL_EErrorType.IOL_NO_ERROR, coLib_m.TestmodeReadErrorCounter(1, out au16Errors, out au16Retries));
            Assert.Equal(0, au16Errors[0, 3]);
        }

        [Fact]
        public void TestmodeRssiIsTheQualityStatusRssi()
        {
            byte[] au8RssiMaster, au8RssiDevice;
            ArgBlock coQuality;
            PairSlot3();

            Assert.Equal(IOL_EErrorType.IOL_NO_ERROR, coLib_m.TestModeReadRssi(1, out au8RssiMaster, out au8RssiDevice));
            Assert.Equal(IOL_EErrorType.IOL_NO_ERROR, coLib_m.WQualityStatus(1, out coQuality));
            // The sbyte cast reads byte 3 of the master RSSI as signed, e.g. 0xC4 gives -60, to
            // match s8RSSI_D of the first quality entry.
            Assert.Equal(((ArgBlockWQualityStatusListV113)coQuality).asuQualityStatusEntry[0].s8RSSI_D, (sbyte)au8RssiMaster[3]);
        }

        [Fact]
        public void TestmodeSpacingSetIsSeenAsRequested()
        {
            byte u8Spacing, u8Requested;
            coLib_m = StandInMasterTests.Open("wireless-v113");
            // Spacing 4 is requested on track 2. The readback reports the requested value apart
            // from the spacing in effect, which must differ from it.
            Assert.Equal(IOL_EErrorType.IOL_NO_ERROR, coLib_m.TestmodeSetSpacing(2, 4));

            Assert.Equal(IOL_EErrorType.IOL_NO_ERROR, coLib_m.TestmodeGetSpacing(2, out u8Spacing, out u8Requested));
            Assert.Equal(4, u8Requested);
            Assert.NotEqual(4, u8Spacing);
        }

        [Fact]
        public void WMasterConfigurationIsReadBack()
        {
            ArgBlock coRead;
            coLib_m = StandInMasterTests.Open("wireless");
            ArgBlockWMasterConfigV113 coConfig = new ArgBlockWMasterConfigV113 { u8WMasterID = 7, u8PairingTimeout = 30, u8ServiceTrackN = 2, u8ServiceTrackMode = 1, au8TrackNTxPower = new byte[] { 20, 25 } };

            Assert.Equal(IOL_EErrorType.IOL_NO_ERROR, coLib_m.WMasterConfiguration(coConfig));
            Assert.Equal(IOL_EErrorType.IOL_NO_ERROR, coLib_m.ReadbackWMasterConfiguration(out coRead));
            // The whole serialized block must match, so every field set here, including both track
            // TX powers, must be read back.
            Assert.Equal(coConfig.GetByteArray(), Assert.IsType<ArgBlockWMasterConfigV113>(coRead).GetByteArray());
        }
    }
}
