namespace IOLW_Master_GUI
{
    partial class ProcessData_View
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
            this.components = new System.ComponentModel.Container();
            this.PD_splitContainer = new System.Windows.Forms.SplitContainer();
            this.PdIn_groupBox = new System.Windows.Forms.GroupBox();
            this.AutoTime_numericUpDown = new System.Windows.Forms.NumericUpDown();
            this.PQ_checkBox = new System.Windows.Forms.CheckBox();
            this.Auto_checkBox = new System.Windows.Forms.CheckBox();
            this.DevErr_checkBox = new System.Windows.Forms.CheckBox();
            this.DevCom_checkBox = new System.Windows.Forms.CheckBox();
            this.PdRead_button = new System.Windows.Forms.Button();
            this.PdIn_richTextBox = new System.Windows.Forms.RichTextBox();
            this.PdOut_groupBox = new System.Windows.Forms.GroupBox();
            this.OE_checkBox = new System.Windows.Forms.CheckBox();
            this.PdWrite_button = new System.Windows.Forms.Button();
            this.PdOut_richTextBox = new System.Windows.Forms.RichTextBox();
            this.PdPort_label = new System.Windows.Forms.Label();
            this.PdPort_numericUpDown = new System.Windows.Forms.NumericUpDown();
            this.CyclicRead_Timer = new System.Windows.Forms.Timer(this.components);
            this.PdIQRead_button = new System.Windows.Forms.Button();
            this.PdIQRead_checkBox = new System.Windows.Forms.CheckBox();
            this.PdIQWrite_checkBox = new System.Windows.Forms.CheckBox();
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
            this.PdIn_groupBox.Controls.Add(this.PdIQRead_checkBox);
            this.PdIn_groupBox.Controls.Add(this.PdIQRead_button);
            this.PdIn_groupBox.Controls.Add(this.AutoTime_numericUpDown);
            this.PdIn_groupBox.Controls.Add(this.PQ_checkBox);
            this.PdIn_groupBox.Controls.Add(this.Auto_checkBox);
            this.PdIn_groupBox.Controls.Add(this.DevErr_checkBox);
            this.PdIn_groupBox.Controls.Add(this.DevCom_checkBox);
            this.PdIn_groupBox.Controls.Add(this.PdRead_button);
            this.PdIn_groupBox.Controls.Add(this.PdIn_richTextBox);
            this.PdIn_groupBox.Location = new System.Drawing.Point(7, 3);
            this.PdIn_groupBox.Name = "PdIn_groupBox";
            this.PdIn_groupBox.Size = new System.Drawing.Size(239, 234);
            this.PdIn_groupBox.TabIndex = 4;
            this.PdIn_groupBox.TabStop = false;
            this.PdIn_groupBox.Text = "Input Process Data";
            // 
            // AutoTime_numericUpDown
            // 
            this.AutoTime_numericUpDown.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.AutoTime_numericUpDown.Increment = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.AutoTime_numericUpDown.Location = new System.Drawing.Point(175, 177);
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
            this.AutoTime_numericUpDown.Size = new System.Drawing.Size(59, 20);
            this.AutoTime_numericUpDown.TabIndex = 6;
            this.AutoTime_numericUpDown.Value = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.AutoTime_numericUpDown.ValueChanged += new System.EventHandler(this.AutoTime_numericUpDown_ValueChanged);
            // 
            // PQ_checkBox
            // 
            this.PQ_checkBox.AutoSize = true;
            this.PQ_checkBox.Location = new System.Drawing.Point(6, 20);
            this.PQ_checkBox.Name = "PQ_checkBox";
            this.PQ_checkBox.Size = new System.Drawing.Size(41, 17);
            this.PQ_checkBox.TabIndex = 3;
            this.PQ_checkBox.Text = "PQ";
            this.PQ_checkBox.UseVisualStyleBackColor = true;
            // 
            // Auto_checkBox
            // 
            this.Auto_checkBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.Auto_checkBox.AutoSize = true;
            this.Auto_checkBox.Location = new System.Drawing.Point(99, 179);
            this.Auto_checkBox.Name = "Auto_checkBox";
            this.Auto_checkBox.Size = new System.Drawing.Size(73, 17);
            this.Auto_checkBox.TabIndex = 5;
            this.Auto_checkBox.Text = "Auto (ms):";
            this.Auto_checkBox.UseVisualStyleBackColor = true;
            this.Auto_checkBox.CheckedChanged += new System.EventHandler(this.Auto_checkBox_CheckedChanged);
            // 
            // DevErr_checkBox
            // 
            this.DevErr_checkBox.AutoSize = true;
            this.DevErr_checkBox.Location = new System.Drawing.Point(53, 20);
            this.DevErr_checkBox.Name = "DevErr_checkBox";
            this.DevErr_checkBox.Size = new System.Drawing.Size(59, 17);
            this.DevErr_checkBox.TabIndex = 2;
            this.DevErr_checkBox.Text = "DevErr";
            this.DevErr_checkBox.UseVisualStyleBackColor = true;
            // 
            // DevCom_checkBox
            // 
            this.DevCom_checkBox.AutoSize = true;
            this.DevCom_checkBox.Location = new System.Drawing.Point(118, 20);
            this.DevCom_checkBox.Name = "DevCom_checkBox";
            this.DevCom_checkBox.Size = new System.Drawing.Size(67, 17);
            this.DevCom_checkBox.TabIndex = 1;
            this.DevCom_checkBox.Text = "DevCom";
            this.DevCom_checkBox.UseVisualStyleBackColor = true;
            // 
            // PdRead_button
            // 
            this.PdRead_button.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.PdRead_button.Location = new System.Drawing.Point(0, 174);
            this.PdRead_button.Name = "PdRead_button";
            this.PdRead_button.Size = new System.Drawing.Size(75, 23);
            this.PdRead_button.TabIndex = 1;
            this.PdRead_button.Text = "Read";
            this.PdRead_button.Click += new System.EventHandler(this.PdRead_button_Click);
            // 
            // PdIn_richTextBox
            // 
            this.PdIn_richTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.PdIn_richTextBox.Font = new System.Drawing.Font("Courier New", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.PdIn_richTextBox.Location = new System.Drawing.Point(0, 43);
            this.PdIn_richTextBox.Name = "PdIn_richTextBox";
            this.PdIn_richTextBox.Size = new System.Drawing.Size(239, 127);
            this.PdIn_richTextBox.TabIndex = 0;
            this.PdIn_richTextBox.Text = "";
            // 
            // PdOut_groupBox
            // 
            this.PdOut_groupBox.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.PdOut_groupBox.Controls.Add(this.PdIQWrite_checkBox);
            this.PdOut_groupBox.Controls.Add(this.OE_checkBox);
            this.PdOut_groupBox.Controls.Add(this.PdWrite_button);
            this.PdOut_groupBox.Controls.Add(this.PdOut_richTextBox);
            this.PdOut_groupBox.Location = new System.Drawing.Point(4, 3);
            this.PdOut_groupBox.Name = "PdOut_groupBox";
            this.PdOut_groupBox.Size = new System.Drawing.Size(239, 234);
            this.PdOut_groupBox.TabIndex = 3;
            this.PdOut_groupBox.TabStop = false;
            this.PdOut_groupBox.Text = "output Process Data";
            // 
            // OE_checkBox
            // 
            this.OE_checkBox.AutoSize = true;
            this.OE_checkBox.Location = new System.Drawing.Point(7, 20);
            this.OE_checkBox.Name = "OE_checkBox";
            this.OE_checkBox.Size = new System.Drawing.Size(41, 17);
            this.OE_checkBox.TabIndex = 1;
            this.OE_checkBox.Text = "OE";
            this.OE_checkBox.UseVisualStyleBackColor = true;
            // 
            // PdWrite_button
            // 
            this.PdWrite_button.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.PdWrite_button.Location = new System.Drawing.Point(7, 174);
            this.PdWrite_button.Name = "PdWrite_button";
            this.PdWrite_button.Size = new System.Drawing.Size(75, 23);
            this.PdWrite_button.TabIndex = 2;
            this.PdWrite_button.Text = "Write";
            this.PdWrite_button.UseVisualStyleBackColor = true;
            this.PdWrite_button.Click += new System.EventHandler(this.PdWrite_button_Click);
            // 
            // PdOut_richTextBox
            // 
            this.PdOut_richTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.PdOut_richTextBox.Font = new System.Drawing.Font("Courier New", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.PdOut_richTextBox.Location = new System.Drawing.Point(0, 43);
            this.PdOut_richTextBox.Name = "PdOut_richTextBox";
            this.PdOut_richTextBox.Size = new System.Drawing.Size(239, 127);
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
            this.PdPort_numericUpDown.Name = "PdPort_numericUpDown";
            this.PdPort_numericUpDown.Size = new System.Drawing.Size(76, 20);
            this.PdPort_numericUpDown.TabIndex = 2;
            this.PdPort_numericUpDown.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // CyclicRead_Timer
            // 
            this.CyclicRead_Timer.Interval = 1000;
            this.CyclicRead_Timer.Tick += new System.EventHandler(this.CyclicReadTimer_Tick);
            // 
            // PdIQRead_button
            // 
            this.PdIQRead_button.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.PdIQRead_button.Location = new System.Drawing.Point(0, 203);
            this.PdIQRead_button.Name = "PdIQRead_button";
            this.PdIQRead_button.Size = new System.Drawing.Size(75, 23);
            this.PdIQRead_button.TabIndex = 7;
            this.PdIQRead_button.Text = "Read IQ";
            this.PdIQRead_button.UseVisualStyleBackColor = true;
            this.PdIQRead_button.Click += new System.EventHandler(this.PdIQRead_button_Click);
            // 
            // PdIQRead_checkBox
            // 
            this.PdIQRead_checkBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.PdIQRead_checkBox.AutoSize = true;
            this.PdIQRead_checkBox.Location = new System.Drawing.Point(99, 208);
            this.PdIQRead_checkBox.Name = "PdIQRead_checkBox";
            this.PdIQRead_checkBox.Size = new System.Drawing.Size(90, 17);
            this.PdIQRead_checkBox.TabIndex = 8;
            this.PdIQRead_checkBox.Text = "Pd IQ in state";
            this.PdIQRead_checkBox.UseVisualStyleBackColor = true;
            // 
            // PdIQWrite_checkBox
            // 
            this.PdIQWrite_checkBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.PdIQWrite_checkBox.AutoSize = true;
            this.PdIQWrite_checkBox.Location = new System.Drawing.Point(7, 208);
            this.PdIQWrite_checkBox.Name = "PdIQWrite_checkBox";
            this.PdIQWrite_checkBox.Size = new System.Drawing.Size(97, 17);
            this.PdIQWrite_checkBox.TabIndex = 4;
            this.PdIQWrite_checkBox.Text = "Pd IQ out state";
            this.PdIQWrite_checkBox.UseVisualStyleBackColor = true;
            this.PdIQWrite_checkBox.CheckedChanged += new System.EventHandler(this.PdIQWrite_checkBox_CheckedChanged);
            // 
            // ProcessData_View
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.PD_splitContainer);
            this.Controls.Add(this.PdPort_label);
            this.Controls.Add(this.PdPort_numericUpDown);
            this.Name = "ProcessData_View";
            this.Size = new System.Drawing.Size(500, 282);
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

        private System.Windows.Forms.SplitContainer PD_splitContainer;
        private System.Windows.Forms.RichTextBox PdIn_richTextBox;
        private System.Windows.Forms.RichTextBox PdOut_richTextBox;
        private System.Windows.Forms.Button PdRead_button;
        private System.Windows.Forms.Button PdWrite_button;
        private System.Windows.Forms.Label PdPort_label;
        private System.Windows.Forms.NumericUpDown PdPort_numericUpDown;
        private System.Windows.Forms.GroupBox PdIn_groupBox;
        private System.Windows.Forms.GroupBox PdOut_groupBox;
        private System.Windows.Forms.CheckBox PQ_checkBox;
        private System.Windows.Forms.CheckBox DevErr_checkBox;
        private System.Windows.Forms.CheckBox DevCom_checkBox;
        private System.Windows.Forms.CheckBox OE_checkBox;
        private System.Windows.Forms.NumericUpDown AutoTime_numericUpDown;
        private System.Windows.Forms.CheckBox Auto_checkBox;
        private System.Windows.Forms.Timer CyclicRead_Timer;
        private System.Windows.Forms.CheckBox PdIQRead_checkBox;
        private System.Windows.Forms.Button PdIQRead_button;
        private System.Windows.Forms.CheckBox PdIQWrite_checkBox;
    }
}
