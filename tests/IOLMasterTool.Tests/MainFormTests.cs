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
            // The variable is set before MainForm is constructed and stays set for the whole
            // process, so each Connect must set it again.
            Environment.SetEnvironmentVariable("IOLINKSMI_MASTER", coKind_p);
            MainForm coForm = new MainForm();
            coForm.Show();
            // Lets the Load and Shown handlers run before the controls are used.
            Application.DoEvents();
            Find<ComboBox>(coForm, "IP_comboBox").Text = "127.0.0.1";
            if (coSmiAnswer_p != null)
            {
                // Queued before the click because the question is asked while connecting.
                DialogAnswer.Next(coSmiAnswer_p);
            }
            Find<Button>(coForm, "connect_button").PerformClick();
            Application.DoEvents();
            return coForm;
        }

        public static T Find<T>(Control coParent_p, string coName_p) where T : Control
        {
            // The search is recursive. First throws when no control has the name, and the cast
            // throws when the control is of another type.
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

        // selects MainForm's tab coTab_p as the user does; returns the view on it
        public static Control View(MainForm coForm_p, string coTab_p)
        {
            TabControl coTabs = Find<TabControl>(coForm_p, "TabControl_Main");
            coTabs.SelectedTab = coTabs.TabPages.Cast<TabPage>().First(t => t.Text == coTab_p);
            Application.DoEvents();
            return coTabs.SelectedTab.Controls[0];
        }

        // presses the button coButton_p in coParent_p, its tab page selected first as the user does; returns what the press logged
        public static string Press(Control coParent_p, string coButton_p)
        {
            Button coButton = Find<Button>(coParent_p, coButton_p);
            // Walks every ancestor, so a button on a tab nested in another tab gets both pages
            // selected, the inner one first.
            for (Control coPage = coButton; coPage != null; coPage = coPage.Parent)
            {
                if (coPage is TabPage)
                {
                    ((TabControl)coPage.Parent).SelectedTab = (TabPage)coPage;
                }
            }
            RichTextBox coLog = Find<RichTextBox>(coButton.FindForm(), "log_richTextBox");
            // The length is taken before the click so only the text this press appends is
            // returned. If a press shortened the log, Substring would throw.
            int iFrom = coLog.Text.Length;
            coButton.PerformClick();
            Application.DoEvents();
            return coLog.Text.Substring(iFrom);
        }

        // pumps the UI until boDone_p holds (timer ticks, callbacks of the stand-in), at most 5 s
        public static bool Wait(Func<bool> boDone_p)
        {
            DateTime dtEnd = DateTime.Now.AddSeconds(5);
            while (!boDone_p() && DateTime.Now < dtEnd)
            {
                Application.DoEvents();
                System.Threading.Thread.Sleep(10);
            }
            // Checked once more after the loop, so a condition that became true in the last pass
            // still counts; false after 5 s.
            return boDone_p();
        }
    }

    /// <summary>
    /// Classes in one xUnit collection never run in parallel. They share the environment variable,
    /// the queued dialog answers and the UI thread.
    /// </summary>
    [Collection("GUI")]
    public class MainFormTests
    {
        /// <summary>
        /// For the wireless master the SMI version answer picks the tab set: "Yes" gives the V113
        /// tabs.
        /// </summary>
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
