namespace IOLW_Master_GUI
{
    partial class PortConfigStd_View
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
        /// Required method for Designer support.
        /// </summary>
        private void InitializeComponent()
        {
            this.GetPortConfig_button = new System.Windows.Forms.Button();
            this.GetPortStatus_button = new System.Windows.Forms.Button();
            this.PortNumber_numericUpDown = new System.Windows.Forms.NumericUpDown();
            this.PortNumber_label = new System.Windows.Forms.Label();
            this.SetPortConfig_button = new System.Windows.Forms.Button();
            this.PortMode_comboBox = new System.Windows.Forms.ComboBox();
            this.PortMode_label = new System.Windows.Forms.Label();
            this.PortConfig_groupBox = new System.Windows.Forms.GroupBox();
            this.DeviceID_numericUpDown = new System.Windows.Forms.NumericUpDown();
            this.VendorID_numericUpDown = new System.Windows.Forms.NumericUpDown();
            this.label1 = new System.Windows.Forms.Label();
            this.PortCycleTimeMS_textBox = new System.Windows.Forms.TextBox();
            this.PortCycleTime_numericUpDown = new System.Windows.Forms.NumericUpDown();
            this.IQBehavior_comboBox = new System.Windows.Forms.ComboBox();
            this.ValidationBackup_comboBox = new System.Windows.Forms.ComboBox();
            this.DeviceID_label = new System.Windows.Forms.Label();
            this.VendorID_label = new System.Windows.Forms.Label();
            this.PortCycleTime_label = new System.Windows.Forms.Label();
            this.IQ_Behaviour_label = new System.Windows.Forms.Label();
            this.ValidationBackup_label = new System.Windows.Forms.Label();
            this.IOLSafety_groupBox = new System.Windows.Forms.GroupBox();
            this.FSPMinShutDownTime_numericUpDown = new System.Windows.Forms.NumericUpDown();
            this.FSP_MinShutDownTime_label = new System.Windows.Forms.Label();
            this.FSPTime2Ready_label = new System.Windows.Forms.Label();
            this.FSPTime2Ready_numericUpDown = new System.Windows.Forms.NumericUpDown();
            this.TechParCRC_numericUpDown = new System.Windows.Forms.NumericUpDown();
            this.ProtParCRC_numericUpDown = new System.Windows.Forms.NumericUpDown();
            this.AuthCRC_numericUpDown = new System.Windows.Forms.NumericUpDown();
            this.IOStructCRC_numericUpDown = new System.Windows.Forms.NumericUpDown();
            this.Auth2_numericUpDown = new System.Windows.Forms.NumericUpDown();
            this.Auth1_numericUpDown = new System.Windows.Forms.NumericUpDown();
            this.IOStructCRCcalc_textBox = new System.Windows.Forms.TextBox();
            this.CalcIOStructCRC_button = new System.Windows.Forms.Button();
            this.OutInt32_numericUpDown = new System.Windows.Forms.NumericUpDown();
            this.OutInt16_numericUpDown = new System.Windows.Forms.NumericUpDown();
            this.OutOctets_numericUpDown = new System.Windows.Forms.NumericUpDown();
            this.OutBits_numericUpDown = new System.Windows.Forms.NumericUpDown();
            this.SPDUOutLength_numericUpDown = new System.Windows.Forms.NumericUpDown();
            this.InInt32_numericUpDown = new System.Windows.Forms.NumericUpDown();
            this.InInt16_numericUpDown = new System.Windows.Forms.NumericUpDown();
            this.InOctets_numericUpDown = new System.Windows.Forms.NumericUpDown();
            this.InBits_numericUpDown = new System.Windows.Forms.NumericUpDown();
            this.SPDUInLength_numericUpDown = new System.Windows.Forms.NumericUpDown();
            this.IO_DescVersion_numericUpDown = new System.Windows.Forms.NumericUpDown();
            this.CalcProtParCRC_button = new System.Windows.Forms.Button();
            this.WDTimeout_numericUpDown = new System.Windows.Forms.NumericUpDown();
            this.FSProtMode_numericUpDown = new System.Windows.Forms.NumericUpDown();
            this.FSProtVersion_numericUpDown = new System.Windows.Forms.NumericUpDown();
            this.CalcAuthCRC_button = new System.Windows.Forms.Button();
            this.AuthPort_numericUpDown = new System.Windows.Forms.NumericUpDown();
            this.TotalOfOutInt32_label = new System.Windows.Forms.Label();
            this.TotalOfOutInt16_label = new System.Windows.Forms.Label();
            this.TotalOfOutOctets_label = new System.Windows.Forms.Label();
            this.TotalOfOutBits_label = new System.Windows.Forms.Label();
            this.SPDUOutLength_label = new System.Windows.Forms.Label();
            this.TotalOfInInt32_label = new System.Windows.Forms.Label();
            this.TotalOfInInt16_label = new System.Windows.Forms.Label();
            this.TotalOfInOctets_label = new System.Windows.Forms.Label();
            this.TotalOfInBits_label = new System.Windows.Forms.Label();
            this.SPDUInLength_label = new System.Windows.Forms.Label();
            this.IO_DescVersion_label = new System.Windows.Forms.Label();
            this.ProtParCRC_label = new System.Windows.Forms.Label();
            this.TechParCRC_label = new System.Windows.Forms.Label();
            this.IOStructCRC_label = new System.Windows.Forms.Label();
            this.WDTimeout_label = new System.Windows.Forms.Label();
            this.ProtMode_label = new System.Windows.Forms.Label();
            this.ProtVersion_label = new System.Windows.Forms.Label();
            this.AuthCRC_label = new System.Windows.Forms.Label();
            this.AuthPort_label = new System.Windows.Forms.Label();
            this.Auth2_label = new System.Windows.Forms.Label();
            this.Auth1_label = new System.Windows.Forms.Label();
            this.GetFSCPAuthenticity_button = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.PortPowerOffOn_button = new System.Windows.Forms.Button();
            this.PowerOffTime_numericUpDown = new System.Windows.Forms.NumericUpDown();
            this.PowerOffTime_label = new System.Windows.Forms.Label();
            this.PortPowerMode_label = new System.Windows.Forms.Label();
            this.PortPowerMode_comboBox = new System.Windows.Forms.ComboBox();
            this.ReadIODD_button = new System.Windows.Forms.Button();
            this.button_readDS = new System.Windows.Forms.Button();
            this.button_writeDS = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.PortNumber_numericUpDown)).BeginInit();
            this.PortConfig_groupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DeviceID_numericUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.VendorID_numericUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PortCycleTime_numericUpDown)).BeginInit();
            this.IOLSafety_groupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.FSPMinShutDownTime_numericUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.FSPTime2Ready_numericUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TechParCRC_numericUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ProtParCRC_numericUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.AuthCRC_numericUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.IOStructCRC_numericUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Auth2_numericUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Auth1_numericUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.OutInt32_numericUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.OutInt16_numericUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.OutOctets_numericUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.OutBits_numericUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.SPDUOutLength_numericUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.InInt32_numericUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.InInt16_numericUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.InOctets_numericUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.InBits_numericUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.SPDUInLength_numericUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.IO_DescVersion_numericUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.WDTimeout_numericUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.FSProtMode_numericUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.FSProtVersion_numericUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.AuthPort_numericUpDown)).BeginInit();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PowerOffTime_numericUpDown)).BeginInit();
            this.SuspendLayout();
            // 
            // GetPortConfig_button
            // 
            this.GetPortConfig_button.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.GetPortConfig_button.Location = new System.Drawing.Point(23, 538);
            this.GetPortConfig_button.Margin = new System.Windows.Forms.Padding(4);
            this.GetPortConfig_button.Name = "GetPortConfig_button";
            this.GetPortConfig_button.Size = new System.Drawing.Size(136, 28);
            this.GetPortConfig_button.TabIndex = 3;
            this.GetPortConfig_button.Text = "Get Port Config";
            this.GetPortConfig_button.UseVisualStyleBackColor = true;
            this.GetPortConfig_button.Click += new System.EventHandler(this.GetPortConfig_button_Click);
            // 
            // GetPortStatus_button
            // 
            this.GetPortStatus_button.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.GetPortStatus_button.Location = new System.Drawing.Point(179, 538);
            this.GetPortStatus_button.Margin = new System.Windows.Forms.Padding(4);
            this.GetPortStatus_button.Name = "GetPortStatus_button";
            this.GetPortStatus_button.Size = new System.Drawing.Size(136, 28);
            this.GetPortStatus_button.TabIndex = 4;
            this.GetPortStatus_button.Text = "Get Port Status";
            this.GetPortStatus_button.UseVisualStyleBackColor = true;
            this.GetPortStatus_button.Click += new System.EventHandler(this.GetPortStatus_button_Click);
            // 
            // PortNumber_numericUpDown
            // 
            this.PortNumber_numericUpDown.Location = new System.Drawing.Point(156, 36);
            this.PortNumber_numericUpDown.Margin = new System.Windows.Forms.Padding(4);
            this.PortNumber_numericUpDown.Maximum = new decimal(new int[] { 255, 0, 0, 0 });
            this.PortNumber_numericUpDown.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.PortNumber_numericUpDown.Name = "PortNumber_numericUpDown";
            this.PortNumber_numericUpDown.Size = new System.Drawing.Size(161, 22);
            this.PortNumber_numericUpDown.TabIndex = 0;
            this.PortNumber_numericUpDown.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // PortNumber_label
            // 
            this.PortNumber_label.AutoSize = true;
            this.PortNumber_label.Location = new System.Drawing.Point(8, 38);
            this.PortNumber_label.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.PortNumber_label.Name = "PortNumber_label";
            this.PortNumber_label.Size = new System.Drawing.Size(96, 17);
            this.PortNumber_label.TabIndex = 26;
            this.PortNumber_label.Text = "Port Number: ";
            // 
            // SetPortConfig_button
            // 
            this.SetPortConfig_button.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.SetPortConfig_button.Location = new System.Drawing.Point(23, 502);
            this.SetPortConfig_button.Margin = new System.Windows.Forms.Padding(4);
            this.SetPortConfig_button.Name = "SetPortConfig_button";
            this.SetPortConfig_button.Size = new System.Drawing.Size(136, 28);
            this.SetPortConfig_button.TabIndex = 2;
            this.SetPortConfig_button.Text = "Set Port Config";
            this.SetPortConfig_button.UseVisualStyleBackColor = true;
            this.SetPortConfig_button.Click += new System.EventHandler(this.SetPortConfig_button_Click);
            // 
            // PortMode_comboBox
            // 
            this.PortMode_comboBox.FormattingEnabled = true;
            this.PortMode_comboBox.Location = new System.Drawing.Point(156, 68);
            this.PortMode_comboBox.Margin = new System.Windows.Forms.Padding(4);
            this.PortMode_comboBox.Name = "PortMode_comboBox";
            this.PortMode_comboBox.Size = new System.Drawing.Size(160, 24);
            this.PortMode_comboBox.TabIndex = 1;
            this.PortMode_comboBox.SelectedIndexChanged += new System.EventHandler(this.PortMode_SelectionChanged);
            // 
            // PortMode_label
            // 
            this.PortMode_label.AutoSize = true;
            this.PortMode_label.Location = new System.Drawing.Point(8, 71);
            this.PortMode_label.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.PortMode_label.Name = "PortMode_label";
            this.PortMode_label.Size = new System.Drawing.Size(81, 17);
            this.PortMode_label.TabIndex = 19;
            this.PortMode_label.Text = "Port Mode: ";
            // 
            // PortConfig_groupBox
            // 
            this.PortConfig_groupBox.Controls.Add(this.DeviceID_numericUpDown);
            this.PortConfig_groupBox.Controls.Add(this.VendorID_numericUpDown);
            this.PortConfig_groupBox.Controls.Add(this.label1);
            this.PortConfig_groupBox.Controls.Add(this.PortCycleTimeMS_textBox);
            this.PortConfig_groupBox.Controls.Add(this.PortCycleTime_numericUpDown);
            this.PortConfig_groupBox.Controls.Add(this.IQBehavior_comboBox);
            this.PortConfig_groupBox.Controls.Add(this.ValidationBackup_comboBox);
            this.PortConfig_groupBox.Controls.Add(this.DeviceID_label);
            this.PortConfig_groupBox.Controls.Add(this.VendorID_label);
            this.PortConfig_groupBox.Controls.Add(this.PortCycleTime_label);
            this.PortConfig_groupBox.Controls.Add(this.IQ_Behaviour_label);
            this.PortConfig_groupBox.Controls.Add(this.ValidationBackup_label);
            this.PortConfig_groupBox.Controls.Add(this.PortNumber_label);
            this.PortConfig_groupBox.Controls.Add(this.PortMode_label);
            this.PortConfig_groupBox.Controls.Add(this.PortMode_comboBox);
            this.PortConfig_groupBox.Controls.Add(this.PortNumber_numericUpDown);
            this.PortConfig_groupBox.Location = new System.Drawing.Point(23, 16);
            this.PortConfig_groupBox.Margin = new System.Windows.Forms.Padding(4);
            this.PortConfig_groupBox.Name = "PortConfig_groupBox";
            this.PortConfig_groupBox.Padding = new System.Windows.Forms.Padding(4);
            this.PortConfig_groupBox.Size = new System.Drawing.Size(481, 300);
            this.PortConfig_groupBox.TabIndex = 0;
            this.PortConfig_groupBox.TabStop = false;
            this.PortConfig_groupBox.Text = "Port Configuration";
            // 
            // DeviceID_numericUpDown
            // 
            this.DeviceID_numericUpDown.Location = new System.Drawing.Point(156, 240);
            this.DeviceID_numericUpDown.Margin = new System.Windows.Forms.Padding(4);
            this.DeviceID_numericUpDown.Maximum = new decimal(new int[] { 16777215, 0, 0, 0 });
            this.DeviceID_numericUpDown.Name = "DeviceID_numericUpDown";
            this.DeviceID_numericUpDown.Size = new System.Drawing.Size(160, 22);
            this.DeviceID_numericUpDown.TabIndex = 6;
            // 
            // VendorID_numericUpDown
            // 
            this.VendorID_numericUpDown.Location = new System.Drawing.Point(156, 207);
            this.VendorID_numericUpDown.Margin = new System.Windows.Forms.Padding(4);
            this.VendorID_numericUpDown.Maximum = new decimal(new int[] { 65535, 0, 0, 0 });
            this.VendorID_numericUpDown.Name = "VendorID_numericUpDown";
            this.VendorID_numericUpDown.Size = new System.Drawing.Size(160, 22);
            this.VendorID_numericUpDown.TabIndex = 5;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(432, 181);
            this.label1.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(26, 17);
            this.label1.TabIndex = 37;
            this.label1.Text = "ms";
            // 
            // PortCycleTimeMS_textBox
            // 
            this.PortCycleTimeMS_textBox.Location = new System.Drawing.Point(341, 174);
            this.PortCycleTimeMS_textBox.Margin = new System.Windows.Forms.Padding(4);
            this.PortCycleTimeMS_textBox.Name = "PortCycleTimeMS_textBox";
            this.PortCycleTimeMS_textBox.ReadOnly = true;
            this.PortCycleTimeMS_textBox.Size = new System.Drawing.Size(80, 22);
            this.PortCycleTimeMS_textBox.TabIndex = 36;
            this.PortCycleTimeMS_textBox.TabStop = false;
            this.PortCycleTimeMS_textBox.Text = "0.0";
            // 
            // PortCycleTime_numericUpDown
            // 
            this.PortCycleTime_numericUpDown.Location = new System.Drawing.Point(156, 174);
            this.PortCycleTime_numericUpDown.Margin = new System.Windows.Forms.Padding(4);
            this.PortCycleTime_numericUpDown.Maximum = new decimal(new int[] { 191, 0, 0, 0 });
            this.PortCycleTime_numericUpDown.Name = "PortCycleTime_numericUpDown";
            this.PortCycleTime_numericUpDown.Size = new System.Drawing.Size(160, 22);
            this.PortCycleTime_numericUpDown.TabIndex = 4;
            this.PortCycleTime_numericUpDown.ValueChanged += new System.EventHandler(this.PortCycleTime_ValueChanged);
            // 
            // IQBehavior_comboBox
            // 
            this.IQBehavior_comboBox.FormattingEnabled = true;
            this.IQBehavior_comboBox.Location = new System.Drawing.Point(156, 139);
            this.IQBehavior_comboBox.Margin = new System.Windows.Forms.Padding(4);
            this.IQBehavior_comboBox.Name = "IQBehavior_comboBox";
            this.IQBehavior_comboBox.Size = new System.Drawing.Size(160, 24);
            this.IQBehavior_comboBox.TabIndex = 3;
            // 
            // ValidationBackup_comboBox
            // 
            this.ValidationBackup_comboBox.FormattingEnabled = true;
            this.ValidationBackup_comboBox.Location = new System.Drawing.Point(156, 105);
            this.ValidationBackup_comboBox.Margin = new System.Windows.Forms.Padding(4);
            this.ValidationBackup_comboBox.Name = "ValidationBackup_comboBox";
            this.ValidationBackup_comboBox.Size = new System.Drawing.Size(160, 24);
            this.ValidationBackup_comboBox.TabIndex = 2;
            // 
            // DeviceID_label
            // 
            this.DeviceID_label.AutoSize = true;
            this.DeviceID_label.Location = new System.Drawing.Point(8, 245);
            this.DeviceID_label.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.DeviceID_label.Name = "DeviceID_label";
            this.DeviceID_label.Size = new System.Drawing.Size(68, 17);
            this.DeviceID_label.TabIndex = 32;
            this.DeviceID_label.Text = "DeviceID:";
            // 
            // VendorID_label
            // 
            this.VendorID_label.AutoSize = true;
            this.VendorID_label.Location = new System.Drawing.Point(8, 212);
            this.VendorID_label.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.VendorID_label.Name = "VendorID_label";
            this.VendorID_label.Size = new System.Drawing.Size(71, 17);
            this.VendorID_label.TabIndex = 31;
            this.VendorID_label.Text = "VendorID:";
            // 
            // PortCycleTime_label
            // 
            this.PortCycleTime_label.AutoSize = true;
            this.PortCycleTime_label.Location = new System.Drawing.Point(8, 178);
            this.PortCycleTime_label.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.PortCycleTime_label.Name = "PortCycleTime_label";
            this.PortCycleTime_label.Size = new System.Drawing.Size(111, 17);
            this.PortCycleTime_label.TabIndex = 30;
            this.PortCycleTime_label.Text = "Port Cycle Time:";
            // 
            // IQ_Behaviour_label
            // 
            this.IQ_Behaviour_label.AutoSize = true;
            this.IQ_Behaviour_label.Location = new System.Drawing.Point(8, 144);
            this.IQ_Behaviour_label.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.IQ_Behaviour_label.Name = "IQ_Behaviour_label";
            this.IQ_Behaviour_label.Size = new System.Drawing.Size(98, 17);
            this.IQ_Behaviour_label.TabIndex = 29;
            this.IQ_Behaviour_label.Text = "I/Q Behaviour:";
            // 
            // ValidationBackup_label
            // 
            this.ValidationBackup_label.AutoSize = true;
            this.ValidationBackup_label.Location = new System.Drawing.Point(8, 110);
            this.ValidationBackup_label.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.ValidationBackup_label.Name = "ValidationBackup_label";
            this.ValidationBackup_label.Size = new System.Drawing.Size(129, 17);
            this.ValidationBackup_label.TabIndex = 28;
            this.ValidationBackup_label.Text = "Validation & Backup:";
            // 
            // IOLSafety_groupBox
            // 
            this.IOLSafety_groupBox.Controls.Add(this.FSPMinShutDownTime_numericUpDown);
            this.IOLSafety_groupBox.Controls.Add(this.FSP_MinShutDownTime_label);
            this.IOLSafety_groupBox.Controls.Add(this.FSPTime2Ready_label);
            this.IOLSafety_groupBox.Controls.Add(this.FSPTime2Ready_numericUpDown);
            this.IOLSafety_groupBox.Controls.Add(this.TechParCRC_numericUpDown);
            this.IOLSafety_groupBox.Controls.Add(this.ProtParCRC_numericUpDown);
            this.IOLSafety_groupBox.Controls.Add(this.AuthCRC_numericUpDown);
            this.IOLSafety_groupBox.Controls.Add(this.IOStructCRC_numericUpDown);
            this.IOLSafety_groupBox.Controls.Add(this.Auth2_numericUpDown);
            this.IOLSafety_groupBox.Controls.Add(this.Auth1_numericUpDown);
            this.IOLSafety_groupBox.Controls.Add(this.IOStructCRCcalc_textBox);
            this.IOLSafety_groupBox.Controls.Add(this.CalcIOStructCRC_button);
            this.IOLSafety_groupBox.Controls.Add(this.OutInt32_numericUpDown);
            this.IOLSafety_groupBox.Controls.Add(this.OutInt16_numericUpDown);
            this.IOLSafety_groupBox.Controls.Add(this.OutOctets_numericUpDown);
            this.IOLSafety_groupBox.Controls.Add(this.OutBits_numericUpDown);
            this.IOLSafety_groupBox.Controls.Add(this.SPDUOutLength_numericUpDown);
            this.IOLSafety_groupBox.Controls.Add(this.InInt32_numericUpDown);
            this.IOLSafety_groupBox.Controls.Add(this.InInt16_numericUpDown);
            this.IOLSafety_groupBox.Controls.Add(this.InOctets_numericUpDown);
            this.IOLSafety_groupBox.Controls.Add(this.InBits_numericUpDown);
            this.IOLSafety_groupBox.Controls.Add(this.SPDUInLength_numericUpDown);
            this.IOLSafety_groupBox.Controls.Add(this.IO_DescVersion_numericUpDown);
            this.IOLSafety_groupBox.Controls.Add(this.CalcProtParCRC_button);
            this.IOLSafety_groupBox.Controls.Add(this.WDTimeout_numericUpDown);
            this.IOLSafety_groupBox.Controls.Add(this.FSProtMode_numericUpDown);
            this.IOLSafety_groupBox.Controls.Add(this.FSProtVersion_numericUpDown);
            this.IOLSafety_groupBox.Controls.Add(this.CalcAuthCRC_button);
            this.IOLSafety_groupBox.Controls.Add(this.AuthPort_numericUpDown);
            this.IOLSafety_groupBox.Controls.Add(this.TotalOfOutInt32_label);
            this.IOLSafety_groupBox.Controls.Add(this.TotalOfOutInt16_label);
            this.IOLSafety_groupBox.Controls.Add(this.TotalOfOutOctets_label);
            this.IOLSafety_groupBox.Controls.Add(this.TotalOfOutBits_label);
            this.IOLSafety_groupBox.Controls.Add(this.SPDUOutLength_label);
            this.IOLSafety_groupBox.Controls.Add(this.TotalOfInInt32_label);
            this.IOLSafety_groupBox.Controls.Add(this.TotalOfInInt16_label);
            this.IOLSafety_groupBox.Controls.Add(this.TotalOfInOctets_label);
            this.IOLSafety_groupBox.Controls.Add(this.TotalOfInBits_label);
            this.IOLSafety_groupBox.Controls.Add(this.SPDUInLength_label);
            this.IOLSafety_groupBox.Controls.Add(this.IO_DescVersion_label);
            this.IOLSafety_groupBox.Controls.Add(this.ProtParCRC_label);
            this.IOLSafety_groupBox.Controls.Add(this.TechParCRC_label);
            this.IOLSafety_groupBox.Controls.Add(this.IOStructCRC_label);
            this.IOLSafety_groupBox.Controls.Add(this.WDTimeout_label);
            this.IOLSafety_groupBox.Controls.Add(this.ProtMode_label);
            this.IOLSafety_groupBox.Controls.Add(this.ProtVersion_label);
            this.IOLSafety_groupBox.Controls.Add(this.AuthCRC_label);
            this.IOLSafety_groupBox.Controls.Add(this.AuthPort_label);
            this.IOLSafety_groupBox.Controls.Add(this.Auth2_label);
            this.IOLSafety_groupBox.Controls.Add(this.Auth1_label);
            this.IOLSafety_groupBox.Location = new System.Drawing.Point(561, 16);
            this.IOLSafety_groupBox.Margin = new System.Windows.Forms.Padding(4);
            this.IOLSafety_groupBox.Name = "IOLSafety_groupBox";
            this.IOLSafety_groupBox.Padding = new System.Windows.Forms.Padding(4);
            this.IOLSafety_groupBox.Size = new System.Drawing.Size(765, 468);
            this.IOLSafety_groupBox.TabIndex = 1;
            this.IOLSafety_groupBox.TabStop = false;
            this.IOLSafety_groupBox.Text = "IO-Link Safety Configuration";
            // 
            // FSPMinShutDownTime_numericUpDown
            // 
            this.FSPMinShutDownTime_numericUpDown.Increment = new decimal(new int[] { 10, 0, 0, 0 });
            this.FSPMinShutDownTime_numericUpDown.Location = new System.Drawing.Point(185, 425);
            this.FSPMinShutDownTime_numericUpDown.Margin = new System.Windows.Forms.Padding(4);
            this.FSPMinShutDownTime_numericUpDown.Maximum = new decimal(new int[] { 10000, 0, 0, 0 });
            this.FSPMinShutDownTime_numericUpDown.Minimum = new decimal(new int[] { 1000, 0, 0, 0 });
            this.FSPMinShutDownTime_numericUpDown.Name = "FSPMinShutDownTime_numericUpDown";
            this.FSPMinShutDownTime_numericUpDown.Size = new System.Drawing.Size(160, 22);
            this.FSPMinShutDownTime_numericUpDown.TabIndex = 29;
            this.FSPMinShutDownTime_numericUpDown.Value = new decimal(new int[] { 1000, 0, 0, 0 });
            // 
            // FSP_MinShutDownTime_label
            // 
            this.FSP_MinShutDownTime_label.AutoSize = true;
            this.FSP_MinShutDownTime_label.Location = new System.Drawing.Point(12, 430);
            this.FSP_MinShutDownTime_label.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.FSP_MinShutDownTime_label.Name = "FSP_MinShutDownTime_label";
            this.FSP_MinShutDownTime_label.Size = new System.Drawing.Size(161, 17);
            this.FSP_MinShutDownTime_label.TabIndex = 28;
            this.FSP_MinShutDownTime_label.Text = "MinShutDownTime (ms):";
            // 
            // FSPTime2Ready_label
            // 
            this.FSPTime2Ready_label.AutoSize = true;
            this.FSPTime2Ready_label.Location = new System.Drawing.Point(8, 391);
            this.FSPTime2Ready_label.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.FSPTime2Ready_label.Name = "FSPTime2Ready_label";
            this.FSPTime2Ready_label.Size = new System.Drawing.Size(124, 17);
            this.FSPTime2Ready_label.TabIndex = 27;
            this.FSPTime2Ready_label.Text = "Time2Ready (ms):";
            // 
            // FSPTime2Ready_numericUpDown
            // 
            this.FSPTime2Ready_numericUpDown.Increment = new decimal(new int[] { 100, 0, 0, 0 });
            this.FSPTime2Ready_numericUpDown.Location = new System.Drawing.Point(185, 385);
            this.FSPTime2Ready_numericUpDown.Margin = new System.Windows.Forms.Padding(4);
            this.FSPTime2Ready_numericUpDown.Maximum = new decimal(new int[] { 655350, 0, 0, 0 });
            this.FSPTime2Ready_numericUpDown.Name = "FSPTime2Ready_numericUpDown";
            this.FSPTime2Ready_numericUpDown.Size = new System.Drawing.Size(160, 22);
            this.FSPTime2Ready_numericUpDown.TabIndex = 26;
            // 
            // TechParCRC_numericUpDown
            // 
            this.TechParCRC_numericUpDown.Location = new System.Drawing.Point(185, 311);
            this.TechParCRC_numericUpDown.Margin = new System.Windows.Forms.Padding(4);
            this.TechParCRC_numericUpDown.Maximum = new decimal(new int[] { -1, 0, 0, 0 });
            this.TechParCRC_numericUpDown.Name = "TechParCRC_numericUpDown";
            this.TechParCRC_numericUpDown.Size = new System.Drawing.Size(160, 22);
            this.TechParCRC_numericUpDown.TabIndex = 25;
            // 
            // ProtParCRC_numericUpDown
            // 
            this.ProtParCRC_numericUpDown.Location = new System.Drawing.Point(185, 345);
            this.ProtParCRC_numericUpDown.Margin = new System.Windows.Forms.Padding(4);
            this.ProtParCRC_numericUpDown.Maximum = new decimal(new int[] { 65535, 0, 0, 0 });
            this.ProtParCRC_numericUpDown.Name = "ProtParCRC_numericUpDown";
            this.ProtParCRC_numericUpDown.Size = new System.Drawing.Size(89, 22);
            this.ProtParCRC_numericUpDown.TabIndex = 25;
            // 
            // AuthCRC_numericUpDown
            // 
            this.AuthCRC_numericUpDown.Location = new System.Drawing.Point(185, 139);
            this.AuthCRC_numericUpDown.Margin = new System.Windows.Forms.Padding(4);
            this.AuthCRC_numericUpDown.Maximum = new decimal(new int[] { 65535, 0, 0, 0 });
            this.AuthCRC_numericUpDown.Name = "AuthCRC_numericUpDown";
            this.AuthCRC_numericUpDown.Size = new System.Drawing.Size(89, 22);
            this.AuthCRC_numericUpDown.TabIndex = 25;
            // 
            // IOStructCRC_numericUpDown
            // 
            this.IOStructCRC_numericUpDown.Location = new System.Drawing.Point(185, 276);
            this.IOStructCRC_numericUpDown.Margin = new System.Windows.Forms.Padding(4);
            this.IOStructCRC_numericUpDown.Maximum = new decimal(new int[] { 65535, 0, 0, 0 });
            this.IOStructCRC_numericUpDown.Name = "IOStructCRC_numericUpDown";
            this.IOStructCRC_numericUpDown.Size = new System.Drawing.Size(160, 22);
            this.IOStructCRC_numericUpDown.TabIndex = 25;
            // 
            // Auth2_numericUpDown
            // 
            this.Auth2_numericUpDown.Location = new System.Drawing.Point(185, 68);
            this.Auth2_numericUpDown.Margin = new System.Windows.Forms.Padding(4);
            this.Auth2_numericUpDown.Maximum = new decimal(new int[] { -1, 0, 0, 0 });
            this.Auth2_numericUpDown.Name = "Auth2_numericUpDown";
            this.Auth2_numericUpDown.Size = new System.Drawing.Size(160, 22);
            this.Auth2_numericUpDown.TabIndex = 25;
            // 
            // Auth1_numericUpDown
            // 
            this.Auth1_numericUpDown.Location = new System.Drawing.Point(185, 36);
            this.Auth1_numericUpDown.Margin = new System.Windows.Forms.Padding(4);
            this.Auth1_numericUpDown.Maximum = new decimal(new int[] { -1, 0, 0, 0 });
            this.Auth1_numericUpDown.Name = "Auth1_numericUpDown";
            this.Auth1_numericUpDown.Size = new System.Drawing.Size(160, 22);
            this.Auth1_numericUpDown.TabIndex = 25;
            // 
            // IOStructCRCcalc_textBox
            // 
            this.IOStructCRCcalc_textBox.Location = new System.Drawing.Point(585, 422);
            this.IOStructCRCcalc_textBox.Margin = new System.Windows.Forms.Padding(4);
            this.IOStructCRCcalc_textBox.MaxLength = 4;
            this.IOStructCRCcalc_textBox.Name = "IOStructCRCcalc_textBox";
            this.IOStructCRCcalc_textBox.ReadOnly = true;
            this.IOStructCRCcalc_textBox.Size = new System.Drawing.Size(132, 22);
            this.IOStructCRCcalc_textBox.TabIndex = 24;
            this.IOStructCRCcalc_textBox.Text = "0";
            // 
            // CalcIOStructCRC_button
            // 
            this.CalcIOStructCRC_button.Location = new System.Drawing.Point(411, 420);
            this.CalcIOStructCRC_button.Margin = new System.Windows.Forms.Padding(4);
            this.CalcIOStructCRC_button.Name = "CalcIOStructCRC_button";
            this.CalcIOStructCRC_button.Size = new System.Drawing.Size(143, 28);
            this.CalcIOStructCRC_button.TabIndex = 23;
            this.CalcIOStructCRC_button.Text = "Calc IOStructCRC";
            this.CalcIOStructCRC_button.UseVisualStyleBackColor = true;
            this.CalcIOStructCRC_button.Click += new System.EventHandler(this.CalcIOStructCRC_button_Click);
            // 
            // OutInt32_numericUpDown
            // 
            this.OutInt32_numericUpDown.Location = new System.Drawing.Point(585, 379);
            this.OutInt32_numericUpDown.Margin = new System.Windows.Forms.Padding(4);
            this.OutInt32_numericUpDown.Maximum = new decimal(new int[] { 6, 0, 0, 0 });
            this.OutInt32_numericUpDown.Name = "OutInt32_numericUpDown";
            this.OutInt32_numericUpDown.Size = new System.Drawing.Size(160, 22);
            this.OutInt32_numericUpDown.TabIndex = 22;
            // 
            // OutInt16_numericUpDown
            // 
            this.OutInt16_numericUpDown.Location = new System.Drawing.Point(585, 345);
            this.OutInt16_numericUpDown.Margin = new System.Windows.Forms.Padding(4);
            this.OutInt16_numericUpDown.Maximum = new decimal(new int[] { 12, 0, 0, 0 });
            this.OutInt16_numericUpDown.Name = "OutInt16_numericUpDown";
            this.OutInt16_numericUpDown.Size = new System.Drawing.Size(160, 22);
            this.OutInt16_numericUpDown.TabIndex = 21;
            // 
            // OutOctets_numericUpDown
            // 
            this.OutOctets_numericUpDown.Location = new System.Drawing.Point(585, 311);
            this.OutOctets_numericUpDown.Margin = new System.Windows.Forms.Padding(4);
            this.OutOctets_numericUpDown.Maximum = new decimal(new int[] { 25, 0, 0, 0 });
            this.OutOctets_numericUpDown.Name = "OutOctets_numericUpDown";
            this.OutOctets_numericUpDown.Size = new System.Drawing.Size(160, 22);
            this.OutOctets_numericUpDown.TabIndex = 20;
            // 
            // OutBits_numericUpDown
            // 
            this.OutBits_numericUpDown.Location = new System.Drawing.Point(585, 276);
            this.OutBits_numericUpDown.Margin = new System.Windows.Forms.Padding(4);
            this.OutBits_numericUpDown.Maximum = new decimal(new int[] { 255, 0, 0, 0 });
            this.OutBits_numericUpDown.Name = "OutBits_numericUpDown";
            this.OutBits_numericUpDown.Size = new System.Drawing.Size(160, 22);
            this.OutBits_numericUpDown.TabIndex = 19;
            // 
            // SPDUOutLength_numericUpDown
            // 
            this.SPDUOutLength_numericUpDown.Location = new System.Drawing.Point(585, 240);
            this.SPDUOutLength_numericUpDown.Margin = new System.Windows.Forms.Padding(4);
            this.SPDUOutLength_numericUpDown.Maximum = new decimal(new int[] { 31, 0, 0, 0 });
            this.SPDUOutLength_numericUpDown.Name = "SPDUOutLength_numericUpDown";
            this.SPDUOutLength_numericUpDown.Size = new System.Drawing.Size(160, 22);
            this.SPDUOutLength_numericUpDown.TabIndex = 18;
            // 
            // InInt32_numericUpDown
            // 
            this.InInt32_numericUpDown.Location = new System.Drawing.Point(585, 207);
            this.InInt32_numericUpDown.Margin = new System.Windows.Forms.Padding(4);
            this.InInt32_numericUpDown.Maximum = new decimal(new int[] { 6, 0, 0, 0 });
            this.InInt32_numericUpDown.Name = "InInt32_numericUpDown";
            this.InInt32_numericUpDown.Size = new System.Drawing.Size(160, 22);
            this.InInt32_numericUpDown.TabIndex = 17;
            // 
            // InInt16_numericUpDown
            // 
            this.InInt16_numericUpDown.Location = new System.Drawing.Point(585, 172);
            this.InInt16_numericUpDown.Margin = new System.Windows.Forms.Padding(4);
            this.InInt16_numericUpDown.Maximum = new decimal(new int[] { 12, 0, 0, 0 });
            this.InInt16_numericUpDown.Name = "InInt16_numericUpDown";
            this.InInt16_numericUpDown.Size = new System.Drawing.Size(160, 22);
            this.InInt16_numericUpDown.TabIndex = 16;
            // 
            // InOctets_numericUpDown
            // 
            this.InOctets_numericUpDown.Location = new System.Drawing.Point(585, 139);
            this.InOctets_numericUpDown.Margin = new System.Windows.Forms.Padding(4);
            this.InOctets_numericUpDown.Maximum = new decimal(new int[] { 25, 0, 0, 0 });
            this.InOctets_numericUpDown.Name = "InOctets_numericUpDown";
            this.InOctets_numericUpDown.Size = new System.Drawing.Size(160, 22);
            this.InOctets_numericUpDown.TabIndex = 15;
            // 
            // InBits_numericUpDown
            // 
            this.InBits_numericUpDown.Location = new System.Drawing.Point(585, 103);
            this.InBits_numericUpDown.Margin = new System.Windows.Forms.Padding(4);
            this.InBits_numericUpDown.Maximum = new decimal(new int[] { 255, 0, 0, 0 });
            this.InBits_numericUpDown.Name = "InBits_numericUpDown";
            this.InBits_numericUpDown.Size = new System.Drawing.Size(160, 22);
            this.InBits_numericUpDown.TabIndex = 14;
            // 
            // SPDUInLength_numericUpDown
            // 
            this.SPDUInLength_numericUpDown.Location = new System.Drawing.Point(585, 68);
            this.SPDUInLength_numericUpDown.Margin = new System.Windows.Forms.Padding(4);
            this.SPDUInLength_numericUpDown.Maximum = new decimal(new int[] { 31, 0, 0, 0 });
            this.SPDUInLength_numericUpDown.Name = "SPDUInLength_numericUpDown";
            this.SPDUInLength_numericUpDown.Size = new System.Drawing.Size(160, 22);
            this.SPDUInLength_numericUpDown.TabIndex = 13;
            // 
            // IO_DescVersion_numericUpDown
            // 
            this.IO_DescVersion_numericUpDown.Location = new System.Drawing.Point(585, 36);
            this.IO_DescVersion_numericUpDown.Margin = new System.Windows.Forms.Padding(4);
            this.IO_DescVersion_numericUpDown.Maximum = new decimal(new int[] { 1, 0, 0, 0 });
            this.IO_DescVersion_numericUpDown.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.IO_DescVersion_numericUpDown.Name = "IO_DescVersion_numericUpDown";
            this.IO_DescVersion_numericUpDown.Size = new System.Drawing.Size(160, 22);
            this.IO_DescVersion_numericUpDown.TabIndex = 12;
            this.IO_DescVersion_numericUpDown.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // CalcProtParCRC_button
            // 
            this.CalcProtParCRC_button.Location = new System.Drawing.Point(283, 345);
            this.CalcProtParCRC_button.Margin = new System.Windows.Forms.Padding(4);
            this.CalcProtParCRC_button.Name = "CalcProtParCRC_button";
            this.CalcProtParCRC_button.Size = new System.Drawing.Size(63, 25);
            this.CalcProtParCRC_button.TabIndex = 11;
            this.CalcProtParCRC_button.Text = "Calc";
            this.CalcProtParCRC_button.UseVisualStyleBackColor = true;
            this.CalcProtParCRC_button.Click += new System.EventHandler(this.CalcProtParCRC_button_Click);
            // 
            // WDTimeout_numericUpDown
            // 
            this.WDTimeout_numericUpDown.Location = new System.Drawing.Point(185, 239);
            this.WDTimeout_numericUpDown.Margin = new System.Windows.Forms.Padding(4);
            this.WDTimeout_numericUpDown.Maximum = new decimal(new int[] { 65535, 0, 0, 0 });
            this.WDTimeout_numericUpDown.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.WDTimeout_numericUpDown.Name = "WDTimeout_numericUpDown";
            this.WDTimeout_numericUpDown.Size = new System.Drawing.Size(160, 22);
            this.WDTimeout_numericUpDown.TabIndex = 7;
            this.WDTimeout_numericUpDown.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // FSProtMode_numericUpDown
            // 
            this.FSProtMode_numericUpDown.Location = new System.Drawing.Point(185, 207);
            this.FSProtMode_numericUpDown.Margin = new System.Windows.Forms.Padding(4);
            this.FSProtMode_numericUpDown.Maximum = new decimal(new int[] { 255, 0, 0, 0 });
            this.FSProtMode_numericUpDown.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.FSProtMode_numericUpDown.Name = "FSProtMode_numericUpDown";
            this.FSProtMode_numericUpDown.Size = new System.Drawing.Size(160, 22);
            this.FSProtMode_numericUpDown.TabIndex = 6;
            this.FSProtMode_numericUpDown.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // FSProtVersion_numericUpDown
            // 
            this.FSProtVersion_numericUpDown.Location = new System.Drawing.Point(185, 174);
            this.FSProtVersion_numericUpDown.Margin = new System.Windows.Forms.Padding(4);
            this.FSProtVersion_numericUpDown.Maximum = new decimal(new int[] { 255, 0, 0, 0 });
            this.FSProtVersion_numericUpDown.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.FSProtVersion_numericUpDown.Name = "FSProtVersion_numericUpDown";
            this.FSProtVersion_numericUpDown.Size = new System.Drawing.Size(160, 22);
            this.FSProtVersion_numericUpDown.TabIndex = 5;
            this.FSProtVersion_numericUpDown.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // CalcAuthCRC_button
            // 
            this.CalcAuthCRC_button.Location = new System.Drawing.Point(283, 139);
            this.CalcAuthCRC_button.Margin = new System.Windows.Forms.Padding(4);
            this.CalcAuthCRC_button.Name = "CalcAuthCRC_button";
            this.CalcAuthCRC_button.Size = new System.Drawing.Size(63, 25);
            this.CalcAuthCRC_button.TabIndex = 4;
            this.CalcAuthCRC_button.Text = "Calc";
            this.CalcAuthCRC_button.UseVisualStyleBackColor = true;
            this.CalcAuthCRC_button.Click += new System.EventHandler(this.CalcAuthCRC_button_Click);
            // 
            // AuthPort_numericUpDown
            // 
            this.AuthPort_numericUpDown.Location = new System.Drawing.Point(185, 105);
            this.AuthPort_numericUpDown.Margin = new System.Windows.Forms.Padding(4);
            this.AuthPort_numericUpDown.Maximum = new decimal(new int[] { 255, 0, 0, 0 });
            this.AuthPort_numericUpDown.Name = "AuthPort_numericUpDown";
            this.AuthPort_numericUpDown.Size = new System.Drawing.Size(160, 22);
            this.AuthPort_numericUpDown.TabIndex = 2;
            // 
            // TotalOfOutInt32_label
            // 
            this.TotalOfOutInt32_label.AutoSize = true;
            this.TotalOfOutInt32_label.Location = new System.Drawing.Point(407, 384);
            this.TotalOfOutInt32_label.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.TotalOfOutInt32_label.Name = "TotalOfOutInt32_label";
            this.TotalOfOutInt32_label.Size = new System.Drawing.Size(70, 17);
            this.TotalOfOutInt32_label.TabIndex = 20;
            this.TotalOfOutInt32_label.Text = "Out Int32:";
            // 
            // TotalOfOutInt16_label
            // 
            this.TotalOfOutInt16_label.AutoSize = true;
            this.TotalOfOutInt16_label.Location = new System.Drawing.Point(407, 350);
            this.TotalOfOutInt16_label.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.TotalOfOutInt16_label.Name = "TotalOfOutInt16_label";
            this.TotalOfOutInt16_label.Size = new System.Drawing.Size(70, 17);
            this.TotalOfOutInt16_label.TabIndex = 19;
            this.TotalOfOutInt16_label.Text = "Out Int16:";
            // 
            // TotalOfOutOctets_label
            // 
            this.TotalOfOutOctets_label.AutoSize = true;
            this.TotalOfOutOctets_label.Location = new System.Drawing.Point(407, 316);
            this.TotalOfOutOctets_label.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.TotalOfOutOctets_label.Name = "TotalOfOutOctets_label";
            this.TotalOfOutOctets_label.Size = new System.Drawing.Size(80, 17);
            this.TotalOfOutOctets_label.TabIndex = 18;
            this.TotalOfOutOctets_label.Text = "Out Octets:";
            // 
            // TotalOfOutBits_label
            // 
            this.TotalOfOutBits_label.AutoSize = true;
            this.TotalOfOutBits_label.Location = new System.Drawing.Point(407, 281);
            this.TotalOfOutBits_label.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.TotalOfOutBits_label.Name = "TotalOfOutBits_label";
            this.TotalOfOutBits_label.Size = new System.Drawing.Size(62, 17);
            this.TotalOfOutBits_label.TabIndex = 17;
            this.TotalOfOutBits_label.Text = "Out Bits:";
            // 
            // SPDUOutLength_label
            // 
            this.SPDUOutLength_label.AutoSize = true;
            this.SPDUOutLength_label.Location = new System.Drawing.Point(407, 245);
            this.SPDUOutLength_label.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.SPDUOutLength_label.Name = "SPDUOutLength_label";
            this.SPDUOutLength_label.Size = new System.Drawing.Size(125, 17);
            this.SPDUOutLength_label.TabIndex = 16;
            this.SPDUOutLength_label.Text = "SPDU Out Length:";
            // 
            // TotalOfInInt32_label
            // 
            this.TotalOfInInt32_label.AutoSize = true;
            this.TotalOfInInt32_label.Location = new System.Drawing.Point(407, 212);
            this.TotalOfInInt32_label.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.TotalOfInInt32_label.Name = "TotalOfInInt32_label";
            this.TotalOfInInt32_label.Size = new System.Drawing.Size(58, 17);
            this.TotalOfInInt32_label.TabIndex = 15;
            this.TotalOfInInt32_label.Text = "In Int32:";
            // 
            // TotalOfInInt16_label
            // 
            this.TotalOfInInt16_label.AutoSize = true;
            this.TotalOfInInt16_label.Location = new System.Drawing.Point(407, 177);
            this.TotalOfInInt16_label.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.TotalOfInInt16_label.Name = "TotalOfInInt16_label";
            this.TotalOfInInt16_label.Size = new System.Drawing.Size(58, 17);
            this.TotalOfInInt16_label.TabIndex = 14;
            this.TotalOfInInt16_label.Text = "In Int16:";
            // 
            // TotalOfInOctets_label
            // 
            this.TotalOfInOctets_label.AutoSize = true;
            this.TotalOfInOctets_label.Location = new System.Drawing.Point(407, 144);
            this.TotalOfInOctets_label.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.TotalOfInOctets_label.Name = "TotalOfInOctets_label";
            this.TotalOfInOctets_label.Size = new System.Drawing.Size(68, 17);
            this.TotalOfInOctets_label.TabIndex = 13;
            this.TotalOfInOctets_label.Text = "In Octets:";
            // 
            // TotalOfInBits_label
            // 
            this.TotalOfInBits_label.AutoSize = true;
            this.TotalOfInBits_label.Location = new System.Drawing.Point(407, 108);
            this.TotalOfInBits_label.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.TotalOfInBits_label.Name = "TotalOfInBits_label";
            this.TotalOfInBits_label.Size = new System.Drawing.Size(50, 17);
            this.TotalOfInBits_label.TabIndex = 12;
            this.TotalOfInBits_label.Text = "In Bits:";
            // 
            // SPDUInLength_label
            // 
            this.SPDUInLength_label.AutoSize = true;
            this.SPDUInLength_label.Location = new System.Drawing.Point(407, 73);
            this.SPDUInLength_label.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.SPDUInLength_label.Name = "SPDUInLength_label";
            this.SPDUInLength_label.Size = new System.Drawing.Size(113, 17);
            this.SPDUInLength_label.TabIndex = 11;
            this.SPDUInLength_label.Text = "SPDU In Length:";
            // 
            // IO_DescVersion_label
            // 
            this.IO_DescVersion_label.AutoSize = true;
            this.IO_DescVersion_label.Location = new System.Drawing.Point(407, 41);
            this.IO_DescVersion_label.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.IO_DescVersion_label.Name = "IO_DescVersion_label";
            this.IO_DescVersion_label.Size = new System.Drawing.Size(118, 17);
            this.IO_DescVersion_label.TabIndex = 10;
            this.IO_DescVersion_label.Text = "IO_Desc Version:";
            // 
            // ProtParCRC_label
            // 
            this.ProtParCRC_label.AutoSize = true;
            this.ProtParCRC_label.Location = new System.Drawing.Point(8, 350);
            this.ProtParCRC_label.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.ProtParCRC_label.Name = "ProtParCRC_label";
            this.ProtParCRC_label.Size = new System.Drawing.Size(88, 17);
            this.ProtParCRC_label.TabIndex = 9;
            this.ProtParCRC_label.Text = "ProtParCRC:";
            // 
            // TechParCRC_label
            // 
            this.TechParCRC_label.AutoSize = true;
            this.TechParCRC_label.Location = new System.Drawing.Point(8, 316);
            this.TechParCRC_label.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.TechParCRC_label.Name = "TechParCRC_label";
            this.TechParCRC_label.Size = new System.Drawing.Size(94, 17);
            this.TechParCRC_label.TabIndex = 8;
            this.TechParCRC_label.Text = "TechParCRC:";
            // 
            // IOStructCRC_label
            // 
            this.IOStructCRC_label.AutoSize = true;
            this.IOStructCRC_label.Location = new System.Drawing.Point(8, 281);
            this.IOStructCRC_label.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.IOStructCRC_label.Name = "IOStructCRC_label";
            this.IOStructCRC_label.Size = new System.Drawing.Size(96, 17);
            this.IOStructCRC_label.TabIndex = 7;
            this.IOStructCRC_label.Text = "IO-StructCRC:";
            // 
            // WDTimeout_label
            // 
            this.WDTimeout_label.AutoSize = true;
            this.WDTimeout_label.Location = new System.Drawing.Point(8, 245);
            this.WDTimeout_label.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.WDTimeout_label.Name = "WDTimeout_label";
            this.WDTimeout_label.Size = new System.Drawing.Size(86, 17);
            this.WDTimeout_label.TabIndex = 6;
            this.WDTimeout_label.Text = "WDTimeout:";
            // 
            // ProtMode_label
            // 
            this.ProtMode_label.AutoSize = true;
            this.ProtMode_label.Location = new System.Drawing.Point(8, 212);
            this.ProtMode_label.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.ProtMode_label.Name = "ProtMode_label";
            this.ProtMode_label.Size = new System.Drawing.Size(103, 17);
            this.ProtMode_label.TabIndex = 5;
            this.ProtMode_label.Text = "Protocol Mode:";
            // 
            // ProtVersion_label
            // 
            this.ProtVersion_label.AutoSize = true;
            this.ProtVersion_label.Location = new System.Drawing.Point(8, 177);
            this.ProtVersion_label.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.ProtVersion_label.Name = "ProtVersion_label";
            this.ProtVersion_label.Size = new System.Drawing.Size(116, 17);
            this.ProtVersion_label.TabIndex = 4;
            this.ProtVersion_label.Text = "Protocol Version:";
            // 
            // AuthCRC_label
            // 
            this.AuthCRC_label.AutoSize = true;
            this.AuthCRC_label.Location = new System.Drawing.Point(8, 144);
            this.AuthCRC_label.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.AuthCRC_label.Name = "AuthCRC_label";
            this.AuthCRC_label.Size = new System.Drawing.Size(69, 17);
            this.AuthCRC_label.TabIndex = 3;
            this.AuthCRC_label.Text = "AuthCRC:";
            // 
            // AuthPort_label
            // 
            this.AuthPort_label.AutoSize = true;
            this.AuthPort_label.Location = new System.Drawing.Point(8, 108);
            this.AuthPort_label.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.AuthPort_label.Name = "AuthPort_label";
            this.AuthPort_label.Size = new System.Drawing.Size(71, 17);
            this.AuthPort_label.TabIndex = 2;
            this.AuthPort_label.Text = "Auth Port:";
            // 
            // Auth2_label
            // 
            this.Auth2_label.AutoSize = true;
            this.Auth2_label.Location = new System.Drawing.Point(8, 73);
            this.Auth2_label.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.Auth2_label.Name = "Auth2_label";
            this.Auth2_label.Size = new System.Drawing.Size(97, 17);
            this.Auth2_label.TabIndex = 1;
            this.Auth2_label.Text = "Authenticity 2:";
            // 
            // Auth1_label
            // 
            this.Auth1_label.AutoSize = true;
            this.Auth1_label.Location = new System.Drawing.Point(8, 41);
            this.Auth1_label.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.Auth1_label.Name = "Auth1_label";
            this.Auth1_label.Size = new System.Drawing.Size(97, 17);
            this.Auth1_label.TabIndex = 0;
            this.Auth1_label.Text = "Authenticity 1:";
            // 
            // GetFSCPAuthenticity_button
            // 
            this.GetFSCPAuthenticity_button.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.GetFSCPAuthenticity_button.Location = new System.Drawing.Point(341, 538);
            this.GetFSCPAuthenticity_button.Margin = new System.Windows.Forms.Padding(4);
            this.GetFSCPAuthenticity_button.Name = "GetFSCPAuthenticity_button";
            this.GetFSCPAuthenticity_button.Size = new System.Drawing.Size(163, 28);
            this.GetFSCPAuthenticity_button.TabIndex = 5;
            this.GetFSCPAuthenticity_button.Text = "Get FSCP Authenticity";
            this.GetFSCPAuthenticity_button.UseVisualStyleBackColor = true;
            this.GetFSCPAuthenticity_button.Click += new System.EventHandler(this.GetFSMasterAccess_button_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.PortPowerOffOn_button);
            this.groupBox1.Controls.Add(this.PowerOffTime_numericUpDown);
            this.groupBox1.Controls.Add(this.PowerOffTime_label);
            this.groupBox1.Controls.Add(this.PortPowerMode_label);
            this.groupBox1.Controls.Add(this.PortPowerMode_comboBox);
            this.groupBox1.Location = new System.Drawing.Point(23, 332);
            this.groupBox1.Margin = new System.Windows.Forms.Padding(4);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Padding = new System.Windows.Forms.Padding(4);
            this.groupBox1.Size = new System.Drawing.Size(481, 151);
            this.groupBox1.TabIndex = 6;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Port Power Off/On";
            // 
            // PortPowerOffOn_button
            // 
            this.PortPowerOffOn_button.Location = new System.Drawing.Point(12, 103);
            this.PortPowerOffOn_button.Margin = new System.Windows.Forms.Padding(4);
            this.PortPowerOffOn_button.Name = "PortPowerOffOn_button";
            this.PortPowerOffOn_button.Size = new System.Drawing.Size(144, 28);
            this.PortPowerOffOn_button.TabIndex = 4;
            this.PortPowerOffOn_button.Text = "Port Power Off/On";
            this.PortPowerOffOn_button.UseVisualStyleBackColor = true;
            this.PortPowerOffOn_button.Click += new System.EventHandler(this.PortPowerOffOn_button_Click);
            // 
            // PowerOffTime_numericUpDown
            // 
            this.PowerOffTime_numericUpDown.Location = new System.Drawing.Point(156, 65);
            this.PowerOffTime_numericUpDown.Margin = new System.Windows.Forms.Padding(4);
            this.PowerOffTime_numericUpDown.Maximum = new decimal(new int[] { 65535, 0, 0, 0 });
            this.PowerOffTime_numericUpDown.Minimum = new decimal(new int[] { 500, 0, 0, 0 });
            this.PowerOffTime_numericUpDown.Name = "PowerOffTime_numericUpDown";
            this.PowerOffTime_numericUpDown.Size = new System.Drawing.Size(160, 22);
            this.PowerOffTime_numericUpDown.TabIndex = 3;
            this.PowerOffTime_numericUpDown.Value = new decimal(new int[] { 500, 0, 0, 0 });
            // 
            // PowerOffTime_label
            // 
            this.PowerOffTime_label.AutoSize = true;
            this.PowerOffTime_label.Location = new System.Drawing.Point(12, 68);
            this.PowerOffTime_label.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.PowerOffTime_label.Name = "PowerOffTime_label";
            this.PowerOffTime_label.Size = new System.Drawing.Size(109, 17);
            this.PowerOffTime_label.TabIndex = 2;
            this.PowerOffTime_label.Text = "Power Off Time:";
            // 
            // PortPowerMode_label
            // 
            this.PortPowerMode_label.AutoSize = true;
            this.PortPowerMode_label.Location = new System.Drawing.Point(12, 28);
            this.PortPowerMode_label.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.PortPowerMode_label.Name = "PortPowerMode_label";
            this.PortPowerMode_label.Size = new System.Drawing.Size(120, 17);
            this.PortPowerMode_label.TabIndex = 1;
            this.PortPowerMode_label.Text = "Port Power Mode:";
            // 
            // PortPowerMode_comboBox
            // 
            this.PortPowerMode_comboBox.FormattingEnabled = true;
            this.PortPowerMode_comboBox.Location = new System.Drawing.Point(155, 20);
            this.PortPowerMode_comboBox.Margin = new System.Windows.Forms.Padding(4);
            this.PortPowerMode_comboBox.Name = "PortPowerMode_comboBox";
            this.PortPowerMode_comboBox.Size = new System.Drawing.Size(160, 24);
            this.PortPowerMode_comboBox.TabIndex = 0;
            // 
            // ReadIODD_button
            // 
            this.ReadIODD_button.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.ReadIODD_button.Location = new System.Drawing.Point(535, 538);
            this.ReadIODD_button.Margin = new System.Windows.Forms.Padding(4);
            this.ReadIODD_button.Name = "ReadIODD_button";
            this.ReadIODD_button.Size = new System.Drawing.Size(124, 28);
            this.ReadIODD_button.TabIndex = 7;
            this.ReadIODD_button.Text = "Read IODD";
            this.ReadIODD_button.UseVisualStyleBackColor = true;
            this.ReadIODD_button.Click += new System.EventHandler(this.ReadIODD_button_Click);
            // 
            // button_readDS
            // 
            this.button_readDS.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.button_readDS.Location = new System.Drawing.Point(1066, 538);
            this.button_readDS.Name = "button_readDS";
            this.button_readDS.Size = new System.Drawing.Size(117, 28);
            this.button_readDS.TabIndex = 8;
            this.button_readDS.Text = "DS to ParServ";
            this.button_readDS.UseVisualStyleBackColor = true;
            this.button_readDS.Click += new System.EventHandler(this.button_readDS_Click);
            // 
            // button_writeDS
            // 
            this.button_writeDS.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.button_writeDS.Location = new System.Drawing.Point(1209, 538);
            this.button_writeDS.Name = "button_writeDS";
            this.button_writeDS.Size = new System.Drawing.Size(117, 28);
            this.button_writeDS.TabIndex = 9;
            this.button_writeDS.Text = "ParServ to DS";
            this.button_writeDS.UseVisualStyleBackColor = true;
            this.button_writeDS.Click += new System.EventHandler(this.button_writeDS_Click);
            // 
            // PortConfigStd_View
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.button_writeDS);
            this.Controls.Add(this.button_readDS);
            this.Controls.Add(this.ReadIODD_button);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.IOLSafety_groupBox);
            this.Controls.Add(this.PortConfig_groupBox);
            this.Controls.Add(this.GetPortConfig_button);
            this.Controls.Add(this.GetPortStatus_button);
            this.Controls.Add(this.SetPortConfig_button);
            this.Controls.Add(this.GetFSCPAuthenticity_button);
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "PortConfigStd_View";
            this.Size = new System.Drawing.Size(1356, 585);
            this.Load += new System.EventHandler(this.PortConfigStd_View_Load);
            ((System.ComponentModel.ISupportInitialize)(this.PortNumber_numericUpDown)).EndInit();
            this.PortConfig_groupBox.ResumeLayout(false);
            this.PortConfig_groupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DeviceID_numericUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.VendorID_numericUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PortCycleTime_numericUpDown)).EndInit();
            this.IOLSafety_groupBox.ResumeLayout(false);
            this.IOLSafety_groupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.FSPMinShutDownTime_numericUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.FSPTime2Ready_numericUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TechParCRC_numericUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ProtParCRC_numericUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.AuthCRC_numericUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.IOStructCRC_numericUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Auth2_numericUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Auth1_numericUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.OutInt32_numericUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.OutInt16_numericUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.OutOctets_numericUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.OutBits_numericUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.SPDUOutLength_numericUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.InInt32_numericUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.InInt16_numericUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.InOctets_numericUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.InBits_numericUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.SPDUInLength_numericUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.IO_DescVersion_numericUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.WDTimeout_numericUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.FSProtMode_numericUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.FSProtVersion_numericUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.AuthPort_numericUpDown)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PowerOffTime_numericUpDown)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Button GetPortConfig_button;
        private System.Windows.Forms.Button GetPortStatus_button;
        private System.Windows.Forms.NumericUpDown PortNumber_numericUpDown;
        private System.Windows.Forms.Label PortNumber_label;
        private System.Windows.Forms.Button SetPortConfig_button;
        private System.Windows.Forms.ComboBox PortMode_comboBox;
        private System.Windows.Forms.Label PortMode_label;
        private System.Windows.Forms.GroupBox PortConfig_groupBox;
        private System.Windows.Forms.GroupBox IOLSafety_groupBox;
        private System.Windows.Forms.Label ProtParCRC_label;
        private System.Windows.Forms.Label TechParCRC_label;
        private System.Windows.Forms.Label IOStructCRC_label;
        private System.Windows.Forms.Label WDTimeout_label;
        private System.Windows.Forms.Label ProtMode_label;
        private System.Windows.Forms.Label ProtVersion_label;
        private System.Windows.Forms.Label AuthCRC_label;
        private System.Windows.Forms.Label AuthPort_label;
        private System.Windows.Forms.Label Auth2_label;
        private System.Windows.Forms.Label Auth1_label;
        private System.Windows.Forms.Label TotalOfOutInt32_label;
        private System.Windows.Forms.Label TotalOfOutInt16_label;
        private System.Windows.Forms.Label TotalOfOutOctets_label;
        private System.Windows.Forms.Label TotalOfOutBits_label;
        private System.Windows.Forms.Label SPDUOutLength_label;
        private System.Windows.Forms.Label TotalOfInInt32_label;
        private System.Windows.Forms.Label TotalOfInInt16_label;
        private System.Windows.Forms.Label TotalOfInOctets_label;
        private System.Windows.Forms.Label TotalOfInBits_label;
        private System.Windows.Forms.Label SPDUInLength_label;
        private System.Windows.Forms.Label IO_DescVersion_label;
        private System.Windows.Forms.Label PortCycleTime_label;
        private System.Windows.Forms.Label IQ_Behaviour_label;
        private System.Windows.Forms.Label ValidationBackup_label;
        private System.Windows.Forms.Label DeviceID_label;
        private System.Windows.Forms.Label VendorID_label;
        private System.Windows.Forms.ComboBox IQBehavior_comboBox;
        private System.Windows.Forms.ComboBox ValidationBackup_comboBox;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox PortCycleTimeMS_textBox;
        private System.Windows.Forms.NumericUpDown PortCycleTime_numericUpDown;
        private System.Windows.Forms.NumericUpDown DeviceID_numericUpDown;
        private System.Windows.Forms.NumericUpDown VendorID_numericUpDown;
        private System.Windows.Forms.Button CalcProtParCRC_button;
        private System.Windows.Forms.NumericUpDown WDTimeout_numericUpDown;
        private System.Windows.Forms.NumericUpDown FSProtMode_numericUpDown;
        private System.Windows.Forms.NumericUpDown FSProtVersion_numericUpDown;
        private System.Windows.Forms.Button CalcAuthCRC_button;
        private System.Windows.Forms.NumericUpDown AuthPort_numericUpDown;
        private System.Windows.Forms.NumericUpDown OutInt32_numericUpDown;
        private System.Windows.Forms.NumericUpDown OutInt16_numericUpDown;
        private System.Windows.Forms.NumericUpDown OutOctets_numericUpDown;
        private System.Windows.Forms.NumericUpDown OutBits_numericUpDown;
        private System.Windows.Forms.NumericUpDown SPDUOutLength_numericUpDown;
        private System.Windows.Forms.NumericUpDown InInt32_numericUpDown;
        private System.Windows.Forms.NumericUpDown InInt16_numericUpDown;
        private System.Windows.Forms.NumericUpDown InOctets_numericUpDown;
        private System.Windows.Forms.NumericUpDown InBits_numericUpDown;
        private System.Windows.Forms.NumericUpDown SPDUInLength_numericUpDown;
        private System.Windows.Forms.NumericUpDown IO_DescVersion_numericUpDown;
        private System.Windows.Forms.Button GetFSCPAuthenticity_button;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.NumericUpDown PowerOffTime_numericUpDown;
        private System.Windows.Forms.Label PowerOffTime_label;
        private System.Windows.Forms.Label PortPowerMode_label;
        private System.Windows.Forms.ComboBox PortPowerMode_comboBox;
        private System.Windows.Forms.Button PortPowerOffOn_button;
        private System.Windows.Forms.Button ReadIODD_button;
        private System.Windows.Forms.Button CalcIOStructCRC_button;
        private System.Windows.Forms.TextBox IOStructCRCcalc_textBox;
        private System.Windows.Forms.NumericUpDown TechParCRC_numericUpDown;
        private System.Windows.Forms.NumericUpDown ProtParCRC_numericUpDown;
        private System.Windows.Forms.NumericUpDown AuthCRC_numericUpDown;
        private System.Windows.Forms.NumericUpDown IOStructCRC_numericUpDown;
        private System.Windows.Forms.NumericUpDown Auth2_numericUpDown;
        private System.Windows.Forms.NumericUpDown Auth1_numericUpDown;
        private System.Windows.Forms.Label FSPTime2Ready_label;
        private System.Windows.Forms.NumericUpDown FSPTime2Ready_numericUpDown;
        private System.Windows.Forms.NumericUpDown FSPMinShutDownTime_numericUpDown;
        private System.Windows.Forms.Label FSP_MinShutDownTime_label;
        private System.Windows.Forms.Button button_readDS;
        private System.Windows.Forms.Button button_writeDS;
    }
}
