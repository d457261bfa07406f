namespace IOLW_Master_GUI 
{
    partial class Event_View 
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
            this.EventDevice_groupBox = new System.Windows.Forms.GroupBox();
            this.DeviceEvent_listView = new System.Windows.Forms.ListView();
            this.EventPort_groupBox = new System.Windows.Forms.GroupBox();
            this.PortEvent_listView = new System.Windows.Forms.ListView();
            this.clearDeviceEvents_button = new System.Windows.Forms.Button();
            this.clearPortEvents_button = new System.Windows.Forms.Button();
            this.EventDevice_groupBox.SuspendLayout();
            this.EventPort_groupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // EventDevice_groupBox
            // 
            this.EventDevice_groupBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.EventDevice_groupBox.Controls.Add(this.clearDeviceEvents_button);
            this.EventDevice_groupBox.Controls.Add(this.DeviceEvent_listView);
            this.EventDevice_groupBox.Location = new System.Drawing.Point(4, 4);
            this.EventDevice_groupBox.Name = "EventDevice_groupBox";
            this.EventDevice_groupBox.Size = new System.Drawing.Size(843, 244);
            this.EventDevice_groupBox.TabIndex = 0;
            this.EventDevice_groupBox.TabStop = false;
            this.EventDevice_groupBox.Text = "Device Events";
            // 
            // DeviceEvent_listView
            // 
            this.DeviceEvent_listView.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.DeviceEvent_listView.Location = new System.Drawing.Point(7, 20);
            this.DeviceEvent_listView.Name = "DeviceEvent_listView";
            this.DeviceEvent_listView.Size = new System.Drawing.Size(750, 218);
            this.DeviceEvent_listView.TabIndex = 0;
            this.DeviceEvent_listView.UseCompatibleStateImageBehavior = false;
            // 
            // EventPort_groupBox
            // 
            this.EventPort_groupBox.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.EventPort_groupBox.Controls.Add(this.clearPortEvents_button);
            this.EventPort_groupBox.Controls.Add(this.PortEvent_listView);
            this.EventPort_groupBox.Location = new System.Drawing.Point(4, 254);
            this.EventPort_groupBox.Name = "EventPort_groupBox";
            this.EventPort_groupBox.Size = new System.Drawing.Size(843, 244);
            this.EventPort_groupBox.TabIndex = 1;
            this.EventPort_groupBox.TabStop = false;
            this.EventPort_groupBox.Text = "Port Events";
            // 
            // PortEvent_listView
            // 
            this.PortEvent_listView.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.PortEvent_listView.Location = new System.Drawing.Point(7, 20);
            this.PortEvent_listView.Name = "PortEvent_listView";
            this.PortEvent_listView.Size = new System.Drawing.Size(750, 218);
            this.PortEvent_listView.TabIndex = 0;
            this.PortEvent_listView.UseCompatibleStateImageBehavior = false;
            // 
            // clearDeviceEvents_button
            // 
            this.clearDeviceEvents_button.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.clearDeviceEvents_button.Location = new System.Drawing.Point(764, 214);
            this.clearDeviceEvents_button.Name = "clearDeviceEvents_button";
            this.clearDeviceEvents_button.Size = new System.Drawing.Size(75, 23);
            this.clearDeviceEvents_button.TabIndex = 1;
            this.clearDeviceEvents_button.Text = "Clear";
            this.clearDeviceEvents_button.UseVisualStyleBackColor = true;
            this.clearDeviceEvents_button.Click += new System.EventHandler(this.clearDeviceEvents_button_Click);
            // 
            // clearPortEvents_button
            // 
            this.clearPortEvents_button.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.clearPortEvents_button.Location = new System.Drawing.Point(763, 215);
            this.clearPortEvents_button.Name = "clearPortEvents_button";
            this.clearPortEvents_button.Size = new System.Drawing.Size(75, 23);
            this.clearPortEvents_button.TabIndex = 1;
            this.clearPortEvents_button.Text = "Clear";
            this.clearPortEvents_button.UseVisualStyleBackColor = true;
            this.clearPortEvents_button.Click += new System.EventHandler(this.clearPortEvents_button_Click);
            // 
            // Event_View
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.EventPort_groupBox);
            this.Controls.Add(this.EventDevice_groupBox);
            this.Name = "Event_View";
            this.Size = new System.Drawing.Size(850, 500);
            this.EventDevice_groupBox.ResumeLayout(false);
            this.EventPort_groupBox.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox EventDevice_groupBox;
        private System.Windows.Forms.GroupBox EventPort_groupBox;
        private System.Windows.Forms.ListView DeviceEvent_listView;
        private System.Windows.Forms.ListView PortEvent_listView;
        private System.Windows.Forms.Button clearDeviceEvents_button;
        private System.Windows.Forms.Button clearPortEvents_button;
    }
}
