/*
 * Lays out the HDHomeRun and DVB pages and the server pages (general, tuner and signal), and
 * wires their controls.
 */
using System.Windows.Forms;

namespace BTV_Externinator
{
	public partial class Externinator : System.Windows.Forms.Form
	{
		/// <summary>
		/// Labels bound to lblFontColors copy its font and colour, and tab pages bound to
		/// tabConfiguration copy its colours and font, so restyling one restyles them all.
		/// </summary>
		private void InitializeComponentPart3()
		{
			this.cbTunerRea.Location = new System.Drawing.Point(432, 200);
			this.cbTunerRea.Name = "cbTunerRea";
			this.cbTunerRea.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.cbTunerRea.Size = new System.Drawing.Size(152, 24);
			this.cbTunerRea.TabIndex = 186;
			this.cbTunerRea.Text = "Tuner reassignment";
			this.cbTunerRea.CheckedChanged += new System.EventHandler(this.cbHDHR_CheckedChanged);
			// 
			// cbHDHRHrc
			// 
			this.cbHDHRHrc.Location = new System.Drawing.Point(344, 72);
			this.cbHDHRHrc.Name = "cbHDHRHrc";
			this.cbHDHRHrc.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.cbHDHRHrc.Size = new System.Drawing.Size(120, 24);
			this.cbHDHRHrc.TabIndex = 185;
			this.cbHDHRHrc.Text = "HRC";
			this.cbHDHRHrc.CheckedChanged += new System.EventHandler(this.cbHDHR_CheckedChanged);
			// 
			// lblHDHRDeviceID
			// 
			this.lblHDHRDeviceID.Location = new System.Drawing.Point(8, 72);
			this.lblHDHRDeviceID.Name = "lblHDHRDeviceID";
			this.lblHDHRDeviceID.Size = new System.Drawing.Size(232, 24);
			this.lblHDHRDeviceID.TabIndex = 184;
			this.lblHDHRDeviceID.Text = "Device ID:";
			this.lblHDHRDeviceID.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// gbHDHRPort
			// 
			this.gbHDHRPort.Controls.Add(this.rbHDHRTuner1);
			this.gbHDHRPort.Controls.Add(this.rbHDHRTuner0);
			this.gbHDHRPort.Location = new System.Drawing.Point(8, 104);
			this.gbHDHRPort.Name = "gbHDHRPort";
			this.gbHDHRPort.Size = new System.Drawing.Size(200, 56);
			this.gbHDHRPort.TabIndex = 183;
			this.gbHDHRPort.TabStop = false;
			this.gbHDHRPort.Text = "Tuner";
			// 
			// rbHDHRTuner1
			// 
			this.rbHDHRTuner1.Location = new System.Drawing.Point(104, 24);
			this.rbHDHRTuner1.Name = "rbHDHRTuner1";
			this.rbHDHRTuner1.Size = new System.Drawing.Size(80, 24);
			this.rbHDHRTuner1.TabIndex = 1;
			this.rbHDHRTuner1.Text = "1";
			// 
			// rbHDHRTuner0
			// 
			this.rbHDHRTuner0.Checked = true;
			this.rbHDHRTuner0.Location = new System.Drawing.Point(16, 24);
			this.rbHDHRTuner0.Name = "rbHDHRTuner0";
			this.rbHDHRTuner0.Size = new System.Drawing.Size(80, 24);
			this.rbHDHRTuner0.TabIndex = 0;
			this.rbHDHRTuner0.TabStop = true;
			this.rbHDHRTuner0.Text = "0";
			// 
			// tbExecHDHR1
			// 
			this.tbExecHDHR1.Location = new System.Drawing.Point(248, 40);
			this.tbExecHDHR1.Name = "tbExecHDHR1";
			this.tbExecHDHR1.Size = new System.Drawing.Size(376, 20);
			this.tbExecHDHR1.TabIndex = 182;
			this.tbExecHDHR1.Text = "C:\\Program Files\\Silicondust\\HDHomeRun\\hdhr1.exe";
			// 
			// lblExecHDHR1
			// 
			this.lblExecHDHR1.Location = new System.Drawing.Point(8, 40);
			this.lblExecHDHR1.Name = "lblExecHDHR1";
			this.lblExecHDHR1.Size = new System.Drawing.Size(232, 24);
			this.lblExecHDHR1.TabIndex = 181;
			this.lblExecHDHR1.Text = "Executable 2 (full path):";
			this.lblExecHDHR1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// tbExecHDHR
			// 
			this.tbExecHDHR.Location = new System.Drawing.Point(248, 8);
			this.tbExecHDHR.Name = "tbExecHDHR";
			this.tbExecHDHR.Size = new System.Drawing.Size(376, 20);
			this.tbExecHDHR.TabIndex = 180;
			this.tbExecHDHR.Text = "C:\\Program Files\\Silicondust\\HDHomeRun\\hdhomerun_config.exe";
			// 
			// lblExecHDHR
			// 
			this.lblExecHDHR.Location = new System.Drawing.Point(8, 8);
			this.lblExecHDHR.Name = "lblExecHDHR";
			this.lblExecHDHR.Size = new System.Drawing.Size(232, 24);
			this.lblExecHDHR.TabIndex = 179;
			this.lblExecHDHR.Text = "Executable (full path):";
			this.lblExecHDHR.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// btnAddHDHR
			// 
			this.btnAddHDHR.Location = new System.Drawing.Point(280, 200);
			this.btnAddHDHR.Name = "btnAddHDHR";
			this.btnAddHDHR.Size = new System.Drawing.Size(136, 24);
			this.btnAddHDHR.TabIndex = 178;
			this.btnAddHDHR.Text = "Associate";
			this.btnAddHDHR.Click += new System.EventHandler(this.btnAddATuner_Click);
			// 
			// lblHDHR
			// 
			this.lblHDHR.DataBindings.Add (new System.Windows.Forms.Binding("ForeColor", this.lblFontColors, "ForeColor"));
			this.lblHDHR.DataBindings.Add (new System.Windows.Forms.Binding("Font", this.lblFontColors, "Font"));
			this.lblHDHR.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblHDHR.Location = new System.Drawing.Point(8, 168);
			this.lblHDHR.Name = "lblHDHR";
			this.lblHDHR.Size = new System.Drawing.Size(256, 32);
			this.lblHDHR.TabIndex = 177;
			this.lblHDHR.Text = "HDHomeRun Tuner";
			this.lblHDHR.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// cbHDHRTuner
			// 
			this.cbHDHRTuner.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbHDHRTuner.ItemHeight = 13;
			this.cbHDHRTuner.Location = new System.Drawing.Point(8, 200);
			this.cbHDHRTuner.Name = "cbHDHRTuner";
			this.cbHDHRTuner.Size = new System.Drawing.Size(256, 21);
			this.cbHDHRTuner.TabIndex = 176;
			// 
			// HDHRListView
			// 
			this.HDHRListView.AllowColumnReorder = true;
			this.HDHRListView.BackColor = System.Drawing.SystemColors.Window;
			this.HDHRListView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
																		 this.colHDHRNumber,
																		 this.colHDHRFriendly,
																		 this.colHDHRName,
																		 this.colHDHRSource,
																		 this.colHDHRType,
																		 this.colHDHRDeviceID});
			this.HDHRListView.DataBindings.Add (new System.Windows.Forms.Binding("Size", this.TunerListView, "Size"));
			this.HDHRListView.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.HDHRListView.FullRowSelect = true;
			this.HDHRListView.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
			this.HDHRListView.Location = new System.Drawing.Point(0, 227);
			this.HDHRListView.MultiSelect = false;
			this.HDHRListView.Name = "HDHRListView";
			this.HDHRListView.Size = new System.Drawing.Size(629, 80);
			this.HDHRListView.TabIndex = 175;
			this.HDHRListView.View = System.Windows.Forms.View.Details;
			this.HDHRListView.MouseUp += new System.Windows.Forms.MouseEventHandler(this.cmTuner_MouseUp);
			// 
			// colHDHRNumber
			// 
			this.colHDHRNumber.Text = "#";
			// 
			// colHDHRFriendly
			// 
			this.colHDHRFriendly.Text = "Friendly name";
			this.colHDHRFriendly.Width = 160;
			// 
			// colHDHRName
			// 
			this.colHDHRName.Text = "Tuner name";
			this.colHDHRName.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.colHDHRName.Width = 200;
			// 
			// colHDHRSource
			// 
			this.colHDHRSource.Text = "Source";
			this.colHDHRSource.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// colHDHRType
			// 
			this.colHDHRType.Text = "Type";
			this.colHDHRType.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// colHDHRDeviceID
			// 
			this.colHDHRDeviceID.Text = "Device ID";
			this.colHDHRDeviceID.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.colHDHRDeviceID.Width = 80;
			// 
			// tbHDHRDevice
			// 
			this.tbHDHRDevice.Location = new System.Drawing.Point(248, 72);
			this.tbHDHRDevice.MaxLength = 8;
			this.tbHDHRDevice.Name = "tbHDHRDevice";
			this.tbHDHRDevice.Size = new System.Drawing.Size(72, 20);
			this.tbHDHRDevice.TabIndex = 174;
			this.tbHDHRDevice.Text = "FFFFFFFF";
			this.tbHDHRDevice.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// gbHDHRType
			// 
			this.gbHDHRType.Controls.Add(this.rbHDHRQ64);
			this.gbHDHRType.Controls.Add(this.rbHDHRQAM);
			this.gbHDHRType.Controls.Add(this.rbHDHROTA);
			this.gbHDHRType.Location = new System.Drawing.Point(216, 104);
			this.gbHDHRType.Name = "gbHDHRType";
			this.gbHDHRType.Size = new System.Drawing.Size(272, 56);
			this.gbHDHRType.TabIndex = 173;
			this.gbHDHRType.TabStop = false;
			this.gbHDHRType.Text = "Type";
			// 
			// rbHDHRQ64
			// 
			this.rbHDHRQ64.Location = new System.Drawing.Point(176, 24);
			this.rbHDHRQ64.Name = "rbHDHRQ64";
			this.rbHDHRQ64.Size = new System.Drawing.Size(80, 24);
			this.rbHDHRQ64.TabIndex = 2;
			this.rbHDHRQ64.Text = "Q64";
			// 
			// rbHDHRQAM
			// 
			this.rbHDHRQAM.Checked = true;
			this.rbHDHRQAM.Location = new System.Drawing.Point(16, 24);
			this.rbHDHRQAM.Name = "rbHDHRQAM";
			this.rbHDHRQAM.Size = new System.Drawing.Size(80, 24);
			this.rbHDHRQAM.TabIndex = 0;
			this.rbHDHRQAM.TabStop = true;
			this.rbHDHRQAM.Text = "QAM";
			// 
			// rbHDHROTA
			// 
			this.rbHDHROTA.Location = new System.Drawing.Point(96, 24);
			this.rbHDHROTA.Name = "rbHDHROTA";
			this.rbHDHROTA.Size = new System.Drawing.Size(80, 24);
			this.rbHDHROTA.TabIndex = 1;
			this.rbHDHROTA.Text = "OTA";
			// 
			// tabAutoDVB
			// 
			this.tabAutoDVB.BackColor = System.Drawing.Color.SkyBlue;
			this.tabAutoDVB.Controls.Add(this.btnAddDVB);
			this.tabAutoDVB.Controls.Add(this.lblDVBTuner);
			this.tabAutoDVB.Controls.Add(this.cbDVBTuner);
			this.tabAutoDVB.Controls.Add(this.DVBListView);
			this.tabAutoDVB.Controls.Add(this.tbDVBScript);
			this.tabAutoDVB.Controls.Add(this.lblDVBScript);
			this.tabAutoDVB.DataBindings.Add (new System.Windows.Forms.Binding("ForeColor", this.tabConfiguration, "ForeColor"));
			this.tabAutoDVB.DataBindings.Add (new System.Windows.Forms.Binding("BackColor", this.tabConfiguration, "BackColor"));
			this.tabAutoDVB.DataBindings.Add (new System.Windows.Forms.Binding("Font", this.tabConfiguration, "Font"));
			this.tabAutoDVB.Location = new System.Drawing.Point(23, 4);
			this.tabAutoDVB.Name = "tabAutoDVB";
			this.tabAutoDVB.Size = new System.Drawing.Size(629, 307);
			this.tabAutoDVB.TabIndex = 7;
			this.tabAutoDVB.Text = "DVB";
			// 
			// btnAddDVB
			// 
			this.btnAddDVB.Location = new System.Drawing.Point(280, 200);
			this.btnAddDVB.Name = "btnAddDVB";
			this.btnAddDVB.Size = new System.Drawing.Size(136, 24);
			this.btnAddDVB.TabIndex = 143;
			this.btnAddDVB.Text = "Associate";
			this.btnAddDVB.Click += new System.EventHandler(this.btnAddATuner_Click);
			// 
			// lblDVBTuner
			// 
			this.lblDVBTuner.DataBindings.Add (new System.Windows.Forms.Binding("ForeColor", this.lblFontColors, "ForeColor"));
			this.lblDVBTuner.DataBindings.Add (new System.Windows.Forms.Binding("Font", this.lblFontColors, "Font"));
			this.lblDVBTuner.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblDVBTuner.Location = new System.Drawing.Point(8, 168);
			this.lblDVBTuner.Name = "lblDVBTuner";
			this.lblDVBTuner.Size = new System.Drawing.Size(256, 32);
			this.lblDVBTuner.TabIndex = 141;
			this.lblDVBTuner.Text = "DVB Tuner";
			this.lblDVBTuner.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// cbDVBTuner
			// 
			this.cbDVBTuner.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbDVBTuner.ItemHeight = 13;
			this.cbDVBTuner.Location = new System.Drawing.Point(8, 200);
			this.cbDVBTuner.Name = "cbDVBTuner";
			this.cbDVBTuner.Size = new System.Drawing.Size(256, 21);
			this.cbDVBTuner.TabIndex = 140;
			// 
			// DVBListView
			// 
			this.DVBListView.AllowColumnReorder = true;
			this.DVBListView.BackColor = System.Drawing.SystemColors.Window;
			this.DVBListView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
																		 this.colDVBNumber,
																		 this.colDVBFriendly,
																		 this.colDVBName});
			this.DVBListView.DataBindings.Add (new System.Windows.Forms.Binding("Size", this.TunerListView, "Size"));
			this.DVBListView.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.DVBListView.FullRowSelect = true;
			this.DVBListView.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
			this.DVBListView.Location = new System.Drawing.Point(0, 227);
			this.DVBListView.MultiSelect = false;
			this.DVBListView.Name = "DVBListView";
			this.DVBListView.Size = new System.Drawing.Size(629, 80);
			this.DVBListView.TabIndex = 139;
			this.DVBListView.View = System.Windows.Forms.View.Details;
			this.DVBListView.MouseUp += new System.Windows.Forms.MouseEventHandler(this.cmTuner_MouseUp);
			// 
			// colDVBNumber
			// 
			this.colDVBNumber.Text = "#";
			// 
			// colDVBFriendly
			// 
			this.colDVBFriendly.Text = "Friendly name";
			this.colDVBFriendly.Width = 160;
			// 
			// colDVBName
			// 
			this.colDVBName.Text = "Tuner name";
			this.colDVBName.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.colDVBName.Width = 200;
			// 
			// tbDVBScript
			// 
			this.tbDVBScript.Location = new System.Drawing.Point(248, 8);
			this.tbDVBScript.Name = "tbDVBScript";
			this.tbDVBScript.Size = new System.Drawing.Size(376, 20);
			this.tbDVBScript.TabIndex = 138;
			this.tbDVBScript.Text = "C:\\Program files\\DVBViewer\\dabdig.vbe";
			// 
			// lblDVBScript
			// 
			this.lblDVBScript.Location = new System.Drawing.Point(8, 8);
			this.lblDVBScript.Name = "lblDVBScript";
			this.lblDVBScript.Size = new System.Drawing.Size(232, 24);
			this.lblDVBScript.TabIndex = 137;
			this.lblDVBScript.Text = "DVB script (full path):";
			this.lblDVBScript.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// tabServer
			// 
			this.tabServer.BackColor = System.Drawing.Color.SkyBlue;
			this.tabServer.Controls.Add(this.tabControlExpert);
			this.tabServer.Location = new System.Drawing.Point(4, 22);
			this.tabServer.Name = "tabServer";
			this.tabServer.Size = new System.Drawing.Size(656, 315);
			this.tabServer.TabIndex = 14;
			this.tabServer.Text = "Server";
			// 
			// tabControlExpert
			// 
			this.tabControlExpert.Alignment = System.Windows.Forms.TabAlignment.Left;
			this.tabControlExpert.Controls.Add(this.tabGeneral);
			this.tabControlExpert.Controls.Add(this.tabTunner);
			this.tabControlExpert.Controls.Add(this.tabSignal);
			this.tabControlExpert.Controls.Add(this.tabAutoGuide);
			this.tabControlExpert.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tabControlExpert.Location = new System.Drawing.Point(0, 0);
			this.tabControlExpert.Multiline = true;
			this.tabControlExpert.Name = "tabControlExpert";
			this.tabControlExpert.SelectedIndex = 0;
			this.tabControlExpert.Size = new System.Drawing.Size(656, 315);
			this.tabControlExpert.TabIndex = 0;
			// 
			// tabGeneral
			// 
			this.tabGeneral.BackColor = System.Drawing.Color.SkyBlue;
			this.tabGeneral.Controls.Add(this.cbAutoHD);
			this.tabGeneral.Controls.Add(this.cbShowSqueeze);
			this.tabGeneral.Controls.Add(this.cbOffPeak);
			this.tabGeneral.Controls.Add(this.cbSmartSkip);
			this.tabGeneral.Controls.Add(this.cboxWebAdmin);
			this.tabGeneral.Controls.Add(this.lblWebAdmin);
			this.tabGeneral.Controls.Add(this.btnSaveProp);
			this.tabGeneral.Controls.Add(this.cbEditProp);
			this.tabGeneral.Controls.Add(this.tbPadding);
			this.tabGeneral.Controls.Add(this.lblPadding);
			this.tabGeneral.Controls.Add(this.tbWebTimeout);
			this.tabGeneral.Controls.Add(this.lblWebTimeout);
			this.tabGeneral.Controls.Add(this.tbRecentRec);
			this.tabGeneral.Controls.Add(this.lblRecentRec);
			this.tabGeneral.Controls.Add(this.lblBTVVersion);
			this.tabGeneral.Controls.Add(this.lblServerVer);
			this.tabGeneral.DataBindings.Add (new System.Windows.Forms.Binding("ForeColor", this.tabConfiguration, "ForeColor"));
			this.tabGeneral.DataBindings.Add (new System.Windows.Forms.Binding("BackColor", this.tabConfiguration, "BackColor"));
			this.tabGeneral.DataBindings.Add (new System.Windows.Forms.Binding("Font", this.tabConfiguration, "Font"));
			this.tabGeneral.Location = new System.Drawing.Point(23, 4);
			this.tabGeneral.Name = "tabGeneral";
			this.tabGeneral.Size = new System.Drawing.Size(621, 307);
			this.tabGeneral.TabIndex = 0;
			this.tabGeneral.Text = "General";
			// 
			// cbAutoHD
			// 
			this.cbAutoHD.Enabled = false;
			this.cbAutoHD.Location = new System.Drawing.Point(400, 160);
			this.cbAutoHD.Name = "cbAutoHD";
			this.cbAutoHD.Size = new System.Drawing.Size(208, 24);
			this.cbAutoHD.TabIndex = 16;
			this.cbAutoHD.Text = "Auto transcode HD";
			this.cbAutoHD.Visible = false;
			// 
			// cbShowSqueeze
			// 
			this.cbShowSqueeze.Enabled = false;
			this.cbShowSqueeze.Location = new System.Drawing.Point(376, 136);
			this.cbShowSqueeze.Name = "cbShowSqueeze";
			this.cbShowSqueeze.Size = new System.Drawing.Size(232, 24);
			this.cbShowSqueeze.TabIndex = 15;
			this.cbShowSqueeze.Text = "Enable ShowSqueeze";
			this.cbShowSqueeze.CheckedChanged += new System.EventHandler(this.cbShowSqueeze_CheckedChanged);
			// 
			// cbOffPeak
			// 
			this.cbOffPeak.Enabled = false;
			this.cbOffPeak.Location = new System.Drawing.Point(400, 96);
			this.cbOffPeak.Name = "cbOffPeak";
			this.cbOffPeak.Size = new System.Drawing.Size(208, 24);
			this.cbOffPeak.TabIndex = 14;
			this.cbOffPeak.Text = "SmartSkip at off-peak hours";
			this.cbOffPeak.Visible = false;
			// 
			// cbSmartSkip
			// 
			this.cbSmartSkip.Enabled = false;
			this.cbSmartSkip.Location = new System.Drawing.Point(376, 72);
			this.cbSmartSkip.Name = "cbSmartSkip";
			this.cbSmartSkip.Size = new System.Drawing.Size(232, 24);
			this.cbSmartSkip.TabIndex = 13;
			this.cbSmartSkip.Text = "Enable SmartSkip";
			this.cbSmartSkip.CheckedChanged += new System.EventHandler(this.cbSmartSkip_CheckedChanged);
			// 
			// cboxWebAdmin
			// 
			this.cboxWebAdmin.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboxWebAdmin.Enabled = false;
			this.cboxWebAdmin.ItemHeight = 13;
			this.cboxWebAdmin.Location = new System.Drawing.Point(216, 168);
			this.cboxWebAdmin.Name = "cboxWebAdmin";
			this.cboxWebAdmin.Size = new System.Drawing.Size(80, 21);
			this.cboxWebAdmin.TabIndex = 12;
			// 
			// lblWebAdmin
			// 
			this.lblWebAdmin.DataBindings.Add (new System.Windows.Forms.Binding("ForeColor", this.lblFontColors, "ForeColor"));
			this.lblWebAdmin.DataBindings.Add (new System.Windows.Forms.Binding("Font", this.lblFontColors, "Font"));
			this.lblWebAdmin.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblWebAdmin.Location = new System.Drawing.Point(0, 168);
			this.lblWebAdmin.Name = "lblWebAdmin";
			this.lblWebAdmin.Size = new System.Drawing.Size(208, 24);
			this.lblWebAdmin.TabIndex = 11;
			this.lblWebAdmin.Text = "Web admin:";
			this.lblWebAdmin.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// btnSaveProp
			// 
			this.btnSaveProp.Location = new System.Drawing.Point(248, 248);
			this.btnSaveProp.Name = "btnSaveProp";
			this.btnSaveProp.Size = new System.Drawing.Size(136, 24);
			this.btnSaveProp.TabIndex = 10;
			this.btnSaveProp.Text = "Save";
			this.btnSaveProp.Visible = false;
			this.btnSaveProp.Click += new System.EventHandler(this.btnSaveProp_Click);
			// 
			// cbEditProp
			// 
			this.cbEditProp.Location = new System.Drawing.Point(40, 248);
			this.cbEditProp.Name = "cbEditProp";
			this.cbEditProp.Size = new System.Drawing.Size(200, 24);
			this.cbEditProp.TabIndex = 9;
			this.cbEditProp.Text = "Edit properties";
			this.cbEditProp.CheckedChanged += new System.EventHandler(this.cbEditProp_CheckedChanged);
			// 
			// tbPadding
			// 
			this.tbPadding.Enabled = false;
			this.tbPadding.Location = new System.Drawing.Point(216, 72);
			this.tbPadding.Name = "tbPadding";
			this.tbPadding.Size = new System.Drawing.Size(80, 20);
			this.tbPadding.TabIndex = 8;
			this.tbPadding.Text = "";
			this.tbPadding.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// lblPadding
			// 
			this.lblPadding.DataBindings.Add (new System.Windows.Forms.Binding("ForeColor", this.lblFontColors, "ForeColor"));
			this.lblPadding.DataBindings.Add (new System.Windows.Forms.Binding("Font", this.lblFontColors, "Font"));
			this.lblPadding.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblPadding.Location = new System.Drawing.Point(0, 72);
			this.lblPadding.Name = "lblPadding";
			this.lblPadding.Size = new System.Drawing.Size(208, 24);
			this.lblPadding.TabIndex = 7;
			this.lblPadding.Text = "Global padding (min):";
			this.lblPadding.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// tbWebTimeout
			// 
			this.tbWebTimeout.Enabled = false;
			this.tbWebTimeout.Location = new System.Drawing.Point(216, 136);
			this.tbWebTimeout.Name = "tbWebTimeout";
			this.tbWebTimeout.Size = new System.Drawing.Size(80, 20);
			this.tbWebTimeout.TabIndex = 6;
			this.tbWebTimeout.Text = "";
			this.tbWebTimeout.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// lblWebTimeout
			// 
			this.lblWebTimeout.DataBindings.Add (new System.Windows.Forms.Binding("ForeColor", this.lblFontColors, "ForeColor"));
			this.lblWebTimeout.DataBindings.Add (new System.Windows.Forms.Binding("Font", this.lblFontColors, "Font"));
			this.lblWebTimeout.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblWebTimeout.Location = new System.Drawing.Point(0, 136);
			this.lblWebTimeout.Name = "lblWebTimeout";
			this.lblWebTimeout.Size = new System.Drawing.Size(208, 24);
			this.lblWebTimeout.TabIndex = 5;
			this.lblWebTimeout.Text = "Web service timeout:";
			this.lblWebTimeout.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// tbRecentRec
			// 
			this.tbRecentRec.Enabled = false;
			this.tbRecentRec.Location = new System.Drawing.Point(216, 104);
			this.tbRecentRec.Name = "tbRecentRec";
			this.tbRecentRec.Size = new System.Drawing.Size(80, 20);
			this.tbRecentRec.TabIndex = 4;
			this.tbRecentRec.Text = "";
			this.tbRecentRec.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// lblRecentRec
			// 
			this.lblRecentRec.DataBindings.Add (new System.Windows.Forms.Binding("ForeColor", this.lblFontColors, "ForeColor"));
			this.lblRecentRec.DataBindings.Add (new System.Windows.Forms.Binding("Font", this.lblFontColors, "Font"));
			this.lblRecentRec.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblRecentRec.Location = new System.Drawing.Point(0, 104);
			this.lblRecentRec.Name = "lblRecentRec";
			this.lblRecentRec.Size = new System.Drawing.Size(208, 24);
			this.lblRecentRec.TabIndex = 3;
			this.lblRecentRec.Text = "Recent recordings (days):";
			this.lblRecentRec.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// lblBTVVersion
			// 
			this.lblBTVVersion.BackColor = System.Drawing.Color.Snow;
			this.lblBTVVersion.Location = new System.Drawing.Point(216, 16);
			this.lblBTVVersion.Name = "lblBTVVersion";
			this.lblBTVVersion.Size = new System.Drawing.Size(200, 24);
			this.lblBTVVersion.TabIndex = 2;
			this.lblBTVVersion.Text = "";
			this.lblBTVVersion.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// lblServerVer
			// 
			this.lblServerVer.DataBindings.Add (new System.Windows.Forms.Binding("ForeColor", this.lblFontColors, "ForeColor"));
			this.lblServerVer.DataBindings.Add (new System.Windows.Forms.Binding("Font", this.lblFontColors, "Font"));
			this.lblServerVer.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblServerVer.Location = new System.Drawing.Point(0, 16);
			this.lblServerVer.Name = "lblServerVer";
			this.lblServerVer.Size = new System.Drawing.Size(208, 24);
			this.lblServerVer.TabIndex = 1;
			this.lblServerVer.Text = "BTV Server: ";
			this.lblServerVer.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// tabTunner
			// 
			this.tabTunner.BackColor = System.Drawing.Color.SkyBlue;
			this.tabTunner.Controls.Add(this.cboxChannelLineup);
			this.tabTunner.Controls.Add(this.btnTunerClone);
			this.tabTunner.Controls.Add(this.btnSaveAsNew);
			this.tabTunner.Controls.Add(this.btnSaveTuner);
			this.tabTunner.Controls.Add(this.cbEditTuner);
			this.tabTunner.Controls.Add(this.lblRate);
			this.tabTunner.Controls.Add(this.cboxRepRate);
			this.tabTunner.Controls.Add(this.cbUseEnter);
			this.tabTunner.Controls.Add(this.cbUSB);
			this.tabTunner.Controls.Add(this.cbWMV);
			this.tabTunner.Controls.Add(this.cbTS);
			this.tabTunner.Controls.Add(this.cbMPEG2);
			this.tabTunner.Controls.Add(this.cbDivX);
			this.tabTunner.Controls.Add(this.tbWait);
			this.tabTunner.Controls.Add(this.lblWait);
			this.tabTunner.Controls.Add(this.tbRemote);
			this.tabTunner.Controls.Add(this.lblRemote);
			this.tabTunner.Controls.Add(this.tbTuningFile);
			this.tabTunner.Controls.Add(this.lblTuningFile);
			this.tabTunner.Controls.Add(this.tbAudio);
			this.tabTunner.Controls.Add(this.tbTunerFriendly);
			this.tabTunner.Controls.Add(this.tbTunerName);
			this.tabTunner.Controls.Add(this.lblChannelLineup);
			this.tabTunner.Controls.Add(this.lblAudio);
			this.tabTunner.Controls.Add(this.lblTunerFriendly);
			this.tabTunner.Controls.Add(this.lblTunerName);
			this.tabTunner.Controls.Add(this.cbTunerList);
			this.tabTunner.DataBindings.Add (new System.Windows.Forms.Binding("ForeColor", this.tabConfiguration, "ForeColor"));
			this.tabTunner.DataBindings.Add (new System.Windows.Forms.Binding("BackColor", this.tabConfiguration, "BackColor"));
			this.tabTunner.DataBindings.Add (new System.Windows.Forms.Binding("Font", this.tabConfiguration, "Font"));
			this.tabTunner.Location = new System.Drawing.Point(23, 4);
			this.tabTunner.Name = "tabTunner";
			this.tabTunner.Size = new System.Drawing.Size(621, 307);
			this.tabTunner.TabIndex = 1;
			this.tabTunner.Text = "Tuner";
			// 
			// cboxChannelLineup
			// 
			this.cboxChannelLineup.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboxChannelLineup.Enabled = false;
			this.cboxChannelLineup.ItemHeight = 13;
			this.cboxChannelLineup.Location = new System.Drawing.Point(168, 200);
			this.cboxChannelLineup.Name = "cboxChannelLineup";
			this.cboxChannelLineup.Size = new System.Drawing.Size(144, 21);
			this.cboxChannelLineup.TabIndex = 27;
			// 
			// btnTunerClone
			// 
			this.btnTunerClone.Enabled = false;
			this.btnTunerClone.Location = new System.Drawing.Point(328, 248);
			this.btnTunerClone.Name = "btnTunerClone";
			this.btnTunerClone.Size = new System.Drawing.Size(136, 24);
			this.btnTunerClone.TabIndex = 26;
			this.btnTunerClone.Text = "Clone";
			this.btnTunerClone.Click += new System.EventHandler(this.btnSaveAsNew_Click);
			// 
			// btnSaveAsNew
			// 
			this.btnSaveAsNew.Enabled = false;
			this.btnSaveAsNew.Location = new System.Drawing.Point(176, 248);
			this.btnSaveAsNew.Name = "btnSaveAsNew";
			this.btnSaveAsNew.Size = new System.Drawing.Size(136, 24);
			this.btnSaveAsNew.TabIndex = 25;
			this.btnSaveAsNew.Text = "Save as new";
			this.btnSaveAsNew.Click += new System.EventHandler(this.btnSaveAsNew_Click);
			// 
			// btnSaveTuner
			// 
			this.btnSaveTuner.Enabled = false;
			this.btnSaveTuner.Location = new System.Drawing.Point(24, 248);
			this.btnSaveTuner.Name = "btnSaveTuner";
			this.btnSaveTuner.Size = new System.Drawing.Size(136, 24);
			this.btnSaveTuner.TabIndex = 24;
			this.btnSaveTuner.Text = "Save";
			this.btnSaveTuner.Click += new System.EventHandler(this.btnSaveTuner_Click);
			// 
			// cbEditTuner
			// 
			this.cbEditTuner.Location = new System.Drawing.Point(320, 8);
			this.cbEditTuner.Name = "cbEditTuner";
			this.cbEditTuner.Size = new System.Drawing.Size(200, 24);
			this.cbEditTuner.TabIndex = 23;
			this.cbEditTuner.Text = "Edit a tuner";
			this.cbEditTuner.CheckedChanged += new System.EventHandler(this.cbEditTuner_CheckedChanged);
			// 
			// lblRate
			// 
			this.lblRate.DataBindings.Add (new System.Windows.Forms.Binding("ForeColor", this.lblFontColors, "ForeColor"));
			this.lblRate.DataBindings.Add (new System.Windows.Forms.Binding("Font", this.lblFontColors, "Font"));
			this.lblRate.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblRate.Location = new System.Drawing.Point(320, 72);
			this.lblRate.Name = "lblRate";
			this.lblRate.Size = new System.Drawing.Size(144, 24);
			this.lblRate.TabIndex = 22;
			this.lblRate.Text = "Repeat rate";
			this.lblRate.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// cboxRepRate
			// 
			this.cboxRepRate.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboxRepRate.Enabled = false;
			this.cboxRepRate.ItemHeight = 13;
			this.cboxRepRate.Location = new System.Drawing.Point(472, 72);
			this.cboxRepRate.Name = "cboxRepRate";
			this.cboxRepRate.Size = new System.Drawing.Size(48, 21);
			this.cboxRepRate.TabIndex = 21;
			// 
			// cbUseEnter
			// 
			this.cbUseEnter.Enabled = false;
			this.cbUseEnter.Location = new System.Drawing.Point(432, 152);
			this.cbUseEnter.Name = "cbUseEnter";
			this.cbUseEnter.Size = new System.Drawing.Size(88, 24);
			this.cbUseEnter.TabIndex = 20;
			this.cbUseEnter.Text = "Use Enter";
			// 
			// cbUSB
			// 
			this.cbUSB.Enabled = false;
			this.cbUSB.Location = new System.Drawing.Point(336, 152);
			this.cbUSB.Name = "cbUSB";
			this.cbUSB.Size = new System.Drawing.Size(88, 24);
			this.cbUSB.TabIndex = 19;
			this.cbUSB.Text = "USB";
			// 
			// cbWMV
			// 
			this.cbWMV.Enabled = false;
			this.cbWMV.Location = new System.Drawing.Point(432, 128);
			this.cbWMV.Name = "cbWMV";
			this.cbWMV.Size = new System.Drawing.Size(88, 24);
			this.cbWMV.TabIndex = 18;
			this.cbWMV.Text = "WMV";
			// 
			// cbTS
			// 
			this.cbTS.Enabled = false;
			this.cbTS.Location = new System.Drawing.Point(336, 128);
			this.cbTS.Name = "cbTS";
			this.cbTS.Size = new System.Drawing.Size(88, 24);
			this.cbTS.TabIndex = 17;
			this.cbTS.Text = "MPEG2 TS";
			// 
			// cbMPEG2
			// 
			this.cbMPEG2.Enabled = false;
			this.cbMPEG2.Location = new System.Drawing.Point(432, 104);
			this.cbMPEG2.Name = "cbMPEG2";
			this.cbMPEG2.Size = new System.Drawing.Size(88, 24);
			this.cbMPEG2.TabIndex = 16;
			this.cbMPEG2.Text = "MPEG2";
			// 
			// cbDivX
			// 
			this.cbDivX.Enabled = false;
			this.cbDivX.Location = new System.Drawing.Point(336, 104);
			this.cbDivX.Name = "cbDivX";
			this.cbDivX.Size = new System.Drawing.Size(88, 24);
			this.cbDivX.TabIndex = 15;
			this.cbDivX.Text = "DivX";
			// 
			// tbWait
			// 
			this.tbWait.Enabled = false;
			this.tbWait.Location = new System.Drawing.Point(472, 40);
			this.tbWait.Name = "tbWait";
			this.tbWait.Size = new System.Drawing.Size(48, 20);
			this.tbWait.TabIndex = 14;
			this.tbWait.Text = "";
			this.tbWait.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// lblWait
			// 
			this.lblWait.DataBindings.Add (new System.Windows.Forms.Binding("ForeColor", this.lblFontColors, "ForeColor"));
			this.lblWait.DataBindings.Add (new System.Windows.Forms.Binding("Font", this.lblFontColors, "Font"));
			this.lblWait.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblWait.Location = new System.Drawing.Point(320, 40);
			this.lblWait.Name = "lblWait";
			this.lblWait.Size = new System.Drawing.Size(144, 24);
			this.lblWait.TabIndex = 13;
			this.lblWait.Text = "Transmission wait";
			this.lblWait.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// tbRemote
			// 
			this.tbRemote.Enabled = false;
			this.tbRemote.Location = new System.Drawing.Point(168, 168);
			this.tbRemote.Name = "tbRemote";
			this.tbRemote.Size = new System.Drawing.Size(144, 20);
			this.tbRemote.TabIndex = 12;
			this.tbRemote.Text = "";
			// 
			// lblRemote
			// 
			this.lblRemote.DataBindings.Add (new System.Windows.Forms.Binding("ForeColor", this.lblFontColors, "ForeColor"));
			this.lblRemote.DataBindings.Add (new System.Windows.Forms.Binding("Font", this.lblFontColors, "Font"));
			this.lblRemote.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblRemote.Location = new System.Drawing.Point(8, 168);
			this.lblRemote.Name = "lblRemote";
			this.lblRemote.Size = new System.Drawing.Size(152, 24);
			this.lblRemote.TabIndex = 11;
			this.lblRemote.Text = "Remote control file";
			this.lblRemote.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// tbTuningFile
			// 
			this.tbTuningFile.Enabled = false;
			this.tbTuningFile.Location = new System.Drawing.Point(168, 136);
			this.tbTuningFile.Name = "tbTuningFile";
			this.tbTuningFile.Size = new System.Drawing.Size(144, 20);
			this.tbTuningFile.TabIndex = 10;
			this.tbTuningFile.Text = "";
			// 
			// lblTuningFile
			// 
			this.lblTuningFile.DataBindings.Add (new System.Windows.Forms.Binding("ForeColor", this.lblFontColors, "ForeColor"));
			this.lblTuningFile.DataBindings.Add (new System.Windows.Forms.Binding("Font", this.lblFontColors, "Font"));
			this.lblTuningFile.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblTuningFile.Location = new System.Drawing.Point(8, 136);
			this.lblTuningFile.Name = "lblTuningFile";
			this.lblTuningFile.Size = new System.Drawing.Size(152, 24);
			this.lblTuningFile.TabIndex = 9;
			this.lblTuningFile.Text = "Tuning file";
			this.lblTuningFile.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// tbAudio
			// 
			this.tbAudio.Enabled = false;
			this.tbAudio.Location = new System.Drawing.Point(168, 104);
			this.tbAudio.Name = "tbAudio";
			this.tbAudio.Size = new System.Drawing.Size(144, 20);
			this.tbAudio.TabIndex = 8;
			this.tbAudio.Text = "";
			// 
			// tbTunerFriendly
			// 
			this.tbTunerFriendly.Enabled = false;
			this.tbTunerFriendly.Location = new System.Drawing.Point(168, 40);
			this.tbTunerFriendly.Name = "tbTunerFriendly";
			this.tbTunerFriendly.Size = new System.Drawing.Size(144, 20);
			this.tbTunerFriendly.TabIndex = 7;
			this.tbTunerFriendly.Text = "";
			// 
			// tbTunerName
			// 
			this.tbTunerName.Enabled = false;
			this.tbTunerName.Location = new System.Drawing.Point(168, 72);
			this.tbTunerName.Name = "tbTunerName";
			this.tbTunerName.Size = new System.Drawing.Size(144, 20);
			this.tbTunerName.TabIndex = 6;
			this.tbTunerName.Text = "";
			// 
			// lblChannelLineup
			// 
			this.lblChannelLineup.DataBindings.Add (new System.Windows.Forms.Binding("ForeColor", this.lblFontColors, "ForeColor"));
			this.lblChannelLineup.DataBindings.Add (new System.Windows.Forms.Binding("Font", this.lblFontColors, "Font"));
			this.lblChannelLineup.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblChannelLineup.Location = new System.Drawing.Point(8, 200);
			this.lblChannelLineup.Name = "lblChannelLineup";
			this.lblChannelLineup.Size = new System.Drawing.Size(152, 24);
			this.lblChannelLineup.TabIndex = 5;
			this.lblChannelLineup.Text = "Channel lineup";
			this.lblChannelLineup.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// lblAudio
			// 
			this.lblAudio.DataBindings.Add (new System.Windows.Forms.Binding("ForeColor", this.lblFontColors, "ForeColor"));
			this.lblAudio.DataBindings.Add (new System.Windows.Forms.Binding("Font", this.lblFontColors, "Font"));
			this.lblAudio.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblAudio.Location = new System.Drawing.Point(8, 104);
			this.lblAudio.Name = "lblAudio";
			this.lblAudio.Size = new System.Drawing.Size(152, 24);
			this.lblAudio.TabIndex = 4;
			this.lblAudio.Text = "Audio device";
			this.lblAudio.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// lblTunerFriendly
			// 
			this.lblTunerFriendly.DataBindings.Add (new System.Windows.Forms.Binding("ForeColor", this.lblFontColors, "ForeColor"));
			this.lblTunerFriendly.DataBindings.Add (new System.Windows.Forms.Binding("Font", this.lblFontColors, "Font"));
			this.lblTunerFriendly.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblTunerFriendly.Location = new System.Drawing.Point(8, 40);
			this.lblTunerFriendly.Name = "lblTunerFriendly";
			this.lblTunerFriendly.Size = new System.Drawing.Size(152, 24);
			this.lblTunerFriendly.TabIndex = 3;
			this.lblTunerFriendly.Text = "Friendly name";
			this.lblTunerFriendly.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// lblTunerName
			// 
			this.lblTunerName.DataBindings.Add (new System.Windows.Forms.Binding("ForeColor", this.lblFontColors, "ForeColor"));
			this.lblTunerName.DataBindings.Add (new System.Windows.Forms.Binding("Font", this.lblFontColors, "Font"));
			this.lblTunerName.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblTunerName.Location = new System.Drawing.Point(8, 72);
			this.lblTunerName.Name = "lblTunerName";
			this.lblTunerName.Size = new System.Drawing.Size(152, 24);
			this.lblTunerName.TabIndex = 2;
			this.lblTunerName.Text = "Tuner name";
			this.lblTunerName.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// cbTunerList
			// 
			this.cbTunerList.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbTunerList.ItemHeight = 13;
			this.cbTunerList.Location = new System.Drawing.Point(8, 8);
			this.cbTunerList.Name = "cbTunerList";
			this.cbTunerList.Size = new System.Drawing.Size(304, 21);
			this.cbTunerList.TabIndex = 1;
			this.cbTunerList.SelectedIndexChanged += new System.EventHandler(this.cbTunerList_SelectedIndexChanged);
			// 
			// tabSignal
			// 
			this.tabSignal.BackColor = System.Drawing.Color.SkyBlue;
			this.tabSignal.Controls.Add(this.lbTuner);
			this.tabSignal.Controls.Add(this.btnSignalUpdate);
			this.tabSignal.Controls.Add(this.btnSignalRecordNow);
			this.tabSignal.Controls.Add(this.cboxSignalExtRec);
			this.tabSignal.Controls.Add(this.lblSignalExtRec);
			this.tabSignal.Controls.Add(this.lblSignalNumberOfSessions);
			this.tabSignal.Controls.Add(this.tbSignalNumberOfSessions);
			this.tabSignal.Controls.Add(this.lblSignalLiveTV);
			this.tabSignal.Controls.Add(this.lblSignalRecording);
			this.tabSignal.Controls.Add(this.lblSignalLineup);
			this.tabSignal.Controls.Add(this.cboxSignalLineup);
			this.tabSignal.Controls.Add(this.cbSignalActivate);
			this.tabSignal.Controls.Add(this.pbSignalStrength);
			this.tabSignal.Controls.Add(this.lblSignalValue);
			this.tabSignal.Controls.Add(this.lblSignalUpdate);
			this.tabSignal.Controls.Add(this.cboxSignalUpdate);
			this.tabSignal.Controls.Add(this.lblSignalChannel);
			this.tabSignal.Controls.Add(this.cboxSignalChannel);
			this.tabSignal.Controls.Add(this.lblSignalTuner);
			this.tabSignal.Controls.Add(this.cboxSignalTuner);
			this.tabSignal.Controls.Add(this.lblSignal);
			this.tabSignal.DataBindings.Add (new System.Windows.Forms.Binding("ForeColor", this.tabConfiguration, "ForeColor"));
			this.tabSignal.DataBindings.Add (new System.Windows.Forms.Binding("BackColor", this.tabConfiguration, "BackColor"));
			this.tabSignal.DataBindings.Add (new System.Windows.Forms.Binding("Font", this.tabConfiguration, "Font"));
			this.tabSignal.Location = new System.Drawing.Point(23, 4);
			this.tabSignal.Name = "tabSignal";
			this.tabSignal.Size = new System.Drawing.Size(621, 307);
			this.tabSignal.TabIndex = 2;
			this.tabSignal.Text = "Source";
			// 
			// lbTuner
			// 
		}
	}
}
