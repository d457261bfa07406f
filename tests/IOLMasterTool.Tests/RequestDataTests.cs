/*
 * Runs the On Request Data tab of MainForm against a connected wired master. It covers single
 * reads and writes by index, the linked string and hex input boxes, and the batch that replays a
 * .prm file from DevParam and writes the values it reads back into that file. ConnectPort1 runs
 * first in each test and sets port 1 to IOL_Auto before the tab is used. Click sets the index box
 * before pressing a button, and LoadPrm wraps a whole batch run around a temporary file.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using IOLW_Master_GUI;
using Xunit;

namespace IOLMasterTool.Tests
{
    // On Request Data tab of a wired master: read, write, the DevParam/*.prm batch.
    [Collection("GUI")]
    public class RequestDataTests
    {
        // Connects a wired master, sets port 1 to IOL_Auto on the Std Port Config tab, shows the tab coTab_p.
        public static MainForm ConnectPort1(string coTab_p)
        {
            // The port mode is applied with SetPortConfig_button before the tab switch, so reads
            // and writes on port 1 find the port configured.
            MainForm coForm = MainFormHarness.Connect("wired");
            Control coView = MainFormHarness.View(coForm, "Std Port Config");
            MainFormHarness.Find<ComboBox>(coView, "PortMode_comboBox").SelectedItem = "IOL_Auto";
            MainFormHarness.Press(coView, "SetPortConfig_button");
            MainFormHarness.View(coForm, coTab_p);
            return coForm;
        }

        private static void Click(MainForm coForm_p, string coButton_p, decimal dIndex_p)
        {
            // The index is written before the click so the button handler reads the new value.
            MainFormHarness.Find<NumericUpDown>(coForm_p, "OrdIndex_numericUpDown").Value = dIndex_p;
            MainFormHarness.Find<Button>(coForm_p, coButton_p).PerformClick();
        }

        [Fact]
        public void ReadShowsStringAndHex()
        {
            using (MainForm coForm = ConnectPort1("On Request Data"))
            {
                Click(coForm, "OrdRead_button", 18);

                Assert.EndsWith("Read OK\n", MainFormHarness.Log(coForm));
                Assert.Equal("SIM-IOL-1", MainFormHarness.Find<RichTextBox>(coForm, "OrdReadStr_richTextBox").Text);
                // Each byte is written with a leading space, and after the eighth byte the gap
                // widens, as between 2D and 31.
                Assert.Equal(" 53 49 4D 2D 49 4F 4C 2D   31", MainFormHarness.Find<RichTextBox>(coForm, "OrdReadHex_richTextBox").Text);
            }
        }

        [Fact]
        public void WriteStringOrHexThenReadBack()
        {
            using (MainForm coForm = ConnectPort1("On Request Data"))
            {
                RichTextBox coStr = MainFormHarness.Find<RichTextBox>(coForm, "OrdWriteStr_richTextBox");
                RichTextBox coHex = MainFormHarness.Find<RichTextBox>(coForm, "OrdWriteHex_richTextBox");
                coHex.Text = "41 42";
                Assert.Equal("AB", coStr.Text);
                coStr.Text = "line 7";
                Assert.Equal(" 6C 69 6E 65 20 37", coHex.Text);
                Click(coForm, "OrdWrite_button", 24);
                Click(coForm, "OrdRead_button", 24);

                Assert.Contains("Write OK\nRead OK\n", MainFormHarness.Log(coForm));
                Assert.Equal("line 7", MainFormHarness.Find<RichTextBox>(coForm, "OrdReadStr_richTextBox").Text);
                foreach (string coNoByte in new[] { "4G", "100" })      // the box and the Write button each say so, nothing is written
                {
                    // "4G" holds a non-hex digit and "100" has three digits, so neither parses as
                    // hex bytes.
                    coHex.Text = coNoByte;
                    Click(coForm, "OrdWrite_button", 24);
                    // EndsWith on the doubled message shows that no write result was logged after
                    // it.
                    Assert.EndsWith("Text is not in HEX - Format...\nText is not in HEX - Format...\n", MainFormHarness.Log(coForm));
                }
            }
        }

        // presses "Load from file" with DevParam/t.prm holding acoLines_p; returns the log and the file's lines afterwards
        private static (string, string[]) LoadPrm(params string[] acoLines_p)
        {
            // The file is named t.prm in DevParam under the test output directory, where the Load
            // from file button looks.
            string coDir = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "DevParam"), coFile = Path.Combine(coDir, "t.prm");
            Directory.CreateDirectory(coDir);
            try
            {
                File.WriteAllLines(coFile, acoLines_p);
                using (MainForm coForm = ConnectPort1("On Request Data"))
                {
                    MainFormHarness.Find<Button>(coForm, "loadFile").PerformClick();
                    // The tuple is built before the form is disposed and before finally removes
                    // the folder.
                    return (MainFormHarness.Log(coForm), File.ReadAllLines(coFile));
                }
            }
            finally
            {
                // Deletes DevParam with everything in it, whether the test returned or threw.
                Directory.Delete(coDir, true);
            }
        }

        [Fact]
        public void LoadFromFileRunsPrmFilesAndWritesTheValuesRead()
        {
            (string coLog, string[] acoLines) = LoadPrm("Device;Port;1", "W;25;0;int;-2;", "D;1", "R;25;0;int;0;", "R;19;0;hex;0;");

            // The write line runs before the reads, so the read of index 25 returns -2. Each R
            // line's value field is then replaced by what was read, in that line's format, while
            // the Device, W and D lines stay as given.
            Assert.Contains("Write to port 1 on Index: 25 and SubIndex: 0 OK\nRead from port 1", coLog);
            Assert.Equal(new[] { "Device;Port;1", "W;25;0;int;-2;", "D;1", "R;25;0;int;-2;", "R;19;0;hex; 30 31 30 30 30 31;" }, acoLines);
        }

        [Fact]
        public void LoadFromFilePassesBlankLinesAndFillsAReadLineWithoutValue()
        {
            // The empty line stays empty in place, and "R;25;0;int;" without a value gains "-2;"
            // from the write before it.
            Assert.Equal(new[] { "Device;Port;1", "W;25;0;int;-2;", "", "R;25;0;int;-2;" }, LoadPrm("Device;Port;1", "W;25;0;int;-2;", "", "R;25;0;int;").Item2);
        }
    }
}
