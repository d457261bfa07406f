/*
 * A user control whose buttons each send one system command to the device on the port chosen in a
 * numeric field. Every click handler goes through sendCommand, which packs the command into a
 * fixed six-byte request and passes it to the library's DeviceWrite. Each handler then shows the
 * returned error code in the label beside its button. The two locator buttons and their labels
 * start disabled and hidden, so they cannot be clicked unless other code enables them.
 */
namespace IOLW_Master_GUI {
    public class mCommandTest_View : System.Windows.Forms.UserControl {
        public System.Windows.Forms.RichTextBox log_richTextBox_m;
        /// <summary>
        /// The hosting code must assign this before the first click; every handler calls through it
        /// without a null check.
        /// </summary>
        public IOLM_SMI.SMILib coLib_m;

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Button deviceReset_btn;
        private System.Windows.Forms.Button AppReset_btn;
        private System.Windows.Forms.Button back2box_btn;
        private System.Windows.Forms.Label deviceReset_status;
        private System.Windows.Forms.Label appReset_status;
        private System.Windows.Forms.Label back2box_status;
        /// <summary>
        /// Its Minimum of 1 and Maximum of 40 keep each handler's byte cast of Value in range.
        /// </summary>
        private System.Windows.Forms.NumericUpDown portNr;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button restoreFactory_btn;
        private System.Windows.Forms.Label resoreFactory_status;
        private System.Windows.Forms.Button winkOn;
        private System.Windows.Forms.Button winkOff;
        private System.Windows.Forms.Label locatorOn_status;
        private System.Windows.Forms.Label locatorOff_status;

        public mCommandTest_View() {
            InitializeComponent();
        }

        // handler function to send direct device commands
        private IOLM_SMI.IOL_EErrorType sendCommand(byte port, IOLM_SMI.IOL_ESystemCommand command) {
            // The request layout is fixed: the ConstValue.MC_DevWrite byte, two zero bytes, this
            // length value, a zero byte, then the system command as the last byte.
            byte u8PDOutLength = 2;
            // Casting the command to byte keeps only its low eight bits, so each command value
            // must fit in one byte.
            byte[] dataArray = new byte[6] { (byte)IOLM_SMI.ConstValue.MC_DevWrite, 0x00, 0x00, u8PDOutLength, 0x00, (byte)command };

            IOLM_SMI.ArgBlockOnRequestData arg = new IOLM_SMI.ArgBlockOnRequestData(dataArray);
            // The error code is returned unchanged; handlers only display it and do not retry.
            IOLM_SMI.IOL_EErrorType result = coLib_m.DeviceWrite(port, arg);
            return result;
        }

        private void AppReset_btn_Click(object sender, System.EventArgs e) {
            IOLM_SMI.IOL_EErrorType result = sendCommand((byte)portNr.Value, IOLM_SMI.IOL_ESystemCommand.IOL_eSystemCommand_ApplicationReset);
            appReset_status.Text = "Status " + result.ToString();
        }

        private void back2box_btn_Click(object sender, System.EventArgs e) {
            IOLM_SMI.IOL_EErrorType result = sendCommand((byte)portNr.Value, IOLM_SMI.IOL_ESystemCommand.IOL_eSystemCommand_BackToBox);
            back2box_status.Text = "Status " + result.ToString();
        }

        private void deviceReset_Click(object sender, System.EventArgs e) {
            IOLM_SMI.IOL_EErrorType result = sendCommand((byte)portNr.Value, IOLM_SMI.IOL_ESystemCommand.IOL_eSystemCommand_DeviceReset);
            deviceReset_status.Text = "Status " + result.ToString();
        }

        private void restoreFactory_btn_Click(object sender, System.EventArgs e) {
            IOLM_SMI.IOL_EErrorType result = sendCommand((byte)portNr.Value, IOLM_SMI.IOL_ESystemCommand.IOL_eSystemCommand_RestoreFactorySettings);
            resoreFactory_status.Text = "Status " + result.ToString();
        }

        private void winkOn_Click(object sender, System.EventArgs e) {
            IOLM_SMI.IOL_EErrorType result = sendCommand((byte)portNr.Value, IOLM_SMI.IOL_ESystemCommand.IOL_eSystemCommand_LocatorStart);
            locatorOn_status.Text = "Status " + result.ToString();
        }

