/*
 * Tests the Events and Device Reset Testing tabs on a form connected to the "wireless-v113" master
 * kind, after ConnectAndPair has configured port 1 and pressed pairing. One test triggers a
 * factory restore and waits for both event lists to fill. The other presses each system-command
 * button and reads its status label. The GUI collection makes xUnit run these tests one at a time
 * with the other GUI classes, which share the process-wide IOLINKSMI_MASTER variable that Connect
 * sets.
 */
using System.Windows.Forms;
using IOLM_SMI;
using IOLW_Master_GUI;
using Xunit;

namespace IOLMasterTool.Tests
{
    /// <summary>The Events and Device Reset Testing tabs on a V1.1.3 wireless master with a device paired on port 1</summary>
    [Collection("GUI")]
    public class EventsTests
    {
        // port 1 configured and paired by button on the tab Wireless Port Config V113
        private static MainForm ConnectAndPair()
        {
            MainForm coForm = MainFormHarness.Connect("wireless-v113");
            Control coPort = MainFormHarness.View(coForm, "Wireless Port Config V113");
            // Typed before SetPortConfig is pressed, so the configuration that is sent includes
            // it; pairing is pressed only after the port is configured.
            MainFormHarness.Find<TextBox>(coPort, "UniqueID_textBox").Text = "00 00 00 00 00 00 00 00 00";
            MainFormHarness.Press(coPort, "SetPortConfig_button");
            MainFormHarness.Press(coPort, "PairingButton_button");
            return coForm;
        }

        private static string Status(Control coView_p, string strButton_p, string strStatus_p)
        {
            // Press selects the button's tab and pumps events before returning, so the label
            // already shows the outcome of this press.
            MainFormHarness.Press(coView_p, strButton_p);
            return MainFormHarness.Find<Label>(coView_p, strStatus_p).Text;
        }

        [Fact]
        public void PortAndDeviceEventsAreListedAndCleared()
        {
            using (MainForm coForm = ConnectAndPair())
            {
                // The restore is what makes the device event appear; the lists are read on the
                // Events tab afterwards.
                MainFormHarness.Press(MainFormHarness.View(coForm, "Device Reset Testing"), "restoreFactory_btn");
                Control coEvents = MainFormHarness.View(coForm, "Events");
                ListView coPort = MainFormHarness.Find<ListView>(coEvents, "PortEvent_listView");
                ListView coDevice = MainFormHarness.Find<ListView>(coEvents, "DeviceEvent_listView");
                // Events arrive on timer ticks and callbacks, so the test pumps until both lists
                // have items. Wait's result is not checked, so a timeout shows up at the indexing
                // below.
                MainFormHarness.Wait(() => coPort.Items.Count >= 2);
                MainFormHarness.Wait(() => coDevice.Items.Count >= 1);

                Assert.Equal("No Device", coPort.Items[1].SubItems[8].Text);      // port configured, nothing paired yet
                Assert.Equal("DISAPPEARS", coPort.Items[0].SubItems[3].Text);     // paired
                Assert.Equal("0xFF91", coDevice.Items[0].SubItems[6].Text);       // data storage upload request after the restore
                MainFormHarness.Press(coEvents, "clearPortEvents_button");
                MainFormHarness.Press(coEvents, "clearDeviceEvents_button");
                Assert.Empty(coPort.Items);
                Assert.Empty(coDevice.Items);
            }
        }

        [Fact]
        public void SystemCommandButtonsReachTheDevice()
        {
            using (MainForm coForm = ConnectAndPair())
            {
                Control coReset = MainFormHarness.View(coForm, "Device Reset Testing");
                // Enum ToString gives the member name, so this reads "Status IOL_OK".
                string strOk = "Status " + IOL_EErrorType.IOL_OK;

                Assert.Equal(strOk, Status(coReset, "deviceReset_btn", "deviceReset_status"));
                Assert.Equal(strOk, Status(coReset, "AppReset_btn", "appReset_status"));
                Assert.Equal(strOk, Status(coReset, "restoreFactory_btn", "resoreFactory_status"));
                Assert.Equal(strOk, Status(coReset, "back2box_btn", "back2box_status"));
                // Order matters: back2box must come after the other three, because the reset
                // pressed after it is expected to fail.
                Assert.NotEqual(strOk, Status(coReset, "deviceReset_btn", "deviceReset_status"));   // back in its box: unpaired
            }
        }
    }
}
