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
        // the view on MainForm's tab page strTab_p
        internal static Control View(MainForm coForm_p, string strTab_p)
        {
            return MainFormHarness.Find<TabControl>(coForm_p, "TabControl_Main").TabPages.Cast<TabPage>().First(t => t.Text == strTab_p).Controls[0];
        }

        // selects the tab page that holds the button, as the user does, and presses the button
        internal static void Press(Control coParent_p, string strButton_p)
        {
            Button coButton = MainFormHarness.Find<Button>(coParent_p, strButton_p);
            for (Control coPage = coButton; coPage != null; coPage = coPage.Parent)
            {
                if (coPage is TabPage)
                {
                    ((TabControl)coPage.Parent).SelectedTab = (TabPage)coPage;
                }
            }
            coButton.PerformClick();
            Application.DoEvents();
        }

        private static NumericUpDown Number(Control coParent_p, string strName_p)
        {
            return MainFormHarness.Find<NumericUpDown>(coParent_p, strName_p);
        }

        // exports to a CSV file, runs coChange_p, imports the file; returns the file's text
        private static string ExportThenImport(MainForm coForm_p, Action coChange_p)
        {
            string strFile = Path.Combine(Path.GetTempPath(), "IOLMasterTool-export.csv");
            DialogAnswer.Next("Save", strFile);
            Press(coForm_p, "buttonExportMaster");
            coChange_p();
            DialogAnswer.Next("Open", strFile);
            Press(coForm_p, "buttonImportMaster");
            string strCsv = File.ReadAllText(strFile).Replace("\r", "");
            File.Delete(strFile);
            Assert.EndsWith("Import of Master successful.\n", MainFormHarness.Log(coForm_p));
            return strCsv;
        }

        [Fact]
        public void EthernetDisconnectLeavesTheGeneralTabOnly()
        {
            using (MainForm coForm = MainFormHarness.Connect("wired"))
            {
                Press(coForm, "button1");

                Assert.EndsWith("Device disconnected.\n", MainFormHarness.Log(coForm));
                Assert.Equal(new[] { "General" }, MainFormHarness.Tabs(coForm));
                Press(coForm, "connect_button");
                Assert.Contains("Std Port Config", MainFormHarness.Tabs(coForm));
                coForm.Close();
            }
        }

        [Fact]
        public void SerialScanListsTheMasterThatConnectOpens()
        {
            Environment.SetEnvironmentVariable("IOLINKSMI_MASTER", "safety");
            using (MainForm coForm = new MainForm())
            {
                coForm.Show();
                Press(coForm, "ScanForMaster_button");
                Assert.NotEmpty(MainFormHarness.Find<ComboBox>(coForm, "comboBoxSerialList").Text);

                Press(coForm, "buttonConnectSerial");
                Assert.Contains("FS Process Data", MainFormHarness.Tabs(coForm));
                Press(coForm, "buttonDisconnect");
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
                Press(coForm, "SetMasterConfig_button");
                Assert.EndsWith("Done.\n", MainFormHarness.Log(coForm));
                Number(coForm, "MasterID_numericUpDown").Value = 1;
                Number(coForm, "numericUpDownPairTimeout").Value = 5;

                Press(coForm, "GetMasterConfig_button");

                Assert.Equal(7, Number(coForm, "MasterID_numericUpDown").Value);
                Assert.Equal(300, Number(coForm, "numericUpDownPairTimeout").Value);
                Assert.Contains("0x 40 00 00 00 00 00 00 00 00 02 \n   AHT Enabled:       True\n", MainFormHarness.Log(coForm));
            }
        }

        [Fact]
        public void WiredPortConfigExportedIsImportedBack()
        {
            using (MainForm coForm = MainFormHarness.Connect("wired"))
            {
                Control coView = View(coForm, "Std Port Config");
                Number(coView, "PortNumber_numericUpDown").Value = 2;
                Number(coView, "VendorID_numericUpDown").Value = 0x01A0;
                Number(coView, "DeviceID_numericUpDown").Value = 0x123456;
                Press(coView, "SetPortConfig_button");

                string strCsv = ExportThenImport(coForm, () =>
                {
                    Number(coView, "DeviceID_numericUpDown").Value = 0;
                    Press(coView, "SetPortConfig_button");
                });

                Assert.Contains("\n02;80;00;01;00;00;00;01;A0;00;12;34;56;\n", strCsv);
                Press(coView, "GetPortConfig_button");
                Assert.Equal(0x123456, Number(coView, "DeviceID_numericUpDown").Value);
            }
        }

        [Fact]
        public void WirelessMasterAndPortConfigExportedAreImportedBack()
        {
            using (MainForm coForm = MainFormHarness.Connect("wireless-v113"))
            {
                Control coMaster = View(coForm, "W-Master Config and Scan"), coPort = View(coForm, "Wireless Port Config V113");
                Number(coPort, "SlotNumber_numericUpDown").Value = 3;
                MainFormHarness.Find<TextBox>(coPort, "UniqueID_textBox").Text = "00 00 00 00 00 00 00 00 00";
                Press(coPort, "SetPortConfig_button");

                ExportThenImport(coForm, () =>
                {
                    Number(coPort, "SlotNumber_numericUpDown").Value = 0;
                    Press(coPort, "SetPortConfig_button");
                    Number(coMaster, "MasterID_numericUpDown").Value = 9;
                    Press(coMaster, "SetMasterConfig_button");
                });

                Assert.Equal(1, Number(coMaster, "MasterID_numericUpDown").Value);
                Press(coPort, "GetPortConfig_button");
                Assert.Equal(3, Number(coPort, "SlotNumber_numericUpDown").Value);
            }
        }
    }
}
