namespace IOLW_Master_GUI
{
    partial class FS_ProcessData_View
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

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.PD_splitContainer = new System.Windows.Forms.SplitContainer();
            this.PdIn_groupBox = new System.Windows.Forms.GroupBox();
            this.PdInOut_button = new System.Windows.Forms.Button();
            this.AutoTime_numericUpDown = new System.Windows.Forms.NumericUpDown();
            this.Auto_checkBox = new System.Windows.Forms.CheckBox();
            this.SDset_checkBox = new System.Windows.Forms.CheckBox();
            this.Faults_checkBox = new System.Windows.Forms.CheckBox();
            this.PdRead_button = new System.Windows.Forms.Button();
            this.OpAckReq_checkBox = new System.Windows.Forms.CheckBox();
            this.PdIn_richTextBox = new System.Windows.Forms.RichTextBox();
            this.PdOut_groupBox = new System.Windows.Forms.GroupBox();
            this.OpAck_checkBox = new System.Windows.Forms.CheckBox();
            this.PdWrite_button = new System.Windows.Forms.Button();
            this.SetSD_checkBox = new System.Windows.Forms.CheckBox();
            this.PdOut_richTextBox = new System.Windows.Forms.RichTextBox();
            this.PdPort_label = new System.Windows.Forms.Label();
            this.PdPort_numericUpDown = new System.Windows.Forms.NumericUpDown();
            this.CyclicFsRead_Timer = new System.Windows.Forms.Timer(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.PD_splitContainer)).BeginInit();
            this.PD_splitContainer.Panel1.SuspendLayout();
            this.PD_splitContainer.Panel2.SuspendLayout();
            this.PD_splitContainer.SuspendLayout();
            this.PdIn_groupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.AutoTime_numericUpDown)).BeginInit();
            this.PdOut_groupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PdPort_numericUpDown)).BeginInit();
            this.SuspendLayout();
            // 
            // PD_splitContainer
            // 
            this.PD_splitContainer.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.PD_splitContainer.Location = new System.Drawing.Point(0, 38);
            this.PD_splitContainer.Name = "PD_splitContainer";
            // 
            // PD_splitContainer.Panel1
            // 
            this.PD_splitContainer.Panel1.Controls.Add(this.PdIn_groupBox);
            // 
            // PD_splitContainer.Panel2
            // 
            this.PD_splitContainer.Panel2.Controls.Add(this.PdOut_groupBox);
            this.PD_splitContainer.Size = new System.Drawing.Size(500, 240);
            this.PD_splitContainer.SplitterDistance = 249;
            this.PD_splitContainer.TabIndex = 0;
            // 
            // PdIn_groupBox
            // 
            this.PdIn_groupBox.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.PdIn_groupBox.Controls.Add(this.PdInOut_button);
            this.PdIn_groupBox.Controls.Add(this.AutoTime_numericUpDown);
            this.PdIn_groupBox.Controls.Add(this.Auto_checkBox);
            this.PdIn_groupBox.Controls.Add(this.SDset_checkBox);
            this.PdIn_groupBox.Controls.Add(this.Faults_checkBox);
            this.PdIn_groupBox.Controls.Add(this.PdRead_button);
            this.PdIn_groupBox.Controls.Add(this.OpAckReq_checkBox);
            this.PdIn_groupBox.Controls.Add(this.PdIn_richTextBox);
            this.PdIn_groupBox.Location = new System.Drawing.Point(7, 3);
            this.PdIn_groupBox.Name = "PdIn_groupBox";
            this.PdIn_groupBox.Size = new System.Drawing.Size(239, 234);
            this.PdIn_groupBox.TabIndex = 4;
            this.PdIn_groupBox.TabStop = false;
            this.PdIn_groupBox.Text = "Input Process Data";
            // 
            // PdInOut_button
            // 
            this.PdInOut_button.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.PdInOut_button.Location = new System.Drawing.Point(0, 204);
            this.PdInOut_button.Name = "PdInOut_button";
            this.PdInOut_button.Size = new System.Drawing.Size(119, 24);
            this.PdInOut_button.TabIndex = 9;
            this.PdInOut_button.Text = "Dump FS PD InOut";
            this.PdInOut_button.UseVisualStyleBackColor = true;
            this.PdInOut_button.Click += new System.EventHandler(this.PdInOut_button_Click);
            // 
            // AutoTime_numericUpDown
            // 
            this.AutoTime_numericUpDown.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.AutoTime_numericUpDown.Increment = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.AutoTime_numericUpDown.Location = new System.Drawing.Point(181, 177);
            this.AutoTime_numericUpDown.Maximum = new decimal(new int[] {
            5000,
            0,
            0,
            0});
            this.AutoTime_numericUpDown.Minimum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.AutoTime_numericUpDown.Name = "AutoTime_numericUpDown";
            this.AutoTime_numericUpDown.Size = new System.Drawing.Size(51, 20);
            this.AutoTime_numericUpDown.TabIndex = 8;
            this.AutoTime_numericUpDown.Value = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.AutoTime_numericUpDown.ValueChanged += new System.EventHandler(this.AutoTime_numericUpDown_ValueChanged);
            // 
            // Auto_checkBox
            // 
            this.Auto_checkBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.Auto_checkBox.AutoSize = true;
            this.Auto_checkBox.Location = new System.Drawing.Point(104, 179);
            this.Auto_checkBox.Name = "Auto_checkBox";
            this.Auto_checkBox.Size = new System.Drawing.Size(73, 17);
            this.Auto_checkBox.TabIndex = 7;
            this.Auto_checkBox.Text = "Auto (ms):";
            this.Auto_checkBox.UseVisualStyleBackColor = true;
            this.Auto_checkBox.CheckedChanged += new System.EventHandler(this.Auto_checkBox_CheckedChanged);
            // 
            // SDset_checkBox
            // 
            this.SDset_checkBox.AutoSize = true;
            this.SDset_checkBox.Location = new System.Drawing.Point(6, 20);
            this.SDset_checkBox.Name = "SDset_checkBox";
            this.SDset_checkBox.Size = new System.Drawing.Size(55, 17);
            this.SDset_checkBox.TabIndex = 3;
            this.SDset_checkBox.Text = "SDset";
            this.SDset_checkBox.UseVisualStyleBackColor = true;
            // 
            // Faults_checkBox
            // 
            this.Faults_checkBox.AutoSize = true;
            this.Faults_checkBox.Location = new System.Drawing.Point(65, 20);
            this.Faults_checkBox.Name = "Faults_checkBox";
            this.Faults_checkBox.Size = new System.Drawing.Size(54, 17);
            this.Faults_checkBox.TabIndex = 2;
            this.Faults_checkBox.Text = "Faults";
            this.Faults_checkBox.UseVisualStyleBackColor = true;
            // 
            // PdRead_button
            // 
            this.PdRead_button.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.PdRead_button.Location = new System.Drawing.Point(0, 175);
            this.PdRead_button.Name = "PdRead_button";
            this.PdRead_button.Size = new System.Drawing.Size(75, 23);
            this.PdRead_button.TabIndex = 1;
            this.PdRead_button.Text = "Read";
            this.PdRead_button.UseVisualStyleBackColor = true;
            this.PdRead_button.Click += new System.EventHandler(this.PdRead_button_Click);
            // 
            // OpAckReq_checkBox
            // 
            this.OpAckReq_checkBox.AutoSize = true;
            this.OpAckReq_checkBox.Location = new System.Drawing.Point(125, 20);
            this.OpAckReq_checkBox.Name = "OpAckReq_checkBox";
            this.OpAckReq_checkBox.Size = new System.Drawing.Size(102, 17);
            this.OpAckReq_checkBox.TabIndex = 1;
            this.OpAckReq_checkBox.Text = "OpAck Request";
            this.OpAckReq_checkBox.UseVisualStyleBackColor = true;
            // 
            // PdIn_richTextBox
            // 
            this.PdIn_richTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.PdIn_richTextBox.Font = new System.Drawing.Font("Courier New", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.PdIn_richTextBox.Location = new System.Drawing.Point(0, 43);
            this.PdIn_richTextBox.Name = "PdIn_richTextBox";
            this.PdIn_richTextBox.Size = new System.Drawing.Size(239, 130);
            this.PdIn_richTextBox.TabIndex = 0;
            this.PdIn_richTextBox.Text = "";
            // 
            // PdOut_groupBox
            // 
            this.PdOut_groupBox.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.PdOut_groupBox.Controls.Add(this.OpAck_checkBox);
            this.PdOut_groupBox.Controls.Add(this.PdWrite_button);
            this.PdOut_groupBox.Controls.Add(this.SetSD_checkBox);
            this.PdOut_groupBox.Controls.Add(this.PdOut_richTextBox);
            this.PdOut_groupBox.Location = new System.Drawing.Point(4, 3);
            this.PdOut_groupBox.Name = "PdOut_groupBox";
            this.PdOut_groupBox.Size = new System.Drawing.Size(239, 234);
            this.PdOut_groupBox.TabIndex = 3;
            this.PdOut_groupBox.TabStop = false;
            this.PdOut_groupBox.Text = "Output Process Data";
            // 
            // OpAck_checkBox
            // 
            this.OpAck_checkBox.AutoSize = true;
            this.OpAck_checkBox.Location = new System.Drawing.Point(73, 20);
            this.OpAck_checkBox.Name = "OpAck_checkBox";
            this.OpAck_checkBox.Size = new System.Drawing.Size(91, 17);
            this.OpAck_checkBox.TabIndex = 4;
            this.OpAck_checkBox.Text = "Acknowledge";
            this.OpAck_checkBox.UseVisualStyleBackColor = true;
            // 
            // PdWrite_button
            // 
            this.PdWrite_button.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.PdWrite_button.Location = new System.Drawing.Point(0, 175);
            this.PdWrite_button.Name = "PdWrite_button";
            this.PdWrite_button.Size = new System.Drawing.Size(75, 23);
            this.PdWrite_button.TabIndex = 2;
            this.PdWrite_button.Text = "Write";
            this.PdWrite_button.UseVisualStyleBackColor = true;
            this.PdWrite_button.Click += new System.EventHandler(this.PdWrite_button_Click);
            // 
            // SetSD_checkBox
            // 
            this.SetSD_checkBox.AutoSize = true;
            this.SetSD_checkBox.Location = new System.Drawing.Point(7, 20);
            this.SetSD_checkBox.Name = "SetSD_checkBox";
            this.SetSD_checkBox.Size = new System.Drawing.Size(60, 17);
            this.SetSD_checkBox.TabIndex = 1;
            this.SetSD_checkBox.Text = "Set SD";
            this.SetSD_checkBox.UseVisualStyleBackColor = true;
            // 
            // PdOut_richTextBox
            // 
            this.PdOut_richTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.PdOut_richTextBox.Font = new System.Drawing.Font("Courier New", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.PdOut_richTextBox.Location = new System.Drawing.Point(0, 43);
            this.PdOut_richTextBox.Name = "PdOut_richTextBox";
            this.PdOut_richTextBox.Size = new System.Drawing.Size(239, 130);
            this.PdOut_richTextBox.TabIndex = 0;
            this.PdOut_richTextBox.Text = "";
            // 
            // PdPort_label
            // 
            this.PdPort_label.AutoSize = true;
            this.PdPort_label.Location = new System.Drawing.Point(14, 14);
            this.PdPort_label.Name = "PdPort_label";
            this.PdPort_label.Size = new System.Drawing.Size(32, 13);
            this.PdPort_label.TabIndex = 3;
            this.PdPort_label.Text = "Port: ";
            // 
            // PdPort_numericUpDown
            // 
            this.PdPort_numericUpDown.Location = new System.Drawing.Point(49, 12);
            this.PdPort_numericUpDown.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.PdPort_numericUpDown.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.PdPort_numericUpDown.Name = "PdPort_numericUpDown";
            this.PdPort_numericUpDown.Size = new System.Drawing.Size(76, 20);
            this.PdPort_numericUpDown.TabIndex = 2;
            this.PdPort_numericUpDown.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // CyclicFsRead_Timer
            // 
            this.CyclicFsRead_Timer.Interval = 1000;
            this.CyclicFsRead_Timer.Tick += new System.EventHandler(this.CyclicFsRead_Tick);
            // 
            // FS_ProcessData_View
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.PD_splitContainer);
            this.Controls.Add(this.PdPort_label);
            this.Controls.Add(this.PdPort_numericUpDown);
            this.Name = "FS_ProcessData_View";
            this.Size = new System.Drawing.Size(500, 280);
            this.PD_splitContainer.Panel1.ResumeLayout(false);
            this.PD_splitContainer.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.PD_splitContainer)).EndInit();
            this.PD_splitContainer.ResumeLayout(false);
            this.PdIn_groupBox.ResumeLayout(false);
            this.PdIn_groupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.AutoTime_numericUpDown)).EndInit();
            this.PdOut_groupBox.ResumeLayout(false);
            this.PdOut_groupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PdPort_numericUpDown)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.SplitContainer PD_splitContainer;
        private System.Windows.Forms.RichTextBox PdIn_richTextBox;
        private System.Windows.Forms.RichTextBox PdOut_richTextBox;
        private System.Windows.Forms.Button PdRead_button;
        private System.Windows.Forms.Button PdWrite_button;
        private System.Windows.Forms.Label PdPort_label;
        private System.Windows.Forms.NumericUpDown PdPort_numericUpDown;
        private System.Windows.Forms.GroupBox PdIn_groupBox;
        private System.Windows.Forms.GroupBox PdOut_groupBox;
        private System.Windows.Forms.CheckBox SDset_checkBox;
        private System.Windows.Forms.CheckBox Faults_checkBox;
        private System.Windows.Forms.CheckBox OpAckReq_checkBox;
        private System.Windows.Forms.CheckBox SetSD_checkBox;
        private System.Windows.Forms.CheckBox OpAck_checkBox;
        private System.Windows.Forms.NumericUpDown AutoTime_numericUpDown;
        private System.Windows.Forms.CheckBox Auto_checkBox;
        private System.Windows.Forms.Timer CyclicFsRead_Timer;
        private System.Windows.Forms.Button PdInOut_button;
    }
}
