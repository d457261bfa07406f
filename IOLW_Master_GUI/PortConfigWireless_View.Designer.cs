namespace IOLW_Master_GUI
{
    partial class PortConfigWireless_View
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.PortNumber_numericUpDown = new System.Windows.Forms.NumericUpDown();
            this.PortNumber_label = new System.Windows.Forms.Label();
            this.unpairing_button = new System.Windows.Forms.Button();
            this.PairingUnique_button = new System.Windows.Forms.Button();
            this.PairingButton_button = new System.Windows.Forms.Button();
            this.GetPortConfig_button = new System.Windows.Forms.Button();
            this.LowPowerDevice_checkBox = new System.Windows.Forms.CheckBox();
            this.DoubleSlot_checkBox = new System.Windows.Forms.CheckBox();
            this.PortCycleTime_label = new System.Windows.Forms.Label();
            this.PortCycleTime_numericUpDown = new System.Windows.Forms.NumericUpDown();
            this.SlotNumber_label = new System.Windows.Forms.Label();
            this.SetPortConfig_button = new System.Windows.Forms.Button();
            this.SlotNumber_numericUpDown = new System.Windows.Forms.NumericUpDown();
            this.TrackNumber_label = new System.Windows.Forms.Label();
            this.TrackNumber_numericUpDown = new System.Windows.Forms.NumericUpDown();
            this.DeviceTxPower_label = new System.Windows.Forms.Label();
            this.DeviceTxPower_numericUpDown = new System.Windows.Forms.NumericUpDown();
            this.PortMode_comboBox = new System.Windows.Forms.ComboBox();
            this.MaxRetry_label = new System.Windows.Forms.Label();
            this.PortMode_label = new System.Windows.Forms.Label();
            this.MaxRetry_numericUpDown = new System.Windows.Forms.NumericUpDown();
            this.ImaTime_label = new System.Windows.Forms.Label();
            this.ImaTime_numericUpDown = new System.Windows.Forms.NumericUpDown();
            this.GetPortStatus_button = new System.Windows.Forms.Button();
            this.UniqueID_label = new System.Windows.Forms.Label();
            this.UniqueID_textBox = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.comboBoxInspection = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.numericUpDownVendorID = new System.Windows.Forms.NumericUpDown();
            this.label3 = new System.Windows.Forms.Label();
            this.numericUpDownDeviceID = new System.Windows.Forms.NumericUpDown();
            this.numericUpDownMaxSegment = new System.Windows.Forms.NumericUpDown();
            this.label4 = new System.Windows.Forms.Label();
            this.ReadIODD_button = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.PortNumber_numericUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PortCycleTime_numericUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.SlotNumber_numericUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TrackNumber_numericUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.DeviceTxPower_numericUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.MaxRetry_numericUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ImaTime_numericUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownVendorID)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownDeviceID)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownMaxSegment)).BeginInit();
            this.SuspendLayout();
            // 
            // PortNumber_numericUpDown
            // 
            this.PortNumber_numericUpDown.Location = new System.Drawing.Point(167, 15);
            this.PortNumber_numericUpDown.Margin = new System.Windows.Forms.Padding(4);
            this.PortNumber_numericUpDown.Maximum = new decimal(new int[] { 255, 0, 0, 0 });
            this.PortNumber_numericUpDown.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.PortNumber_numericUpDown.Name = "PortNumber_numericUpDown";
            this.PortNumber_numericUpDown.Size = new System.Drawing.Size(193, 22);
            this.PortNumber_numericUpDown.TabIndex = 44;
            this.PortNumber_numericUpDown.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // PortNumber_label
            // 
            this.PortNumber_label.AutoSize = true;
            this.PortNumber_label.Location = new System.Drawing.Point(19, 17);
            this.PortNumber_label.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.PortNumber_label.Name = "PortNumber_label";
            this.PortNumber_label.Size = new System.Drawing.Size(96, 17);
            this.PortNumber_label.TabIndex = 43;
            this.PortNumber_label.Text = "Port Number: ";
            // 
            // unpairing_button
            // 
            this.unpairing_button.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.unpairing_button.Location = new System.Drawing.Point(665, 583);
            this.unpairing_button.Margin = new System.Windows.Forms.Padding(4);
            this.unpairing_button.Name = "unpairing_button";
            this.unpairing_button.Size = new System.Drawing.Size(112, 28);
            this.unpairing_button.TabIndex = 2;
            this.unpairing_button.Text = "Unpair";
            this.unpairing_button.UseVisualStyleBackColor = true;
            this.unpairing_button.Click += new System.EventHandler(this.unpairing_button_Click);
            // 
            // PairingUnique_button
            // 
            this.PairingUnique_button.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.PairingUnique_button.Location = new System.Drawing.Point(545, 583);
            this.PairingUnique_button.Margin = new System.Windows.Forms.Padding(4);
            this.PairingUnique_button.Name = "PairingUnique_button";
            this.PairingUnique_button.Size = new System.Drawing.Size(112, 28);
            this.PairingUnique_button.TabIndex = 1;
            this.PairingUnique_button.Text = "Pairing unique";
            this.PairingUnique_button.UseVisualStyleBackColor = true;
            this.PairingUnique_button.Click += new System.EventHandler(this.PairingUnique_button_Click);
            // 
            // PairingButton_button
            // 
            this.PairingButton_button.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.PairingButton_button.Location = new System.Drawing.Point(425, 583);
            this.PairingButton_button.Margin = new System.Windows.Forms.Padding(4);
            this.PairingButton_button.Name = "PairingButton_button";
            this.PairingButton_button.Size = new System.Drawing.Size(112, 28);
            this.PairingButton_button.TabIndex = 0;
            this.PairingButton_button.Text = "Pairing Button";
            this.PairingButton_button.UseVisualStyleBackColor = true;
            this.PairingButton_button.Click += new System.EventHandler(this.PairingButton_button_Click);
            // 
            // GetPortConfig_button
            // 
            this.GetPortConfig_button.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.GetPortConfig_button.Location = new System.Drawing.Point(23, 583);
            this.GetPortConfig_button.Margin = new System.Windows.Forms.Padding(4);
            this.GetPortConfig_button.Name = "GetPortConfig_button";
            this.GetPortConfig_button.Size = new System.Drawing.Size(136, 28);
            this.GetPortConfig_button.TabIndex = 50;
            this.GetPortConfig_button.Text = "Get Port Config";
            this.GetPortConfig_button.UseVisualStyleBackColor = true;
            this.GetPortConfig_button.Click += new System.EventHandler(this.GetPortConfig_button_Click);
            // 
            // LowPowerDevice_checkBox
            // 
            this.LowPowerDevice_checkBox.AutoSize = true;
            this.LowPowerDevice_checkBox.Location = new System.Drawing.Point(27, 318);
            this.LowPowerDevice_checkBox.Margin = new System.Windows.Forms.Padding(4);
            this.LowPowerDevice_checkBox.Name = "LowPowerDevice_checkBox";
            this.LowPowerDevice_checkBox.Size = new System.Drawing.Size(145, 21);
            this.LowPowerDevice_checkBox.TabIndex = 51;
            this.LowPowerDevice_checkBox.Text = "Low Power Device";
            this.LowPowerDevice_checkBox.UseVisualStyleBackColor = true;
            // 
            // DoubleSlot_checkBox
            // 
            this.DoubleSlot_checkBox.AutoSize = true;
            this.DoubleSlot_checkBox.Location = new System.Drawing.Point(27, 353);
            this.DoubleSlot_checkBox.Margin = new System.Windows.Forms.Padding(4);
            this.DoubleSlot_checkBox.Name = "DoubleSlot_checkBox";
            this.DoubleSlot_checkBox.Size = new System.Drawing.Size(103, 21);
            this.DoubleSlot_checkBox.TabIndex = 52;
            this.DoubleSlot_checkBox.Text = "Double Slot";
            this.DoubleSlot_checkBox.UseVisualStyleBackColor = true;
            // 
            // PortCycleTime_label
            // 
            this.PortCycleTime_label.AutoSize = true;
            this.PortCycleTime_label.Location = new System.Drawing.Point(19, 113);
            this.PortCycleTime_label.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.PortCycleTime_label.Name = "PortCycleTime_label";
            this.PortCycleTime_label.Size = new System.Drawing.Size(121, 17);
            this.PortCycleTime_label.TabIndex = 53;
            this.PortCycleTime_label.Text = "Cycle Time (hex): ";
            // 
            // PortCycleTime_numericUpDown
            // 
            this.PortCycleTime_numericUpDown.Hexadecimal = true;
            this.PortCycleTime_numericUpDown.Location = new System.Drawing.Point(167, 112);
            this.PortCycleTime_numericUpDown.Margin = new System.Windows.Forms.Padding(4);
            this.PortCycleTime_numericUpDown.Maximum = new decimal(new int[] { 255, 0, 0, 0 });
            this.PortCycleTime_numericUpDown.Name = "PortCycleTime_numericUpDown";
            this.PortCycleTime_numericUpDown.Size = new System.Drawing.Size(193, 22);
            this.PortCycleTime_numericUpDown.TabIndex = 54;
            this.PortCycleTime_numericUpDown.Value = new decimal(new int[] { 68, 0, 0, 0 });
            // 
            // SlotNumber_label
            // 
            this.SlotNumber_label.AutoSize = true;
            this.SlotNumber_label.Location = new System.Drawing.Point(19, 145);
            this.SlotNumber_label.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.SlotNumber_label.Name = "SlotNumber_label";
            this.SlotNumber_label.Size = new System.Drawing.Size(94, 17);
            this.SlotNumber_label.TabIndex = 55;
            this.SlotNumber_label.Text = "Slot Number: ";
            // 
            // SetPortConfig_button
            // 
            this.SetPortConfig_button.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.SetPortConfig_button.Location = new System.Drawing.Point(23, 548);
            this.SetPortConfig_button.Margin = new System.Windows.Forms.Padding(4);
            this.SetPortConfig_button.Name = "SetPortConfig_button";
            this.SetPortConfig_button.Size = new System.Drawing.Size(136, 28);
            this.SetPortConfig_button.TabIndex = 42;
            this.SetPortConfig_button.Text = "Set Port Config";
            this.SetPortConfig_button.UseVisualStyleBackColor = true;
            this.SetPortConfig_button.Click += new System.EventHandler(this.SetPortConfig_button_Click);
            // 
            // SlotNumber_numericUpDown
            // 
            this.SlotNumber_numericUpDown.Location = new System.Drawing.Point(167, 144);
            this.SlotNumber_numericUpDown.Margin = new System.Windows.Forms.Padding(4);
            this.SlotNumber_numericUpDown.Maximum = new decimal(new int[] { 255, 0, 0, 0 });
            this.SlotNumber_numericUpDown.Name = "SlotNumber_numericUpDown";
            this.SlotNumber_numericUpDown.Size = new System.Drawing.Size(193, 22);
            this.SlotNumber_numericUpDown.TabIndex = 56;
            // 
            // TrackNumber_label
            // 
            this.TrackNumber_label.AutoSize = true;
            this.TrackNumber_label.Location = new System.Drawing.Point(19, 177);
            this.TrackNumber_label.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.TrackNumber_label.Name = "TrackNumber_label";
            this.TrackNumber_label.Size = new System.Drawing.Size(106, 17);
            this.TrackNumber_label.TabIndex = 57;
            this.TrackNumber_label.Text = "Track Number: ";
            // 
            // TrackNumber_numericUpDown
            // 
            this.TrackNumber_numericUpDown.Location = new System.Drawing.Point(167, 176);
            this.TrackNumber_numericUpDown.Margin = new System.Windows.Forms.Padding(4);
            this.TrackNumber_numericUpDown.Maximum = new decimal(new int[] { 5, 0, 0, 0 });
            this.TrackNumber_numericUpDown.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.TrackNumber_numericUpDown.Name = "TrackNumber_numericUpDown";
            this.TrackNumber_numericUpDown.Size = new System.Drawing.Size(193, 22);
            this.TrackNumber_numericUpDown.TabIndex = 58;
            this.TrackNumber_numericUpDown.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // DeviceTxPower_label
            // 
            this.DeviceTxPower_label.AutoSize = true;
            this.DeviceTxPower_label.Location = new System.Drawing.Point(19, 209);
            this.DeviceTxPower_label.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.DeviceTxPower_label.Name = "DeviceTxPower_label";
            this.DeviceTxPower_label.Size = new System.Drawing.Size(124, 17);
            this.DeviceTxPower_label.TabIndex = 59;
            this.DeviceTxPower_label.Text = "Device TX Power: ";
            // 
            // DeviceTxPower_numericUpDown
            // 
            this.DeviceTxPower_numericUpDown.Location = new System.Drawing.Point(167, 208);
            this.DeviceTxPower_numericUpDown.Margin = new System.Windows.Forms.Padding(4);
            this.DeviceTxPower_numericUpDown.Maximum = new decimal(new int[] { 255, 0, 0, 0 });
            this.DeviceTxPower_numericUpDown.Name = "DeviceTxPower_numericUpDown";
            this.DeviceTxPower_numericUpDown.Size = new System.Drawing.Size(193, 22);
            this.DeviceTxPower_numericUpDown.TabIndex = 60;
            // 
            // PortMode_comboBox
            // 
            this.PortMode_comboBox.FormattingEnabled = true;
            this.PortMode_comboBox.Location = new System.Drawing.Point(167, 79);
            this.PortMode_comboBox.Margin = new System.Windows.Forms.Padding(4);
            this.PortMode_comboBox.Name = "PortMode_comboBox";
            this.PortMode_comboBox.Size = new System.Drawing.Size(192, 24);
            this.PortMode_comboBox.TabIndex = 37;
            // 
            // MaxRetry_label
            // 
            this.MaxRetry_label.AutoSize = true;
            this.MaxRetry_label.Location = new System.Drawing.Point(19, 241);
            this.MaxRetry_label.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.MaxRetry_label.Name = "MaxRetry_label";
            this.MaxRetry_label.Size = new System.Drawing.Size(90, 17);
            this.MaxRetry_label.TabIndex = 61;
            this.MaxRetry_label.Text = "Max Retries: ";
            // 
            // PortMode_label
            // 
            this.PortMode_label.AutoSize = true;
            this.PortMode_label.Location = new System.Drawing.Point(19, 81);
            this.PortMode_label.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.PortMode_label.Name = "PortMode_label";
            this.PortMode_label.Size = new System.Drawing.Size(81, 17);
            this.PortMode_label.TabIndex = 36;
            this.PortMode_label.Text = "Port Mode: ";
            // 
            // MaxRetry_numericUpDown
            // 
            this.MaxRetry_numericUpDown.Location = new System.Drawing.Point(167, 240);
            this.MaxRetry_numericUpDown.Margin = new System.Windows.Forms.Padding(4);
            this.MaxRetry_numericUpDown.Maximum = new decimal(new int[] { 255, 0, 0, 0 });
            this.MaxRetry_numericUpDown.Name = "MaxRetry_numericUpDown";
            this.MaxRetry_numericUpDown.Size = new System.Drawing.Size(193, 22);
            this.MaxRetry_numericUpDown.TabIndex = 62;
            // 
            // ImaTime_label
            // 
            this.ImaTime_label.AutoSize = true;
            this.ImaTime_label.Location = new System.Drawing.Point(23, 273);
            this.ImaTime_label.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.ImaTime_label.Name = "ImaTime_label";
            this.ImaTime_label.Size = new System.Drawing.Size(106, 17);
            this.ImaTime_label.TabIndex = 63;
            this.ImaTime_label.Text = "IMA Time (hex):";
            // 
            // ImaTime_numericUpDown
            // 
            this.ImaTime_numericUpDown.Hexadecimal = true;
            this.ImaTime_numericUpDown.Location = new System.Drawing.Point(167, 272);
            this.ImaTime_numericUpDown.Margin = new System.Windows.Forms.Padding(4);
            this.ImaTime_numericUpDown.Maximum = new decimal(new int[] { 65535, 0, 0, 0 });
            this.ImaTime_numericUpDown.Name = "ImaTime_numericUpDown";
            this.ImaTime_numericUpDown.Size = new System.Drawing.Size(193, 22);
            this.ImaTime_numericUpDown.TabIndex = 64;
            // 
            // GetPortStatus_button
            // 
            this.GetPortStatus_button.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.GetPortStatus_button.Location = new System.Drawing.Point(167, 583);
            this.GetPortStatus_button.Margin = new System.Windows.Forms.Padding(4);
            this.GetPortStatus_button.Name = "GetPortStatus_button";
            this.GetPortStatus_button.Size = new System.Drawing.Size(136, 28);
            this.GetPortStatus_button.TabIndex = 45;
            this.GetPortStatus_button.Text = "Get Port Status";
            this.GetPortStatus_button.UseVisualStyleBackColor = true;
            this.GetPortStatus_button.Click += new System.EventHandler(this.GetPortStatus_button_Click);
            // 
            // UniqueID_label
            // 
            this.UniqueID_label.AutoSize = true;
            this.UniqueID_label.Location = new System.Drawing.Point(19, 49);
            this.UniqueID_label.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.UniqueID_label.Name = "UniqueID_label";
            this.UniqueID_label.Size = new System.Drawing.Size(74, 17);
            this.UniqueID_label.TabIndex = 36;
            this.UniqueID_label.Text = "Unique ID:";
            // 
            // UniqueID_textBox
            // 
            this.UniqueID_textBox.Location = new System.Drawing.Point(167, 47);
            this.UniqueID_textBox.Margin = new System.Windows.Forms.Padding(4);
            this.UniqueID_textBox.Name = "UniqueID_textBox";
            this.UniqueID_textBox.Size = new System.Drawing.Size(192, 22);
            this.UniqueID_textBox.TabIndex = 65;
            this.UniqueID_textBox.Text = "00 00 00 00 00 00 00 00 00";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(392, 17);
            this.label1.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(76, 17);
            this.label1.TabIndex = 66;
            this.label1.Text = "Inspection:";
            // 
            // comboBoxInspection
            // 
            this.comboBoxInspection.FormattingEnabled = true;
            this.comboBoxInspection.Location = new System.Drawing.Point(545, 14);
            this.comboBoxInspection.Margin = new System.Windows.Forms.Padding(5);
            this.comboBoxInspection.Name = "comboBoxInspection";
            this.comboBoxInspection.Size = new System.Drawing.Size(192, 24);
            this.comboBoxInspection.TabIndex = 67;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(392, 50);
            this.label2.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(107, 17);
            this.label2.TabIndex = 68;
            this.label2.Text = "VendorID (hex):";
            // 
            // numericUpDownVendorID
            // 
            this.numericUpDownVendorID.Hexadecimal = true;
            this.numericUpDownVendorID.Location = new System.Drawing.Point(545, 47);
            this.numericUpDownVendorID.Margin = new System.Windows.Forms.Padding(5);
            this.numericUpDownVendorID.Maximum = new decimal(new int[] { 65535, 0, 0, 0 });
            this.numericUpDownVendorID.Name = "numericUpDownVendorID";
            this.numericUpDownVendorID.Size = new System.Drawing.Size(193, 22);
            this.numericUpDownVendorID.TabIndex = 69;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(392, 82);
            this.label3.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(104, 17);
            this.label3.TabIndex = 70;
            this.label3.Text = "DeviceID (hex):";
            // 
            // numericUpDownDeviceID
            // 
            this.numericUpDownDeviceID.Hexadecimal = true;
            this.numericUpDownDeviceID.Location = new System.Drawing.Point(545, 80);
            this.numericUpDownDeviceID.Margin = new System.Windows.Forms.Padding(5);
            this.numericUpDownDeviceID.Maximum = new decimal(new int[] { 1215752192, 23, 0, 0 });
            this.numericUpDownDeviceID.Name = "numericUpDownDeviceID";
            this.numericUpDownDeviceID.Size = new System.Drawing.Size(193, 22);
            this.numericUpDownDeviceID.TabIndex = 71;
            // 
            // numericUpDownMaxSegment
            // 
            this.numericUpDownMaxSegment.Location = new System.Drawing.Point(545, 112);
            this.numericUpDownMaxSegment.Margin = new System.Windows.Forms.Padding(5);
            this.numericUpDownMaxSegment.Maximum = new decimal(new int[] { 255, 0, 0, 0 });
            this.numericUpDownMaxSegment.Name = "numericUpDownMaxSegment";
            this.numericUpDownMaxSegment.Size = new System.Drawing.Size(193, 22);
            this.numericUpDownMaxSegment.TabIndex = 73;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(392, 113);
            this.label4.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(129, 17);
            this.label4.TabIndex = 72;
            this.label4.Text = "Max Segment Len: ";
            // 
            // ReadIODD_button
            // 
            this.ReadIODD_button.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.ReadIODD_button.Location = new System.Drawing.Point(311, 583);
            this.ReadIODD_button.Margin = new System.Windows.Forms.Padding(4);
            this.ReadIODD_button.Name = "ReadIODD_button";
            this.ReadIODD_button.Size = new System.Drawing.Size(100, 28);
            this.ReadIODD_button.TabIndex = 74;
            this.ReadIODD_button.Text = "Read IODD";
            this.ReadIODD_button.UseVisualStyleBackColor = true;
            this.ReadIODD_button.Click += new System.EventHandler(this.ReadIODD_button_Click);
            // 
            // PortConfigWireless_View
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.ReadIODD_button);
            this.Controls.Add(this.numericUpDownMaxSegment);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.comboBoxInspection);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.numericUpDownVendorID);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.numericUpDownDeviceID);
            this.Controls.Add(this.UniqueID_textBox);
            this.Controls.Add(this.unpairing_button);
            this.Controls.Add(this.GetPortStatus_button);
            this.Controls.Add(this.PairingUnique_button);
            this.Controls.Add(this.PairingButton_button);
            this.Controls.Add(this.ImaTime_numericUpDown);
            this.Controls.Add(this.ImaTime_label);
            this.Controls.Add(this.PortNumber_numericUpDown);
            this.Controls.Add(this.PortNumber_label);
            this.Controls.Add(this.MaxRetry_numericUpDown);
            this.Controls.Add(this.UniqueID_label);
            this.Controls.Add(this.PortMode_label);
            this.Controls.Add(this.GetPortConfig_button);
            this.Controls.Add(this.MaxRetry_label);
            this.Controls.Add(this.PortMode_comboBox);
            this.Controls.Add(this.LowPowerDevice_checkBox);
            this.Controls.Add(this.DeviceTxPower_numericUpDown);
            this.Controls.Add(this.DoubleSlot_checkBox);
            this.Controls.Add(this.DeviceTxPower_label);
            this.Controls.Add(this.PortCycleTime_label);
            this.Controls.Add(this.TrackNumber_numericUpDown);
            this.Controls.Add(this.PortCycleTime_numericUpDown);
            this.Controls.Add(this.SlotNumber_label);
            this.Controls.Add(this.TrackNumber_label);
            this.Controls.Add(this.SetPortConfig_button);
            this.Controls.Add(this.SlotNumber_numericUpDown);
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "PortConfigWireless_View";
            this.Size = new System.Drawing.Size(788, 615);
            this.Load += new System.EventHandler(this.PortConfigWireless_View_Load);
            ((System.ComponentModel.ISupportInitialize)(this.PortNumber_numericUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PortCycleTime_numericUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.SlotNumber_numericUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TrackNumber_numericUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.DeviceTxPower_numericUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.MaxRetry_numericUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ImaTime_numericUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownVendorID)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownDeviceID)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownMaxSegment)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.NumericUpDown PortNumber_numericUpDown;
        private System.Windows.Forms.Label PortNumber_label;
        private System.Windows.Forms.Button unpairing_button;
        private System.Windows.Forms.Button PairingUnique_button;
        private System.Windows.Forms.Button PairingButton_button;
        private System.Windows.Forms.Button GetPortConfig_button;
        private System.Windows.Forms.CheckBox LowPowerDevice_checkBox;
        private System.Windows.Forms.CheckBox DoubleSlot_checkBox;
        private System.Windows.Forms.Label PortCycleTime_label;
        private System.Windows.Forms.NumericUpDown PortCycleTime_numericUpDown;
        private System.Windows.Forms.Label SlotNumber_label;
        private System.Windows.Forms.Button SetPortConfig_button;
        private System.Windows.Forms.NumericUpDown SlotNumber_numericUpDown;
        private System.Windows.Forms.Label TrackNumber_label;
        private System.Windows.Forms.NumericUpDown TrackNumber_numericUpDown;
        private System.Windows.Forms.Label DeviceTxPower_label;
        private System.Windows.Forms.NumericUpDown DeviceTxPower_numericUpDown;
        private System.Windows.Forms.ComboBox PortMode_comboBox;
        private System.Windows.Forms.Label MaxRetry_label;
        private System.Windows.Forms.Label PortMode_label;
        private System.Windows.Forms.NumericUpDown MaxRetry_numericUpDown;
        private System.Windows.Forms.Label ImaTime_label;
        private System.Windows.Forms.NumericUpDown ImaTime_numericUpDown;
        private System.Windows.Forms.Button GetPortStatus_button;
        private System.Windows.Forms.Label UniqueID_label;
        private System.Windows.Forms.TextBox UniqueID_textBox;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox comboBoxInspection;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.NumericUpDown numericUpDownVendorID;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.NumericUpDown numericUpDownDeviceID;
        private System.Windows.Forms.NumericUpDown numericUpDownMaxSegment;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Button ReadIODD_button;
    }
}
