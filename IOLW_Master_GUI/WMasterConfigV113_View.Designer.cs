namespace IOLW_Master_GUI
{
    partial class WMasterConfigV113_View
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
            this.MasterConfig_groupBox = new System.Windows.Forms.GroupBox();
            this.Scan_groupBox = new System.Windows.Forms.GroupBox();
            this.MasterID_label = new System.Windows.Forms.Label();
            this.MasterID_numericUpDown = new System.Windows.Forms.NumericUpDown();
            this.BlockList_label = new System.Windows.Forms.Label();
            this.BlockList_textBox = new System.Windows.Forms.TextBox();
            this.AdvConnectivity_label = new System.Windows.Forms.Label();
            this.AdvConnectivity_numericUpDown = new System.Windows.Forms.NumericUpDown();
            this.PairingTimeout_label = new System.Windows.Forms.Label();
            this.PairingTimeout_numericUpDown = new System.Windows.Forms.NumericUpDown();
            this.ServiceTrack_label = new System.Windows.Forms.Label();
            this.ServiceTrack_numericUpDown = new System.Windows.Forms.NumericUpDown();
            this.ServiceTrackMode_label = new System.Windows.Forms.Label();
            this.ServiceTrackMode_comboBox = new System.Windows.Forms.ComboBox();
            this.NumberOfTracks_label = new System.Windows.Forms.Label();
            this.NumberOfTracks_numericUpDown = new System.Windows.Forms.NumericUpDown();
            this.TxPower_label = new System.Windows.Forms.Label();
            this.Track1TxPower_numericUpDown = new System.Windows.Forms.NumericUpDown();
            this.Track2TxPower_numericUpDown = new System.Windows.Forms.NumericUpDown();
            this.Track3TxPower_numericUpDown = new System.Windows.Forms.NumericUpDown();
            this.Track4TxPower_numericUpDown = new System.Windows.Forms.NumericUpDown();
            this.Track5TxPower_numericUpDown = new System.Windows.Forms.NumericUpDown();
            this.SetMasterConfig_button = new System.Windows.Forms.Button();
            this.ScanTxPower_label = new System.Windows.Forms.Label();
            this.ScanTxPower_numericUpDown = new System.Windows.Forms.NumericUpDown();
            this.ScanBehavior_label = new System.Windows.Forms.Label();
            this.ScanBehavior_numericUpDown = new System.Windows.Forms.NumericUpDown();
            this.Scan_button = new System.Windows.Forms.Button();
            this.ScanStatus_listView = new System.Windows.Forms.ListView();
            this.MasterConfig_groupBox.SuspendLayout();
            this.Scan_groupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.MasterID_numericUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.AdvConnectivity_numericUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PairingTimeout_numericUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ServiceTrack_numericUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.NumberOfTracks_numericUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Track1TxPower_numericUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Track2TxPower_numericUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Track3TxPower_numericUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Track4TxPower_numericUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Track5TxPower_numericUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ScanTxPower_numericUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ScanBehavior_numericUpDown)).BeginInit();
            this.SuspendLayout();
            // 
            // MasterConfig_groupBox
            // 
            this.MasterConfig_groupBox.Controls.Add(this.MasterID_label);
            this.MasterConfig_groupBox.Controls.Add(this.MasterID_numericUpDown);
            this.MasterConfig_groupBox.Controls.Add(this.BlockList_label);
            this.MasterConfig_groupBox.Controls.Add(this.BlockList_textBox);
            this.MasterConfig_groupBox.Controls.Add(this.AdvConnectivity_label);
            this.MasterConfig_groupBox.Controls.Add(this.AdvConnectivity_numericUpDown);
            this.MasterConfig_groupBox.Controls.Add(this.PairingTimeout_label);
            this.MasterConfig_groupBox.Controls.Add(this.PairingTimeout_numericUpDown);
            this.MasterConfig_groupBox.Controls.Add(this.ServiceTrack_label);
            this.MasterConfig_groupBox.Controls.Add(this.ServiceTrack_numericUpDown);
            this.MasterConfig_groupBox.Controls.Add(this.ServiceTrackMode_label);
            this.MasterConfig_groupBox.Controls.Add(this.ServiceTrackMode_comboBox);
            this.MasterConfig_groupBox.Controls.Add(this.NumberOfTracks_label);
            this.MasterConfig_groupBox.Controls.Add(this.NumberOfTracks_numericUpDown);
            this.MasterConfig_groupBox.Controls.Add(this.TxPower_label);
            this.MasterConfig_groupBox.Controls.Add(this.Track1TxPower_numericUpDown);
            this.MasterConfig_groupBox.Controls.Add(this.Track2TxPower_numericUpDown);
            this.MasterConfig_groupBox.Controls.Add(this.Track3TxPower_numericUpDown);
            this.MasterConfig_groupBox.Controls.Add(this.Track4TxPower_numericUpDown);
            this.MasterConfig_groupBox.Controls.Add(this.Track5TxPower_numericUpDown);
            this.MasterConfig_groupBox.Controls.Add(this.SetMasterConfig_button);
            this.MasterConfig_groupBox.Location = new System.Drawing.Point(3, 3);
            this.MasterConfig_groupBox.Name = "MasterConfig_groupBox";
            this.MasterConfig_groupBox.Size = new System.Drawing.Size(380, 270);
            this.MasterConfig_groupBox.TabIndex = 0;
            this.MasterConfig_groupBox.TabStop = false;
            this.MasterConfig_groupBox.Text = "W-Master Config";
            // 
            // MasterID_label
            // 
            this.MasterID_label.AutoSize = true;
            this.MasterID_label.Location = new System.Drawing.Point(7, 25);
            this.MasterID_label.Name = "MasterID_label";
            this.MasterID_label.Size = new System.Drawing.Size(59, 13);
            this.MasterID_label.TabIndex = 0;
            this.MasterID_label.Text = "Master ID: ";
            // 
            // MasterID_numericUpDown
            // 
            this.MasterID_numericUpDown.Location = new System.Drawing.Point(140, 23);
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
            this.MasterID_numericUpDown.TabIndex = 1;
            this.MasterID_numericUpDown.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // BlockList_label
            // 
            this.BlockList_label.AutoSize = true;
            this.BlockList_label.Location = new System.Drawing.Point(7, 52);
            this.BlockList_label.Name = "BlockList_label";
            this.BlockList_label.Size = new System.Drawing.Size(82, 13);
            this.BlockList_label.TabIndex = 2;
            this.BlockList_label.Text = "BlockList:     0x ";
            // 
            // BlockList_textBox
            // 
            this.BlockList_textBox.Location = new System.Drawing.Point(140, 49);
            this.BlockList_textBox.Name = "BlockList_textBox";
            this.BlockList_textBox.Size = new System.Drawing.Size(180, 20);
            this.BlockList_textBox.TabIndex = 3;
            this.BlockList_textBox.Text = "40 00 00 00 00 00 00 00 00 02";
            // 
            // AdvConnectivity_label
            // 
            this.AdvConnectivity_label.AutoSize = true;
            this.AdvConnectivity_label.Location = new System.Drawing.Point(7, 77);
            this.AdvConnectivity_label.Name = "AdvConnectivity_label";
            this.AdvConnectivity_label.Size = new System.Drawing.Size(93, 13);
            this.AdvConnectivity_label.TabIndex = 4;
            this.AdvConnectivity_label.Text = "Adv. Connectivity:";
            // 
            // AdvConnectivity_numericUpDown
            // 
            this.AdvConnectivity_numericUpDown.Location = new System.Drawing.Point(140, 75);
            this.AdvConnectivity_numericUpDown.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.AdvConnectivity_numericUpDown.Name = "AdvConnectivity_numericUpDown";
            this.AdvConnectivity_numericUpDown.Size = new System.Drawing.Size(95, 20);
            this.AdvConnectivity_numericUpDown.TabIndex = 5;
            // 
            // PairingTimeout_label
            // 
            this.PairingTimeout_label.AutoSize = true;
            this.PairingTimeout_label.Location = new System.Drawing.Point(7, 103);
            this.PairingTimeout_label.Name = "PairingTimeout_label";
            this.PairingTimeout_label.Size = new System.Drawing.Size(83, 13);
            this.PairingTimeout_label.TabIndex = 6;
            this.PairingTimeout_label.Text = "Pairing Timeout:";
            // 
            // PairingTimeout_numericUpDown
            // 
            this.PairingTimeout_numericUpDown.Location = new System.Drawing.Point(140, 101);
            this.PairingTimeout_numericUpDown.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.PairingTimeout_numericUpDown.Name = "PairingTimeout_numericUpDown";
            this.PairingTimeout_numericUpDown.Size = new System.Drawing.Size(95, 20);
            this.PairingTimeout_numericUpDown.TabIndex = 7;
            this.PairingTimeout_numericUpDown.Value = new decimal(new int[] {
            5,
            0,
            0,
            0});
            // 
            // ServiceTrack_label
            // 
            this.ServiceTrack_label.AutoSize = true;
            this.ServiceTrack_label.Location = new System.Drawing.Point(7, 129);
            this.ServiceTrack_label.Name = "ServiceTrack_label";
            this.ServiceTrack_label.Size = new System.Drawing.Size(74, 13);
            this.ServiceTrack_label.TabIndex = 8;
            this.ServiceTrack_label.Text = "Service Track:";
            // 
            // ServiceTrack_numericUpDown
            // 
            this.ServiceTrack_numericUpDown.Location = new System.Drawing.Point(140, 127);
            this.ServiceTrack_numericUpDown.Maximum = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.ServiceTrack_numericUpDown.Name = "ServiceTrack_numericUpDown";
            this.ServiceTrack_numericUpDown.Size = new System.Drawing.Size(95, 20);
            this.ServiceTrack_numericUpDown.TabIndex = 9;
            // 
            // ServiceTrackMode_label
            // 
            this.ServiceTrackMode_label.AutoSize = true;
            this.ServiceTrackMode_label.Location = new System.Drawing.Point(7, 155);
            this.ServiceTrackMode_label.Name = "ServiceTrackMode_label";
            this.ServiceTrackMode_label.Size = new System.Drawing.Size(104, 13);
            this.ServiceTrackMode_label.TabIndex = 10;
            this.ServiceTrackMode_label.Text = "Service Track Mode:";
            // 
            // ServiceTrackMode_comboBox
            // 
            this.ServiceTrackMode_comboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ServiceTrackMode_comboBox.FormattingEnabled = true;
            this.ServiceTrackMode_comboBox.Location = new System.Drawing.Point(140, 152);
            this.ServiceTrackMode_comboBox.Name = "ServiceTrackMode_comboBox";
            this.ServiceTrackMode_comboBox.Size = new System.Drawing.Size(95, 21);
            this.ServiceTrackMode_comboBox.TabIndex = 11;
            // 
            // NumberOfTracks_label
            // 
            this.NumberOfTracks_label.AutoSize = true;
            this.NumberOfTracks_label.Location = new System.Drawing.Point(7, 181);
            this.NumberOfTracks_label.Name = "NumberOfTracks_label";
            this.NumberOfTracks_label.Size = new System.Drawing.Size(94, 13);
            this.NumberOfTracks_label.TabIndex = 12;
            this.NumberOfTracks_label.Text = "Number of Tracks:";
            // 
            // NumberOfTracks_numericUpDown
            // 
            this.NumberOfTracks_numericUpDown.Location = new System.Drawing.Point(140, 179);
            this.NumberOfTracks_numericUpDown.Maximum = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.NumberOfTracks_numericUpDown.Name = "NumberOfTracks_numericUpDown";
            this.NumberOfTracks_numericUpDown.Size = new System.Drawing.Size(95, 20);
            this.NumberOfTracks_numericUpDown.TabIndex = 13;
            this.NumberOfTracks_numericUpDown.Value = new decimal(new int[] {
            5,
            0,
            0,
            0});
            // 
            // TxPower_label
            // 
            this.TxPower_label.AutoSize = true;
            this.TxPower_label.Location = new System.Drawing.Point(7, 207);
            this.TxPower_label.Name = "TxPower_label";
            this.TxPower_label.Size = new System.Drawing.Size(112, 13);
            this.TxPower_label.TabIndex = 14;
            this.TxPower_label.Text = "TX Power Track 1 .. 5:";
            // 
            // Track1TxPower_numericUpDown
            // 
            this.Track1TxPower_numericUpDown.Location = new System.Drawing.Point(140, 205);
            this.Track1TxPower_numericUpDown.Maximum = new decimal(new int[] {
            31,
            0,
            0,
            0});
            this.Track1TxPower_numericUpDown.Name = "Track1TxPower_numericUpDown";
            this.Track1TxPower_numericUpDown.Size = new System.Drawing.Size(42, 20);
            this.Track1TxPower_numericUpDown.TabIndex = 15;
            this.Track1TxPower_numericUpDown.Value = new decimal(new int[] {
            31,
            0,
            0,
            0});
            // 
            // Track2TxPower_numericUpDown
            // 
            this.Track2TxPower_numericUpDown.Location = new System.Drawing.Point(187, 205);
            this.Track2TxPower_numericUpDown.Maximum = new decimal(new int[] {
            31,
            0,
            0,
            0});
            this.Track2TxPower_numericUpDown.Name = "Track2TxPower_numericUpDown";
            this.Track2TxPower_numericUpDown.Size = new System.Drawing.Size(42, 20);
            this.Track2TxPower_numericUpDown.TabIndex = 16;
            this.Track2TxPower_numericUpDown.Value = new decimal(new int[] {
            31,
            0,
            0,
            0});
            // 
            // Track3TxPower_numericUpDown
            // 
            this.Track3TxPower_numericUpDown.Location = new System.Drawing.Point(234, 205);
            this.Track3TxPower_numericUpDown.Maximum = new decimal(new int[] {
            31,
            0,
            0,
            0});
            this.Track3TxPower_numericUpDown.Name = "Track3TxPower_numericUpDown";
            this.Track3TxPower_numericUpDown.Size = new System.Drawing.Size(42, 20);
            this.Track3TxPower_numericUpDown.TabIndex = 17;
            this.Track3TxPower_numericUpDown.Value = new decimal(new int[] {
            31,
            0,
            0,
            0});
            // 
            // Track4TxPower_numericUpDown
            // 
            this.Track4TxPower_numericUpDown.Location = new System.Drawing.Point(281, 205);
            this.Track4TxPower_numericUpDown.Maximum = new decimal(new int[] {
            31,
            0,
            0,
            0});
            this.Track4TxPower_numericUpDown.Name = "Track4TxPower_numericUpDown";
            this.Track4TxPower_numericUpDown.Size = new System.Drawing.Size(42, 20);
            this.Track4TxPower_numericUpDown.TabIndex = 18;
            this.Track4TxPower_numericUpDown.Value = new decimal(new int[] {
            31,
            0,
            0,
            0});
            // 
            // Track5TxPower_numericUpDown
            // 
            this.Track5TxPower_numericUpDown.Location = new System.Drawing.Point(328, 205);
            this.Track5TxPower_numericUpDown.Maximum = new decimal(new int[] {
            31,
            0,
            0,
            0});
            this.Track5TxPower_numericUpDown.Name = "Track5TxPower_numericUpDown";
            this.Track5TxPower_numericUpDown.Size = new System.Drawing.Size(42, 20);
            this.Track5TxPower_numericUpDown.TabIndex = 19;
            this.Track5TxPower_numericUpDown.Value = new decimal(new int[] {
            31,
            0,
            0,
            0});
            // 
            // SetMasterConfig_button
            // 
            this.SetMasterConfig_button.Location = new System.Drawing.Point(7, 236);
            this.SetMasterConfig_button.Name = "SetMasterConfig_button";
            this.SetMasterConfig_button.Size = new System.Drawing.Size(102, 23);
            this.SetMasterConfig_button.TabIndex = 20;
            this.SetMasterConfig_button.Text = "Set Master Config";
            this.SetMasterConfig_button.UseVisualStyleBackColor = true;
            this.SetMasterConfig_button.Click += new System.EventHandler(this.SetMasterConfig_button_Click);
            // 
            // Scan_groupBox
            // 
            this.Scan_groupBox.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.Scan_groupBox.Controls.Add(this.ScanTxPower_label);
            this.Scan_groupBox.Controls.Add(this.ScanTxPower_numericUpDown);
            this.Scan_groupBox.Controls.Add(this.ScanBehavior_label);
            this.Scan_groupBox.Controls.Add(this.ScanBehavior_numericUpDown);
            this.Scan_groupBox.Controls.Add(this.Scan_button);
            this.Scan_groupBox.Controls.Add(this.ScanStatus_listView);
            this.Scan_groupBox.Location = new System.Drawing.Point(389, 3);
            this.Scan_groupBox.Name = "Scan_groupBox";
            this.Scan_groupBox.Size = new System.Drawing.Size(395, 494);
            this.Scan_groupBox.TabIndex = 1;
            this.Scan_groupBox.TabStop = false;
            this.Scan_groupBox.Text = "Scan";
            // 
            // ScanTxPower_label
            // 
            this.ScanTxPower_label.AutoSize = true;
            this.ScanTxPower_label.Location = new System.Drawing.Point(7, 25);
            this.ScanTxPower_label.Name = "ScanTxPower_label";
            this.ScanTxPower_label.Size = new System.Drawing.Size(86, 13);
            this.ScanTxPower_label.TabIndex = 0;
            this.ScanTxPower_label.Text = "TX Power Level:";
            // 
            // ScanTxPower_numericUpDown
            // 
            this.ScanTxPower_numericUpDown.Location = new System.Drawing.Point(110, 23);
            this.ScanTxPower_numericUpDown.Maximum = new decimal(new int[] {
            31,
            0,
            0,
            0});
            this.ScanTxPower_numericUpDown.Name = "ScanTxPower_numericUpDown";
            this.ScanTxPower_numericUpDown.Size = new System.Drawing.Size(95, 20);
            this.ScanTxPower_numericUpDown.TabIndex = 1;
            this.ScanTxPower_numericUpDown.Value = new decimal(new int[] {
            31,
            0,
            0,
            0});
            // 
            // ScanBehavior_label
            // 
            this.ScanBehavior_label.AutoSize = true;
            this.ScanBehavior_label.Location = new System.Drawing.Point(7, 51);
            this.ScanBehavior_label.Name = "ScanBehavior_label";
            this.ScanBehavior_label.Size = new System.Drawing.Size(77, 13);
            this.ScanBehavior_label.TabIndex = 2;
            this.ScanBehavior_label.Text = "Scan Behavior:";
            // 
            // ScanBehavior_numericUpDown
            // 
            this.ScanBehavior_numericUpDown.Location = new System.Drawing.Point(110, 49);
            this.ScanBehavior_numericUpDown.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.ScanBehavior_numericUpDown.Name = "ScanBehavior_numericUpDown";
            this.ScanBehavior_numericUpDown.Size = new System.Drawing.Size(95, 20);
            this.ScanBehavior_numericUpDown.TabIndex = 3;
            // 
            // Scan_button
            // 
            this.Scan_button.Location = new System.Drawing.Point(7, 75);
            this.Scan_button.Name = "Scan_button";
            this.Scan_button.Size = new System.Drawing.Size(102, 23);
            this.Scan_button.TabIndex = 4;
            this.Scan_button.Text = "Scan Devices";
            this.Scan_button.UseVisualStyleBackColor = true;
            this.Scan_button.Click += new System.EventHandler(this.Scan_button_Click);
            // 
            // ScanStatus_listView
            // 
            this.ScanStatus_listView.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.ScanStatus_listView.HideSelection = false;
            this.ScanStatus_listView.Location = new System.Drawing.Point(7, 104);
            this.ScanStatus_listView.Name = "ScanStatus_listView";
            this.ScanStatus_listView.Size = new System.Drawing.Size(381, 383);
            this.ScanStatus_listView.TabIndex = 5;
            this.ScanStatus_listView.UseCompatibleStateImageBehavior = false;
            // 
            // WMasterConfigV113_View
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.Scan_groupBox);
            this.Controls.Add(this.MasterConfig_groupBox);
            this.Name = "WMasterConfigV113_View";
            this.Size = new System.Drawing.Size(795, 500);
            this.MasterConfig_groupBox.ResumeLayout(false);
            this.MasterConfig_groupBox.PerformLayout();
            this.Scan_groupBox.ResumeLayout(false);
            this.Scan_groupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.MasterID_numericUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.AdvConnectivity_numericUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PairingTimeout_numericUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ServiceTrack_numericUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.NumberOfTracks_numericUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Track1TxPower_numericUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Track2TxPower_numericUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Track3TxPower_numericUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Track4TxPower_numericUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Track5TxPower_numericUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ScanTxPower_numericUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ScanBehavior_numericUpDown)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox MasterConfig_groupBox;
        private System.Windows.Forms.GroupBox Scan_groupBox;
        private System.Windows.Forms.Label MasterID_label;
        private System.Windows.Forms.NumericUpDown MasterID_numericUpDown;
        private System.Windows.Forms.Label BlockList_label;
        private System.Windows.Forms.TextBox BlockList_textBox;
        private System.Windows.Forms.Label AdvConnectivity_label;
        private System.Windows.Forms.NumericUpDown AdvConnectivity_numericUpDown;
        private System.Windows.Forms.Label PairingTimeout_label;
        private System.Windows.Forms.NumericUpDown PairingTimeout_numericUpDown;
        private System.Windows.Forms.Label ServiceTrack_label;
        private System.Windows.Forms.NumericUpDown ServiceTrack_numericUpDown;
        private System.Windows.Forms.Label ServiceTrackMode_label;
        private System.Windows.Forms.ComboBox ServiceTrackMode_comboBox;
        private System.Windows.Forms.Label NumberOfTracks_label;
        private System.Windows.Forms.NumericUpDown NumberOfTracks_numericUpDown;
        private System.Windows.Forms.Label TxPower_label;
        private System.Windows.Forms.NumericUpDown Track1TxPower_numericUpDown;
        private System.Windows.Forms.NumericUpDown Track2TxPower_numericUpDown;
        private System.Windows.Forms.NumericUpDown Track3TxPower_numericUpDown;
        private System.Windows.Forms.NumericUpDown Track4TxPower_numericUpDown;
        private System.Windows.Forms.NumericUpDown Track5TxPower_numericUpDown;
        private System.Windows.Forms.Button SetMasterConfig_button;
        private System.Windows.Forms.Label ScanTxPower_label;
        private System.Windows.Forms.NumericUpDown ScanTxPower_numericUpDown;
        private System.Windows.Forms.Label ScanBehavior_label;
        private System.Windows.Forms.NumericUpDown ScanBehavior_numericUpDown;
        private System.Windows.Forms.Button Scan_button;
        private System.Windows.Forms.ListView ScanStatus_listView;
        public System.Windows.Forms.RichTextBox log_richTextBox_m;
        public IOLM_SMI.SMILib coLib_m;
        public printArgBlockDel_m printArgBlock_m;
    }
}