        private void winkOff_Click(object sender, System.EventArgs e) {
            IOLM_SMI.IOL_EErrorType result = sendCommand((byte)portNr.Value, IOLM_SMI.IOL_ESystemCommand.IOL_eSystemCommand_LocatorStop);
            locatorOff_status.Text = "Status " + result.ToString();
        }

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            this.deviceReset_btn = new System.Windows.Forms.Button();
            this.AppReset_btn = new System.Windows.Forms.Button();
            this.back2box_btn = new System.Windows.Forms.Button();
            this.deviceReset_status = new System.Windows.Forms.Label();
            this.appReset_status = new System.Windows.Forms.Label();
            this.back2box_status = new System.Windows.Forms.Label();
            this.portNr = new System.Windows.Forms.NumericUpDown();
            this.label1 = new System.Windows.Forms.Label();
            this.restoreFactory_btn = new System.Windows.Forms.Button();
            this.resoreFactory_status = new System.Windows.Forms.Label();
            this.winkOn = new System.Windows.Forms.Button();
            this.winkOff = new System.Windows.Forms.Button();
            this.locatorOn_status = new System.Windows.Forms.Label();
            this.locatorOff_status = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.portNr)).BeginInit();
            this.SuspendLayout();
            // 
            // deviceReset_btn
            // 
            this.deviceReset_btn.Location = new System.Drawing.Point(38, 105);
            this.deviceReset_btn.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.deviceReset_btn.Name = "deviceReset_btn";
            this.deviceReset_btn.Size = new System.Drawing.Size(234, 49);
            this.deviceReset_btn.TabIndex = 0;
            this.deviceReset_btn.Text = "Device Reset";
            this.deviceReset_btn.UseVisualStyleBackColor = true;
            this.deviceReset_btn.Click += new System.EventHandler(this.deviceReset_Click);
            // 
            // AppReset_btn
            // 
            this.AppReset_btn.Location = new System.Drawing.Point(38, 163);
            this.AppReset_btn.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.AppReset_btn.Name = "AppReset_btn";
            this.AppReset_btn.Size = new System.Drawing.Size(234, 49);
            this.AppReset_btn.TabIndex = 1;
            this.AppReset_btn.Text = "Application Reset";
            this.AppReset_btn.UseVisualStyleBackColor = true;
            this.AppReset_btn.Click += new System.EventHandler(this.AppReset_btn_Click);
            // 
            // back2box_btn
            // 
            this.back2box_btn.Location = new System.Drawing.Point(38, 222);
            this.back2box_btn.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.back2box_btn.Name = "back2box_btn";
            this.back2box_btn.Size = new System.Drawing.Size(234, 49);
            this.back2box_btn.TabIndex = 2;
            this.back2box_btn.Text = "Back to Box";
            this.back2box_btn.UseVisualStyleBackColor = true;
            this.back2box_btn.Click += new System.EventHandler(this.back2box_btn_Click);
            // 
            // deviceReset_status
            // 
            this.deviceReset_status.AutoSize = true;
            this.deviceReset_status.Location = new System.Drawing.Point(280, 120);
            this.deviceReset_status.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.deviceReset_status.Name = "deviceReset_status";
            this.deviceReset_status.Size = new System.Drawing.Size(60, 20);
            this.deviceReset_status.TabIndex = 3;
            this.deviceReset_status.Text = "Status:";
            // 
            // appReset_status
            // 
            this.appReset_status.AutoSize = true;
            this.appReset_status.Location = new System.Drawing.Point(280, 178);
            this.appReset_status.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.appReset_status.Name = "appReset_status";
            this.appReset_status.Size = new System.Drawing.Size(60, 20);
            this.appReset_status.TabIndex = 4;
            this.appReset_status.Text = "Status:";
            // 
            // back2box_status
            // 
            this.back2box_status.AutoSize = true;
            this.back2box_status.Location = new System.Drawing.Point(280, 237);
            this.back2box_status.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.back2box_status.Name = "back2box_status";
            this.back2box_status.Size = new System.Drawing.Size(60, 20);
            this.back2box_status.TabIndex = 5;
            this.back2box_status.Text = "Status:";
            // 
            // portNr
            // 
            this.portNr.Location = new System.Drawing.Point(182, 49);
            this.portNr.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.portNr.Maximum = new decimal(new int[] { 40, 0, 0, 0 });
            this.portNr.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.portNr.Name = "portNr";
            this.portNr.Size = new System.Drawing.Size(90, 26);
            this.portNr.TabIndex = 6;
            this.portNr.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(51, 52);
            this.label1.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(98, 20);
            this.label1.TabIndex = 7;
            this.label1.Text = "Port Number";
            // 
            // restoreFactory_btn
            // 
            this.restoreFactory_btn.Location = new System.Drawing.Point(38, 280);
            this.restoreFactory_btn.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.restoreFactory_btn.Name = "restoreFactory_btn";
            this.restoreFactory_btn.Size = new System.Drawing.Size(234, 49);
            this.restoreFactory_btn.TabIndex = 8;
            this.restoreFactory_btn.Text = "Restore Factory Settings";
            this.restoreFactory_btn.UseVisualStyleBackColor = true;
            this.restoreFactory_btn.Click += new System.EventHandler(this.restoreFactory_btn_Click);
            // 
            // resoreFactory_status
            // 
            this.resoreFactory_status.AutoSize = true;
            this.resoreFactory_status.Location = new System.Drawing.Point(280, 295);
            this.resoreFactory_status.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.resoreFactory_status.Name = "resoreFactory_status";
            this.resoreFactory_status.Size = new System.Drawing.Size(60, 20);
            this.resoreFactory_status.TabIndex = 9;
            this.resoreFactory_status.Text = "Status:";
            // 
            // winkOn
            // 
            this.winkOn.Enabled = false;
            this.winkOn.Location = new System.Drawing.Point(38, 338);
            this.winkOn.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.winkOn.Name = "winkOn";
            this.winkOn.Size = new System.Drawing.Size(234, 49);
            this.winkOn.TabIndex = 10;
            this.winkOn.Text = "Locator (Wink) Start";
            this.winkOn.UseVisualStyleBackColor = true;
            this.winkOn.Visible = false;
            this.winkOn.Click += new System.EventHandler(this.winkOn_Click);
            // 
            // winkOff
            // 
            this.winkOff.Enabled = false;
            this.winkOff.Location = new System.Drawing.Point(38, 397);
            this.winkOff.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.winkOff.Name = "winkOff";
            this.winkOff.Size = new System.Drawing.Size(234, 49);
            this.winkOff.TabIndex = 11;
            this.winkOff.Text = "Locator (Wink) Stop";
            this.winkOff.UseVisualStyleBackColor = true;
            this.winkOff.Visible = false;
            this.winkOff.Click += new System.EventHandler(this.winkOff_Click);
            // 
            // locatorOn_status
            // 
            this.locatorOn_status.AutoSize = true;
            this.locatorOn_status.Enabled = false;
            this.locatorOn_status.Location = new System.Drawing.Point(280, 354);
            this.locatorOn_status.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.locatorOn_status.Name = "locatorOn_status";
            this.locatorOn_status.Size = new System.Drawing.Size(60, 20);
            this.locatorOn_status.TabIndex = 12;
            this.locatorOn_status.Text = "Status:";
            this.locatorOn_status.Visible = false;
            // 
            // locatorOff_status
            // 
            this.locatorOff_status.AutoSize = true;
            this.locatorOff_status.Enabled = false;
            this.locatorOff_status.Location = new System.Drawing.Point(280, 412);
            this.locatorOff_status.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.locatorOff_status.Name = "locatorOff_status";
            this.locatorOff_status.Size = new System.Drawing.Size(60, 20);
            this.locatorOff_status.TabIndex = 13;
            this.locatorOff_status.Text = "Status:";
            this.locatorOff_status.Visible = false;
            // 
            // mCommandTest_View
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 20F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.locatorOff_status);
            this.Controls.Add(this.locatorOn_status);
            this.Controls.Add(this.winkOff);
            this.Controls.Add(this.winkOn);
            this.Controls.Add(this.resoreFactory_status);
            this.Controls.Add(this.restoreFactory_btn);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.portNr);
            this.Controls.Add(this.back2box_status);
            this.Controls.Add(this.appReset_status);
            this.Controls.Add(this.deviceReset_status);
            this.Controls.Add(this.back2box_btn);
            this.Controls.Add(this.AppReset_btn);
            this.Controls.Add(this.deviceReset_btn);
            this.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.Name = "mCommandTest_View";
            this.Size = new System.Drawing.Size(582, 469);
            ((System.ComponentModel.ISupportInitialize)(this.portNr)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
