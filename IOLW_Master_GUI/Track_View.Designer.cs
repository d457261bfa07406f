namespace IOLW_Master_GUI
{
    partial class Track_View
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
            this.TrackNumber_numericUpDown = new System.Windows.Forms.NumericUpDown();
            this.TrackNumber_label = new System.Windows.Forms.Label();
            this.GetTrackMode_button = new System.Windows.Forms.Button();
            this.TxPower_label = new System.Windows.Forms.Label();
            this.TxPower_NumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.ModeStop_button = new System.Windows.Forms.Button();
            this.ModeCyclic_button = new System.Windows.Forms.Button();
            this.ModeRoaming_button = new System.Windows.Forms.Button();
            this.ModeScan_button = new System.Windows.Forms.Button();
            this.TrackMode_label = new System.Windows.Forms.Label();
            this.TrackMode_textBox = new System.Windows.Forms.TextBox();
            this.ScanResult_listView = new System.Windows.Forms.ListView();
            this.buttonTrackStatus = new System.Windows.Forms.Button();
            this.checkBoxFrameMonitor = new System.Windows.Forms.CheckBox();
            this.buttonServiceMode = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.TrackNumber_numericUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TxPower_NumericUpDown)).BeginInit();
            this.SuspendLayout();
            // 
            // TrackNumber_numericUpDown
            // 
            this.TrackNumber_numericUpDown.Location = new System.Drawing.Point(125, 12);
            this.TrackNumber_numericUpDown.Maximum = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.TrackNumber_numericUpDown.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.TrackNumber_numericUpDown.Name = "TrackNumber_numericUpDown";
            this.TrackNumber_numericUpDown.Size = new System.Drawing.Size(172, 20);
            this.TrackNumber_numericUpDown.TabIndex = 46;
            this.TrackNumber_numericUpDown.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // TrackNumber_label
            // 
            this.TrackNumber_label.AutoSize = true;
            this.TrackNumber_label.Location = new System.Drawing.Point(3, 15);
            this.TrackNumber_label.Name = "TrackNumber_label";
            this.TrackNumber_label.Size = new System.Drawing.Size(81, 13);
            this.TrackNumber_label.TabIndex = 45;
            this.TrackNumber_label.Text = "Track Number: ";
            // 
            // GetTrackMode_button
            // 
            this.GetTrackMode_button.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.GetTrackMode_button.Location = new System.Drawing.Point(125, 474);
            this.GetTrackMode_button.Name = "GetTrackMode_button";
            this.GetTrackMode_button.Size = new System.Drawing.Size(102, 23);
            this.GetTrackMode_button.TabIndex = 52;
            this.GetTrackMode_button.Text = "Get Track Mode";
            this.GetTrackMode_button.UseVisualStyleBackColor = true;
            this.GetTrackMode_button.Click += new System.EventHandler(this.GetTrackMode_button_Click);
            // 
            // TxPower_label
            // 
            this.TxPower_label.AutoSize = true;
            this.TxPower_label.Location = new System.Drawing.Point(3, 68);
            this.TxPower_label.Name = "TxPower_label";
            this.TxPower_label.Size = new System.Drawing.Size(86, 13);
            this.TxPower_label.TabIndex = 55;
            this.TxPower_label.Text = "TX Power Level:";
            // 
            // TxPower_NumericUpDown
            // 
            this.TxPower_NumericUpDown.Location = new System.Drawing.Point(125, 66);
            this.TxPower_NumericUpDown.Maximum = new decimal(new int[] {
            31,
            0,
            0,
            0});
            this.TxPower_NumericUpDown.Name = "TxPower_NumericUpDown";
            this.TxPower_NumericUpDown.Size = new System.Drawing.Size(172, 20);
            this.TxPower_NumericUpDown.TabIndex = 56;
            this.TxPower_NumericUpDown.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // ModeStop_button
            // 
            this.ModeStop_button.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.ModeStop_button.Location = new System.Drawing.Point(17, 474);
            this.ModeStop_button.Name = "ModeStop_button";
            this.ModeStop_button.Size = new System.Drawing.Size(102, 23);
            this.ModeStop_button.TabIndex = 57;
            this.ModeStop_button.Text = "STOP";
            this.ModeStop_button.UseVisualStyleBackColor = true;
            this.ModeStop_button.Click += new System.EventHandler(this.ModeStop_button_Click);
            // 
            // ModeCyclic_button
            // 
            this.ModeCyclic_button.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.ModeCyclic_button.Location = new System.Drawing.Point(17, 416);
            this.ModeCyclic_button.Name = "ModeCyclic_button";
            this.ModeCyclic_button.Size = new System.Drawing.Size(102, 23);
            this.ModeCyclic_button.TabIndex = 58;
            this.ModeCyclic_button.Text = "CYCLIC";
            this.ModeCyclic_button.UseVisualStyleBackColor = true;
            this.ModeCyclic_button.Click += new System.EventHandler(this.ModeCyclic_button_Click);
            // 
            // ModeRoaming_button
            // 
            this.ModeRoaming_button.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.ModeRoaming_button.Location = new System.Drawing.Point(17, 445);
            this.ModeRoaming_button.Name = "ModeRoaming_button";
            this.ModeRoaming_button.Size = new System.Drawing.Size(102, 23);
            this.ModeRoaming_button.TabIndex = 59;
            this.ModeRoaming_button.Text = "ROAMING";
            this.ModeRoaming_button.UseVisualStyleBackColor = true;
            this.ModeRoaming_button.Click += new System.EventHandler(this.ModeRoaming_button_Click);
            // 
            // ModeScan_button
            // 
            this.ModeScan_button.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.ModeScan_button.Location = new System.Drawing.Point(330, 474);
            this.ModeScan_button.Name = "ModeScan_button";
            this.ModeScan_button.Size = new System.Drawing.Size(102, 23);
            this.ModeScan_button.TabIndex = 60;
            this.ModeScan_button.Text = "Scan Devices";
            this.ModeScan_button.UseVisualStyleBackColor = true;
            this.ModeScan_button.Click += new System.EventHandler(this.ModeScan_button_Click);
            // 
            // TrackMode_label
            // 
            this.TrackMode_label.AutoSize = true;
            this.TrackMode_label.Location = new System.Drawing.Point(3, 42);
            this.TrackMode_label.Name = "TrackMode_label";
            this.TrackMode_label.Size = new System.Drawing.Size(71, 13);
            this.TrackMode_label.TabIndex = 53;
            this.TrackMode_label.Text = "Track Mode: ";
            // 
            // TrackMode_textBox
            // 
            this.TrackMode_textBox.Location = new System.Drawing.Point(125, 39);
            this.TrackMode_textBox.Name = "TrackMode_textBox";
            this.TrackMode_textBox.Size = new System.Drawing.Size(172, 20);
            this.TrackMode_textBox.TabIndex = 61;
            // 
            // ScanResult_listView
            // 
            this.ScanResult_listView.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.ScanResult_listView.HideSelection = false;
            this.ScanResult_listView.Location = new System.Drawing.Point(330, 4);
            this.ScanResult_listView.Name = "ScanResult_listView";
            this.ScanResult_listView.Size = new System.Drawing.Size(450, 464);
            this.ScanResult_listView.TabIndex = 62;
            this.ScanResult_listView.UseCompatibleStateImageBehavior = false;
            this.ScanResult_listView.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ScanResult_listView_KeyDown);
            // 
            // buttonTrackStatus
            // 
            this.buttonTrackStatus.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.buttonTrackStatus.Location = new System.Drawing.Point(125, 445);
            this.buttonTrackStatus.Name = "buttonTrackStatus";
            this.buttonTrackStatus.Size = new System.Drawing.Size(102, 23);
            this.buttonTrackStatus.TabIndex = 63;
            this.buttonTrackStatus.Text = "Get Track Status";
            this.buttonTrackStatus.UseVisualStyleBackColor = true;
            this.buttonTrackStatus.Click += new System.EventHandler(this.buttonTrackStatus_Click);
            // 
            // checkBoxFrameMonitor
            // 
            this.checkBoxFrameMonitor.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.checkBoxFrameMonitor.AutoSize = true;
            this.checkBoxFrameMonitor.Location = new System.Drawing.Point(134, 416);
            this.checkBoxFrameMonitor.Name = "checkBoxFrameMonitor";
            this.checkBoxFrameMonitor.Size = new System.Drawing.Size(93, 17);
            this.checkBoxFrameMonitor.TabIndex = 64;
            this.checkBoxFrameMonitor.Text = "Frame Monitor";
            this.checkBoxFrameMonitor.UseVisualStyleBackColor = true;
            this.checkBoxFrameMonitor.CheckedChanged += new System.EventHandler(this.checkBoxFrameMonitor_CheckedChanged);
            // 
            // buttonServiceMode
            // 
            this.buttonServiceMode.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.buttonServiceMode.Location = new System.Drawing.Point(17, 387);
            this.buttonServiceMode.Name = "buttonServiceMode";
            this.buttonServiceMode.Size = new System.Drawing.Size(102, 23);
            this.buttonServiceMode.TabIndex = 65;
            this.buttonServiceMode.Text = "SERVICE";
            this.buttonServiceMode.UseVisualStyleBackColor = true;
            this.buttonServiceMode.Click += new System.EventHandler(this.buttonServiceMode_Click);
            // 
            // Track_View
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.buttonServiceMode);
            this.Controls.Add(this.checkBoxFrameMonitor);
            this.Controls.Add(this.buttonTrackStatus);
            this.Controls.Add(this.ScanResult_listView);
            this.Controls.Add(this.TrackMode_textBox);
            this.Controls.Add(this.ModeScan_button);
            this.Controls.Add(this.ModeRoaming_button);
            this.Controls.Add(this.ModeCyclic_button);
            this.Controls.Add(this.ModeStop_button);
            this.Controls.Add(this.TxPower_label);
            this.Controls.Add(this.TxPower_NumericUpDown);
            this.Controls.Add(this.TrackMode_label);
            this.Controls.Add(this.GetTrackMode_button);
            this.Controls.Add(this.TrackNumber_numericUpDown);
            this.Controls.Add(this.TrackNumber_label);
            this.Name = "Track_View";
            this.Size = new System.Drawing.Size(795, 500);
            ((System.ComponentModel.ISupportInitialize)(this.TrackNumber_numericUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TxPower_NumericUpDown)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.NumericUpDown TrackNumber_numericUpDown;
        private System.Windows.Forms.Label TrackNumber_label;
        private System.Windows.Forms.Button GetTrackMode_button;
        private System.Windows.Forms.Label TxPower_label;
        private System.Windows.Forms.NumericUpDown TxPower_NumericUpDown;
        private System.Windows.Forms.Button ModeStop_button;
        private System.Windows.Forms.Button ModeCyclic_button;
        private System.Windows.Forms.Button ModeRoaming_button;
        private System.Windows.Forms.Button ModeScan_button;
        private System.Windows.Forms.Label TrackMode_label;
        private System.Windows.Forms.TextBox TrackMode_textBox;
        public System.Windows.Forms.RichTextBox log_richTextBox_m;
        public IOLM_SMI.SMILib coLib_m;
        public printArgBlockDel_m printArgBlock_m;
        private System.Windows.Forms.ListView ScanResult_listView;
        private System.Windows.Forms.Button buttonTrackStatus;
        private System.Windows.Forms.CheckBox checkBoxFrameMonitor;
        private System.Windows.Forms.Button buttonServiceMode;
    }
}
