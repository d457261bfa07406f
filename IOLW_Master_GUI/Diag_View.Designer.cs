namespace IOLW_Master_GUI
{
    partial class Diag_View
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.listViewChannel = new System.Windows.Forms.ListView();
            this.numericUpDownTrack = new System.Windows.Forms.NumericUpDown();
            this.label1 = new System.Windows.Forms.Label();
            this.buttonRefresh = new System.Windows.Forms.Button();
            this.listViewDevice = new System.Windows.Forms.ListView();
            this.buttonStartSim = new System.Windows.Forms.Button();
            this.buttonStopSim = new System.Windows.Forms.Button();
            this.textBoxStatus = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.TXPowerSelect = new System.Windows.Forms.NumericUpDown();
            this.preambleSelect = new System.Windows.Forms.ComboBox();
            this.freqSelect = new System.Windows.Forms.NumericUpDown();
            this.testTX_btn = new System.Windows.Forms.Button();
            this.reset_btn = new System.Windows.Forms.Button();
            this.testRX_btn = new System.Windows.Forms.Button();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.singleFreq_btn = new System.Windows.Forms.Button();
            this.AntennaGain_NumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.label6 = new System.Windows.Forms.Label();
            this.setGain_btn = new System.Windows.Forms.Button();
            this.simCycleTime_Select = new System.Windows.Forms.NumericUpDown();
            this.label7 = new System.Windows.Forms.Label();
            this.LogFile_checkBox = new System.Windows.Forms.CheckBox();
            this.groupBoxSimulation = new System.Windows.Forms.GroupBox();
            this.pdoutServiceSelection = new System.Windows.Forms.ComboBox();
            this.textBoxLog = new System.Windows.Forms.TextBox();
            this.groupBoxTestmodePara = new System.Windows.Forms.GroupBox();
            this.groupBoxTestmode = new System.Windows.Forms.GroupBox();
            this.button_ReadTemp = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownTrack)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TXPowerSelect)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.freqSelect)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.AntennaGain_NumericUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.simCycleTime_Select)).BeginInit();
            this.groupBoxSimulation.SuspendLayout();
            this.groupBoxTestmodePara.SuspendLayout();
            this.groupBoxTestmode.SuspendLayout();
            this.SuspendLayout();
            // 
            // listViewChannel
            // 
            this.listViewChannel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.listViewChannel.HideSelection = false;
            this.listViewChannel.Location = new System.Drawing.Point(246, 3);
            this.listViewChannel.Name = "listViewChannel";
            this.listViewChannel.Size = new System.Drawing.Size(227, 462);
            this.listViewChannel.TabIndex = 0;
            this.listViewChannel.UseCompatibleStateImageBehavior = false;
            // 
            // numericUpDownTrack
            // 
            this.numericUpDownTrack.Location = new System.Drawing.Point(77, 19);
            this.numericUpDownTrack.Maximum = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.numericUpDownTrack.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDownTrack.Name = "numericUpDownTrack";
            this.numericUpDownTrack.Size = new System.Drawing.Size(53, 20);
            this.numericUpDownTrack.TabIndex = 1;
            this.numericUpDownTrack.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(6, 24);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(38, 13);
            this.label1.TabIndex = 2;
            this.label1.Text = "Track:";
            // 
            // buttonRefresh
            // 
            this.buttonRefresh.Location = new System.Drawing.Point(15, 17);
            this.buttonRefresh.Name = "buttonRefresh";
            this.buttonRefresh.Size = new System.Drawing.Size(209, 23);
            this.buttonRefresh.TabIndex = 3;
            this.buttonRefresh.Text = "Manual Refresh";
            this.buttonRefresh.UseVisualStyleBackColor = true;
            this.buttonRefresh.Click += new System.EventHandler(this.buttonRefresh_Click);
            // 
            // listViewDevice
            // 
            this.listViewDevice.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.listViewDevice.HideSelection = false;
            this.listViewDevice.Location = new System.Drawing.Point(479, 3);
            this.listViewDevice.Name = "listViewDevice";
            this.listViewDevice.Size = new System.Drawing.Size(254, 462);
            this.listViewDevice.TabIndex = 4;
            this.listViewDevice.UseCompatibleStateImageBehavior = false;
            // 
            // buttonStartSim
            // 
            this.buttonStartSim.Location = new System.Drawing.Point(15, 58);
            this.buttonStartSim.Name = "buttonStartSim";
            this.buttonStartSim.Size = new System.Drawing.Size(94, 23);
            this.buttonStartSim.TabIndex = 5;
            this.buttonStartSim.Text = "Start Simulation";
            this.buttonStartSim.UseVisualStyleBackColor = true;
            this.buttonStartSim.Click += new System.EventHandler(this.buttonStartSim_Click);
            // 
            // buttonStopSim
            // 
            this.buttonStopSim.Location = new System.Drawing.Point(130, 58);
            this.buttonStopSim.Name = "buttonStopSim";
            this.buttonStopSim.Size = new System.Drawing.Size(94, 23);
            this.buttonStopSim.TabIndex = 6;
            this.buttonStopSim.Text = "Stop Simulation";
            this.buttonStopSim.UseVisualStyleBackColor = true;
            this.buttonStopSim.Click += new System.EventHandler(this.buttonStopSim_Click);
            // 
            // textBoxStatus
            // 
            this.textBoxStatus.Location = new System.Drawing.Point(56, 445);
            this.textBoxStatus.Multiline = true;
            this.textBoxStatus.Name = "textBoxStatus";
            this.textBoxStatus.ReadOnly = true;
            this.textBoxStatus.Size = new System.Drawing.Size(171, 20);
            this.textBoxStatus.TabIndex = 7;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(9, 448);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(40, 13);
            this.label2.TabIndex = 8;
            this.label2.Text = "Status:";
            // 
            // TXPowerSelect
            // 
            this.TXPowerSelect.Location = new System.Drawing.Point(76, 126);
            this.TXPowerSelect.Maximum = new decimal(new int[] {
            31,
            0,
            0,
            0});
            this.TXPowerSelect.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.TXPowerSelect.Name = "TXPowerSelect";
            this.TXPowerSelect.Size = new System.Drawing.Size(52, 20);
            this.TXPowerSelect.TabIndex = 19;
            this.TXPowerSelect.Value = new decimal(new int[] {
            31,
            0,
            0,
            0});
            // 
            // preambleSelect
            // 
            this.preambleSelect.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.preambleSelect.FormattingEnabled = true;
            this.preambleSelect.Items.AddRange(new object[] {
            "0x00",
            "0xFF",
            "0x55",
            "PN9"});
            this.preambleSelect.Location = new System.Drawing.Point(77, 157);
            this.preambleSelect.Name = "preambleSelect";
            this.preambleSelect.Size = new System.Drawing.Size(51, 21);
            this.preambleSelect.TabIndex = 18;
            // 
            // freqSelect
            // 
            this.freqSelect.Location = new System.Drawing.Point(77, 90);
            this.freqSelect.Maximum = new decimal(new int[] {
            2483,
            0,
            0,
            0});
            this.freqSelect.Minimum = new decimal(new int[] {
            2400,
            0,
            0,
            0});
            this.freqSelect.Name = "freqSelect";
            this.freqSelect.Size = new System.Drawing.Size(51, 20);
            this.freqSelect.TabIndex = 12;
            this.freqSelect.Value = new decimal(new int[] {
            2440,
            0,
            0,
            0});
            // 
            // testTX_btn
            // 
            this.testTX_btn.Location = new System.Drawing.Point(6, 55);
            this.testTX_btn.Name = "testTX_btn";
            this.testTX_btn.Size = new System.Drawing.Size(83, 23);
            this.testTX_btn.TabIndex = 13;
            this.testTX_btn.Text = "Test TX";
            this.testTX_btn.UseVisualStyleBackColor = true;
            this.testTX_btn.Click += new System.EventHandler(this.testTX_btn_Click);
            // 
            // reset_btn
            // 
            this.reset_btn.Location = new System.Drawing.Point(5, 158);
            this.reset_btn.Name = "reset_btn";
            this.reset_btn.Size = new System.Drawing.Size(83, 23);
            this.reset_btn.TabIndex = 16;
            this.reset_btn.Text = "Reset Master";
            this.reset_btn.UseVisualStyleBackColor = true;
            this.reset_btn.Click += new System.EventHandler(this.reset_btn_Click);
            // 
            // testRX_btn
            // 
            this.testRX_btn.Location = new System.Drawing.Point(6, 90);
            this.testRX_btn.Name = "testRX_btn";
            this.testRX_btn.Size = new System.Drawing.Size(83, 23);
            this.testRX_btn.TabIndex = 14;
            this.testRX_btn.Text = "Test RX";
            this.testRX_btn.UseVisualStyleBackColor = true;
            this.testRX_btn.Click += new System.EventHandler(this.testRX_btn_Click);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.ForeColor = System.Drawing.Color.Black;
            this.label3.Location = new System.Drawing.Point(7, 166);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(65, 13);
            this.label3.TabIndex = 22;
            this.label3.Text = "Test Pattern";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(6, 128);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(54, 13);
            this.label4.TabIndex = 21;
            this.label4.Text = "TX Power";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(6, 90);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(57, 13);
            this.label5.TabIndex = 20;
            this.label5.Text = "Frequency";
            // 
            // singleFreq_btn
            // 
            this.singleFreq_btn.Location = new System.Drawing.Point(5, 126);
            this.singleFreq_btn.Name = "singleFreq_btn";
            this.singleFreq_btn.Size = new System.Drawing.Size(83, 23);
            this.singleFreq_btn.TabIndex = 23;
            this.singleFreq_btn.Text = "Single Freq";
            this.singleFreq_btn.UseVisualStyleBackColor = true;
            this.singleFreq_btn.Click += new System.EventHandler(this.singleFreq_btn_Click);
            // 
            // AntennaGain_NumericUpDown
            // 
            this.AntennaGain_NumericUpDown.Location = new System.Drawing.Point(77, 55);
            this.AntennaGain_NumericUpDown.Maximum = new decimal(new int[] {
            17,
            0,
            0,
            0});
            this.AntennaGain_NumericUpDown.Minimum = new decimal(new int[] {
            10,
            0,
            0,
            -2147483648});
            this.AntennaGain_NumericUpDown.Name = "AntennaGain_NumericUpDown";
            this.AntennaGain_NumericUpDown.Size = new System.Drawing.Size(52, 20);
            this.AntennaGain_NumericUpDown.TabIndex = 69;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(6, 55);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(51, 13);
            this.label6.TabIndex = 68;
            this.label6.Text = "Gain [dB]";
            // 
            // setGain_btn
            // 
            this.setGain_btn.Location = new System.Drawing.Point(6, 19);
            this.setGain_btn.Name = "setGain_btn";
            this.setGain_btn.Size = new System.Drawing.Size(83, 23);
            this.setGain_btn.TabIndex = 70;
            this.setGain_btn.Text = "Set gain";
            this.setGain_btn.UseVisualStyleBackColor = true;
            this.setGain_btn.Click += new System.EventHandler(this.setGain_btn_Click);
            // 
            // simCycleTime_Select
            // 
            this.simCycleTime_Select.Increment = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.simCycleTime_Select.Location = new System.Drawing.Point(15, 32);
            this.simCycleTime_Select.Maximum = new decimal(new int[] {
            5000,
            0,
            0,
            0});
            this.simCycleTime_Select.Minimum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.simCycleTime_Select.Name = "simCycleTime_Select";
            this.simCycleTime_Select.Size = new System.Drawing.Size(209, 20);
            this.simCycleTime_Select.TabIndex = 71;
            this.simCycleTime_Select.Value = new decimal(new int[] {
            10,
            0,
            0,
            0});
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(50, 16);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(132, 13);
            this.label7.TabIndex = 72;
            this.label7.Text = "Simulation Cycle Time [ms]";
            // 
            // LogFile_checkBox
            // 
            this.LogFile_checkBox.AutoSize = true;
            this.LogFile_checkBox.Location = new System.Drawing.Point(15, 87);
            this.LogFile_checkBox.Name = "LogFile_checkBox";
            this.LogFile_checkBox.Size = new System.Drawing.Size(72, 17);
            this.LogFile_checkBox.TabIndex = 73;
            this.LogFile_checkBox.Text = "Log to file";
            this.LogFile_checkBox.UseVisualStyleBackColor = true;
            // 
            // groupBoxSimulation
            // 
            this.groupBoxSimulation.Controls.Add(this.pdoutServiceSelection);
            this.groupBoxSimulation.Controls.Add(this.textBoxLog);
            this.groupBoxSimulation.Controls.Add(this.label7);
            this.groupBoxSimulation.Controls.Add(this.LogFile_checkBox);
            this.groupBoxSimulation.Controls.Add(this.simCycleTime_Select);
            this.groupBoxSimulation.Controls.Add(this.buttonStartSim);
            this.groupBoxSimulation.Controls.Add(this.buttonStopSim);
            this.groupBoxSimulation.Location = new System.Drawing.Point(3, 46);
            this.groupBoxSimulation.Name = "groupBoxSimulation";
            this.groupBoxSimulation.Size = new System.Drawing.Size(237, 139);
            this.groupBoxSimulation.TabIndex = 75;
            this.groupBoxSimulation.TabStop = false;
            this.groupBoxSimulation.Text = "Simulation";
            // 
            // pdoutServiceSelection
            // 
            this.pdoutServiceSelection.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.pdoutServiceSelection.FormattingEnabled = true;
            this.pdoutServiceSelection.Items.AddRange(new object[] {
            "Single Port PDOut",
            "Multi Port PDOut"});
            this.pdoutServiceSelection.Location = new System.Drawing.Point(103, 85);
            this.pdoutServiceSelection.Name = "pdoutServiceSelection";
            this.pdoutServiceSelection.Size = new System.Drawing.Size(121, 21);
            this.pdoutServiceSelection.TabIndex = 79;
            // 
            // textBoxLog
            // 
            this.textBoxLog.BackColor = System.Drawing.SystemColors.Control;
            this.textBoxLog.Location = new System.Drawing.Point(12, 110);
            this.textBoxLog.Name = "textBoxLog";
            this.textBoxLog.Size = new System.Drawing.Size(212, 20);
            this.textBoxLog.TabIndex = 78;
            // 
            // groupBoxTestmodePara
            // 
            this.groupBoxTestmodePara.Controls.Add(this.numericUpDownTrack);
            this.groupBoxTestmodePara.Controls.Add(this.label1);
            this.groupBoxTestmodePara.Controls.Add(this.label6);
            this.groupBoxTestmodePara.Controls.Add(this.AntennaGain_NumericUpDown);
            this.groupBoxTestmodePara.Controls.Add(this.preambleSelect);
            this.groupBoxTestmodePara.Controls.Add(this.TXPowerSelect);
            this.groupBoxTestmodePara.Controls.Add(this.label5);
            this.groupBoxTestmodePara.Controls.Add(this.label4);
            this.groupBoxTestmodePara.Controls.Add(this.freqSelect);
            this.groupBoxTestmodePara.Controls.Add(this.label3);
            this.groupBoxTestmodePara.Location = new System.Drawing.Point(3, 191);
            this.groupBoxTestmodePara.Name = "groupBoxTestmodePara";
            this.groupBoxTestmodePara.Size = new System.Drawing.Size(137, 245);
            this.groupBoxTestmodePara.TabIndex = 76;
            this.groupBoxTestmodePara.TabStop = false;
            this.groupBoxTestmodePara.Text = "Testmode Parameters";
            // 
            // groupBoxTestmode
            // 
            this.groupBoxTestmode.Controls.Add(this.button_ReadTemp);
            this.groupBoxTestmode.Controls.Add(this.setGain_btn);
            this.groupBoxTestmode.Controls.Add(this.testTX_btn);
            this.groupBoxTestmode.Controls.Add(this.testRX_btn);
            this.groupBoxTestmode.Controls.Add(this.reset_btn);
            this.groupBoxTestmode.Controls.Add(this.singleFreq_btn);
            this.groupBoxTestmode.Location = new System.Drawing.Point(146, 191);
            this.groupBoxTestmode.Name = "groupBoxTestmode";
            this.groupBoxTestmode.Size = new System.Drawing.Size(94, 245);
            this.groupBoxTestmode.TabIndex = 77;
            this.groupBoxTestmode.TabStop = false;
            this.groupBoxTestmode.Text = "Testmode";
            // 
            // button_ReadTemp
            // 
            this.button_ReadTemp.Location = new System.Drawing.Point(5, 186);
            this.button_ReadTemp.Name = "button_ReadTemp";
            this.button_ReadTemp.Size = new System.Drawing.Size(83, 23);
            this.button_ReadTemp.TabIndex = 71;
            this.button_ReadTemp.Text = "Read T [°C]";
            this.button_ReadTemp.UseVisualStyleBackColor = true;
            this.button_ReadTemp.Click += new System.EventHandler(this.button_ReadTemp_Click);
            // 
            // Diag_View
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.buttonRefresh);
            this.Controls.Add(this.groupBoxTestmode);
            this.Controls.Add(this.groupBoxTestmodePara);
            this.Controls.Add(this.groupBoxSimulation);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.textBoxStatus);
            this.Controls.Add(this.listViewDevice);
            this.Controls.Add(this.listViewChannel);
            this.Name = "Diag_View";
            this.Size = new System.Drawing.Size(700, 468);
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownTrack)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TXPowerSelect)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.freqSelect)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.AntennaGain_NumericUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.simCycleTime_Select)).EndInit();
            this.groupBoxSimulation.ResumeLayout(false);
            this.groupBoxSimulation.PerformLayout();
            this.groupBoxTestmodePara.ResumeLayout(false);
            this.groupBoxTestmodePara.PerformLayout();
            this.groupBoxTestmode.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.ListView listViewChannel;
        private System.Windows.Forms.NumericUpDown numericUpDownTrack;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button buttonRefresh;
        private System.Windows.Forms.ListView listViewDevice;
        private System.Windows.Forms.Button buttonStartSim;
        private System.Windows.Forms.Button buttonStopSim;
        private System.Windows.Forms.TextBox textBoxStatus;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.NumericUpDown TXPowerSelect;
        private System.Windows.Forms.ComboBox preambleSelect;
        private System.Windows.Forms.NumericUpDown freqSelect;
        private System.Windows.Forms.Button testTX_btn;
        private System.Windows.Forms.Button reset_btn;
        private System.Windows.Forms.Button testRX_btn;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Button singleFreq_btn;
        private System.Windows.Forms.NumericUpDown AntennaGain_NumericUpDown;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Button setGain_btn;
        private System.Windows.Forms.NumericUpDown simCycleTime_Select;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.CheckBox LogFile_checkBox;
        private System.Windows.Forms.GroupBox groupBoxSimulation;
        private System.Windows.Forms.GroupBox groupBoxTestmodePara;
        private System.Windows.Forms.GroupBox groupBoxTestmode;
        private System.Windows.Forms.TextBox textBoxLog;
        private System.Windows.Forms.Button button_ReadTemp;
        private System.Windows.Forms.ComboBox pdoutServiceSelection;
    }
}
