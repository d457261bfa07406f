/*
 * A user control with one button whose click sends a one-byte settings request through the SMI
 * library object and writes the result, success or error code, to a log text box supplied from
 * outside.
 */
namespace IOLW_Master_GUI {
    public class AHTTest_View : System.Windows.Forms.UserControl {
        public System.Windows.Forms.RichTextBox log_richTextBox_m;
        /// <summary>
        /// The hosting code must assign both public fields before any click, since the handler uses
        /// them without a null check.
        /// </summary>
        public IOLM_SMI.SMILib coLib_m;

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Button buttonTriggerAHTTest;

        public AHTTest_View() {
            InitializeComponent();
        }

        private void buttonTriggerAHTTest_Click(object sender, System.EventArgs e) {
            byte[] settingData = new byte[1];
            settingData[0] = 23;
            IOLM_SMI.IOL_EErrorType result = coLib_m.Settings(255, ref settingData);
            if (result == IOLM_SMI.IOL_EErrorType.NONE) {
                log_richTextBox_m.AppendText("AHT test triggered.\n");
                // The early return keeps the failure line from also being logged on success.
                return;
            }
            log_richTextBox_m.AppendText("Failed with Error " + result.ToString() + "\n");
        }

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            this.buttonTriggerAHTTest = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // buttonTriggerAHTTest
            // 
            this.buttonTriggerAHTTest.Location = new System.Drawing.Point(26, 43);
            this.buttonTriggerAHTTest.Name = "buttonTriggerAHTTest";
            this.buttonTriggerAHTTest.Size = new System.Drawing.Size(156, 32);
            this.buttonTriggerAHTTest.TabIndex = 0;
            this.buttonTriggerAHTTest.Text = "Trigger AHT Test";
            this.buttonTriggerAHTTest.UseVisualStyleBackColor = true;
            this.buttonTriggerAHTTest.Click += new System.EventHandler(this.buttonTriggerAHTTest_Click);
            // 
            // AHTTest_View
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.buttonTriggerAHTTest);
            this.Name = "AHTTest_View";
            this.Size = new System.Drawing.Size(388, 343);
            this.ResumeLayout(false);
        }
    }
}
