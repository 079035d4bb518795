namespace HDHRcorder {
    partial class Rcorder {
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
            this.components = new System.ComponentModel.Container();
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.fileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.exitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.optionsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.runToStopTime = new System.Windows.Forms.ToolStripMenuItem();
            this.changeStopTimeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.multichannel = new System.Windows.Forms.ToolStripMenuItem();
            this.stopTransmission = new System.Windows.Forms.ToolStripMenuItem();
            this.toolsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.viewFileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.helpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.aboutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.labelDevice = new System.Windows.Forms.Label();
            this.HdhrDevice = new System.Windows.Forms.Label();
            this.labelChannel = new System.Windows.Forms.Label();
            this.Channel = new System.Windows.Forms.Label();
            this.labelPort = new System.Windows.Forms.Label();
            this.ShowPort = new System.Windows.Forms.Label();
            this.Start = new System.Windows.Forms.Label();
            this.Stop = new System.Windows.Forms.Label();
            this.CableStation = new System.Windows.Forms.Label();
            this.OutputFile = new System.Windows.Forms.Label();
            this.FileSize = new System.Windows.Forms.Label();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.networkReadThread = new System.ComponentModel.BackgroundWorker();
            this.Title = new System.Windows.Forms.Label();
            this.Episode = new System.Windows.Forms.Label();
            this.Description = new System.Windows.Forms.RichTextBox();
            this.SilicondustWorker = new System.ComponentModel.BackgroundWorker();
            this.menuStrip1.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fileToolStripMenuItem,
            this.optionsToolStripMenuItem,
            this.toolsToolStripMenuItem,
            this.helpToolStripMenuItem});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(324, 24);
            this.menuStrip1.TabIndex = 0;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // fileToolStripMenuItem
            // 
            this.fileToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.exitToolStripMenuItem});
            this.fileToolStripMenuItem.Name = "fileToolStripMenuItem";
            this.fileToolStripMenuItem.Size = new System.Drawing.Size(35, 20);
            this.fileToolStripMenuItem.Text = "File";
            // 
            // exitToolStripMenuItem
            // 
            this.exitToolStripMenuItem.Name = "exitToolStripMenuItem";
            this.exitToolStripMenuItem.Size = new System.Drawing.Size(103, 22);
            this.exitToolStripMenuItem.Text = "Exit";
            this.exitToolStripMenuItem.Click += new System.EventHandler(this.exitToolStripMenuItem_Click);
            // 
            // optionsToolStripMenuItem
            // 
            this.optionsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.runToStopTime,
            this.changeStopTimeToolStripMenuItem,
            this.multichannel,
            this.stopTransmission});
            this.optionsToolStripMenuItem.Name = "optionsToolStripMenuItem";
            this.optionsToolStripMenuItem.Size = new System.Drawing.Size(56, 20);
            this.optionsToolStripMenuItem.Text = "Options";
            // 
            // runToStopTime
            // 
            this.runToStopTime.Name = "runToStopTime";
            this.runToStopTime.Size = new System.Drawing.Size(205, 22);
            this.runToStopTime.Text = "Run to Stop Time";
            this.runToStopTime.Click += new System.EventHandler(this.runToStopTime_Click);
            // 
            // changeStopTimeToolStripMenuItem
            // 
            this.changeStopTimeToolStripMenuItem.Name = "changeStopTimeToolStripMenuItem";
            this.changeStopTimeToolStripMenuItem.Size = new System.Drawing.Size(205, 22);
            this.changeStopTimeToolStripMenuItem.Text = "Change Stop Time";
            this.changeStopTimeToolStripMenuItem.Click += new System.EventHandler(this.changeStopTimeToolStripMenuItem_Click);
            // 
            // multichannel
            // 
            this.multichannel.Name = "multichannel";
            this.multichannel.Size = new System.Drawing.Size(205, 22);
            this.multichannel.Text = "Multichannel";
            this.multichannel.Click += new System.EventHandler(this.multichannel_Click);
            // 
            // stopTransmission
            // 
            this.stopTransmission.Checked = true;
            this.stopTransmission.CheckState = System.Windows.Forms.CheckState.Checked;
            this.stopTransmission.Name = "stopTransmission";
            this.stopTransmission.Size = new System.Drawing.Size(205, 22);
            this.stopTransmission.Text = "Stop Transmission at end";
            this.stopTransmission.Click += new System.EventHandler(this.stopTransmission_Click);
            // 
            // toolsToolStripMenuItem
            // 
            this.toolsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.viewFileToolStripMenuItem});
            this.toolsToolStripMenuItem.Name = "toolsToolStripMenuItem";
            this.toolsToolStripMenuItem.Size = new System.Drawing.Size(44, 20);
            this.toolsToolStripMenuItem.Text = "Tools";
            // 
            // viewFileToolStripMenuItem
            // 
            this.viewFileToolStripMenuItem.Name = "viewFileToolStripMenuItem";
            this.viewFileToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.viewFileToolStripMenuItem.Text = "View File";
            this.viewFileToolStripMenuItem.Click += new System.EventHandler(this.viewFileToolStripMenuItem_Click);
            // 
            // helpToolStripMenuItem
            // 
            this.helpToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.aboutToolStripMenuItem});
            this.helpToolStripMenuItem.Name = "helpToolStripMenuItem";
            this.helpToolStripMenuItem.Size = new System.Drawing.Size(40, 20);
            this.helpToolStripMenuItem.Text = "Help";
            // 
            // aboutToolStripMenuItem
            // 
            this.aboutToolStripMenuItem.Name = "aboutToolStripMenuItem";
            this.aboutToolStripMenuItem.Size = new System.Drawing.Size(114, 22);
            this.aboutToolStripMenuItem.Text = "About";
            this.aboutToolStripMenuItem.Click += new System.EventHandler(this.aboutToolStripMenuItem_Click);
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 41.42857F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 58.57143F));
            this.tableLayoutPanel1.Controls.Add(this.labelDevice, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.HdhrDevice, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.labelChannel, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.Channel, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.labelPort, 0, 4);
            this.tableLayoutPanel1.Controls.Add(this.ShowPort, 1, 4);
            this.tableLayoutPanel1.Controls.Add(this.Start, 0, 3);
            this.tableLayoutPanel1.Controls.Add(this.Stop, 1, 3);
            this.tableLayoutPanel1.Controls.Add(this.CableStation, 1, 2);
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 27);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 5;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 46.66667F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 53.33333F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 15F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 17F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 13F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(312, 80);
            this.tableLayoutPanel1.TabIndex = 2;
            // 
            // labelDevice
            // 
            this.labelDevice.AutoSize = true;
            this.labelDevice.Location = new System.Drawing.Point(3, 0);
            this.labelDevice.Name = "labelDevice";
            this.labelDevice.Size = new System.Drawing.Size(76, 13);
            this.labelDevice.TabIndex = 0;
            this.labelDevice.Text = "HDHR Device";
            this.labelDevice.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // HdhrDevice
            // 
            this.HdhrDevice.AutoSize = true;
            this.HdhrDevice.Location = new System.Drawing.Point(132, 0);
            this.HdhrDevice.Name = "HdhrDevice";
            this.HdhrDevice.Size = new System.Drawing.Size(92, 13);
            this.HdhrDevice.TabIndex = 1;
            this.HdhrDevice.Text = "FFFFFFFF Tuner0";
            // 
            // labelChannel
            // 
            this.labelChannel.AutoSize = true;
            this.labelChannel.Location = new System.Drawing.Point(3, 16);
            this.labelChannel.Name = "labelChannel";
            this.labelChannel.Size = new System.Drawing.Size(88, 13);
            this.labelChannel.TabIndex = 2;
            this.labelChannel.Text = "Channel Program";
            // 
            // Channel
            // 
            this.Channel.AutoSize = true;
            this.Channel.Location = new System.Drawing.Point(132, 16);
            this.Channel.Name = "Channel";
            this.Channel.Size = new System.Drawing.Size(64, 13);
            this.Channel.TabIndex = 3;
            this.Channel.Text = "QAM256:94";
            // 
            // labelPort
            // 
            this.labelPort.AutoSize = true;
            this.labelPort.Location = new System.Drawing.Point(3, 66);
            this.labelPort.Name = "labelPort";
            this.labelPort.Size = new System.Drawing.Size(26, 13);
            this.labelPort.TabIndex = 8;
            this.labelPort.Text = "Port";
            // 
            // ShowPort
            // 
            this.ShowPort.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ShowPort.AutoSize = true;
            this.ShowPort.Location = new System.Drawing.Point(132, 66);
            this.ShowPort.Name = "ShowPort";
            this.ShowPort.Size = new System.Drawing.Size(177, 13);
            this.ShowPort.TabIndex = 9;
            this.ShowPort.Text = "5002";
            // 
            // Start
            // 
            this.Start.AutoSize = true;
            this.Start.Location = new System.Drawing.Point(3, 49);
            this.Start.Name = "Start";
            this.Start.Size = new System.Drawing.Size(68, 13);
            this.Start.TabIndex = 6;
            this.Start.Text = "08:00:00 PM";
            // 
            // Stop
            // 
            this.Stop.AutoSize = true;
            this.Stop.Location = new System.Drawing.Point(132, 49);
            this.Stop.Name = "Stop";
            this.Stop.Size = new System.Drawing.Size(68, 13);
            this.Stop.TabIndex = 7;
            this.Stop.Text = "08:59:59 PM";
            // 
            // CableStation
            // 
            this.CableStation.AutoSize = true;
            this.CableStation.Location = new System.Drawing.Point(132, 34);
            this.CableStation.Name = "CableStation";
            this.CableStation.Size = new System.Drawing.Size(16, 13);
            this.CableStation.TabIndex = 10;
            this.CableStation.Text = "---";
            // 
            // OutputFile
            // 
            this.OutputFile.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.OutputFile.AutoSize = true;
            this.OutputFile.Location = new System.Drawing.Point(3, 213);
            this.OutputFile.Name = "OutputFile";
            this.OutputFile.Size = new System.Drawing.Size(410, 13);
            this.OutputFile.TabIndex = 3;
            this.OutputFile.Text = "D:\\video\\Battlestar Galactica-(Taking a Break From All Your Worries)-2007-01-28-0." +
                "tp";
            // 
            // FileSize
            // 
            this.FileSize.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.FileSize.AutoSize = true;
            this.FileSize.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FileSize.Location = new System.Drawing.Point(3, 226);
            this.FileSize.Name = "FileSize";
            this.FileSize.Size = new System.Drawing.Size(62, 25);
            this.FileSize.TabIndex = 4;
            this.FileSize.Text = "0 MB";
            // 
            // timer1
            // 
            this.timer1.Interval = 2000;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick_1);
            // 
            // networkReadThread
            // 
            this.networkReadThread.DoWork += new System.ComponentModel.DoWorkEventHandler(this.networkReadThread_DoWork);
            // 
            // Title
            // 
            this.Title.AutoSize = true;
            this.Title.Location = new System.Drawing.Point(6, 110);
            this.Title.Name = "Title";
            this.Title.Size = new System.Drawing.Size(59, 13);
            this.Title.TabIndex = 5;
            this.Title.Text = "Series Title";
            // 
            // Episode
            // 
            this.Episode.AutoSize = true;
            this.Episode.Location = new System.Drawing.Point(6, 126);
            this.Episode.Name = "Episode";
            this.Episode.Size = new System.Drawing.Size(68, 13);
            this.Episode.TabIndex = 6;
            this.Episode.Text = "Episode Title";
            // 
            // Description
            // 
            this.Description.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.Description.BackColor = System.Drawing.SystemColors.Info;
            this.Description.Location = new System.Drawing.Point(6, 142);
            this.Description.Name = "Description";
            this.Description.ReadOnly = true;
            this.Description.Size = new System.Drawing.Size(306, 65);
            this.Description.TabIndex = 7;
            this.Description.Text = "Episode description";
            // 
            // SilicondustWorker
            // 
            this.SilicondustWorker.DoWork += new System.ComponentModel.DoWorkEventHandler(this.SilicondustWorker_DoWork);
            // 
            // Rcorder
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(324, 261);
            this.Controls.Add(this.Description);
            this.Controls.Add(this.Episode);
            this.Controls.Add(this.Title);
            this.Controls.Add(this.FileSize);
            this.Controls.Add(this.OutputFile);
            this.Controls.Add(this.tableLayoutPanel1);
            this.Controls.Add(this.menuStrip1);
            this.MainMenuStrip = this.menuStrip1;
            this.Name = "Rcorder";
            this.Text = "HDHRcorder";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Rcorder_FormClosing);
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem fileToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem helpToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem aboutToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem exitToolStripMenuItem;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Label labelDevice;
        private System.Windows.Forms.Label HdhrDevice;
        private System.Windows.Forms.Label labelChannel;
        private System.Windows.Forms.Label Channel;
        private System.Windows.Forms.Label Start;
        private System.Windows.Forms.Label Stop;
        private System.Windows.Forms.Label OutputFile;
        private System.Windows.Forms.Label FileSize;
        private System.Windows.Forms.Timer timer1;
        private System.ComponentModel.BackgroundWorker networkReadThread;
        private System.Windows.Forms.Label labelPort;
        private System.Windows.Forms.Label ShowPort;
        private System.Windows.Forms.Label Title;
        private System.Windows.Forms.Label Episode;
        private System.Windows.Forms.RichTextBox Description;
        private System.Windows.Forms.Label CableStation;
        private System.Windows.Forms.ToolStripMenuItem optionsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem runToStopTime;
        private System.Windows.Forms.ToolStripMenuItem changeStopTimeToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem multichannel;
        private System.Windows.Forms.ToolStripMenuItem stopTransmission;
        private System.Windows.Forms.ToolStripMenuItem toolsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem viewFileToolStripMenuItem;
        private System.ComponentModel.BackgroundWorker SilicondustWorker;
    }
}
