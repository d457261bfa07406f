/*
 * Runs RevChamber against a Python script from stubs/serial that is given a temp-folder path as
 * its port and prints what it receives. The test walks up to the folder holding stubs and starts
 * the script. It waits for the script's first output line, then calls Init, chamberStart and
 * ResetChamberPosition before stepping. In finally it kills the script so its output can be read
 * and checked.
 */
using System;
using System.Collections.Concurrent;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using IOLW_Master_GUI;
using Xunit;

namespace IOLMasterTool.Tests
{
    public class RevChamberTests
    {
        [Fact]
        public void InitFindsTheChamberAndTheFirstV2StepsSwitchAntennasAndMoveTheStirrers()
        {
            string strRoot = AppDomain.CurrentDomain.BaseDirectory;
            // Walks up from the output directory until a folder contains stubs; the script path
            // and working directory are relative to that folder.
            while (!Directory.Exists(Path.Combine(strRoot, "stubs")))
            {
                strRoot = Path.GetDirectoryName(strRoot);
            }
            // The process ID keeps the port path distinct for each test process.
            string strPort = Path.Combine(Path.GetTempPath(), "ttyUSB-chamber-" + Process.GetCurrentProcess().Id);
            ProcessStartInfo coInfo = new ProcessStartInfo("python3", "stubs/serial/revchamber.py " + strPort)
            {
                WorkingDirectory = strRoot, UseShellExecute = false, RedirectStandardOutput = true
            };
            Process coStandIn = Process.Start(coInfo);
            string[] astrLog;
            try
            {
                // Blocks until the script prints its first line, so Init does not open the port
                // before then.
                coStandIn.StandardOutput.ReadLine();
                BlockingCollection<ControlSteps> coSteps = new BlockingCollection<ControlSteps>();
                RevChamber coChamber = new RevChamber();
                coChamber.vClearCommandFaultNumber();
                coChamber.setDefaultSettings();
                coChamber.SequenzNumber = Sequence.SEQ_150_STEPS;

                Assert.True(coChamber.Init(strPort));
                // Subscribed after Init but before chamberStart, so GO_HOME is caught. Events are
                // queued and taken with TryTake, which waits at most 30 s each.
                coChamber.stepState += coSteps.Add;
                coChamber.chamberStart(SequenceVersion.V2);
                coChamber.ResetChamberPosition();
                ControlSteps eStep;
                Assert.True(coSteps.TryTake(out eStep, 30000) && eStep == ControlSteps.GO_HOME);
                foreach (ControlSteps eExpected in new[] { ControlSteps.SET_ANTENNE_1, ControlSteps.SET_ANTENNE_2, ControlSteps.SET_ANTENNE_3, ControlSteps.SET_WALL_STEER })
                {
                    // Step is polled every 10 ms until it returns true, and then the next expected
                    // event must follow.
                    while (!coChamber.Step())
                    {
                        Thread.Sleep(10);
                    }
                    Assert.True(coSteps.TryTake(out eStep, 30000) && eStep == eExpected);
                }
                coChamber.Shutdown();
                Assert.Equal(0, coChamber.s32GetCommandFaultNumber());
            }
            finally
            {
                coStandIn.Kill();
                // The output left after Kill is read to its end and split into lines for the
                // checks below.
                astrLog = coStandIn.StandardOutput.ReadToEnd().Split('\n');
                File.Delete(strPort);
            }
            // the stand-in's record: antenna 1, 2, 3, then antenna 1 with one step of both stirrers (176000/5, 190000/5)
            Assert.Equal(new[] { "ant=1", "ant=2", "ant=3", "ant=1" }, astrLog.Where(s => s.StartsWith("S0R1,")).Select(s => s.Split(' ').Last()));
            Assert.Equal(new[] { "X0M35200", "Y0M38000" }, astrLog.Where(s => s.Contains("0M")).Select(s => s.Split(' ')[0]));
            Assert.EndsWith("X=35200 Y=38000 Z=0 ant=1", astrLog.Last(s => s != ""));
        }
    }
}
