namespace IOLW_Master_GUI
{
    partial class MainForm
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

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
            this.mainSplitContainer = new System.Windows.Forms.SplitContainer();
            this.TabControl_Main = new System.Windows.Forms.TabControl();
            this.General_tabPage = new System.Windows.Forms.TabPage();
            this.groupBoxImportExport = new System.Windows.Forms.GroupBox();
            this.buttonImportMaster = new System.Windows.Forms.Button();
            this.buttonExportMaster = new System.Windows.Forms.Button();
            this.groupBoxOther = new System.Windows.Forms.GroupBox();
            this.checkBoxFileLog = new System.Windows.Forms.CheckBox();
            this.buttonStartWs = new System.Windows.Forms.Button();
            this.checkBoxWsPipe = new System.Windows.Forms.CheckBox();
            this.groupBoxBoardFirmware = new System.Windows.Forms.GroupBox();
            this.button_WModID = new System.Windows.Forms.Button();
            this.comboBox_Sitara_CC = new System.Windows.Forms.ComboBox();
            this.temp_FWU_Sitara = new System.Windows.Forms.Button();
            this.buttonRestartDevice = new System.Windows.Forms.Button();
            this.listViewChipsInfos = new System.Windows.Forms.ListView();
            this.buttonResetDevice = new System.Windows.Forms.Button();
            this.buttonGetBoardInfo = new System.Windows.Forms.Button();
            this.buttonFwUpdate = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.ScanForMaster_button = new System.Windows.Forms.Button();
            this.comboBoxSerialList = new System.Windows.Forms.ComboBox();
            this.buttonConnectSerial = new System.Windows.Forms.Button();
            this.buttonDisconnect = new System.Windows.Forms.Button();
            this.label3 = new System.Windows.Forms.Label();
            this.MasterConfig_groupBox = new System.Windows.Forms.GroupBox();
            this.numericUpDownPairTimeout = new System.Windows.Forms.NumericUpDown();
            this.label1 = new System.Windows.Forms.Label();
            this.BlockList_textBox = new System.Windows.Forms.TextBox();
            this.GetMasterConfig_button = new System.Windows.Forms.Button();
            this.SetMasterConfig_button = new System.Windows.Forms.Button();
            this.AhtEnabled_checkBox = new System.Windows.Forms.CheckBox();
            this.BlockList_label = new System.Windows.Forms.Label();
            this.MasterID_numericUpDown = new System.Windows.Forms.NumericUpDown();
            this.MasterID_label = new System.Windows.Forms.Label();
            this.connect_groupBox = new System.Windows.Forms.GroupBox();
            this.button1 = new System.Windows.Forms.Button();
            this.IP_comboBox = new System.Windows.Forms.ComboBox();
            this.connect_button = new System.Windows.Forms.Button();
            this.port_numericUpDown = new System.Windows.Forms.NumericUpDown();
            this.port_label = new System.Windows.Forms.Label();
            this.ip_label = new System.Windows.Forms.Label();
            this.log_richTextBox = new System.Windows.Forms.RichTextBox();
            ((System.ComponentModel.ISupportInitialize)(this.mainSplitContainer)).BeginInit();
            this.mainSplitContainer.Panel1.SuspendLayout();
            this.mainSplitContainer.Panel2.SuspendLayout();
            this.mainSplitContainer.SuspendLayout();
            this.TabControl_Main.SuspendLayout();
            this.General_tabPage.SuspendLayout();
            this.groupBoxImportExport.SuspendLayout();
            this.groupBoxOther.SuspendLayout();
            this.groupBoxBoardFirmware.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.MasterConfig_groupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownPairTimeout)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.MasterID_numericUpDown)).BeginInit();
            this.connect_groupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.port_numericUpDown)).BeginInit();
            this.SuspendLayout();
            // 
            // mainSplitContainer
            // 
            this.mainSplitContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mainSplitContainer.Location = new System.Drawing.Point(0, 0);
            this.mainSplitContainer.Name = "mainSplitContainer";
            this.mainSplitContainer.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // mainSplitContainer.Panel1
            // 
            this.mainSplitContainer.Panel1.Controls.Add(this.TabControl_Main);
            this.mainSplitContainer.Panel1.RightToLeft = System.Windows.Forms.RightToLeft.No;
            // 
            // mainSplitContainer.Panel2
            // 
            this.mainSplitContainer.Panel2.Controls.Add(this.log_richTextBox);
            this.mainSplitContainer.Panel2.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.mainSplitContainer.Size = new System.Drawing.Size(1143, 659);
            this.mainSplitContainer.SplitterDistance = 515;
            this.mainSplitContainer.TabIndex = 0;
            // 
            // TabControl_Main
            // 
            this.TabControl_Main.Controls.Add(this.General_tabPage);
            this.TabControl_Main.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TabControl_Main.Location = new System.Drawing.Point(0, 0);
            this.TabControl_Main.Name = "TabControl_Main";
            this.TabControl_Main.SelectedIndex = 0;
            this.TabControl_Main.Size = new System.Drawing.Size(1143, 515);
            this.TabControl_Main.TabIndex = 0;
            // 
            // General_tabPage
            // 
            this.General_tabPage.Controls.Add(this.groupBoxImportExport);
            this.General_tabPage.Controls.Add(this.groupBoxOther);
            this.General_tabPage.Controls.Add(this.groupBoxBoardFirmware);
            this.General_tabPage.Controls.Add(this.groupBox1);
            this.General_tabPage.Controls.Add(this.MasterConfig_groupBox);
            this.General_tabPage.Controls.Add(this.connect_groupBox);
            this.General_tabPage.Location = new System.Drawing.Point(4, 22);
            this.General_tabPage.Name = "General_tabPage";
            this.General_tabPage.Padding = new System.Windows.Forms.Padding(3);
            this.General_tabPage.Size = new System.Drawing.Size(1135, 489);
            this.General_tabPage.TabIndex = 0;
            this.General_tabPage.Text = "General";
            this.General_tabPage.UseVisualStyleBackColor = true;
            // 
            // groupBoxImportExport
            // 
            this.groupBoxImportExport.Controls.Add(this.buttonImportMaster);
            this.groupBoxImportExport.Controls.Add(this.buttonExportMaster);
            this.groupBoxImportExport.Location = new System.Drawing.Point(8, 293);
            this.groupBoxImportExport.Name = "groupBoxImportExport";
            this.groupBoxImportExport.Size = new System.Drawing.Size(433, 51);
            this.groupBoxImportExport.TabIndex = 69;
            this.groupBoxImportExport.TabStop = false;
            this.groupBoxImportExport.Text = "Import / Export Master";
            this.groupBoxImportExport.Visible = false;
            // 
            // buttonImportMaster
            // 
            this.buttonImportMaster.Location = new System.Drawing.Point(6, 19);
            this.buttonImportMaster.Name = "buttonImportMaster";
            this.buttonImportMaster.Size = new System.Drawing.Size(182, 23);
            this.buttonImportMaster.TabIndex = 54;
            this.buttonImportMaster.Text = "Import Master and Port Config";
            this.buttonImportMaster.UseVisualStyleBackColor = true;
            this.buttonImportMaster.Click += new System.EventHandler(this.buttonImportMaster_Click);
            // 
            // buttonExportMaster
            // 
            this.buttonExportMaster.Location = new System.Drawing.Point(194, 19);
            this.buttonExportMaster.Name = "buttonExportMaster";
            this.buttonExportMaster.Size = new System.Drawing.Size(194, 23);
            this.buttonExportMaster.TabIndex = 53;
            this.buttonExportMaster.Text = "Export Master and Port Config";
            this.buttonExportMaster.UseVisualStyleBackColor = true;
            this.buttonExportMaster.Click += new System.EventHandler(this.buttonExportMaster_Click);
            // 
            // groupBoxOther
            // 
            this.groupBoxOther.Controls.Add(this.checkBoxFileLog);
            this.groupBoxOther.Controls.Add(this.buttonStartWs);
            this.groupBoxOther.Controls.Add(this.checkBoxWsPipe);
            this.groupBoxOther.Location = new System.Drawing.Point(446, 228);
            this.groupBoxOther.Name = "groupBoxOther";
            this.groupBoxOther.Size = new System.Drawing.Size(228, 116);
            this.groupBoxOther.TabIndex = 6;
            this.groupBoxOther.TabStop = false;
            this.groupBoxOther.Text = "Other";
            this.groupBoxOther.Visible = false;
            // 
            // checkBoxFileLog
            // 
            this.checkBoxFileLog.AutoSize = true;
            this.checkBoxFileLog.Location = new System.Drawing.Point(18, 61);
            this.checkBoxFileLog.Name = "checkBoxFileLog";
            this.checkBoxFileLog.Size = new System.Drawing.Size(75, 17);
            this.checkBoxFileLog.TabIndex = 2;
            this.checkBoxFileLog.Text = "Log to File";
            this.checkBoxFileLog.UseVisualStyleBackColor = true;
            this.checkBoxFileLog.CheckedChanged += new System.EventHandler(this.checkBoxFileLog_CheckedChanged);
            // 
            // buttonStartWs
            // 
            this.buttonStartWs.Location = new System.Drawing.Point(136, 24);
            this.buttonStartWs.Name = "buttonStartWs";
            this.buttonStartWs.Size = new System.Drawing.Size(75, 23);
            this.buttonStartWs.TabIndex = 1;
            this.buttonStartWs.Text = "Start WS";
            this.buttonStartWs.UseVisualStyleBackColor = true;
            this.buttonStartWs.Click += new System.EventHandler(this.buttonStartWs_Click);
            // 
            // checkBoxWsPipe
            // 
            this.checkBoxWsPipe.AutoSize = true;
            this.checkBoxWsPipe.Location = new System.Drawing.Point(18, 28);
            this.checkBoxWsPipe.Name = "checkBoxWsPipe";
            this.checkBoxWsPipe.Size = new System.Drawing.Size(98, 17);
            this.checkBoxWsPipe.TabIndex = 0;
            this.checkBoxWsPipe.Text = "Wireshark Pipe";
            this.checkBoxWsPipe.UseVisualStyleBackColor = true;
            this.checkBoxWsPipe.CheckedChanged += new System.EventHandler(this.checkBoxWsPipe_CheckedChanged);
            // 
            // groupBoxBoardFirmware
            // 
            this.groupBoxBoardFirmware.Controls.Add(this.button_WModID);
            this.groupBoxBoardFirmware.Controls.Add(this.comboBox_Sitara_CC);
            this.groupBoxBoardFirmware.Controls.Add(this.temp_FWU_Sitara);
            this.groupBoxBoardFirmware.Controls.Add(this.buttonRestartDevice);
            this.groupBoxBoardFirmware.Controls.Add(this.listViewChipsInfos);
            this.groupBoxBoardFirmware.Controls.Add(this.buttonResetDevice);
            this.groupBoxBoardFirmware.Controls.Add(this.buttonGetBoardInfo);
            this.groupBoxBoardFirmware.Controls.Add(this.buttonFwUpdate);
            this.groupBoxBoardFirmware.Location = new System.Drawing.Point(446, 7);
            this.groupBoxBoardFirmware.Name = "groupBoxBoardFirmware";
            this.groupBoxBoardFirmware.Size = new System.Drawing.Size(660, 215);
            this.groupBoxBoardFirmware.TabIndex = 5;
            this.groupBoxBoardFirmware.TabStop = false;
            this.groupBoxBoardFirmware.Text = "Board Info";
            // 
            // button_WModID
            // 
            this.button_WModID.Enabled = false;
            this.button_WModID.Location = new System.Drawing.Point(511, 35);
            this.button_WModID.Name = "button_WModID";
            this.button_WModID.Size = new System.Drawing.Size(107, 23);
            this.button_WModID.TabIndex = 11;
            this.button_WModID.Text = "Get W-Module IDs";
            this.button_WModID.UseVisualStyleBackColor = true;
            this.button_WModID.Click += new System.EventHandler(this.button_WModID_Click);
            // 
            // comboBox_Sitara_CC
            // 
            this.comboBox_Sitara_CC.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_Sitara_CC.FormattingEnabled = true;
            this.comboBox_Sitara_CC.Items.AddRange(new object[] {
            "Host",
            "0 - MM",
            "0 - MS",
            "1 - MM",
            "1 - MS",
            "2 - MM",
            "2 - MS",
            "3 - MM",
            "3 - MS",
            "4 - MM",
            "4 - MS"});
            this.comboBox_Sitara_CC.Location = new System.Drawing.Point(566, 168);
            this.comboBox_Sitara_CC.MaxDropDownItems = 11;
            this.comboBox_Sitara_CC.Name = "comboBox_Sitara_CC";
            this.comboBox_Sitara_CC.Size = new System.Drawing.Size(78, 21);
            this.comboBox_Sitara_CC.TabIndex = 10;
            this.comboBox_Sitara_CC.SelectedIndexChanged += new System.EventHandler(this.comboBox_Sitara_Track_SelectedIndexChanged);
            // 
            // temp_FWU_Sitara
            // 
            this.temp_FWU_Sitara.Location = new System.Drawing.Point(566, 78);
            this.temp_FWU_Sitara.Name = "temp_FWU_Sitara";
            this.temp_FWU_Sitara.Size = new System.Drawing.Size(78, 58);
            this.temp_FWU_Sitara.TabIndex = 9;
            this.temp_FWU_Sitara.Text = "MM/MS FWU SItara";
            this.temp_FWU_Sitara.UseVisualStyleBackColor = true;
            this.temp_FWU_Sitara.Click += new System.EventHandler(this.temp_FWU_Sitara_Click);
            // 
            // buttonRestartDevice
            // 
            this.buttonRestartDevice.Location = new System.Drawing.Point(172, 35);
            this.buttonRestartDevice.Name = "buttonRestartDevice";
            this.buttonRestartDevice.Size = new System.Drawing.Size(107, 23);
            this.buttonRestartDevice.TabIndex = 8;
            this.buttonRestartDevice.Text = "Restart Chip";
            this.buttonRestartDevice.UseVisualStyleBackColor = true;
            this.buttonRestartDevice.Click += new System.EventHandler(this.buttonRestartDevice_Click);
            // 
            // listViewChipsInfos
            // 
            this.listViewChipsInfos.FullRowSelect = true;
            this.listViewChipsInfos.GridLines = true;
            this.listViewChipsInfos.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.listViewChipsInfos.HideSelection = false;
            this.listViewChipsInfos.Location = new System.Drawing.Point(18, 78);
            this.listViewChipsInfos.MultiSelect = false;
            this.listViewChipsInfos.Name = "listViewChipsInfos";
            this.listViewChipsInfos.Size = new System.Drawing.Size(535, 111);
            this.listViewChipsInfos.TabIndex = 6;
            this.listViewChipsInfos.UseCompatibleStateImageBehavior = false;
            // 
            // buttonResetDevice
            // 
            this.buttonResetDevice.Location = new System.Drawing.Point(285, 35);
            this.buttonResetDevice.Name = "buttonResetDevice";
            this.buttonResetDevice.Size = new System.Drawing.Size(107, 23);
            this.buttonResetDevice.TabIndex = 7;
            this.buttonResetDevice.Text = "Reset to Defaults";
            this.buttonResetDevice.UseVisualStyleBackColor = true;
            this.buttonResetDevice.Click += new System.EventHandler(this.buttonResetDevice_Click);
            // 
            // buttonGetBoardInfo
            // 
            this.buttonGetBoardInfo.Location = new System.Drawing.Point(59, 35);
            this.buttonGetBoardInfo.Name = "buttonGetBoardInfo";
            this.buttonGetBoardInfo.Size = new System.Drawing.Size(107, 23);
            this.buttonGetBoardInfo.TabIndex = 6;
            this.buttonGetBoardInfo.Text = "Get Hardware Info";
            this.buttonGetBoardInfo.UseVisualStyleBackColor = true;
            this.buttonGetBoardInfo.Click += new System.EventHandler(this.buttonGetBoardInfo_Click);
            // 
            // buttonFwUpdate
            // 
            this.buttonFwUpdate.Location = new System.Drawing.Point(398, 35);
            this.buttonFwUpdate.Name = "buttonFwUpdate";
            this.buttonFwUpdate.Size = new System.Drawing.Size(107, 23);
            this.buttonFwUpdate.TabIndex = 5;
            this.buttonFwUpdate.Text = "Firmware Update";
            this.buttonFwUpdate.UseVisualStyleBackColor = true;
            this.buttonFwUpdate.Click += new System.EventHandler(this.buttonFwUpdate_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.ScanForMaster_button);
            this.groupBox1.Controls.Add(this.comboBoxSerialList);
            this.groupBox1.Controls.Add(this.buttonConnectSerial);
            this.groupBox1.Controls.Add(this.buttonDisconnect);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Location = new System.Drawing.Point(226, 7);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(214, 114);
            this.groupBox1.TabIndex = 4;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Serial Connection";
            // 
            // ScanForMaster_button
            // 
            this.ScanForMaster_button.Location = new System.Drawing.Point(41, 46);
            this.ScanForMaster_button.Margin = new System.Windows.Forms.Padding(4);
            this.ScanForMaster_button.Name = "ScanForMaster_button";
            this.ScanForMaster_button.Size = new System.Drawing.Size(153, 23);
            this.ScanForMaster_button.TabIndex = 5;
            this.ScanForMaster_button.Text = "Scan for Master";
            this.ScanForMaster_button.UseVisualStyleBackColor = true;
            this.ScanForMaster_button.Click += new System.EventHandler(this.ScanForMaster_button_Click);
            // 
            // comboBoxSerialList
            // 
            this.comboBoxSerialList.FormattingEnabled = true;
            this.comboBoxSerialList.Location = new System.Drawing.Point(41, 20);
            this.comboBoxSerialList.Name = "comboBoxSerialList";
            this.comboBoxSerialList.Size = new System.Drawing.Size(153, 21);
            this.comboBoxSerialList.TabIndex = 2;
            // 
            // buttonConnectSerial
            // 
            this.buttonConnectSerial.Location = new System.Drawing.Point(41, 74);
            this.buttonConnectSerial.Name = "buttonConnectSerial";
            this.buttonConnectSerial.Size = new System.Drawing.Size(67, 23);
            this.buttonConnectSerial.TabIndex = 3;
            this.buttonConnectSerial.Text = "Connect";
            this.buttonConnectSerial.UseVisualStyleBackColor = true;
            this.buttonConnectSerial.Click += new System.EventHandler(this.buttonConnectSerial_Click);
            // 
            // buttonDisconnect
            // 
            this.buttonDisconnect.Location = new System.Drawing.Point(114, 74);
            this.buttonDisconnect.Name = "buttonDisconnect";
            this.buttonDisconnect.Size = new System.Drawing.Size(80, 23);
            this.buttonDisconnect.TabIndex = 4;
            this.buttonDisconnect.Text = "Disconnect";
            this.buttonDisconnect.UseVisualStyleBackColor = true;
            this.buttonDisconnect.Click += new System.EventHandler(this.buttonDisconnect_Click);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(9, 24);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(32, 13);
            this.label3.TabIndex = 0;
            this.label3.Text = "Port: ";
            // 
            // MasterConfig_groupBox
            // 
            this.MasterConfig_groupBox.Controls.Add(this.numericUpDownPairTimeout);
            this.MasterConfig_groupBox.Controls.Add(this.label1);
            this.MasterConfig_groupBox.Controls.Add(this.BlockList_textBox);
            this.MasterConfig_groupBox.Controls.Add(this.GetMasterConfig_button);
            this.MasterConfig_groupBox.Controls.Add(this.SetMasterConfig_button);
            this.MasterConfig_groupBox.Controls.Add(this.AhtEnabled_checkBox);
            this.MasterConfig_groupBox.Controls.Add(this.BlockList_label);
            this.MasterConfig_groupBox.Controls.Add(this.MasterID_numericUpDown);
            this.MasterConfig_groupBox.Controls.Add(this.MasterID_label);
            this.MasterConfig_groupBox.Location = new System.Drawing.Point(7, 127);
            this.MasterConfig_groupBox.Name = "MasterConfig_groupBox";
            this.MasterConfig_groupBox.Size = new System.Drawing.Size(433, 162);
            this.MasterConfig_groupBox.TabIndex = 2;
            this.MasterConfig_groupBox.TabStop = false;
            this.MasterConfig_groupBox.Text = "W-Master Config";
            this.MasterConfig_groupBox.Visible = false;
            // 
            // numericUpDownPairTimeout
            // 
            this.numericUpDownPairTimeout.Location = new System.Drawing.Point(84, 100);
            this.numericUpDownPairTimeout.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.numericUpDownPairTimeout.Minimum = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.numericUpDownPairTimeout.Name = "numericUpDownPairTimeout";
            this.numericUpDownPairTimeout.Size = new System.Drawing.Size(95, 20);
            this.numericUpDownPairTimeout.TabIndex = 68;
            this.numericUpDownPairTimeout.Value = new decimal(new int[] {
            5,
            0,
            0,
            0});
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(7, 102);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(80, 13);
            this.label1.TabIndex = 67;
            this.label1.Text = "PairingTimeout:";
            // 
            // BlockList_textBox
            // 
            this.BlockList_textBox.Location = new System.Drawing.Point(84, 49);
            this.BlockList_textBox.Name = "BlockList_textBox";
            this.BlockList_textBox.Size = new System.Drawing.Size(163, 20);
            this.BlockList_textBox.TabIndex = 66;
            this.BlockList_textBox.Text = "00 00 00 00 00 00 00 00 00 00";
            this.BlockList_textBox.TextChanged += new System.EventHandler(this.BlockList_textBox_TextChanged);
            // 
            // GetMasterConfig_button
            // 
            this.GetMasterConfig_button.Location = new System.Drawing.Point(6, 129);
            this.GetMasterConfig_button.Name = "GetMasterConfig_button";
            this.GetMasterConfig_button.Size = new System.Drawing.Size(102, 23);
            this.GetMasterConfig_button.TabIndex = 54;
            this.GetMasterConfig_button.Text = "Get Master Config";
            this.GetMasterConfig_button.UseVisualStyleBackColor = true;
            this.GetMasterConfig_button.Click += new System.EventHandler(this.GetMasterConfig_button_Click);
            // 
            // SetMasterConfig_button
            // 
            this.SetMasterConfig_button.Location = new System.Drawing.Point(114, 129);
            this.SetMasterConfig_button.Name = "SetMasterConfig_button";
            this.SetMasterConfig_button.Size = new System.Drawing.Size(102, 23);
            this.SetMasterConfig_button.TabIndex = 53;
            this.SetMasterConfig_button.Text = "Set Master Config";
            this.SetMasterConfig_button.UseVisualStyleBackColor = true;
            this.SetMasterConfig_button.Click += new System.EventHandler(this.SetMasterConfig_button_Click);
            // 
            // AhtEnabled_checkBox
            // 
            this.AhtEnabled_checkBox.AutoSize = true;
            this.AhtEnabled_checkBox.Location = new System.Drawing.Point(7, 77);
            this.AhtEnabled_checkBox.Name = "AhtEnabled_checkBox";
            this.AhtEnabled_checkBox.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.AhtEnabled_checkBox.Size = new System.Drawing.Size(90, 17);
            this.AhtEnabled_checkBox.TabIndex = 52;
            this.AhtEnabled_checkBox.Text = "AHT Enabled";
            this.AhtEnabled_checkBox.UseVisualStyleBackColor = true;
            // 
            // BlockList_label
            // 
            this.BlockList_label.AutoSize = true;
            this.BlockList_label.Location = new System.Drawing.Point(7, 52);
            this.BlockList_label.Name = "BlockList_label";
            this.BlockList_label.Size = new System.Drawing.Size(82, 13);
            this.BlockList_label.TabIndex = 49;
            this.BlockList_label.Text = "BlockList:     0x ";
            // 
            // MasterID_numericUpDown
            // 
            this.MasterID_numericUpDown.Location = new System.Drawing.Point(84, 23);
            this.MasterID_numericUpDown.Maximum = new decimal(new int[] {
            29,
            0,
            0,
            0});
            this.MasterID_numericUpDown.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.MasterID_numericUpDown.Name = "MasterID_numericUpDown";
            this.MasterID_numericUpDown.Size = new System.Drawing.Size(95, 20);
            this.MasterID_numericUpDown.TabIndex = 48;
            this.MasterID_numericUpDown.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // MasterID_label
            // 
            this.MasterID_label.AutoSize = true;
            this.MasterID_label.Location = new System.Drawing.Point(7, 25);
            this.MasterID_label.Name = "MasterID_label";
            this.MasterID_label.Size = new System.Drawing.Size(59, 13);
            this.MasterID_label.TabIndex = 47;
            this.MasterID_label.Text = "Master ID: ";
            // 
            // connect_groupBox
            // 
            this.connect_groupBox.Controls.Add(this.button1);
            this.connect_groupBox.Controls.Add(this.IP_comboBox);
            this.connect_groupBox.Controls.Add(this.connect_button);
            this.connect_groupBox.Controls.Add(this.port_numericUpDown);
            this.connect_groupBox.Controls.Add(this.port_label);
            this.connect_groupBox.Controls.Add(this.ip_label);
            this.connect_groupBox.Location = new System.Drawing.Point(7, 7);
            this.connect_groupBox.Name = "connect_groupBox";
            this.connect_groupBox.Size = new System.Drawing.Size(213, 114);
            this.connect_groupBox.TabIndex = 1;
            this.connect_groupBox.TabStop = false;
            this.connect_groupBox.Text = "Ethernet Connection";
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(91, 74);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(80, 23);
            this.button1.TabIndex = 5;
            this.button1.Text = "Disconnect";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.buttonDisconnect_Click);
            // 
            // IP_comboBox
            // 
            this.IP_comboBox.FormattingEnabled = true;
            this.IP_comboBox.Location = new System.Drawing.Point(46, 20);
            this.IP_comboBox.Name = "IP_comboBox";
            this.IP_comboBox.Size = new System.Drawing.Size(121, 21);
            this.IP_comboBox.TabIndex = 2;
            // 
            // connect_button
            // 
            this.connect_button.Location = new System.Drawing.Point(10, 74);
            this.connect_button.Name = "connect_button";
            this.connect_button.Size = new System.Drawing.Size(75, 23);
            this.connect_button.TabIndex = 3;
            this.connect_button.Text = "Connect";
            this.connect_button.UseVisualStyleBackColor = true;
            this.connect_button.Click += new System.EventHandler(this.connect_button_Click);
            // 
            // port_numericUpDown
            // 
            this.port_numericUpDown.Location = new System.Drawing.Point(46, 47);
            this.port_numericUpDown.Maximum = new decimal(new int[] {
            9999999,
            0,
            0,
            0});
            this.port_numericUpDown.Name = "port_numericUpDown";
            this.port_numericUpDown.Size = new System.Drawing.Size(121, 20);
            this.port_numericUpDown.TabIndex = 2;
            this.port_numericUpDown.Value = new decimal(new int[] {
            5632,
            0,
            0,
            0});
            // 
            // port_label
            // 
            this.port_label.AutoSize = true;
            this.port_label.Location = new System.Drawing.Point(7, 49);
            this.port_label.Name = "port_label";
            this.port_label.Size = new System.Drawing.Size(32, 13);
            this.port_label.TabIndex = 1;
            this.port_label.Text = "Port: ";
            // 
            // ip_label
            // 
            this.ip_label.AutoSize = true;
            this.ip_label.Location = new System.Drawing.Point(7, 24);
            this.ip_label.Name = "ip_label";
            this.ip_label.Size = new System.Drawing.Size(23, 13);
            this.ip_label.TabIndex = 0;
            this.ip_label.Text = "IP: ";
            // 
            // log_richTextBox
            // 
            this.log_richTextBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.log_richTextBox.Font = new System.Drawing.Font("Consolas", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.log_richTextBox.Location = new System.Drawing.Point(0, 0);
            this.log_richTextBox.Name = "log_richTextBox";
            this.log_richTextBox.Size = new System.Drawing.Size(1143, 140);
            this.log_richTextBox.TabIndex = 0;
            this.log_richTextBox.Text = "";
            // 
            // MainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1143, 659);
            this.Controls.Add(this.mainSplitContainer);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MinimumSize = new System.Drawing.Size(600, 597);
            this.Name = "MainForm";
            this.Text = "DORTAZO - IO-Link";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MainForm_FormClosing);
            this.Load += new System.EventHandler(this.MainForm_Load);
            this.mainSplitContainer.Panel1.ResumeLayout(false);
            this.mainSplitContainer.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.mainSplitContainer)).EndInit();
            this.mainSplitContainer.ResumeLayout(false);
            this.TabControl_Main.ResumeLayout(false);
            this.General_tabPage.ResumeLayout(false);
            this.groupBoxImportExport.ResumeLayout(false);
            this.groupBoxOther.ResumeLayout(false);
            this.groupBoxOther.PerformLayout();
            this.groupBoxBoardFirmware.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.MasterConfig_groupBox.ResumeLayout(false);
            this.MasterConfig_groupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownPairTimeout)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.MasterID_numericUpDown)).EndInit();
            this.connect_groupBox.ResumeLayout(false);
            this.connect_groupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.port_numericUpDown)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
        private IOLM_SMI.SMILib coLib = new IOLM_SMI.SMILib();
        private IOLM_SMI.CDataLog coDataLog_m = new IOLM_SMI.CDataLog();
        private System.Windows.Forms.SplitContainer mainSplitContainer;
        private System.Windows.Forms.RichTextBox log_richTextBox;
        private System.Windows.Forms.TabControl TabControl_Main;
        private System.Windows.Forms.TabPage General_tabPage;
        private System.Windows.Forms.GroupBox connect_groupBox;
        private System.Windows.Forms.Button connect_button;
        private System.Windows.Forms.NumericUpDown port_numericUpDown;
        private System.Windows.Forms.Label port_label;
        private System.Windows.Forms.Label ip_label;
        private System.Windows.Forms.ComboBox IP_comboBox;
        private System.Windows.Forms.GroupBox MasterConfig_groupBox;
        private System.Windows.Forms.NumericUpDown MasterID_numericUpDown;
        private System.Windows.Forms.Label MasterID_label;
        private System.Windows.Forms.Label BlockList_label;
        private System.Windows.Forms.CheckBox AhtEnabled_checkBox;
        private System.Windows.Forms.Button GetMasterConfig_button;
        private System.Windows.Forms.Button SetMasterConfig_button;
        private System.Windows.Forms.TextBox BlockList_textBox;
        private System.Windows.Forms.NumericUpDown numericUpDownPairTimeout;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.ComboBox comboBoxSerialList;
        private System.Windows.Forms.Button buttonConnectSerial;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Button buttonFwUpdate;
        private System.Windows.Forms.Button buttonGetBoardInfo;
        private System.Windows.Forms.GroupBox groupBoxBoardFirmware;
        private System.Windows.Forms.Button buttonDisconnect;
        private System.Windows.Forms.Button buttonResetDevice;
        private System.Windows.Forms.ListView listViewChipsInfos;
        private System.Windows.Forms.GroupBox groupBoxOther;
        private System.Windows.Forms.CheckBox checkBoxWsPipe;
        private System.Windows.Forms.Button buttonStartWs;
        private System.Windows.Forms.CheckBox checkBoxFileLog;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.Button buttonRestartDevice;
        private System.Windows.Forms.Button temp_FWU_Sitara;
        private System.Windows.Forms.ComboBox comboBox_Sitara_CC;
        private System.Windows.Forms.Button ScanForMaster_button;
        private System.Windows.Forms.Button button_WModID;
        private System.Windows.Forms.GroupBox groupBoxImportExport;
        private System.Windows.Forms.Button buttonImportMaster;
        private System.Windows.Forms.Button buttonExportMaster;
    }
}
