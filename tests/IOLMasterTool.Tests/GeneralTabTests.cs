/*
 * Tests General-tab actions of MainForm: Ethernet disconnect and reconnect, serial scan and
 * connect, setting and getting the wireless master configuration, and CSV export and import. The
 * export tests share ExportThenImport. It writes the CSV, lets the caller overwrite settings on
 * the master, then imports the file and returns its text, so a passing check proves the import
 * restored what the change overwrote. Find searches every tab recursively, while Press first
 * selects the tab holding the button.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using IOLW_Master_GUI;
using Xunit;

namespace IOLMasterTool.Tests
{
    /// <summary>The General tab of MainForm against the stand-in master</summary>
    [Collection("GUI")]
    public class GeneralTabTests
    {
        private static NumericUpDown Number(Control coParent_p, string strName_p)
        {
            return MainFormHarness.Find<NumericUpDown>(coParent_p, strName_p);
        }

        // exports to a CSV file, runs coChange_p, imports the file; returns the file's text
        private static string ExportThenImport(MainForm coForm_p, Action coChange_p)
        {
            // The name is fixed; GUI tests run one at a time, so reuse does not collide, and the
            // file is deleted once it has been read.
            string strFile = Path.Combine(Path.GetTempPath(), "IOLMasterTool-export.csv");
            // Queued before the press so the save dialog opened by the export receives the path;
            // the open dialog below works the same way.
            DialogAnswer.Next("Save", strFile);
            MainFormHarness.Press(coForm_p, "buttonExportMaster");
            coChange_p();
            DialogAnswer.Next("Open", strFile);
            MainFormHarness.Press(coForm_p, "buttonImportMaster");
            // Carriage returns are stripped so callers can match lines with \n alone.
            string strCsv = File.ReadAllText(strFile).Replace("\r", "");
            File.Delete(strFile);
            // EndsWith requires the success line to be the last thing logged.
            Assert.EndsWith("Import of Master successful.\n", MainFormHarness.Log(coForm_p));
            return strCsv;
        }

        [Fact]
        public void EthernetDisconnectLeavesTheGeneralTabOnly()
        {
            using (MainForm coForm = MainFormHarness.Connect("wired"))
            {
                // button1 disconnects: the log ends with the disconnect line and only the General
                // tab remains.
                MainFormHarness.Press(coForm, "button1");

                Assert.EndsWith("Device disconnected.\n", MainFormHarness.Log(coForm));
                Assert.Equal(new[] { "General" }, MainFormHarness.Tabs(coForm));
                MainFormHarness.Press(coForm, "connect_button");
                Assert.Contains("Std Port Config", MainFormHarness.Tabs(coForm));
                coForm.Close();
            }
        }

        [Fact]
        public void SerialScanListsTheMasterThatConnectOpens()
        {
            // Set by hand before the form is created, as Connect does, because this test connects
            // through the serial list rather than by IP.
            Environment.SetEnvironmentVariable("IOLINKSMI_MASTER", "safety");
            using (MainForm coForm = new MainForm())
            {
                coForm.Show();
                MainFormHarness.Press(coForm, "ScanForMaster_button");
                Assert.NotEmpty(MainFormHarness.Find<ComboBox>(coForm, "comboBoxSerialList").Text);

                MainFormHarness.Press(coForm, "buttonConnectSerial");
                // FS Process Data is in the tab set only for the safety kind, so this shows the
                // serial connect opened that master.
                Assert.Contains("FS Process Data", MainFormHarness.Tabs(coForm));
                MainFormHarness.Press(coForm, "buttonDisconnect");
                Assert.Equal(new[] { "General" }, MainFormHarness.Tabs(coForm));
            }
        }

        [Fact]
        public void WMasterConfigSetIsGotBack()
        {
            using (MainForm coForm = MainFormHarness.Connect("wireless", "No"))
            {
                Number(coForm, "MasterID_numericUpDown").Value = 7;
                MainFormHarness.Find<TextBox>(coForm, "BlockList_textBox").Text = "40 00 00 00 00 00 00 00 00 02";
                MainFormHarness.Find<CheckBox>(coForm, "AhtEnabled_checkBox").Checked = true;
                Number(coForm, "numericUpDownPairTimeout").Value = 300;
                MainFormHarness.Press(coForm, "SetMasterConfig_button");
                Assert.EndsWith("Done.\n", MainFormHarness.Log(coForm));
                // Overwritten after the set, so only a working Get can bring back 7 and 300.
                Number(coForm, "MasterID_numericUpDown").Value = 1;
                Number(coForm, "numericUpDownPairTimeout").Value = 5;

                MainFormHarness.Press(coForm, "GetMasterConfig_button");

                Assert.Equal(7, Number(coForm, "MasterID_numericUpDown").Value);
                Assert.Equal(300, Number(coForm, "numericUpDownPairTimeout").Value);
                // The log echoes the block list with a 0x prefix and a trailing space, followed by
                // the AHT line.
                Assert.Contains("0x 40 00 00 00 00 00 00 00 00 02 \n   AHT Enabled:       True\n", MainFormHarness.Log(coForm));
            }
        }

        [Fact]
        public void WiredPortConfigExportedIsImportedBack()
        {
            using (MainForm coForm = MainFormHarness.Connect("wired"))
            {
                Control coView = MainFormHarness.View(coForm, "Std Port Config");
                Number(coView, "PortNumber_numericUpDown").Value = 2;
                Number(coView, "VendorID_numericUpDown").Value = 0x01A0;
                Number(coView, "DeviceID_numericUpDown").Value = 0x123456;
                MainFormHarness.Press(coView, "SetPortConfig_button");

                // The change sends device ID 0, so the 0x123456 checked below can come only from
                // the import.
                string strCsv = ExportThenImport(coForm, () =>
                {
                    Number(coView, "DeviceID_numericUpDown").Value = 0;
                    MainFormHarness.Press(coView, "SetPortConfig_button");
                });

                // Port 2 leads the line; vendor 0x01A0 appears as 01;A0 and device 0x123456 as
                // 00;12;34;56, high byte first.
                Assert.Contains("\n02;80;00;01;00;00;00;01;A0;00;12;34;56;\n", strCsv);
                MainFormHarness.Press(coView, "GetPortConfig_button");
                Assert.Equal(0x123456, Number(coView, "DeviceID_numericUpDown").Value);
            }
        }

        [Fact]
        public void WirelessMasterAndPortConfigExportedAreImportedBack()
        {
            using (MainForm coForm = MainFormHarness.Connect("wireless-v113"))
            {
                Control coMaster = MainFormHarness.View(coForm, "W-Master Config and Scan"), coPort = MainFormHarness.View(coForm, "Wireless Port Config V113");
                Number(coPort, "SlotNumber_numericUpDown").Value = 3;
                MainFormHarness.Find<TextBox>(coPort, "UniqueID_textBox").Text = "00 00 00 00 00 00 00 00 00";
                MainFormHarness.Press(coPort, "SetPortConfig_button");

                ExportThenImport(coForm, () =>
                {
                    Number(coPort, "SlotNumber_numericUpDown").Value = 0;
                    MainFormHarness.Press(coPort, "SetPortConfig_button");
                    Number(coMaster, "MasterID_numericUpDown").Value = 9;
                    MainFormHarness.Press(coMaster, "SetMasterConfig_button");
                });

                // Checked without pressing Get: the import itself puts the exported master ID 1
                // back into the control, replacing the 9 set during the change.
                Assert.Equal(1, Number(coMaster, "MasterID_numericUpDown").Value);
                MainFormHarness.Press(coPort, "GetPortConfig_button");
                Assert.Equal(3, Number(coPort, "SlotNumber_numericUpDown").Value);
            }
        }
    }
}
