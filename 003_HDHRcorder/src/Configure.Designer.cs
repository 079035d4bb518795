namespace HDHRcorder {
    partial class Configure {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            this.labelCliConfig = new System.Windows.Forms.Label();
            this.CliConfig = new System.Windows.Forms.TextBox();
            this.labelIpAddr = new System.Windows.Forms.Label();
            this.IpAddress = new System.Windows.Forms.ComboBox();
            this.HrcBox = new System.Windows.Forms.CheckBox();
            this.SilicondustSave = new System.Windows.Forms.CheckBox();
            this.StartMinimized = new System.Windows.Forms.CheckBox();
            this.HideFile = new System.Windows.Forms.CheckBox();
            this.labelTuners = new System.Windows.Forms.Label();
            this.Tuners = new System.Windows.Forms.ListView();
            this.colDeviceId = new System.Windows.Forms.ColumnHeader();
            this.colTuner = new System.Windows.Forms.ColumnHeader();
            this.colPort = new System.Windows.Forms.ColumnHeader();
            this.Save = new System.Windows.Forms.Button();
            this.Cancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // labelCliConfig
            // 
            this.labelCliConfig.AutoSize = true;
            this.labelCliConfig.Location = new System.Drawing.Point(12, 15);
            this.labelCliConfig.Name = "labelCliConfig";
            this.labelCliConfig.Size = new System.Drawing.Size(115, 13);
            this.labelCliConfig.TabIndex = 0;
            this.labelCliConfig.Text = "hdhomerun_config path";
            // 
            // CliConfig
            // 
            this.CliConfig.Location = new System.Drawing.Point(150, 12);
            this.CliConfig.Name = "CliConfig";
            this.CliConfig.Size = new System.Drawing.Size(258, 20);
            this.CliConfig.TabIndex = 1;
            // 
            // labelIpAddr
            // 
            this.labelIpAddr.AutoSize = true;
            this.labelIpAddr.Location = new System.Drawing.Point(12, 41);
            this.labelIpAddr.Name = "labelIpAddr";
            this.labelIpAddr.Size = new System.Drawing.Size(132, 13);
            this.labelIpAddr.TabIndex = 2;
            this.labelIpAddr.Text = "This machine's IP address";
            // 
            // IpAddress
            // 
            this.IpAddress.FormattingEnabled = true;
            this.IpAddress.Location = new System.Drawing.Point(150, 38);
            this.IpAddress.Name = "IpAddress";
            this.IpAddress.Size = new System.Drawing.Size(150, 21);
            this.IpAddress.TabIndex = 3;
            // 
            // HrcBox
            // 
            this.HrcBox.AutoSize = true;
            this.HrcBox.Location = new System.Drawing.Point(15, 67);
            this.HrcBox.Name = "HrcBox";
            this.HrcBox.Size = new System.Drawing.Size(152, 17);
            this.HrcBox.TabIndex = 4;
            this.HrcBox.Text = "HRC channel map (us-hrc)";
            this.HrcBox.UseVisualStyleBackColor = true;
            // 
            // SilicondustSave
            // 
            this.SilicondustSave.AutoSize = true;
            this.SilicondustSave.Location = new System.Drawing.Point(15, 90);
            this.SilicondustSave.Name = "SilicondustSave";
            this.SilicondustSave.Size = new System.Drawing.Size(300, 17);
            this.SilicondustSave.TabIndex = 5;
            this.SilicondustSave.Text = "Silicondust save (hdhomerun_config save instead of UDP)";
            this.SilicondustSave.UseVisualStyleBackColor = true;
            // 
            // StartMinimized
            // 
            this.StartMinimized.AutoSize = true;
            this.StartMinimized.Location = new System.Drawing.Point(15, 113);
            this.StartMinimized.Name = "StartMinimized";
            this.StartMinimized.Size = new System.Drawing.Size(98, 17);
            this.StartMinimized.TabIndex = 6;
            this.StartMinimized.Text = "Start minimized";
            this.StartMinimized.UseVisualStyleBackColor = true;
            // 
            // HideFile
            // 
            this.HideFile.AutoSize = true;
            this.HideFile.Location = new System.Drawing.Point(15, 136);
            this.HideFile.Name = "HideFile";
            this.HideFile.Size = new System.Drawing.Size(162, 17);
            this.HideFile.TabIndex = 7;
            this.HideFile.Text = "Hide the file while recording";
            this.HideFile.UseVisualStyleBackColor = true;
            // 
            // labelTuners
            // 
            this.labelTuners.AutoSize = true;
            this.labelTuners.Location = new System.Drawing.Point(12, 162);
            this.labelTuners.Name = "labelTuners";
            this.labelTuners.Size = new System.Drawing.Size(210, 13);
            this.labelTuners.TabIndex = 8;
            this.labelTuners.Text = "HDHomeRun tuners in BTV-Externinator.xml";
            // 
            // Tuners
            // 
            this.Tuners.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.colDeviceId,
            this.colTuner,
            this.colPort});
            this.Tuners.FullRowSelect = true;
            this.Tuners.Location = new System.Drawing.Point(12, 178);
            this.Tuners.Name = "Tuners";
            this.Tuners.Size = new System.Drawing.Size(396, 90);
            this.Tuners.TabIndex = 9;
            this.Tuners.UseCompatibleStateImageBehavior = false;
            this.Tuners.View = System.Windows.Forms.View.Details;
            // 
            // colDeviceId
            // 
            this.colDeviceId.Text = "Device ID";
            this.colDeviceId.Width = 120;
            // 
            // colTuner
            // 
            this.colTuner.Text = "Tuner";
            this.colTuner.Width = 100;
            // 
            // colPort
            // 
            this.colPort.Text = "Port";
            this.colPort.Width = 100;
            // 
            // Save
            // 
            this.Save.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.Save.Location = new System.Drawing.Point(252, 278);
            this.Save.Name = "Save";
            this.Save.Size = new System.Drawing.Size(75, 24);
            this.Save.TabIndex = 10;
            this.Save.Text = "Save";
            this.Save.UseVisualStyleBackColor = true;
            this.Save.Click += new System.EventHandler(this.Save_Click);
            // 
            // Cancel
            // 
            this.Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.Cancel.Location = new System.Drawing.Point(333, 278);
            this.Cancel.Name = "Cancel";
            this.Cancel.Size = new System.Drawing.Size(75, 24);
            this.Cancel.TabIndex = 11;
            this.Cancel.Text = "Cancel";
            this.Cancel.UseVisualStyleBackColor = true;
            // 
            // Configure
            // 
            this.AcceptButton = this.Save;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.Cancel;
            this.ClientSize = new System.Drawing.Size(420, 312);
            this.Controls.Add(this.Cancel);
            this.Controls.Add(this.Save);
            this.Controls.Add(this.Tuners);
            this.Controls.Add(this.labelTuners);
            this.Controls.Add(this.HideFile);
            this.Controls.Add(this.StartMinimized);
            this.Controls.Add(this.SilicondustSave);
            this.Controls.Add(this.HrcBox);
            this.Controls.Add(this.IpAddress);
            this.Controls.Add(this.labelIpAddr);
            this.Controls.Add(this.CliConfig);
            this.Controls.Add(this.labelCliConfig);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Configure";
            this.Text = "HDHRcorder Configuration";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label labelCliConfig;
        private System.Windows.Forms.TextBox CliConfig;
        private System.Windows.Forms.Label labelIpAddr;
        private System.Windows.Forms.ComboBox IpAddress;
        private System.Windows.Forms.CheckBox HrcBox;
        private System.Windows.Forms.CheckBox SilicondustSave;
        private System.Windows.Forms.CheckBox StartMinimized;
        private System.Windows.Forms.CheckBox HideFile;
        private System.Windows.Forms.Label labelTuners;
        private System.Windows.Forms.ListView Tuners;
        private System.Windows.Forms.ColumnHeader colDeviceId;
        private System.Windows.Forms.ColumnHeader colTuner;
        private System.Windows.Forms.ColumnHeader colPort;
        private System.Windows.Forms.Button Save;
        private System.Windows.Forms.Button Cancel;
    }
}
