using System;
using System.Linq;
using System.Windows.Forms;
using IOLW_Master_GUI;
using Xunit;

namespace IOLMasterTool.Tests
{
    // MainForm as the user starts it: IP typed, Connect clicked, against the stand-in master of a kind.
    public static class MainFormHarness
    {
        // Shows MainForm and connects to 127.0.0.1; answers the SMI version question with coSmiAnswer_p if given.
        public static MainForm Connect(string coKind_p, string coSmiAnswer_p = null)
        {
            Environment.SetEnvironmentVariable("IOLINKSMI_MASTER", coKind_p);
            MainForm coForm = new MainForm();
            coForm.Show();
            Application.DoEvents();
            Find<ComboBox>(coForm, "IP_comboBox").Text = "127.0.0.1";
            if (coSmiAnswer_p != null)
            {
                DialogAnswer.Next(coSmiAnswer_p);
            }
            Find<Button>(coForm, "connect_button").PerformClick();
            Application.DoEvents();
            return coForm;
        }

        public static T Find<T>(Control coParent_p, string coName_p) where T : Control
        {
            return (T)coParent_p.Controls.Find(coName_p, true).First();
        }

        public static string Log(MainForm coForm_p)
        {
            return Find<RichTextBox>(coForm_p, "log_richTextBox").Text;
        }

        public static string[] Tabs(MainForm coForm_p)
        {
            return Find<TabControl>(coForm_p, "TabControl_Main").TabPages.Cast<TabPage>().Select(t => t.Text).ToArray();
        }
    }

    [Collection("GUI")]
    public class MainFormTests
    {
        [Theory]
        [InlineData("wired", null, "General|Std Port Config|Process Data|On Request Data|ISDU Request Data|Events")]
        [InlineData("safety", null, "General|Std Port Config|Process Data|FS Process Data|On Request Data|ISDU Request Data|Events")]
        [InlineData("wireless", "Yes", "General|W-Master Config and Scan|Wireless Port Config V113|Diagnosis V113|Process Data|On Request Data|ISDU Request Data|Events|Device Reset Testing|AHT Test")]
        [InlineData("wireless", "No", "General|Wireless Port Config|Track Config|Diagnosis|TIS Test|Process Data|On Request Data|ISDU Request Data|Events|Device Reset Testing|AHT Test")]
        public void ConnectShowsTheTabsOfTheMasterKind(string coKind_p, string coSmiAnswer_p, string coTabs_p)
        {
            using (MainForm coForm = MainFormHarness.Connect(coKind_p, coSmiAnswer_p))
            {
                Assert.Contains("MaxNumOfPorts:", MainFormHarness.Log(coForm));
                Assert.Equal(coTabs_p, string.Join("|", MainFormHarness.Tabs(coForm)));
            }
        }
    }
}
