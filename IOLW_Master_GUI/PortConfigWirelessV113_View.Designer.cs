namespace IOLW_Master_GUI
{
  partial class PortConfigWirelessV113_View
  {
    private System.ComponentModel.IContainer components = null;

    protected override void Dispose( bool disposing )
    {
      if ( disposing && ( components != null ) )
      {
        components.Dispose();
      }
      base.Dispose( disposing );
    }

    #region Component Designer generated code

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
      this.PortCycleTimePDOut_label = new System.Windows.Forms.Label();
      this.PortCycleTimePDOut_numericUpDown = new System.Windows.Forms.NumericUpDown();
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
      this.PortCycleTimePDIn_label = new System.Windows.Forms.Label();
      this.PortCycleTimePDIn_numericUpDown = new System.Windows.Forms.NumericUpDown();
      this.lockCycleTime_checkBox = new System.Windows.Forms.CheckBox();
      this.pairAbort_button = new System.Windows.Forms.Button();
      this.groupBox1 = new System.Windows.Forms.GroupBox();
      this.labelLQI_D = new System.Windows.Forms.Label();
      this.labelRSSI_D = new System.Windows.Forms.Label();
      this.labelLQI_M = new System.Windows.Forms.Label();
      this.labelRSSI_M = new System.Windows.Forms.Label();
      this.label8 = new System.Windows.Forms.Label();
      this.label7 = new System.Windows.Forms.Label();
      this.label6 = new System.Windows.Forms.Label();
      this.label5 = new System.Windows.Forms.Label();
      this.GetPortQuality_button = new System.Windows.Forms.Button();
      this.winkOn = new System.Windows.Forms.Button();
      this.winkOff = new System.Windows.Forms.Button();
      this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
      this.tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
      this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
      this.groupBox2 = new System.Windows.Forms.GroupBox();
      this.tableLayoutPanel4 = new System.Windows.Forms.TableLayoutPanel();
      this.tableLayoutPanel5 = new System.Windows.Forms.TableLayoutPanel();
      this.panel2 = new System.Windows.Forms.Panel();
      this.panel1 = new System.Windows.Forms.Panel();
      ( ( System.ComponentModel.ISupportInitialize )( this.PortNumber_numericUpDown ) ).BeginInit();
      ( ( System.ComponentModel.ISupportInitialize )( this.PortCycleTimePDOut_numericUpDown ) ).BeginInit();
      ( ( System.ComponentModel.ISupportInitialize )( this.SlotNumber_numericUpDown ) ).BeginInit();
      ( ( System.ComponentModel.ISupportInitialize )( this.TrackNumber_numericUpDown ) ).BeginInit();
      ( ( System.ComponentModel.ISupportInitialize )( this.DeviceTxPower_numericUpDown ) ).BeginInit();
      ( ( System.ComponentModel.ISupportInitialize )( this.MaxRetry_numericUpDown ) ).BeginInit();
      ( ( System.ComponentModel.ISupportInitialize )( this.ImaTime_numericUpDown ) ).BeginInit();
      ( ( System.ComponentModel.ISupportInitialize )( this.numericUpDownVendorID ) ).BeginInit();
      ( ( System.ComponentModel.ISupportInitialize )( this.numericUpDownDeviceID ) ).BeginInit();
      ( ( System.ComponentModel.ISupportInitialize )( this.numericUpDownMaxSegment ) ).BeginInit();
      ( ( System.ComponentModel.ISupportInitialize )( this.PortCycleTimePDIn_numericUpDown ) ).BeginInit();
      this.groupBox1.SuspendLayout();
      this.tableLayoutPanel1.SuspendLayout();
      this.tableLayoutPanel3.SuspendLayout();
      this.tableLayoutPanel2.SuspendLayout();
      this.groupBox2.SuspendLayout();
      this.tableLayoutPanel4.SuspendLayout();
      this.tableLayoutPanel5.SuspendLayout();
      this.panel2.SuspendLayout();
      this.panel1.SuspendLayout();
      this.SuspendLayout();
      // 
      // PortNumber_numericUpDown
      // 
      this.PortNumber_numericUpDown.Location = new System.Drawing.Point( 211, 11 );
      this.PortNumber_numericUpDown.Margin = new System.Windows.Forms.Padding( 4, 5, 4, 5 );
      this.PortNumber_numericUpDown.Maximum = new decimal( new int[] { 255, 0, 0, 0 } );
      this.PortNumber_numericUpDown.Minimum = new decimal( new int[] { 1, 0, 0, 0 } );
      this.PortNumber_numericUpDown.Name = "PortNumber_numericUpDown";
      this.PortNumber_numericUpDown.Size = new System.Drawing.Size( 218, 26 );
      this.PortNumber_numericUpDown.TabIndex = 44;
      this.PortNumber_numericUpDown.Value = new decimal( new int[] { 1, 0, 0, 0 } );
      this.PortNumber_numericUpDown.ValueChanged += new System.EventHandler( this.PortNumber_numericUpDown_ValueChanged );
      // 
      // PortNumber_label
      // 
      this.PortNumber_label.AutoSize = true;
      this.PortNumber_label.Location = new System.Drawing.Point( 4, 15 );
      this.PortNumber_label.Margin = new System.Windows.Forms.Padding( 4, 0, 4, 0 );
      this.PortNumber_label.Name = "PortNumber_label";
      this.PortNumber_label.Size = new System.Drawing.Size( 106, 20 );
      this.PortNumber_label.TabIndex = 43;
      this.PortNumber_label.Text = "Port Number: ";
      // 
      // unpairing_button
      // 
      this.unpairing_button.Dock = System.Windows.Forms.DockStyle.Fill;
      this.unpairing_button.Location = new System.Drawing.Point( 1164, 57 );
      this.unpairing_button.Margin = new System.Windows.Forms.Padding( 4, 5, 4, 5 );
      this.unpairing_button.Name = "unpairing_button";
      this.unpairing_button.Size = new System.Drawing.Size( 226, 42 );
      this.unpairing_button.TabIndex = 2;
      this.unpairing_button.Text = "Unpair";
      this.unpairing_button.UseVisualStyleBackColor = true;
      this.unpairing_button.Click += new System.EventHandler( this.unpairing_button_Click );
      // 
      // PairingUnique_button
      // 
      this.PairingUnique_button.Dock = System.Windows.Forms.DockStyle.Fill;
      this.PairingUnique_button.Location = new System.Drawing.Point( 932, 57 );
      this.PairingUnique_button.Margin = new System.Windows.Forms.Padding( 4, 5, 4, 5 );
      this.PairingUnique_button.Name = "PairingUnique_button";
      this.PairingUnique_button.Size = new System.Drawing.Size( 224, 42 );
      this.PairingUnique_button.TabIndex = 1;
      this.PairingUnique_button.Text = "Pairing unique";
      this.PairingUnique_button.UseVisualStyleBackColor = true;
      this.PairingUnique_button.Click += new System.EventHandler( this.PairingUnique_button_Click );
      // 
      // PairingButton_button
      // 
      this.PairingButton_button.Dock = System.Windows.Forms.DockStyle.Fill;
      this.PairingButton_button.Location = new System.Drawing.Point( 700, 57 );
      this.PairingButton_button.Margin = new System.Windows.Forms.Padding( 4, 5, 4, 5 );
      this.PairingButton_button.Name = "PairingButton_button";
      this.PairingButton_button.Size = new System.Drawing.Size( 224, 42 );
      this.PairingButton_button.TabIndex = 0;
      this.PairingButton_button.Text = "Pairing Button";
      this.PairingButton_button.UseVisualStyleBackColor = true;
      this.PairingButton_button.Click += new System.EventHandler( this.PairingButton_button_Click );
      // 
      // GetPortConfig_button
      // 
      this.GetPortConfig_button.Dock = System.Windows.Forms.DockStyle.Fill;
      this.GetPortConfig_button.Location = new System.Drawing.Point( 4, 57 );
      this.GetPortConfig_button.Margin = new System.Windows.Forms.Padding( 4, 5, 4, 5 );
      this.GetPortConfig_button.Name = "GetPortConfig_button";
      this.GetPortConfig_button.Size = new System.Drawing.Size( 224, 42 );
      this.GetPortConfig_button.TabIndex = 50;
      this.GetPortConfig_button.Text = "Get Port Config";
      this.GetPortConfig_button.UseVisualStyleBackColor = true;
      this.GetPortConfig_button.Click += new System.EventHandler( this.GetPortConfig_button_Click );
      // 
      // LowPowerDevice_checkBox
      // 
      this.LowPowerDevice_checkBox.AutoSize = true;
      this.LowPowerDevice_checkBox.Location = new System.Drawing.Point( 13, 431 );
      this.LowPowerDevice_checkBox.Margin = new System.Windows.Forms.Padding( 4, 5, 4, 5 );
      this.LowPowerDevice_checkBox.Name = "LowPowerDevice_checkBox";
      this.LowPowerDevice_checkBox.Size = new System.Drawing.Size( 164, 24 );
      this.LowPowerDevice_checkBox.TabIndex = 51;
      this.LowPowerDevice_checkBox.Text = "Low Power Device";
      this.LowPowerDevice_checkBox.UseVisualStyleBackColor = true;
      // 
      // DoubleSlot_checkBox
      // 
      this.DoubleSlot_checkBox.AutoSize = true;
      this.DoubleSlot_checkBox.Location = new System.Drawing.Point( 13, 476 );
      this.DoubleSlot_checkBox.Margin = new System.Windows.Forms.Padding( 4, 5, 4, 5 );
      this.DoubleSlot_checkBox.Name = "DoubleSlot_checkBox";
      this.DoubleSlot_checkBox.Size = new System.Drawing.Size( 118, 24 );
      this.DoubleSlot_checkBox.TabIndex = 52;
      this.DoubleSlot_checkBox.Text = "Double Slot";
      this.DoubleSlot_checkBox.UseVisualStyleBackColor = true;
      // 
      // PortCycleTimePDOut_label
      // 
      this.PortCycleTimePDOut_label.AutoSize = true;
      this.PortCycleTimePDOut_label.Location = new System.Drawing.Point( 4, 135 );
      this.PortCycleTimePDOut_label.Margin = new System.Windows.Forms.Padding( 4, 0, 4, 0 );
      this.PortCycleTimePDOut_label.Name = "PortCycleTimePDOut_label";
      this.PortCycleTimePDOut_label.Size = new System.Drawing.Size( 184, 20 );
      this.PortCycleTimePDOut_label.TabIndex = 53;
      this.PortCycleTimePDOut_label.Text = "PDOut Cycle Time (hex): ";
      // 
      // PortCycleTimePDOut_numericUpDown
      // 
      this.PortCycleTimePDOut_numericUpDown.Hexadecimal = true;
      this.PortCycleTimePDOut_numericUpDown.Location = new System.Drawing.Point( 211, 133 );
      this.PortCycleTimePDOut_numericUpDown.Margin = new System.Windows.Forms.Padding( 4, 5, 4, 5 );
      this.PortCycleTimePDOut_numericUpDown.Maximum = new decimal( new int[] { 255, 0, 0, 0 } );
      this.PortCycleTimePDOut_numericUpDown.Name = "PortCycleTimePDOut_numericUpDown";
      this.PortCycleTimePDOut_numericUpDown.Size = new System.Drawing.Size( 218, 26 );
      this.PortCycleTimePDOut_numericUpDown.TabIndex = 54;
      this.PortCycleTimePDOut_numericUpDown.Value = new decimal( new int[] { 68, 0, 0, 0 } );
      // 
      // SlotNumber_label
      // 
      this.SlotNumber_label.AutoSize = true;
      this.SlotNumber_label.Location = new System.Drawing.Point( 4, 216 );
      this.SlotNumber_label.Margin = new System.Windows.Forms.Padding( 4, 0, 4, 0 );
      this.SlotNumber_label.Name = "SlotNumber_label";
      this.SlotNumber_label.Size = new System.Drawing.Size( 105, 20 );
      this.SlotNumber_label.TabIndex = 55;
      this.SlotNumber_label.Text = "Slot Number: ";
      // 
      // SetPortConfig_button
      // 
      this.SetPortConfig_button.Dock = System.Windows.Forms.DockStyle.Fill;
      this.SetPortConfig_button.Location = new System.Drawing.Point( 4, 5 );
      this.SetPortConfig_button.Margin = new System.Windows.Forms.Padding( 4, 5, 4, 5 );
      this.SetPortConfig_button.Name = "SetPortConfig_button";
      this.SetPortConfig_button.Size = new System.Drawing.Size( 224, 42 );
      this.SetPortConfig_button.TabIndex = 42;
      this.SetPortConfig_button.Text = "Set Port Config";
      this.SetPortConfig_button.UseVisualStyleBackColor = true;
      this.SetPortConfig_button.Click += new System.EventHandler( this.SetPortConfig_button_Click );
      // 
      // SlotNumber_numericUpDown
      // 
      this.SlotNumber_numericUpDown.Location = new System.Drawing.Point( 211, 215 );
      this.SlotNumber_numericUpDown.Margin = new System.Windows.Forms.Padding( 4, 5, 4, 5 );
      this.SlotNumber_numericUpDown.Maximum = new decimal( new int[] { 255, 0, 0, 0 } );
      this.SlotNumber_numericUpDown.Name = "SlotNumber_numericUpDown";
      this.SlotNumber_numericUpDown.Size = new System.Drawing.Size( 218, 26 );
      this.SlotNumber_numericUpDown.TabIndex = 56;
      // 
      // TrackNumber_label
      // 
      this.TrackNumber_label.AutoSize = true;
      this.TrackNumber_label.Location = new System.Drawing.Point( 4, 256 );
      this.TrackNumber_label.Margin = new System.Windows.Forms.Padding( 4, 0, 4, 0 );
      this.TrackNumber_label.Name = "TrackNumber_label";
      this.TrackNumber_label.Size = new System.Drawing.Size( 116, 20 );
      this.TrackNumber_label.TabIndex = 57;
      this.TrackNumber_label.Text = "Track Number: ";
      // 
      // TrackNumber_numericUpDown
      // 
      this.TrackNumber_numericUpDown.Location = new System.Drawing.Point( 211, 255 );
      this.TrackNumber_numericUpDown.Margin = new System.Windows.Forms.Padding( 4, 5, 4, 5 );
      this.TrackNumber_numericUpDown.Maximum = new decimal( new int[] { 5, 0, 0, 0 } );
      this.TrackNumber_numericUpDown.Name = "TrackNumber_numericUpDown";
      this.TrackNumber_numericUpDown.Size = new System.Drawing.Size( 218, 26 );
      this.TrackNumber_numericUpDown.TabIndex = 58;
      this.TrackNumber_numericUpDown.Value = new decimal( new int[] { 1, 0, 0, 0 } );
      // 
      // DeviceTxPower_label
      // 
      this.DeviceTxPower_label.AutoSize = true;
      this.DeviceTxPower_label.Location = new System.Drawing.Point( 4, 296 );
      this.DeviceTxPower_label.Margin = new System.Windows.Forms.Padding( 4, 0, 4, 0 );
      this.DeviceTxPower_label.Name = "DeviceTxPower_label";
      this.DeviceTxPower_label.Size = new System.Drawing.Size( 137, 20 );
      this.DeviceTxPower_label.TabIndex = 59;
      this.DeviceTxPower_label.Text = "Device TX Power: ";
      // 
      // DeviceTxPower_numericUpDown
      // 
      this.DeviceTxPower_numericUpDown.Location = new System.Drawing.Point( 211, 295 );
      this.DeviceTxPower_numericUpDown.Margin = new System.Windows.Forms.Padding( 4, 5, 4, 5 );
      this.DeviceTxPower_numericUpDown.Maximum = new decimal( new int[] { 255, 0, 0, 0 } );
      this.DeviceTxPower_numericUpDown.Name = "DeviceTxPower_numericUpDown";
      this.DeviceTxPower_numericUpDown.Size = new System.Drawing.Size( 218, 26 );
      this.DeviceTxPower_numericUpDown.TabIndex = 60;
      // 
      // PortMode_comboBox
      // 
      this.PortMode_comboBox.FormattingEnabled = true;
      this.PortMode_comboBox.Location = new System.Drawing.Point( 211, 91 );
      this.PortMode_comboBox.Margin = new System.Windows.Forms.Padding( 4, 5, 4, 5 );
      this.PortMode_comboBox.Name = "PortMode_comboBox";
      this.PortMode_comboBox.Size = new System.Drawing.Size( 216, 28 );
      this.PortMode_comboBox.TabIndex = 37;
      // 
      // MaxRetry_label
      // 
      this.MaxRetry_label.AutoSize = true;
      this.MaxRetry_label.Location = new System.Drawing.Point( 4, 336 );
      this.MaxRetry_label.Margin = new System.Windows.Forms.Padding( 4, 0, 4, 0 );
      this.MaxRetry_label.Name = "MaxRetry_label";
      this.MaxRetry_label.Size = new System.Drawing.Size( 101, 20 );
      this.MaxRetry_label.TabIndex = 61;
      this.MaxRetry_label.Text = "Max Retries: ";
      // 
      // PortMode_label
      // 
      this.PortMode_label.AutoSize = true;
      this.PortMode_label.Location = new System.Drawing.Point( 4, 95 );
      this.PortMode_label.Margin = new System.Windows.Forms.Padding( 4, 0, 4, 0 );
      this.PortMode_label.Name = "PortMode_label";
      this.PortMode_label.Size = new System.Drawing.Size( 90, 20 );
      this.PortMode_label.TabIndex = 36;
      this.PortMode_label.Text = "Port Mode: ";
      // 
      // MaxRetry_numericUpDown
      // 
      this.MaxRetry_numericUpDown.Location = new System.Drawing.Point( 211, 335 );
      this.MaxRetry_numericUpDown.Margin = new System.Windows.Forms.Padding( 4, 5, 4, 5 );
      this.MaxRetry_numericUpDown.Maximum = new decimal( new int[] { 255, 0, 0, 0 } );
      this.MaxRetry_numericUpDown.Name = "MaxRetry_numericUpDown";
      this.MaxRetry_numericUpDown.Size = new System.Drawing.Size( 218, 26 );
      this.MaxRetry_numericUpDown.TabIndex = 62;
      // 
      // ImaTime_label
      // 
      this.ImaTime_label.AutoSize = true;
      this.ImaTime_label.Location = new System.Drawing.Point( 9, 376 );
      this.ImaTime_label.Margin = new System.Windows.Forms.Padding( 4, 0, 4, 0 );
      this.ImaTime_label.Name = "ImaTime_label";
      this.ImaTime_label.Size = new System.Drawing.Size( 119, 20 );
      this.ImaTime_label.TabIndex = 63;
      this.ImaTime_label.Text = "IMA Time (hex):";
      // 
      // ImaTime_numericUpDown
      // 
      this.ImaTime_numericUpDown.Hexadecimal = true;
      this.ImaTime_numericUpDown.Location = new System.Drawing.Point( 211, 375 );
      this.ImaTime_numericUpDown.Margin = new System.Windows.Forms.Padding( 4, 5, 4, 5 );
      this.ImaTime_numericUpDown.Maximum = new decimal( new int[] { 65535, 0, 0, 0 } );
      this.ImaTime_numericUpDown.Name = "ImaTime_numericUpDown";
      this.ImaTime_numericUpDown.Size = new System.Drawing.Size( 218, 26 );
      this.ImaTime_numericUpDown.TabIndex = 64;
      // 
      // GetPortStatus_button
      // 
      this.GetPortStatus_button.Dock = System.Windows.Forms.DockStyle.Fill;
      this.GetPortStatus_button.Location = new System.Drawing.Point( 236, 57 );
      this.GetPortStatus_button.Margin = new System.Windows.Forms.Padding( 4, 5, 4, 5 );
      this.GetPortStatus_button.Name = "GetPortStatus_button";
      this.GetPortStatus_button.Size = new System.Drawing.Size( 224, 42 );
      this.GetPortStatus_button.TabIndex = 45;
      this.GetPortStatus_button.Text = "Get Port Status";
      this.GetPortStatus_button.UseVisualStyleBackColor = true;
      this.GetPortStatus_button.Click += new System.EventHandler( this.GetPortStatus_button_Click );
      // 
      // UniqueID_label
      // 
      this.UniqueID_label.AutoSize = true;
      this.UniqueID_label.Location = new System.Drawing.Point( 4, 55 );
      this.UniqueID_label.Margin = new System.Windows.Forms.Padding( 4, 0, 4, 0 );
      this.UniqueID_label.Name = "UniqueID_label";
      this.UniqueID_label.Size = new System.Drawing.Size( 85, 20 );
      this.UniqueID_label.TabIndex = 36;
      this.UniqueID_label.Text = "Unique ID:";
      // 
      // UniqueID_textBox
      // 
      this.UniqueID_textBox.Location = new System.Drawing.Point( 211, 51 );
      this.UniqueID_textBox.Margin = new System.Windows.Forms.Padding( 4, 5, 4, 5 );
      this.UniqueID_textBox.Name = "UniqueID_textBox";
      this.UniqueID_textBox.Size = new System.Drawing.Size( 216, 26 );
      this.UniqueID_textBox.TabIndex = 65;
      this.UniqueID_textBox.Text = "00 00 00 00 00 00 00 00 00";
      // 
      // label1
      // 
      this.label1.AutoSize = true;
      this.label1.Location = new System.Drawing.Point( 6, 11 );
      this.label1.Margin = new System.Windows.Forms.Padding( 6, 0, 6, 0 );
      this.label1.Name = "label1";
      this.label1.Size = new System.Drawing.Size( 87, 20 );
      this.label1.TabIndex = 66;
      this.label1.Text = "Inspection:";
      // 
      // comboBoxInspection
      // 
      this.comboBoxInspection.FormattingEnabled = true;
      this.comboBoxInspection.Location = new System.Drawing.Point( 179, 6 );
      this.comboBoxInspection.Margin = new System.Windows.Forms.Padding( 6 );
      this.comboBoxInspection.Name = "comboBoxInspection";
      this.comboBoxInspection.Size = new System.Drawing.Size( 216, 28 );
      this.comboBoxInspection.TabIndex = 67;
      // 
      // label2
      // 
      this.label2.AutoSize = true;
      this.label2.Location = new System.Drawing.Point( 6, 52 );
      this.label2.Margin = new System.Windows.Forms.Padding( 6, 0, 6, 0 );
      this.label2.Name = "label2";
      this.label2.Size = new System.Drawing.Size( 121, 20 );
      this.label2.TabIndex = 68;
      this.label2.Text = "VendorID (hex):";
      // 
      // numericUpDownVendorID
      // 
      this.numericUpDownVendorID.Hexadecimal = true;
      this.numericUpDownVendorID.Location = new System.Drawing.Point( 179, 47 );
      this.numericUpDownVendorID.Margin = new System.Windows.Forms.Padding( 6 );
      this.numericUpDownVendorID.Maximum = new decimal( new int[] { 65535, 0, 0, 0 } );
      this.numericUpDownVendorID.Name = "numericUpDownVendorID";
      this.numericUpDownVendorID.Size = new System.Drawing.Size( 218, 26 );
      this.numericUpDownVendorID.TabIndex = 69;
      // 
      // label3
      // 
      this.label3.AutoSize = true;
      this.label3.Location = new System.Drawing.Point( 6, 92 );
      this.label3.Margin = new System.Windows.Forms.Padding( 6, 0, 6, 0 );
      this.label3.Name = "label3";
      this.label3.Size = new System.Drawing.Size( 117, 20 );
      this.label3.TabIndex = 70;
      this.label3.Text = "DeviceID (hex):";
      // 
      // numericUpDownDeviceID
      // 
      this.numericUpDownDeviceID.Hexadecimal = true;
      this.numericUpDownDeviceID.Location = new System.Drawing.Point( 179, 89 );
      this.numericUpDownDeviceID.Margin = new System.Windows.Forms.Padding( 6 );
      this.numericUpDownDeviceID.Maximum = new decimal( new int[] { 1215752192, 23, 0, 0 } );
      this.numericUpDownDeviceID.Name = "numericUpDownDeviceID";
      this.numericUpDownDeviceID.Size = new System.Drawing.Size( 218, 26 );
      this.numericUpDownDeviceID.TabIndex = 71;
      // 
      // numericUpDownMaxSegment
      // 
      this.numericUpDownMaxSegment.Location = new System.Drawing.Point( 179, 129 );
      this.numericUpDownMaxSegment.Margin = new System.Windows.Forms.Padding( 6 );
      this.numericUpDownMaxSegment.Maximum = new decimal( new int[] { 255, 0, 0, 0 } );
      this.numericUpDownMaxSegment.Name = "numericUpDownMaxSegment";
      this.numericUpDownMaxSegment.Size = new System.Drawing.Size( 218, 26 );
      this.numericUpDownMaxSegment.TabIndex = 73;
      // 
      // label4
      // 
      this.label4.AutoSize = true;
      this.label4.Location = new System.Drawing.Point( 6, 131 );
      this.label4.Margin = new System.Windows.Forms.Padding( 6, 0, 6, 0 );
      this.label4.Name = "label4";
      this.label4.Size = new System.Drawing.Size( 146, 20 );
      this.label4.TabIndex = 72;
      this.label4.Text = "Max Segment Len: ";
      // 
      // ReadIODD_button
      // 
      this.ReadIODD_button.Dock = System.Windows.Forms.DockStyle.Fill;
      this.ReadIODD_button.Location = new System.Drawing.Point( 468, 57 );
      this.ReadIODD_button.Margin = new System.Windows.Forms.Padding( 4, 5, 4, 5 );
      this.ReadIODD_button.Name = "ReadIODD_button";
      this.ReadIODD_button.Size = new System.Drawing.Size( 224, 42 );
      this.ReadIODD_button.TabIndex = 74;
      this.ReadIODD_button.Text = "Read IODD";
      this.ReadIODD_button.UseVisualStyleBackColor = true;
      this.ReadIODD_button.Click += new System.EventHandler( this.ReadIODD_button_Click );
      // 
      // PortCycleTimePDIn_label
      // 
      this.PortCycleTimePDIn_label.AutoSize = true;
      this.PortCycleTimePDIn_label.Location = new System.Drawing.Point( 4, 175 );
      this.PortCycleTimePDIn_label.Margin = new System.Windows.Forms.Padding( 4, 0, 4, 0 );
      this.PortCycleTimePDIn_label.Name = "PortCycleTimePDIn_label";
      this.PortCycleTimePDIn_label.Size = new System.Drawing.Size( 168, 20 );
      this.PortCycleTimePDIn_label.TabIndex = 75;
      this.PortCycleTimePDIn_label.Text = "PDIn CycleTime (hex): ";
      // 
      // PortCycleTimePDIn_numericUpDown
      // 
      this.PortCycleTimePDIn_numericUpDown.Hexadecimal = true;
      this.PortCycleTimePDIn_numericUpDown.Location = new System.Drawing.Point( 211, 173 );
      this.PortCycleTimePDIn_numericUpDown.Margin = new System.Windows.Forms.Padding( 4, 5, 4, 5 );
      this.PortCycleTimePDIn_numericUpDown.Maximum = new decimal( new int[] { 255, 0, 0, 0 } );
      this.PortCycleTimePDIn_numericUpDown.Name = "PortCycleTimePDIn_numericUpDown";
      this.PortCycleTimePDIn_numericUpDown.Size = new System.Drawing.Size( 218, 26 );
      this.PortCycleTimePDIn_numericUpDown.TabIndex = 76;
      this.PortCycleTimePDIn_numericUpDown.Value = new decimal( new int[] { 68, 0, 0, 0 } );
      // 
      // lockCycleTime_checkBox
      // 
      this.lockCycleTime_checkBox.AutoSize = true;
      this.lockCycleTime_checkBox.Location = new System.Drawing.Point( 7, 171 );
      this.lockCycleTime_checkBox.Margin = new System.Windows.Forms.Padding( 4, 5, 4, 5 );
      this.lockCycleTime_checkBox.Name = "lockCycleTime_checkBox";
      this.lockCycleTime_checkBox.Size = new System.Drawing.Size( 149, 24 );
      this.lockCycleTime_checkBox.TabIndex = 77;
      this.lockCycleTime_checkBox.Text = "Lock Cycle Time";
      this.lockCycleTime_checkBox.UseVisualStyleBackColor = true;
      this.lockCycleTime_checkBox.CheckedChanged += new System.EventHandler( this.lockCycleTime_checkBox_CheckedChanged );
      // 
      // pairAbort_button
      // 
      this.pairAbort_button.Dock = System.Windows.Forms.DockStyle.Fill;
      this.pairAbort_button.Location = new System.Drawing.Point( 1163, 3 );
      this.pairAbort_button.Name = "pairAbort_button";
      this.pairAbort_button.Size = new System.Drawing.Size( 228, 46 );
      this.pairAbort_button.TabIndex = 78;
      this.pairAbort_button.Text = "Pairing Abort";
      this.pairAbort_button.UseVisualStyleBackColor = true;
      this.pairAbort_button.Click += new System.EventHandler( this.pairAbort_button_Click );
      // 
      // groupBox1
      // 
      this.groupBox1.Controls.Add( this.labelLQI_D );
      this.groupBox1.Controls.Add( this.labelRSSI_D );
      this.groupBox1.Controls.Add( this.labelLQI_M );
      this.groupBox1.Controls.Add( this.labelRSSI_M );
      this.groupBox1.Controls.Add( this.label8 );
      this.groupBox1.Controls.Add( this.label7 );
      this.groupBox1.Controls.Add( this.label6 );
      this.groupBox1.Controls.Add( this.label5 );
      this.groupBox1.Controls.Add( this.GetPortQuality_button );
      this.groupBox1.Dock = System.Windows.Forms.DockStyle.Fill;
      this.groupBox1.Location = new System.Drawing.Point( 4, 537 );
      this.groupBox1.Margin = new System.Windows.Forms.Padding( 4, 5, 4, 5 );
      this.groupBox1.Name = "groupBox1";
      this.groupBox1.Padding = new System.Windows.Forms.Padding( 4, 5, 4, 5 );
      this.groupBox1.Size = new System.Drawing.Size( 680, 522 );
      this.groupBox1.TabIndex = 79;
      this.groupBox1.TabStop = false;
      this.groupBox1.Text = "Port Quality";
      // 
      // labelLQI_D
      // 
      this.labelLQI_D.AutoSize = true;
      this.labelLQI_D.Location = new System.Drawing.Point( 150, 172 );
      this.labelLQI_D.Margin = new System.Windows.Forms.Padding( 4, 0, 4, 0 );
      this.labelLQI_D.Name = "labelLQI_D";
      this.labelLQI_D.Size = new System.Drawing.Size( 29, 20 );
      this.labelLQI_D.TabIndex = 92;
      this.labelLQI_D.Text = "----";
      // 
      // labelRSSI_D
      // 
      this.labelRSSI_D.AutoSize = true;
      this.labelRSSI_D.Location = new System.Drawing.Point( 150, 132 );
      this.labelRSSI_D.Margin = new System.Windows.Forms.Padding( 4, 0, 4, 0 );
      this.labelRSSI_D.Name = "labelRSSI_D";
      this.labelRSSI_D.Size = new System.Drawing.Size( 29, 20 );
      this.labelRSSI_D.TabIndex = 91;
      this.labelRSSI_D.Text = "----";
      // 
      // labelLQI_M
      // 
      this.labelLQI_M.AutoSize = true;
      this.labelLQI_M.Location = new System.Drawing.Point( 152, 91 );
      this.labelLQI_M.Margin = new System.Windows.Forms.Padding( 4, 0, 4, 0 );
      this.labelLQI_M.Name = "labelLQI_M";
      this.labelLQI_M.Size = new System.Drawing.Size( 29, 20 );
      this.labelLQI_M.TabIndex = 90;
      this.labelLQI_M.Text = "----";
      // 
      // labelRSSI_M
      // 
      this.labelRSSI_M.AutoSize = true;
      this.labelRSSI_M.Location = new System.Drawing.Point( 152, 51 );
      this.labelRSSI_M.Margin = new System.Windows.Forms.Padding( 4, 0, 4, 0 );
      this.labelRSSI_M.Name = "labelRSSI_M";
      this.labelRSSI_M.Size = new System.Drawing.Size( 29, 20 );
      this.labelRSSI_M.TabIndex = 89;
      this.labelRSSI_M.Text = "----";
      // 
      // label8
      // 
      this.label8.AutoSize = true;
      this.label8.Location = new System.Drawing.Point( 9, 172 );
      this.label8.Margin = new System.Windows.Forms.Padding( 4, 0, 4, 0 );
      this.label8.Name = "label8";
      this.label8.Size = new System.Drawing.Size( 84, 20 );
      this.label8.TabIndex = 88;
      this.label8.Text = "LQI_D (%)";
      // 
      // label7
      // 
      this.label7.AutoSize = true;
      this.label7.Location = new System.Drawing.Point( 4, 132 );
      this.label7.Margin = new System.Windows.Forms.Padding( 4, 0, 4, 0 );
      this.label7.Name = "label7";
      this.label7.Size = new System.Drawing.Size( 116, 20 );
      this.label7.TabIndex = 87;
      this.label7.Text = "RSSI_D (dBm)";
      // 
      // label6
      // 
      this.label6.AutoSize = true;
      this.label6.Location = new System.Drawing.Point( 4, 91 );
      this.label6.Margin = new System.Windows.Forms.Padding( 4, 0, 4, 0 );
      this.label6.Name = "label6";
      this.label6.Size = new System.Drawing.Size( 85, 20 );
      this.label6.TabIndex = 84;
      this.label6.Text = "LQI_M (%)";
      // 
      // label5
      // 
      this.label5.AutoSize = true;
      this.label5.Location = new System.Drawing.Point( 4, 51 );
      this.label5.Margin = new System.Windows.Forms.Padding( 4, 0, 4, 0 );
      this.label5.Name = "label5";
      this.label5.Size = new System.Drawing.Size( 117, 20 );
      this.label5.TabIndex = 83;
      this.label5.Text = "RSSI_M (dBm)";
      // 
      // GetPortQuality_button
      // 
      this.GetPortQuality_button.Anchor = ( ( System.Windows.Forms.AnchorStyles )( ( System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left ) ) );
      this.GetPortQuality_button.Location = new System.Drawing.Point( 9, 477 );
      this.GetPortQuality_button.Margin = new System.Windows.Forms.Padding( 4, 5, 4, 5 );
      this.GetPortQuality_button.Name = "GetPortQuality_button";
      this.GetPortQuality_button.Size = new System.Drawing.Size( 153, 35 );
      this.GetPortQuality_button.TabIndex = 80;
      this.GetPortQuality_button.Text = "Get Port Quality";
      this.GetPortQuality_button.UseVisualStyleBackColor = true;
      this.GetPortQuality_button.Click += new System.EventHandler( this.GetPortQuality_button_Click );
      // 
      // winkOn
      // 
      this.winkOn.Anchor = ( ( System.Windows.Forms.AnchorStyles )( ( System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left ) ) );
      this.winkOn.Location = new System.Drawing.Point( 11, 33 );
      this.winkOn.Name = "winkOn";
      this.winkOn.Size = new System.Drawing.Size( 155, 35 );
      this.winkOn.TabIndex = 80;
      this.winkOn.Text = "Locator (Wink) On";
      this.winkOn.UseVisualStyleBackColor = true;
      this.winkOn.Click += new System.EventHandler( this.winkOn_Click );
      // 
      // winkOff
      // 
      this.winkOff.Anchor = ( ( System.Windows.Forms.AnchorStyles )( ( System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left ) ) );
      this.winkOff.Location = new System.Drawing.Point( 172, 33 );
      this.winkOff.Name = "winkOff";
      this.winkOff.Size = new System.Drawing.Size( 153, 35 );
      this.winkOff.TabIndex = 81;
      this.winkOff.Text = "Locator (Wink) Off";
      this.winkOff.UseVisualStyleBackColor = true;
      this.winkOff.Click += new System.EventHandler( this.winkOff_Click );
      // 
      // tableLayoutPanel1
      // 
      this.tableLayoutPanel1.ColumnCount = 1;
      this.tableLayoutPanel1.ColumnStyles.Add( new System.Windows.Forms.ColumnStyle( System.Windows.Forms.SizeType.Percent, 100F ) );
      this.tableLayoutPanel1.Controls.Add( this.tableLayoutPanel3, 0, 1 );
      this.tableLayoutPanel1.Controls.Add( this.tableLayoutPanel2, 0, 0 );
      this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
      this.tableLayoutPanel1.Location = new System.Drawing.Point( 0, 0 );
      this.tableLayoutPanel1.Name = "tableLayoutPanel1";
      this.tableLayoutPanel1.RowCount = 2;
      this.tableLayoutPanel1.RowStyles.Add( new System.Windows.Forms.RowStyle( System.Windows.Forms.SizeType.Percent, 100F ) );
      this.tableLayoutPanel1.RowStyles.Add( new System.Windows.Forms.RowStyle( System.Windows.Forms.SizeType.Absolute, 110F ) );
      this.tableLayoutPanel1.Size = new System.Drawing.Size( 1400, 1272 );
      this.tableLayoutPanel1.TabIndex = 82;
      // 
      // tableLayoutPanel3
      // 
      this.tableLayoutPanel3.ColumnCount = 6;
      this.tableLayoutPanel3.ColumnStyles.Add( new System.Windows.Forms.ColumnStyle( System.Windows.Forms.SizeType.Percent, 16.66667F ) );
      this.tableLayoutPanel3.ColumnStyles.Add( new System.Windows.Forms.ColumnStyle( System.Windows.Forms.SizeType.Percent, 16.66667F ) );
      this.tableLayoutPanel3.ColumnStyles.Add( new System.Windows.Forms.ColumnStyle( System.Windows.Forms.SizeType.Percent, 16.66667F ) );
      this.tableLayoutPanel3.ColumnStyles.Add( new System.Windows.Forms.ColumnStyle( System.Windows.Forms.SizeType.Percent, 16.66667F ) );
      this.tableLayoutPanel3.ColumnStyles.Add( new System.Windows.Forms.ColumnStyle( System.Windows.Forms.SizeType.Percent, 16.66667F ) );
      this.tableLayoutPanel3.ColumnStyles.Add( new System.Windows.Forms.ColumnStyle( System.Windows.Forms.SizeType.Percent, 16.66667F ) );
      this.tableLayoutPanel3.Controls.Add( this.pairAbort_button, 5, 0 );
      this.tableLayoutPanel3.Controls.Add( this.unpairing_button, 5, 1 );
      this.tableLayoutPanel3.Controls.Add( this.PairingUnique_button, 4, 1 );
      this.tableLayoutPanel3.Controls.Add( this.PairingButton_button, 3, 1 );
      this.tableLayoutPanel3.Controls.Add( this.ReadIODD_button, 2, 1 );
      this.tableLayoutPanel3.Controls.Add( this.GetPortStatus_button, 1, 1 );
      this.tableLayoutPanel3.Controls.Add( this.GetPortConfig_button, 0, 1 );
      this.tableLayoutPanel3.Controls.Add( this.SetPortConfig_button, 0, 0 );
      this.tableLayoutPanel3.Dock = System.Windows.Forms.DockStyle.Fill;
      this.tableLayoutPanel3.Location = new System.Drawing.Point( 3, 1165 );
      this.tableLayoutPanel3.Name = "tableLayoutPanel3";
      this.tableLayoutPanel3.RowCount = 2;
      this.tableLayoutPanel3.RowStyles.Add( new System.Windows.Forms.RowStyle( System.Windows.Forms.SizeType.Percent, 50F ) );
      this.tableLayoutPanel3.RowStyles.Add( new System.Windows.Forms.RowStyle( System.Windows.Forms.SizeType.Percent, 50F ) );
      this.tableLayoutPanel3.Size = new System.Drawing.Size( 1394, 104 );
      this.tableLayoutPanel3.TabIndex = 1;
      // 
      // tableLayoutPanel2
      // 
      this.tableLayoutPanel2.ColumnCount = 1;
      this.tableLayoutPanel2.ColumnStyles.Add( new System.Windows.Forms.ColumnStyle( System.Windows.Forms.SizeType.Percent, 100F ) );
      this.tableLayoutPanel2.Controls.Add( this.groupBox2, 0, 1 );
      this.tableLayoutPanel2.Controls.Add( this.tableLayoutPanel4, 0, 0 );
      this.tableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
      this.tableLayoutPanel2.Location = new System.Drawing.Point( 3, 3 );
      this.tableLayoutPanel2.Name = "tableLayoutPanel2";
      this.tableLayoutPanel2.RowCount = 2;
      this.tableLayoutPanel2.RowStyles.Add( new System.Windows.Forms.RowStyle( System.Windows.Forms.SizeType.Percent, 100F ) );
      this.tableLayoutPanel2.RowStyles.Add( new System.Windows.Forms.RowStyle( System.Windows.Forms.SizeType.Absolute, 80F ) );
      this.tableLayoutPanel2.Size = new System.Drawing.Size( 1394, 1156 );
      this.tableLayoutPanel2.TabIndex = 0;
      // 
      // groupBox2
      // 
      this.groupBox2.Controls.Add( this.winkOn );
      this.groupBox2.Controls.Add( this.winkOff );
      this.groupBox2.Dock = System.Windows.Forms.DockStyle.Fill;
      this.groupBox2.Location = new System.Drawing.Point( 3, 1079 );
      this.groupBox2.Name = "groupBox2";
      this.groupBox2.Size = new System.Drawing.Size( 1388, 74 );
      this.groupBox2.TabIndex = 0;
      this.groupBox2.TabStop = false;
      this.groupBox2.Text = "Common Profile System Commands";
      // 
      // tableLayoutPanel4
      // 
      this.tableLayoutPanel4.ColumnCount = 2;
      this.tableLayoutPanel4.ColumnStyles.Add( new System.Windows.Forms.ColumnStyle( System.Windows.Forms.SizeType.Percent, 50F ) );
      this.tableLayoutPanel4.ColumnStyles.Add( new System.Windows.Forms.ColumnStyle( System.Windows.Forms.SizeType.Percent, 50F ) );
      this.tableLayoutPanel4.Controls.Add( this.tableLayoutPanel5, 1, 0 );
      this.tableLayoutPanel4.Controls.Add( this.panel1, 0, 0 );
      this.tableLayoutPanel4.Dock = System.Windows.Forms.DockStyle.Fill;
      this.tableLayoutPanel4.Location = new System.Drawing.Point( 3, 3 );
      this.tableLayoutPanel4.Name = "tableLayoutPanel4";
      this.tableLayoutPanel4.RowCount = 1;
      this.tableLayoutPanel4.RowStyles.Add( new System.Windows.Forms.RowStyle( System.Windows.Forms.SizeType.Percent, 50F ) );
      this.tableLayoutPanel4.Size = new System.Drawing.Size( 1388, 1070 );
      this.tableLayoutPanel4.TabIndex = 1;
      // 
      // tableLayoutPanel5
      // 
      this.tableLayoutPanel5.ColumnCount = 1;
      this.tableLayoutPanel5.ColumnStyles.Add( new System.Windows.Forms.ColumnStyle( System.Windows.Forms.SizeType.Percent, 50F ) );
      this.tableLayoutPanel5.Controls.Add( this.panel2, 0, 0 );
      this.tableLayoutPanel5.Controls.Add( this.groupBox1, 0, 1 );
      this.tableLayoutPanel5.Dock = System.Windows.Forms.DockStyle.Fill;
      this.tableLayoutPanel5.Location = new System.Drawing.Point( 697, 3 );
      this.tableLayoutPanel5.Name = "tableLayoutPanel5";
      this.tableLayoutPanel5.RowCount = 2;
      this.tableLayoutPanel5.RowStyles.Add( new System.Windows.Forms.RowStyle( System.Windows.Forms.SizeType.Percent, 50F ) );
      this.tableLayoutPanel5.RowStyles.Add( new System.Windows.Forms.RowStyle( System.Windows.Forms.SizeType.Percent, 50F ) );
      this.tableLayoutPanel5.Size = new System.Drawing.Size( 688, 1064 );
      this.tableLayoutPanel5.TabIndex = 0;
      // 
      // panel2
      // 
      this.panel2.Controls.Add( this.label1 );
      this.panel2.Controls.Add( this.numericUpDownDeviceID );
      this.panel2.Controls.Add( this.label3 );
      this.panel2.Controls.Add( this.numericUpDownVendorID );
      this.panel2.Controls.Add( this.lockCycleTime_checkBox );
      this.panel2.Controls.Add( this.label2 );
      this.panel2.Controls.Add( this.numericUpDownMaxSegment );
      this.panel2.Controls.Add( this.comboBoxInspection );
      this.panel2.Controls.Add( this.label4 );
      this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
      this.panel2.Location = new System.Drawing.Point( 3, 3 );
      this.panel2.Name = "panel2";
      this.panel2.Size = new System.Drawing.Size( 682, 526 );
      this.panel2.TabIndex = 1;
      // 
      // panel1
      // 
      this.panel1.Controls.Add( this.PortNumber_label );
      this.panel1.Controls.Add( this.SlotNumber_numericUpDown );
      this.panel1.Controls.Add( this.TrackNumber_label );
      this.panel1.Controls.Add( this.SlotNumber_label );
      this.panel1.Controls.Add( this.PortCycleTimePDOut_numericUpDown );
      this.panel1.Controls.Add( this.PortCycleTimePDIn_label );
      this.panel1.Controls.Add( this.TrackNumber_numericUpDown );
      this.panel1.Controls.Add( this.PortCycleTimePDIn_numericUpDown );
      this.panel1.Controls.Add( this.PortCycleTimePDOut_label );
      this.panel1.Controls.Add( this.DeviceTxPower_label );
      this.panel1.Controls.Add( this.DoubleSlot_checkBox );
      this.panel1.Controls.Add( this.DeviceTxPower_numericUpDown );
      this.panel1.Controls.Add( this.LowPowerDevice_checkBox );
      this.panel1.Controls.Add( this.PortMode_comboBox );
      this.panel1.Controls.Add( this.MaxRetry_label );
      this.panel1.Controls.Add( this.PortMode_label );
      this.panel1.Controls.Add( this.UniqueID_label );
      this.panel1.Controls.Add( this.UniqueID_textBox );
      this.panel1.Controls.Add( this.MaxRetry_numericUpDown );
      this.panel1.Controls.Add( this.ImaTime_numericUpDown );
      this.panel1.Controls.Add( this.PortNumber_numericUpDown );
      this.panel1.Controls.Add( this.ImaTime_label );
      this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
      this.panel1.Location = new System.Drawing.Point( 3, 3 );
      this.panel1.Name = "panel1";
      this.panel1.Size = new System.Drawing.Size( 688, 1064 );
      this.panel1.TabIndex = 0;
      // 
      // PortConfigWirelessV113_View
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF( 9F, 20F );
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.BackColor = System.Drawing.Color.White;
      this.Controls.Add( this.tableLayoutPanel1 );
      this.Margin = new System.Windows.Forms.Padding( 4, 5, 4, 5 );
      this.Name = "PortConfigWirelessV113_View";
      this.Size = new System.Drawing.Size( 1400, 1272 );
      this.Load += new System.EventHandler( this.PortConfigWirelessV113_View_Load );
      ( ( System.ComponentModel.ISupportInitialize )( this.PortNumber_numericUpDown ) ).EndInit();
      ( ( System.ComponentModel.ISupportInitialize )( this.PortCycleTimePDOut_numericUpDown ) ).EndInit();
      ( ( System.ComponentModel.ISupportInitialize )( this.SlotNumber_numericUpDown ) ).EndInit();
      ( ( System.ComponentModel.ISupportInitialize )( this.TrackNumber_numericUpDown ) ).EndInit();
      ( ( System.ComponentModel.ISupportInitialize )( this.DeviceTxPower_numericUpDown ) ).EndInit();
      ( ( System.ComponentModel.ISupportInitialize )( this.MaxRetry_numericUpDown ) ).EndInit();
      ( ( System.ComponentModel.ISupportInitialize )( this.ImaTime_numericUpDown ) ).EndInit();
      ( ( System.ComponentModel.ISupportInitialize )( this.numericUpDownVendorID ) ).EndInit();
      ( ( System.ComponentModel.ISupportInitialize )( this.numericUpDownDeviceID ) ).EndInit();
      ( ( System.ComponentModel.ISupportInitialize )( this.numericUpDownMaxSegment ) ).EndInit();
      ( ( System.ComponentModel.ISupportInitialize )( this.PortCycleTimePDIn_numericUpDown ) ).EndInit();
      this.groupBox1.ResumeLayout( false );
      this.groupBox1.PerformLayout();
      this.tableLayoutPanel1.ResumeLayout( false );
      this.tableLayoutPanel3.ResumeLayout( false );
      this.tableLayoutPanel2.ResumeLayout( false );
      this.groupBox2.ResumeLayout( false );
      this.tableLayoutPanel4.ResumeLayout( false );
      this.tableLayoutPanel5.ResumeLayout( false );
      this.panel2.ResumeLayout( false );
      this.panel2.PerformLayout();
      this.panel1.ResumeLayout( false );
      this.panel1.PerformLayout();
      this.ResumeLayout( false );
    }

    #endregion

    private System.Windows.Forms.NumericUpDown PortNumber_numericUpDown;
    private System.Windows.Forms.Label PortNumber_label;
    private System.Windows.Forms.Button unpairing_button;
    private System.Windows.Forms.Button PairingUnique_button;
    private System.Windows.Forms.Button PairingButton_button;
    private System.Windows.Forms.Button GetPortConfig_button;
    private System.Windows.Forms.CheckBox LowPowerDevice_checkBox;
    private System.Windows.Forms.CheckBox DoubleSlot_checkBox;
    private System.Windows.Forms.Label PortCycleTimePDOut_label;
    private System.Windows.Forms.NumericUpDown PortCycleTimePDOut_numericUpDown;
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
    private System.Windows.Forms.Label PortCycleTimePDIn_label;
    private System.Windows.Forms.NumericUpDown PortCycleTimePDIn_numericUpDown;
    private System.Windows.Forms.CheckBox lockCycleTime_checkBox;
    private System.Windows.Forms.Button pairAbort_button;
    private System.Windows.Forms.GroupBox groupBox1;
    private System.Windows.Forms.Button GetPortQuality_button;
    private System.Windows.Forms.Label label6;
    private System.Windows.Forms.Label label5;
    private System.Windows.Forms.Label label8;
    private System.Windows.Forms.Label label7;
    private System.Windows.Forms.Label labelLQI_D;
    private System.Windows.Forms.Label labelRSSI_D;
    private System.Windows.Forms.Label labelLQI_M;
    private System.Windows.Forms.Label labelRSSI_M;
    private System.Windows.Forms.Button winkOn;
    private System.Windows.Forms.Button winkOff;
    private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
    private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
    private System.Windows.Forms.Panel panel1;
    private System.Windows.Forms.Panel panel2;
    private System.Windows.Forms.GroupBox groupBox2;
    private System.Windows.Forms.TableLayoutPanel tableLayoutPanel3;
    private System.Windows.Forms.TableLayoutPanel tableLayoutPanel4;
    private System.Windows.Forms.TableLayoutPanel tableLayoutPanel5;
  }
}
