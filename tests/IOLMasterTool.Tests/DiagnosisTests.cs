/*
 * Drives the diagnosis tabs of a connected wireless master through MainFormHarness, pressing
 * buttons and reading the status box, list views and log to check what each action reports. Each
 * test first calls Open; where devices are needed it pairs them with Pair through the view's
 * SMILib and then runs Simulate, which starts a simulation, pumps messages, refreshes and stops
 * it. The class joins the GUI collection so it never runs alongside other display tests. Each test
 * instance gets its own temp directory for CSV logs, which Dispose deletes after closing the form
 * and restoring the working directory.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using IOLM_SMI;
using IOLW_Master_GUI;
using Xunit;

namespace IOLMasterTool.Tests
{
    // The Diagnosis, Diagnosis V113 and AHT Test tabs of a wireless master, with the next device paired by button on port 1 (track 1), and on port 9 (track 2).
    [Collection("GUI")]
    public class DiagnosisTests : IDisposable
    {
        /// <summary>
        /// Set by Open and null until then, hence the null check in Dispose.
        /// </summary>
        private MainForm coForm_m;
        /// <summary>
        /// The tab control returned by View; every Find looks controls up beneath it, so Open must
        /// run before any other helper.
        /// </summary>
        private Control coView_m;
        /// <summary>
        /// Captured at construction so Dispose can undo the working directory change made by
        /// SimulationWritesItsCsv.
        /// </summary>
        private readonly string coCwd_m = Directory.GetCurrentDirectory();
        /// <summary>
        /// A new GUID per test instance keeps the CSV files of separate tests apart; only the CSV
        /// test creates the directory.
        /// </summary>
        private readonly string coDir_m = Path.Combine(Path.GetTempPath(), "diag" + Guid.NewGuid().ToString("N"));

        public void Dispose()
        {
            coForm_m?.Dispose();
            // Restored before the delete so the temp directory is no longer the current one when
            // it is removed.
            Directory.SetCurrentDirectory(coCwd_m);
            if (Directory.Exists(coDir_m))
            {
                Directory.Delete(coDir_m, true);
            }
        }

        // connects to the kind of master and shows the tab (the Events tab once before, so that port events reach its list
        // on the UI thread under Mono)
        private void Open(string coKind_p, string coTab_p)
        {
            coForm_m = MainFormHarness.Connect(coKind_p);
            MainFormHarness.View(coForm_m, "Events");
            coView_m = MainFormHarness.View(coForm_m, coTab_p);
        }

        // pairs the next device by button on port iPort_p (1 unless given), on its track
        private void Pair(string coKind_p, int iPort_p = 1)
        {
            // Reflection reads the view's own coLib_m, so pairing goes through the same library
            // instance the tab uses.
            SMILib coLib = (SMILib)coView_m.GetType().GetField("coLib_m").GetValue(coView_m);
            ArgBlock coPairing = new ArgBlockWPairing { u8PairingCommand = IOLM_SMI_EPairCmd.IOLM_SMI_ePair_Challenge };
            if (coKind_p == "wireless-v11")
            {
                // Track is (port + 7) / 8 in integer division: ports 1 to 8 give track 1 and port
                // 9 gives track 2. V1.1 needs the older port mode enum and PortPairing, while
                // V1.1.3 needs the V113 config block and WPortPairing.
                coLib.PortConfiguration(iPort_p, new ArgBlockWPortConfigList { ePortMode = IOLM_SMI_EPortModeOld.IOLM_SMI_ePortModeOld_CYCLIC, u8Track = (byte)((iPort_p + 7) / 8) });
                coLib.PortPairing(iPort_p, ref coPairing);
            }
            else
            {
                coLib.PortConfiguration(iPort_p, new ArgBlockWPortConfigListV113 { ePortMode = IOLM_SMI_EPortMode.IOLM_SMI_ePortMode_CYCLIC, u8Track = (byte)((iPort_p + 7) / 8) });
                coLib.WPortPairing(iPort_p, ref coPairing);
            }
        }

        private T Find<T>(string coName_p) where T : Control
        {
            return MainFormHarness.Find<T>(coView_m, coName_p);
        }

        private string Click(string coButton_p)
        {
            // The status is read right after the click, so this suits only buttons whose handler
            // sets it before returning; later statuses go through WaitStatus.
            Find<Button>(coButton_p).PerformClick();
            return Find<TextBox>("textBoxStatus").Text;
        }

        private void WaitStatus(string coStatus_p)
        {
            MainFormHarness.Wait(() => Find<TextBox>("textBoxStatus").Text == coStatus_p);
            // Asserting after the wait makes a status that never arrives fail with the text
            // actually shown.
            Assert.Equal(coStatus_p, Find<TextBox>("textBoxStatus").Text);
        }

        // starts the simulation, lets it send a while, refreshes by hand and stops; returns the device rows of the refresh
        private string[][] Simulate(Action coBeforeRefresh_p = null)
        {
            Click("buttonStartSim");
            WaitStatus("Simulation started");
            // Twenty rounds of 10 ms, about 200 ms, with DoEvents running timer ticks and invokes
            // on this thread so the simulation can send before the refresh.
            for (int i = 0; i < 20; i++)
            {
                Application.DoEvents();
                Thread.Sleep(10);
            }
            // Runs while the simulation is still on, before the refresh and the stop, so actions
            // taken here fall within the run.
            coBeforeRefresh_p?.Invoke();
            Click("buttonRefresh");
            ListView coList = Find<ListView>("listViewDevice");
            // Each device row becomes the texts of its subitems, including the first column.
            string[][] acoRows = coList.Items.Cast<ListViewItem>().Select(i => i.SubItems.Cast<ListViewItem.ListViewSubItem>().Select(s => s.Text).ToArray()).ToArray();
            Assert.Equal(80, Find<ListView>("listViewChannel").Items.Count);
            Click("buttonStopSim");
            WaitStatus("Simulation stopped");
            return acoRows;
        }

        [Theory]
        [InlineData("wireless-v11", "Diagnosis")]
        [InlineData("wireless-v113", "Diagnosis V113")]
        public void ManualRefreshListsThePairedDevice(string coKind_p, string coTab_p)
        {
            bool boV11 = coKind_p == "wireless-v11";
            Open(coKind_p, coTab_p);
            Pair(coKind_p);
            if (!boV11)
            {
                Pair(coKind_p, 9);   // V1.1.3: a device on track 2 too
            }
            string[][] acoRows = Simulate();
            // V1.1 pairs only port 1; V1.1.3 also pairs port 9, so it expects two rows.
            Assert.Equal(boV11 ? 1 : 2, acoRows.Length);
            for (int i = 0; i < acoRows.Length; i++)
            {
                // Row i is the device on port 8i + 1 and track i + 1: row 0 is port 1 on track 1,
                // and row 1 is port 9 on track 2.
                Assert.Equal(new[] { (8 * i + 1).ToString(), (i + 1).ToString(), "0", "0" }, acoRows[i].Take(4));   // port, track, slot, max. retry
                Assert.Equal("OK", acoRows[i].Last());
                Assert.DoesNotContain("Unknown", acoRows[i]);
                // Column i + 1 of the first channel row belongs to device i and must hold a value
                // after the run.
                Assert.NotEqual("-", Find<ListView>("listViewChannel").Items[0].SubItems[i + 1].Text);
            }
        }

        // V1.1.3: comments by button and by the Enter key end the row
        [Theory]
        [InlineData("wireless-v11", "Diagnosis", 0)]
        [InlineData("wireless-v11", "Diagnosis", 1)]
        [InlineData("wireless-v113", "Diagnosis V113", 0)]
        [InlineData("wireless-v113", "Diagnosis V113", 1)]
        public void SimulationWritesItsCsv(string coKind_p, string coTab_p, int iService_p)
        {
            bool boV11 = coKind_p == "wireless-v11";
            Open(coKind_p, coTab_p);
            Pair(coKind_p);
            Directory.CreateDirectory(coDir_m);
            // The log file is looked up in coDir_m after that directory is made current, and
            // Dispose restores the previous directory.
            Directory.SetCurrentDirectory(coDir_m);
            Find<CheckBox>("LogFile_checkBox").Checked = true;
            // iService_p selects the first or second PD out service, so each master kind is run
            // with both.
            Find<ComboBox>("pdoutServiceSelection").SelectedIndex = iService_p;
            string[] acoRow = Simulate(() =>
            {
                if (!boV11)
                {
                    Find<TextBox>("textBoxLogComment").Text = "first";
                    Find<Button>("buttonAddComment").PerformClick();
                    Find<TextBox>("textBoxLogComment").Text = "second";
                    // OnKeyDown is protected, so reflection raises a Return key press on the text
                    // box as typing Enter would.
                    typeof(Control).GetMethod("OnKeyDown", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(Find<TextBox>("textBoxLogComment"), new object[] { new KeyEventArgs(Keys.Return) });
                }
            }).Single();
            Assert.Equal("OK", acoRow.Last());
            string[] acoLines = File.ReadAllLines(Directory.GetFiles(coDir_m, "*_SimulationLog.csv").Single());
            Assert.StartsWith("Time;Log Row;Port;Errors;PEP;LQI_M;", acoLines[0]);
            // Only the header and one data row are expected.
            Assert.Equal(2, acoLines.Length);
            // The data row has log row 1 and port 1, then 11 columns copied from the device row
            // after skipping its first 4 (V1.1) or 5 (V1.1.3); V1.1.3 ends with the button and
            // Enter comments and two empty fields.
            Assert.Contains(";1;1;" + string.Join(";", acoRow.Skip(boV11 ? 4 : 5).Take(11)) + (boV11 ? ";" : ";first;second;;"), acoLines[1]);
        }

        [Theory]
        [InlineData("wireless-v11", "Diagnosis")]
        [InlineData("wireless-v113", "Diagnosis V113")]
        public void TestModeButtons(string coKind_p, string coTab_p)
        {
            Open(coKind_p, coTab_p);
            Assert.Equal("Continuous RX test mode is active", Click("testRX_btn"));
            Assert.Equal("Single frequency mode is active", Click("singleFreq_btn"));
            Find<NumericUpDown>("AntennaGain_NumericUpDown").Value = -3;
            Assert.Equal(" Set Antenna gain ", Click("setGain_btn"));
            Assert.Equal("Continuous TX test mode is active", Click("testTX_btn"));
            Assert.Equal("Track 1 Temperature is 42°C.", Click("button_ReadTemp"));   // warmer while it sends
            Assert.Equal("Reset Master", Click("reset_btn"));
            // After the reset the same button reports 32°C instead of the 42°C read in TX mode.
            Assert.Equal("Track 1 Temperature is 32°C.", Click("button_ReadTemp"));
        }

        [Fact]
        public void SpacingWrittenIsReadAsRequested()
        {
            Open("wireless-v113", "Diagnosis V113");
            Find<NumericUpDown>("numericUpDownSpacing").Value = 5;
            Assert.Equal("All Tracks were set to new spacing.", Click("buttonWriteSpacing"));
            Assert.Equal("Spacing read for 2 Tracks.", Click("buttonReadSpacing"));
            // The log line for track 2 shows the 5 MHz just written as requested, while the
            // spacing in use stays at 1 MHz.
            Assert.Contains("Spacing of Track 2: 1 MHz (used) and 5 MHz (requested). Set Master Config", MainFormHarness.Log(coForm_m));
        }

        [Fact]
        public void AhtTestIsTriggered()
        {
            Open("wireless-v11", "AHT Test");
            Find<Button>("buttonTriggerAHTTest").PerformClick();
            // The trigger's outcome is checked only as the last log line.
            Assert.EndsWith("AHT test triggered.\n", MainFormHarness.Log(coForm_m));
        }
    }
}
