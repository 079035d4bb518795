/*
 * Sets positions, sizes, texts and event handlers for the settings form's tab pages and controls.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Data.OleDb;
using Microsoft.Win32;

namespace BTV_Externinator
{
	public partial class Externinator : System.Windows.Forms.Form
	{
		
		/// <summary>
		/// Labels bound to lblFontColors copy its font and colour, and tab pages bound to
		/// tabConfiguration copy its colours and font, so restyling one restyles them all.
		/// </summary>
		private void InitializeComponentPart2()
		{
			this.tabParameters.Size = new System.Drawing.Size(629, 307);
			this.tabParameters.TabIndex = 0;
			this.tabParameters.Text = "Parameters";
			//
			// cbAutoLaunch
			// 
			this.cbAutoLaunch.Location = new System.Drawing.Point(320, 224);
			this.cbAutoLaunch.Name = "cbAutoLaunch";
			this.cbAutoLaunch.Size = new System.Drawing.Size(280, 24);
			this.cbAutoLaunch.TabIndex = 0;
			this.cbAutoLaunch.Text = "Auto launch";
			this.cbAutoLaunch.CheckedChanged += new System.EventHandler(this.cbAutoLaunch_CheckedChanged);
			//
			// cbLaunchMin
			// 
			this.cbLaunchMin.Location = new System.Drawing.Point(320, 248);
			this.cbLaunchMin.Name = "cbLaunchMin";
			this.cbLaunchMin.Size = new System.Drawing.Size(280, 24);
			this.cbLaunchMin.TabIndex = 0;
			this.cbLaunchMin.Text = "Launch minimized";
			this.cbLaunchMin.CheckedChanged += new System.EventHandler(this.cbPara_CheckedChanged);
			// 
			// tbLaunchDelay
			// 
			this.tbLaunchDelay.Enabled = false;
			this.tbLaunchDelay.Location = new System.Drawing.Point(176, 176);
			this.tbLaunchDelay.Name = "tbLaunchDelay";
			this.tbLaunchDelay.Size = new System.Drawing.Size(80, 20);
			this.tbLaunchDelay.TabIndex = 0;
			this.tbLaunchDelay.Text = "";
			// 
			// lblLaunchDelay
			// 
			this.lblLaunchDelay.DataBindings.Add (new System.Windows.Forms.Binding("ForeColor", this.lblFontColors, "ForeColor"));
			this.lblLaunchDelay.DataBindings.Add (new System.Windows.Forms.Binding("Font", this.lblFontColors, "Font"));
			this.lblLaunchDelay.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblLaunchDelay.Location = new System.Drawing.Point(8, 176);
			this.lblLaunchDelay.Name = "lblLaunchDelay";
			this.lblLaunchDelay.Size = new System.Drawing.Size(168, 24);
			this.lblLaunchDelay.TabIndex = 0;
			this.lblLaunchDelay.Text = "Launch delay (s)";
			this.lblLaunchDelay.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// btnUpdate
			// 
			this.btnUpdate.Location = new System.Drawing.Point(320, 176);
			this.btnUpdate.Name = "btnUpdate";
			this.btnUpdate.Size = new System.Drawing.Size(136, 24);
			this.btnUpdate.TabIndex = 0;
			this.btnUpdate.Text = "Update recordings";
			this.btnUpdate.Click += new System.EventHandler(this.Click_Refresh);
			// 
			// confRefresh
			// 
			this.confRefresh.Location = new System.Drawing.Point(176, 144);
			this.confRefresh.Name = "confRefresh";
			this.confRefresh.Size = new System.Drawing.Size(80, 20);
			this.confRefresh.TabIndex = 0;
			this.confRefresh.Text = "";
			this.confRefresh.EnabledChanged += new System.EventHandler(this.AutoRefesh_EnabledChanged);
			// 
			// lblRefresh
			// 
			this.lblRefresh.DataBindings.Add (new System.Windows.Forms.Binding("ForeColor", this.lblFontColors, "ForeColor"));
			this.lblRefresh.DataBindings.Add (new System.Windows.Forms.Binding("Font", this.lblFontColors, "Font"));
			this.lblRefresh.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblRefresh.Location = new System.Drawing.Point(8, 144);
			this.lblRefresh.Name = "lblRefresh";
			this.lblRefresh.Size = new System.Drawing.Size(168, 24);
			this.lblRefresh.TabIndex = 0;
			this.lblRefresh.Text = "Auto-refresh (h)";
			this.lblRefresh.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// btnSaveSettings
			// 
			this.btnSaveSettings.Location = new System.Drawing.Point(320, 128);
			this.btnSaveSettings.Name = "btnSaveSettings";
			this.btnSaveSettings.Size = new System.Drawing.Size(136, 24);
			this.btnSaveSettings.TabIndex = 0;
			this.btnSaveSettings.Text = "Save settings";
			this.btnSaveSettings.Click += new System.EventHandler(this.Click_SaveSettings);
			// 
			// btnCancel
			// 
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Location = new System.Drawing.Point(320, 48);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(136, 24);
			this.btnCancel.TabIndex = 0;
			this.btnCancel.Text = "Cancel";
			this.btnCancel.Click += new System.EventHandler(this.Click_Cancel);
			// 
			// btnApply
			// 
			this.btnApply.Location = new System.Drawing.Point(320, 16);
			this.btnApply.Name = "btnApply";
			this.btnApply.Size = new System.Drawing.Size(136, 24);
			this.btnApply.TabIndex = 0;
			this.btnApply.Text = "Apply";
			this.btnApply.Click += new System.EventHandler(this.Click_Apply);
			// 
			// btnLoadDefaults
			// 
			this.btnLoadDefaults.Location = new System.Drawing.Point(320, 96);
			this.btnLoadDefaults.Name = "btnLoadDefaults";
			this.btnLoadDefaults.Size = new System.Drawing.Size(136, 24);
			this.btnLoadDefaults.TabIndex = 0;
			this.btnLoadDefaults.Text = "Load defaults";
			this.btnLoadDefaults.Click += new System.EventHandler(this.Click_LoadDefaults);
			// 
			// confLanguage
			// 
			this.confLanguage.Location = new System.Drawing.Point(176, 112);
			this.confLanguage.Name = "confLanguage";
			this.confLanguage.Size = new System.Drawing.Size(80, 20);
			this.confLanguage.TabIndex = 0;
			this.confLanguage.Text = "";
			// 
			// confPassword
			// 
			this.confPassword.Location = new System.Drawing.Point(176, 80);
			this.confPassword.Name = "confPassword";
			this.confPassword.Size = new System.Drawing.Size(80, 20);
			this.confPassword.TabIndex = 63;
			this.confPassword.Text = "";
			// 
			// confPort
			// 
			this.confPort.Location = new System.Drawing.Point(176, 48);
			this.confPort.Name = "confPort";
			this.confPort.Size = new System.Drawing.Size(80, 20);
			this.confPort.TabIndex = 62;
			this.confPort.Text = "8129";
			// 
			// confServer
			// 
			this.confServer.Location = new System.Drawing.Point(176, 16);
			this.confServer.Name = "confServer";
			this.confServer.Size = new System.Drawing.Size(80, 20);
			this.confServer.TabIndex = 61;
			this.confServer.Text = "localhost";
			// 
			// lblLang
			// 
			this.lblLang.DataBindings.Add (new System.Windows.Forms.Binding("ForeColor", this.lblFontColors, "ForeColor"));
			this.lblLang.DataBindings.Add (new System.Windows.Forms.Binding("Font", this.lblFontColors, "Font"));
			this.lblLang.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblLang.Location = new System.Drawing.Point(8, 112);
			this.lblLang.Name = "lblLang";
			this.lblLang.Size = new System.Drawing.Size(168, 24);
			this.lblLang.TabIndex = 73;
			this.lblLang.Text = "Language";
			this.lblLang.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// lblPw
			// 
			this.lblPw.DataBindings.Add (new System.Windows.Forms.Binding("ForeColor", this.lblFontColors, "ForeColor"));
			this.lblPw.DataBindings.Add (new System.Windows.Forms.Binding("Font", this.lblFontColors, "Font"));
			this.lblPw.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblPw.Location = new System.Drawing.Point(8, 80);
			this.lblPw.Name = "lblPw";
			this.lblPw.Size = new System.Drawing.Size(168, 24);
			this.lblPw.TabIndex = 72;
			this.lblPw.Text = "Password";
			this.lblPw.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// lblPort
			// 
			this.lblPort.DataBindings.Add (new System.Windows.Forms.Binding("ForeColor", this.lblFontColors, "ForeColor"));
			this.lblPort.DataBindings.Add (new System.Windows.Forms.Binding("Font", this.lblFontColors, "Font"));
			this.lblPort.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblPort.Location = new System.Drawing.Point(8, 48);
			this.lblPort.Name = "lblPort";
			this.lblPort.Size = new System.Drawing.Size(168, 24);
			this.lblPort.TabIndex = 71;
			this.lblPort.Text = "Server's port";
			this.lblPort.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// lblServer
			// 
			this.lblServer.DataBindings.Add (new System.Windows.Forms.Binding("ForeColor", this.lblFontColors, "ForeColor"));
			this.lblServer.DataBindings.Add (new System.Windows.Forms.Binding("Font", this.lblFontColors, "Font"));
			this.lblServer.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblServer.Location = new System.Drawing.Point(8, 16);
			this.lblServer.Name = "lblServer";
			this.lblServer.Size = new System.Drawing.Size(168, 24);
			this.lblServer.TabIndex = 70;
			this.lblServer.Text = "BTV Server";
			this.lblServer.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// cbLogFile
			// 
			this.cbLogFile.Checked = true;
			this.cbLogFile.CheckState = System.Windows.Forms.CheckState.Checked;
			this.cbLogFile.Location = new System.Drawing.Point(40, 224);
			this.cbLogFile.Name = "cbLogFile";
			this.cbLogFile.Size = new System.Drawing.Size(280, 24);
			this.cbLogFile.TabIndex = 78;
			this.cbLogFile.Text = "Keep a log file";
			this.cbLogFile.CheckedChanged += new System.EventHandler(this.cbLog_CheckedChanged);
			// 
			// cbTunerName
			// 
			this.cbTunerName.Location = new System.Drawing.Point(40, 272);
			this.cbTunerName.Name = "cbTunerName";
			this.cbTunerName.Size = new System.Drawing.Size(280, 24);
			this.cbTunerName.TabIndex = 69;
			this.cbTunerName.Text = "Use the Source's name";
			this.cbTunerName.CheckedChanged += new System.EventHandler(this.cb_TunerName);
			// 
			// cbShowEpisodeNumber
			// 
			this.cbShowEpisodeNumber.Checked = true;
			this.cbShowEpisodeNumber.CheckState = System.Windows.Forms.CheckState.Checked;
			this.cbShowEpisodeNumber.Location = new System.Drawing.Point(40, 248);
			this.cbShowEpisodeNumber.Name = "cbShowEpisodeNumber";
			this.cbShowEpisodeNumber.Size = new System.Drawing.Size(280, 24);
			this.cbShowEpisodeNumber.TabIndex = 67;
			this.cbShowEpisodeNumber.Text = "Show episode number";
			this.cbShowEpisodeNumber.CheckedChanged += new System.EventHandler(this.cb_CheckedChanged);
			// 
			// tabAppearance
			// 
			this.tabAppearance.BackColor = System.Drawing.Color.SkyBlue;
			this.tabAppearance.Controls.Add(this.numUpDownList);
			this.tabAppearance.Controls.Add(this.numUpDownFont);
			this.tabAppearance.Controls.Add(this.lblListFont);
			this.tabAppearance.Controls.Add(this.lblConfFont);
			this.tabAppearance.Controls.Add(this.lblFontColors);
			this.tabAppearance.Controls.Add(this.lblListFontColor);
			this.tabAppearance.Controls.Add(this.lblConfFontColor);
			this.tabAppearance.Controls.Add(this.colorFontList);
			this.tabAppearance.Controls.Add(this.colorFont);
			this.tabAppearance.Controls.Add(this.lblBackgroundColors);
			this.tabAppearance.Controls.Add(this.lblListColor);
			this.tabAppearance.Controls.Add(this.lblConfColor);
			this.tabAppearance.Controls.Add(this.listBackground);
			this.tabAppearance.Controls.Add(this.Background);
			this.tabAppearance.Controls.Add(this.m_fontListCombo);
			this.tabAppearance.Controls.Add(this.m_fontCombo);
			this.tabAppearance.DataBindings.Add (new System.Windows.Forms.Binding("ForeColor", this.tabConfiguration, "ForeColor"));
			this.tabAppearance.DataBindings.Add (new System.Windows.Forms.Binding("BackColor", this.tabConfiguration, "BackColor"));
			this.tabAppearance.DataBindings.Add (new System.Windows.Forms.Binding("Font", this.tabConfiguration, "Font"));
			this.tabAppearance.Location = new System.Drawing.Point(23, 4);
			this.tabAppearance.Name = "tabAppearance";
			this.tabAppearance.Size = new System.Drawing.Size(629, 307);
			this.tabAppearance.TabIndex = 2;
			this.tabAppearance.Text = "Appearance";
			// 
			// numUpDownList
			// 
			this.numUpDownList.Location = new System.Drawing.Point(480, 56);
			this.numUpDownList.Name = "numUpDownList";
			this.numUpDownList.Size = new System.Drawing.Size(40, 20);
			this.numUpDownList.TabIndex = 73;
			this.numUpDownList.Value = new System.Decimal(new int[] {
	78,
	0,
	0,
	65536});
			this.numUpDownList.ValueChanged += new System.EventHandler(this.numUpDownList_ValueChanged);
			// 
			// numUpDownFont
			// 
			this.numUpDownFont.Location = new System.Drawing.Point(480, 16);
			this.numUpDownFont.Name = "numUpDownFont";
			this.numUpDownFont.Size = new System.Drawing.Size(40, 20);
			this.numUpDownFont.TabIndex = 72;
			this.numUpDownFont.Value = new System.Decimal(new int[] {
	78,
	0,
	0,
	65536});
			this.numUpDownFont.ValueChanged += new System.EventHandler(this.numUpDownFont_ValueChanged);
			// 
			// lblListFont
			// 
			this.lblListFont.Location = new System.Drawing.Point(0, 56);
			this.lblListFont.Name = "lblListFont";
			this.lblListFont.Size = new System.Drawing.Size(128, 24);
			this.lblListFont.TabIndex = 71;
			this.lblListFont.Text = "Font for the lists";
			this.lblListFont.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// lblConfFont
			// 
			this.lblConfFont.Location = new System.Drawing.Point(0, 16);
			this.lblConfFont.Name = "lblConfFont";
			this.lblConfFont.Size = new System.Drawing.Size(128, 24);
			this.lblConfFont.TabIndex = 70;
			this.lblConfFont.Text = "Configuration font";
			this.lblConfFont.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// lblListFontColor
			// 
			this.lblListFontColor.Location = new System.Drawing.Point(64, 192);
			this.lblListFontColor.Name = "lblListFontColor";
			this.lblListFontColor.Size = new System.Drawing.Size(184, 20);
			this.lblListFontColor.TabIndex = 68;
			this.lblListFontColor.Text = "Lists";
			this.lblListFontColor.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// lblConfFontColor
			// 
			this.lblConfFontColor.Location = new System.Drawing.Point(64, 136);
			this.lblConfFontColor.Name = "lblConfFontColor";
			this.lblConfFontColor.Size = new System.Drawing.Size(200, 20);
			this.lblConfFontColor.TabIndex = 66;
			this.lblConfFontColor.Text = "Configuration pages";
			this.lblConfFontColor.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// colorFontList
			// 
			this.colorFontList.Appearance = (LaMarvin.Windows.Forms.ColorPicker.ColorPickerAppearance)2;
			this.colorFontList.Color = System.Drawing.SystemColors.ControlText;
			this.colorFontList.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(238)));
			this.colorFontList.ForeColor = System.Drawing.Color.Cyan;
			this.colorFontList.Location = new System.Drawing.Point(64, 216);
			this.colorFontList.Name = "colorFontList";
			this.colorFontList.Size = new System.Drawing.Size(200, 21);
			this.colorFontList.TabIndex = 64;
			this.colorFontList.Text = "ColorPicker1";
			this.colorFontList.ColorChanged += new System.EventHandler(this.ColorChangedFontList);
			// 
			// colorFont
			// 
			this.colorFont.Appearance = (LaMarvin.Windows.Forms.ColorPicker.ColorPickerAppearance)2;
			this.colorFont.Color = System.Drawing.SystemColors.ControlText;
			this.colorFont.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(238)));
			this.colorFont.ForeColor = System.Drawing.Color.Cyan;
			this.colorFont.Location = new System.Drawing.Point(64, 160);
			this.colorFont.Name = "colorFont";
			this.colorFont.Size = new System.Drawing.Size(200, 21);
			this.colorFont.TabIndex = 63;
			this.colorFont.Text = "ColorPicker1";
			this.colorFont.ColorChanged += new System.EventHandler(this.ColorChangedFont);
			// 
			// lblBackgroundColors
			// 
			this.lblBackgroundColors.DataBindings.Add (new System.Windows.Forms.Binding("ForeColor", this.lblFontColors, "ForeColor"));
			this.lblBackgroundColors.DataBindings.Add (new System.Windows.Forms.Binding("Font", this.lblFontColors, "Font"));
			this.lblBackgroundColors.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblBackgroundColors.Location = new System.Drawing.Point(296, 104);
			this.lblBackgroundColors.Name = "lblBackgroundColors";
			this.lblBackgroundColors.Size = new System.Drawing.Size(200, 28);
			this.lblBackgroundColors.TabIndex = 62;
			this.lblBackgroundColors.Text = "Background colors";
			this.lblBackgroundColors.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// lblListColor
			// 
			this.lblListColor.Location = new System.Drawing.Point(296, 192);
			this.lblListColor.Name = "lblListColor";
			this.lblListColor.Size = new System.Drawing.Size(184, 20);
			this.lblListColor.TabIndex = 61;
			this.lblListColor.Text = "Lists";
			this.lblListColor.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// lblConfColor
			// 
			this.lblConfColor.Location = new System.Drawing.Point(296, 136);
			this.lblConfColor.Name = "lblConfColor";
			this.lblConfColor.Size = new System.Drawing.Size(200, 20);
			this.lblConfColor.TabIndex = 60;
			this.lblConfColor.Text = "Configuration pages";
			this.lblConfColor.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// listBackground
			// 
			this.listBackground.Appearance = (LaMarvin.Windows.Forms.ColorPicker.ColorPickerAppearance)2;
			this.listBackground.Color = System.Drawing.SystemColors.Window;
			this.listBackground.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(238)));
			this.listBackground.ForeColor = System.Drawing.Color.Cyan;
			this.listBackground.Location = new System.Drawing.Point(296, 216);
			this.listBackground.Name = "listBackground";
			this.listBackground.Size = new System.Drawing.Size(200, 21);
			this.listBackground.TabIndex = 67;
			this.listBackground.Text = "ColorPicker1";
			this.listBackground.ColorChanged += new System.EventHandler(this.ColorChangedList);
			// 
			// Background
			// 
			this.Background.Appearance = (LaMarvin.Windows.Forms.ColorPicker.ColorPickerAppearance)2;
			this.Background.Color = System.Drawing.Color.SkyBlue;
			this.Background.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(238)));
			this.Background.ForeColor = System.Drawing.Color.Cyan;
			this.Background.Location = new System.Drawing.Point(296, 160);
			this.Background.Name = "Background";
			this.Background.Size = new System.Drawing.Size(200, 21);
			this.Background.TabIndex = 65;
			this.Background.Text = "ColorPicker1";
			this.Background.ColorChanged += new System.EventHandler(this.ColorChanged);
			// 
			// m_fontListCombo
			// 
			this.m_fontListCombo.BackColor = System.Drawing.SystemColors.Window;
			this.m_fontListCombo.ForeColor = System.Drawing.SystemColors.WindowText;
			this.m_fontListCombo.Location = new System.Drawing.Point(136, 56);
			this.m_fontListCombo.Name = "m_fontListCombo";
			this.m_fontListCombo.Size = new System.Drawing.Size(320, 21);
			this.m_fontListCombo.TabIndex = 58;
			this.m_fontListCombo.SelectedIndexChanged += new System.EventHandler(this.m_fontListCombo_SelectedIndexChanged);
			// 
			// m_fontCombo
			// 
			this.m_fontCombo.BackColor = System.Drawing.SystemColors.Window;
			this.m_fontCombo.ForeColor = System.Drawing.SystemColors.WindowText;
			this.m_fontCombo.Location = new System.Drawing.Point(136, 16);
			this.m_fontCombo.Name = "m_fontCombo";
			this.m_fontCombo.Size = new System.Drawing.Size(320, 21);
			this.m_fontCombo.TabIndex = 59;
			this.m_fontCombo.SelectedIndexChanged += new System.EventHandler(this.m_fontCombo_SelectedIndexChanged);
			// 
			// tabLog
			// 
			this.tabLog.BackColor = System.Drawing.Color.SkyBlue;
			this.tabLog.Controls.Add(this.lbLog);
			this.tabLog.DataBindings.Add (new System.Windows.Forms.Binding("ForeColor", this.tabConfiguration, "ForeColor"));
			this.tabLog.DataBindings.Add (new System.Windows.Forms.Binding("BackColor", this.tabConfiguration, "BackColor"));
			this.tabLog.DataBindings.Add (new System.Windows.Forms.Binding("Font", this.tabConfiguration, "Font"));
			this.tabLog.Location = new System.Drawing.Point(23, 4);
			this.tabLog.Name = "tabLog";
			this.tabLog.Size = new System.Drawing.Size(629, 307);
			this.tabLog.TabIndex = 5;
			this.tabLog.Text = "Log";
			// 
			// lbLog
			// 
			this.lbLog.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lbLog.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
			this.lbLog.ItemHeight = 16;
			this.lbLog.Location = new System.Drawing.Point(0, 0);
			this.lbLog.Name = "lbLog";
			this.lbLog.ScrollAlwaysVisible = true;
			this.lbLog.Size = new System.Drawing.Size(629, 307);
			this.lbLog.TabIndex = 61;
			this.lbLog.TabStop = false;
			this.lbLog.UseTabStops = false;
			// 
			// tabExternal
			// 
			this.tabExternal.BackColor = System.Drawing.Color.SkyBlue;
			this.tabExternal.Controls.Add(this.tabControlExternal);
			this.tabExternal.Location = new System.Drawing.Point(4, 22);
			this.tabExternal.Name = "tabExternal";
			this.tabExternal.Size = new System.Drawing.Size(656, 315);
			this.tabExternal.TabIndex = 16;
			this.tabExternal.Text = "External source";
			// 
			// tabControlExternal
			// 
			this.tabControlExternal.Alignment = System.Windows.Forms.TabAlignment.Left;
			this.tabControlExternal.Controls.Add(this.tabAutoQAM);
			this.tabControlExternal.Controls.Add(this.tabAutoTuner);
			this.tabControlExternal.Controls.Add(this.tabHDHomeRun);
			this.tabControlExternal.Controls.Add(this.tabAutoDVB);
			this.tabControlExternal.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tabControlExternal.Location = new System.Drawing.Point(0, 0);
			this.tabControlExternal.Multiline = true;
			this.tabControlExternal.Name = "tabControlExternal";
			this.tabControlExternal.SelectedIndex = 0;
			this.tabControlExternal.Size = new System.Drawing.Size(656, 315);
			this.tabControlExternal.TabIndex = 0;
			// 
			// tabAutoQAM
			// 
			this.tabAutoQAM.BackColor = System.Drawing.Color.SkyBlue;
			this.tabAutoQAM.Controls.Add(this.cbDVICODual);
			this.tabAutoQAM.Controls.Add(this.QAMDatabaseListView);
			this.tabAutoQAM.Controls.Add(this.btnAddQAM);
			this.tabAutoQAM.Controls.Add(this.lblQAMTuner);
			this.tabAutoQAM.Controls.Add(this.cbQAMTuner);
			this.tabAutoQAM.Controls.Add(this.QAMListView);
			this.tabAutoQAM.Controls.Add(this.tbQAMFile);
			this.tabAutoQAM.Controls.Add(this.lblQAMDatabase);
			this.tabAutoQAM.DataBindings.Add (new System.Windows.Forms.Binding("ForeColor", this.tabConfiguration, "ForeColor"));
			this.tabAutoQAM.DataBindings.Add (new System.Windows.Forms.Binding("BackColor", this.tabConfiguration, "BackColor"));
			this.tabAutoQAM.DataBindings.Add (new System.Windows.Forms.Binding("Font", this.tabConfiguration, "Font"));
			this.tabAutoQAM.Location = new System.Drawing.Point(23, 4);
			this.tabAutoQAM.Name = "tabAutoQAM";
			this.tabAutoQAM.Size = new System.Drawing.Size(629, 307);
			this.tabAutoQAM.TabIndex = 6;
			this.tabAutoQAM.Text = "DVICO QAM";
			// 
			// cbDVICODual
			// 
			this.cbDVICODual.Location = new System.Drawing.Point(432, 200);
			this.cbDVICODual.Name = "cbDVICODual";
			this.cbDVICODual.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.cbDVICODual.Size = new System.Drawing.Size(152, 24);
			this.cbDVICODual.TabIndex = 179;
			this.cbDVICODual.Text = "2 x DVICO";
			this.cbDVICODual.CheckedChanged += new System.EventHandler(this.cbDVICO_CheckedChanged);
			// 
			// QAMDatabaseListView
			// 
			this.QAMDatabaseListView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
																	   this.colQAMDBDate,
																	   this.colQAMDBChannel,
																	   this.colQAMDBTV,
																	   this.colQAMDBEp,
																	   this.colQAMDBDuration,
																	   this.colQAMOverTimeFlag,
																	   this.colQAMRecord,
																	   this.colQAMAlarm,
																	   this.colQAMECLink});
			this.QAMDatabaseListView.Dock = System.Windows.Forms.DockStyle.Top;
			this.QAMDatabaseListView.FullRowSelect = true;
			this.QAMDatabaseListView.Location = new System.Drawing.Point(0, 0);
			this.QAMDatabaseListView.MultiSelect = false;
			this.QAMDatabaseListView.Name = "QAMDatabaseListView";
			this.QAMDatabaseListView.Size = new System.Drawing.Size(629, 152);
			this.QAMDatabaseListView.TabIndex = 135;
			this.QAMDatabaseListView.View = System.Windows.Forms.View.Details;
			this.QAMDatabaseListView.MouseUp += new System.Windows.Forms.MouseEventHandler(this.cmExtChannel_MouseUp);
			this.QAMDatabaseListView.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.Column_Click);
			// 
			// colQAMDBDate
			// 
			this.colQAMDBDate.Text = "Date and Time";
			this.colQAMDBDate.Width = 100;
			// 
			// colQAMDBChannel
			// 
			this.colQAMDBChannel.Text = "Channel";
			this.colQAMDBChannel.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// colQAMDBTV
			// 
			this.colQAMDBTV.Text = "TV Show or Movie";
			this.colQAMDBTV.Width = 120;
			// 
			// colQAMDBEp
			// 
			this.colQAMDBEp.Text = "Frequency";
			this.colQAMDBEp.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.colQAMDBEp.Width = 80;
			// 
			// colQAMDBDuration
			// 
			this.colQAMDBDuration.Text = "Duration";
			// 
			// colQAMOverTimeFlag
			// 
			this.colQAMOverTimeFlag.Text = "OverTimeFlag";
			this.colQAMOverTimeFlag.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.colQAMOverTimeFlag.Width = 90;
			// 
			// colQAMRecord
			// 
			this.colQAMRecord.Text = "Record";
			this.colQAMRecord.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// colQAMAlarm
			// 
			this.colQAMAlarm.Text = "Alarm";
			this.colQAMAlarm.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// colQAMECLink
			// 
			this.colQAMECLink.Text = "ECLink";
			this.colQAMECLink.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// btnAddQAM
			// 
			this.btnAddQAM.Location = new System.Drawing.Point(280, 200);
			this.btnAddQAM.Name = "btnAddQAM";
			this.btnAddQAM.Size = new System.Drawing.Size(136, 24);
			this.btnAddQAM.TabIndex = 133;
			this.btnAddQAM.Text = "Associate";
			this.btnAddQAM.Click += new System.EventHandler(this.btnAddATuner_Click);
			// 
			// lblQAMTuner
			// 
			this.lblQAMTuner.DataBindings.Add (new System.Windows.Forms.Binding("ForeColor", this.lblFontColors, "ForeColor"));
			this.lblQAMTuner.DataBindings.Add (new System.Windows.Forms.Binding("Font", this.lblFontColors, "Font"));
			this.lblQAMTuner.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblQAMTuner.Location = new System.Drawing.Point(8, 168);
			this.lblQAMTuner.Name = "lblQAMTuner";
			this.lblQAMTuner.Size = new System.Drawing.Size(256, 32);
			this.lblQAMTuner.TabIndex = 132;
			this.lblQAMTuner.Text = "QAM tuner";
			this.lblQAMTuner.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// cbQAMTuner
			// 
			this.cbQAMTuner.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbQAMTuner.ItemHeight = 13;
			this.cbQAMTuner.Location = new System.Drawing.Point(8, 200);
			this.cbQAMTuner.Name = "cbQAMTuner";
			this.cbQAMTuner.Size = new System.Drawing.Size(256, 21);
			this.cbQAMTuner.TabIndex = 131;
			// 
			// QAMListView
			// 
			this.QAMListView.AllowColumnReorder = true;
			this.QAMListView.BackColor = System.Drawing.SystemColors.Window;
			this.QAMListView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
																	  this.colQAMNumber,
																	  this.colQAMFriendly,
																	  this.colQAMName});
			this.QAMListView.DataBindings.Add (new System.Windows.Forms.Binding("Size", this.TunerListView, "Size"));
			this.QAMListView.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.QAMListView.FullRowSelect = true;
			this.QAMListView.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
			this.QAMListView.Location = new System.Drawing.Point(0, 227);
			this.QAMListView.MultiSelect = false;
			this.QAMListView.Name = "QAMListView";
			this.QAMListView.Size = new System.Drawing.Size(629, 80);
			this.QAMListView.TabIndex = 130;
			this.QAMListView.View = System.Windows.Forms.View.Details;
			this.QAMListView.MouseUp += new System.Windows.Forms.MouseEventHandler(this.cmTuner_MouseUp);
			// 
			// colQAMNumber
			// 
			this.colQAMNumber.Text = "#";
			// 
			// colQAMFriendly
			// 
			this.colQAMFriendly.Text = "Friendly name";
			this.colQAMFriendly.Width = 160;
			// 
			// colQAMName
			// 
			this.colQAMName.Text = "Tuner name";
			this.colQAMName.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.colQAMName.Width = 200;
			// 
			// TunerListView
			// 
			this.TunerListView.AllowColumnReorder = true;
			this.TunerListView.BackColor = System.Drawing.SystemColors.Window;
			this.TunerListView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
																			 this.colTunerNumber,
																			 this.colTunerFriendly,
																			 this.colTunerName});
			this.TunerListView.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.TunerListView.FullRowSelect = true;
			this.TunerListView.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
			this.TunerListView.Location = new System.Drawing.Point(0, 227);
			this.TunerListView.MultiSelect = false;
			this.TunerListView.Name = "TunerListView";
			this.TunerListView.Size = new System.Drawing.Size(629, 80);
			this.TunerListView.TabIndex = 97;
			this.TunerListView.View = System.Windows.Forms.View.Details;
			this.TunerListView.MouseUp += new System.Windows.Forms.MouseEventHandler(this.cmTuner_MouseUp);
			// 
			// colTunerNumber
			// 
			this.colTunerNumber.Text = "#";
			// 
			// colTunerFriendly
			// 
			this.colTunerFriendly.Text = "Friendly name";
			this.colTunerFriendly.Width = 160;
			// 
			// colTunerName
			// 
			this.colTunerName.Text = "Tuner name";
			this.colTunerName.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.colTunerName.Width = 200;
			// 
			// tbQAMFile
			// 
			this.tbQAMFile.Location = new System.Drawing.Point(280, 176);
			this.tbQAMFile.Name = "tbQAMFile";
			this.tbQAMFile.Size = new System.Drawing.Size(304, 20);
			this.tbQAMFile.TabIndex = 128;
			this.tbQAMFile.Text = "C:\\Program files\\Dvico\\FusionHDTV\\Epg2List.Mdb";
			// 
			// lblQAMDatabase
			// 
			this.lblQAMDatabase.Location = new System.Drawing.Point(280, 152);
			this.lblQAMDatabase.Name = "lblQAMDatabase";
			this.lblQAMDatabase.Size = new System.Drawing.Size(200, 24);
			this.lblQAMDatabase.TabIndex = 127;
			this.lblQAMDatabase.Text = "QAM Database (full path):";
			this.lblQAMDatabase.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// tabAutoTuner
			// 
			this.tabAutoTuner.BackColor = System.Drawing.Color.SkyBlue;
			this.tabAutoTuner.Controls.Add(this.cbDelayRec);
			this.tabAutoTuner.Controls.Add(this.cboxTemplate);
			this.tabAutoTuner.Controls.Add(this.cbTemplate);
			this.tabAutoTuner.Controls.Add(this.cbBlock);
			this.tabAutoTuner.Controls.Add(this.cbDelay);
			this.tabAutoTuner.Controls.Add(this.cbDelOrig);
			this.tabAutoTuner.Controls.Add(this.tbChannelChange);
			this.tabAutoTuner.Controls.Add(this.lblChannelChange);
			this.tabAutoTuner.Controls.Add(this.tbTunerChannel);
			this.tabAutoTuner.Controls.Add(this.cbTunerChannel);
			this.tabAutoTuner.Controls.Add(this.cbClosing);
			this.tabAutoTuner.Controls.Add(this.tbClosing);
			this.tabAutoTuner.Controls.Add(this.tbPara2);
			this.tabAutoTuner.Controls.Add(this.tbPara1);
			this.tabAutoTuner.Controls.Add(this.tbExec);
			this.tabAutoTuner.Controls.Add(this.lblPara2);
			this.tabAutoTuner.Controls.Add(this.lblPara1);
			this.tabAutoTuner.Controls.Add(this.lblExtPath);
			this.tabAutoTuner.Controls.Add(this.lblMarkTuner);
			this.tabAutoTuner.Controls.Add(this.btnAddTuner);
			this.tabAutoTuner.Controls.Add(this.TunerListView);
			this.tabAutoTuner.Controls.Add(this.cbMarkedTuner);
			this.tabAutoTuner.DataBindings.Add (new System.Windows.Forms.Binding("ForeColor", this.tabConfiguration, "ForeColor"));
			this.tabAutoTuner.DataBindings.Add (new System.Windows.Forms.Binding("BackColor", this.tabConfiguration, "BackColor"));
			this.tabAutoTuner.DataBindings.Add (new System.Windows.Forms.Binding("Font", this.tabConfiguration, "Font"));
			this.tabAutoTuner.Location = new System.Drawing.Point(23, 4);
			this.tabAutoTuner.Name = "tabAutoTuner";
			this.tabAutoTuner.Size = new System.Drawing.Size(629, 307);
			this.tabAutoTuner.TabIndex = 5;
			this.tabAutoTuner.Text = "Firewire +";
			// 
			// cbDelayRec
			// 
			this.cbDelayRec.Location = new System.Drawing.Point(288, 152);
			this.cbDelayRec.Name = "cbDelayRec";
			this.cbDelayRec.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.cbDelayRec.Size = new System.Drawing.Size(80, 24);
			this.cbDelayRec.TabIndex = 125;
			this.cbDelayRec.Text = "Delay (s)";
			this.cbDelayRec.CheckedChanged += new System.EventHandler(this.cbFirewire_CheckedChanged);
			// 
			// cboxTemplate
			// 
			this.cboxTemplate.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboxTemplate.ItemHeight = 13;
			this.cboxTemplate.Location = new System.Drawing.Point(480, 176);
			this.cboxTemplate.Name = "cboxTemplate";
			this.cboxTemplate.Size = new System.Drawing.Size(144, 21);
			this.cboxTemplate.TabIndex = 124;
			this.cboxTemplate.Visible = false;
			this.cboxTemplate.SelectedIndexChanged += new System.EventHandler(this.cboxTemplate_SelectedIndexChanged);
			// 
			// cbTemplate
			// 
			this.cbTemplate.Location = new System.Drawing.Point(464, 152);
			this.cbTemplate.Name = "cbTemplate";
			this.cbTemplate.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.cbTemplate.Size = new System.Drawing.Size(160, 24);
			this.cbTemplate.TabIndex = 123;
			this.cbTemplate.Text = "Template";
			this.cbTemplate.CheckedChanged += new System.EventHandler(this.cbTemplate_CheckedChanged);
			// 
			// cbBlock
			// 
			this.cbBlock.Checked = true;
			this.cbBlock.CheckState = System.Windows.Forms.CheckState.Checked;
			this.cbBlock.Location = new System.Drawing.Point(288, 104);
			this.cbBlock.Name = "cbBlock";
			this.cbBlock.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.cbBlock.Size = new System.Drawing.Size(168, 24);
			this.cbBlock.TabIndex = 122;
			this.cbBlock.Text = "Block recording";
			this.cbBlock.CheckedChanged += new System.EventHandler(this.cbFirewire_CheckedChanged);
			// 
			// cbDelay
			// 
			this.cbDelay.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbDelay.ItemHeight = 13;
			this.cbDelay.Location = new System.Drawing.Point(376, 152);
			this.cbDelay.Name = "cbDelay";
			this.cbDelay.Size = new System.Drawing.Size(48, 21);
			this.cbDelay.TabIndex = 120;
			this.cbDelay.Visible = false;
			// 
			// cbDelOrig
			// 
			this.cbDelOrig.Checked = true;
			this.cbDelOrig.CheckState = System.Windows.Forms.CheckState.Checked;
			this.cbDelOrig.Location = new System.Drawing.Point(288, 128);
			this.cbDelOrig.Name = "cbDelOrig";
			this.cbDelOrig.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.cbDelOrig.Size = new System.Drawing.Size(168, 24);
			this.cbDelOrig.TabIndex = 119;
			this.cbDelOrig.Text = "Delete original";
			this.cbDelOrig.CheckedChanged += new System.EventHandler(this.cbFirewire_CheckedChanged);
			// 
			// tbChannelChange
			// 
			this.tbChannelChange.Location = new System.Drawing.Point(248, 40);
			this.tbChannelChange.Name = "tbChannelChange";
			this.tbChannelChange.Size = new System.Drawing.Size(288, 20);
			this.tbChannelChange.TabIndex = 115;
			this.tbChannelChange.Text = "C:\\Program Files\\VideoLAN\\VLC\\channelw.exe";
			this.tbChannelChange.Visible = false;
			// 
			// lblChannelChange
			// 
			this.lblChannelChange.Location = new System.Drawing.Point(8, 40);
			this.lblChannelChange.Name = "lblChannelChange";
			this.lblChannelChange.Size = new System.Drawing.Size(232, 24);
			this.lblChannelChange.TabIndex = 114;
			this.lblChannelChange.Text = "Channel tuning (full path):";
			this.lblChannelChange.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.lblChannelChange.Visible = false;
			// 
			// tbTunerChannel
			// 
			this.tbTunerChannel.Location = new System.Drawing.Point(544, 40);
			this.tbTunerChannel.Name = "tbTunerChannel";
			this.tbTunerChannel.Size = new System.Drawing.Size(80, 20);
			this.tbTunerChannel.TabIndex = 113;
			this.tbTunerChannel.Text = "/v 2";
			this.tbTunerChannel.Visible = false;
			// 
			// cbTunerChannel
			// 
			this.cbTunerChannel.Location = new System.Drawing.Point(544, 8);
			this.cbTunerChannel.Name = "cbTunerChannel";
			this.cbTunerChannel.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.cbTunerChannel.Size = new System.Drawing.Size(80, 24);
			this.cbTunerChannel.TabIndex = 112;
			this.cbTunerChannel.Text = "Channel";
			this.cbTunerChannel.CheckedChanged += new System.EventHandler(this.cbFirewire_CheckedChanged);
			// 
			// cbClosing
			// 
			this.cbClosing.Checked = true;
			this.cbClosing.CheckState = System.Windows.Forms.CheckState.Checked;
			this.cbClosing.Location = new System.Drawing.Point(464, 104);
			this.cbClosing.Name = "cbClosing";
			this.cbClosing.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.cbClosing.Size = new System.Drawing.Size(160, 24);
			this.cbClosing.TabIndex = 111;
			this.cbClosing.Text = "Closing parameters";
			this.cbClosing.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.cbClosing.CheckedChanged += new System.EventHandler(this.cbFirewire_CheckedChanged);
			// 
			// tbClosing
			// 
			this.tbClosing.Location = new System.Drawing.Point(480, 128);
			this.tbClosing.Name = "tbClosing";
			this.tbClosing.Size = new System.Drawing.Size(144, 20);
			this.tbClosing.TabIndex = 108;
			this.tbClosing.Text = "vlc:quit";
			this.tbClosing.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// tbPara2
			// 
			this.tbPara2.Location = new System.Drawing.Point(120, 104);
			this.tbPara2.Name = "tbPara2";
			this.tbPara2.Size = new System.Drawing.Size(136, 20);
			this.tbPara2.TabIndex = 105;
			this.tbPara2.Text = "\"}} -I dummy --dummy-quiet";
			// 
			// tbPara1
			// 
			this.tbPara1.Location = new System.Drawing.Point(120, 72);
			this.tbPara1.Name = "tbPara1";
			this.tbPara1.Size = new System.Drawing.Size(504, 20);
			this.tbPara1.TabIndex = 104;
			this.tbPara1.Text = "dshow:// :dshow-vdev=\"Motorola AV/C Tuner Device\" :dshow-adev=\"\" :dshow-size=\"\" :" +
	"sout=#duplicate{dst=std{access=file,mux=ts,url=\"";
			// 
			// tbExec
			// 
			this.tbExec.Location = new System.Drawing.Point(248, 8);
			this.tbExec.Name = "tbExec";
			this.tbExec.Size = new System.Drawing.Size(288, 20);
			this.tbExec.TabIndex = 103;
			this.tbExec.Text = "C:\\Program Files\\VideoLAN\\VLC\\vlc.exe";
			// 
			// lblPara2
			// 
			this.lblPara2.DataBindings.Add (new System.Windows.Forms.Binding("ForeColor", this.lblFontColors, "ForeColor"));
			this.lblPara2.DataBindings.Add (new System.Windows.Forms.Binding("Font", this.lblFontColors, "Font"));
			this.lblPara2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblPara2.Location = new System.Drawing.Point(8, 104);
			this.lblPara2.Name = "lblPara2";
			this.lblPara2.Size = new System.Drawing.Size(104, 24);
			this.lblPara2.TabIndex = 102;
			this.lblPara2.Text = "Parameters 2:";
			this.lblPara2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// lblPara1
			// 
			this.lblPara1.DataBindings.Add (new System.Windows.Forms.Binding("ForeColor", this.lblFontColors, "ForeColor"));
			this.lblPara1.DataBindings.Add (new System.Windows.Forms.Binding("Font", this.lblFontColors, "Font"));
			this.lblPara1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblPara1.Location = new System.Drawing.Point(8, 72);
			this.lblPara1.Name = "lblPara1";
			this.lblPara1.Size = new System.Drawing.Size(104, 24);
			this.lblPara1.TabIndex = 101;
			this.lblPara1.Text = "Parameters 1:";
			this.lblPara1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// lblExtPath
			// 
			this.lblExtPath.Location = new System.Drawing.Point(8, 8);
			this.lblExtPath.Name = "lblExtPath";
			this.lblExtPath.Size = new System.Drawing.Size(232, 24);
			this.lblExtPath.TabIndex = 100;
			this.lblExtPath.Text = "Executable (full path):";
			this.lblExtPath.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// lblMarkTuner
			// 
			this.lblMarkTuner.DataBindings.Add (new System.Windows.Forms.Binding("ForeColor", this.lblFontColors, "ForeColor"));
			this.lblMarkTuner.DataBindings.Add (new System.Windows.Forms.Binding("Font", this.lblFontColors, "Font"));
			this.lblMarkTuner.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblMarkTuner.Location = new System.Drawing.Point(8, 168);
			this.lblMarkTuner.Name = "lblMarkTuner";
			this.lblMarkTuner.Size = new System.Drawing.Size(256, 32);
			this.lblMarkTuner.TabIndex = 99;
			this.lblMarkTuner.Text = "Marked tuner";
			this.lblMarkTuner.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// btnAddTuner
			// 
			this.btnAddTuner.Location = new System.Drawing.Point(280, 200);
			this.btnAddTuner.Name = "btnAddTuner";
			this.btnAddTuner.Size = new System.Drawing.Size(136, 24);
			this.btnAddTuner.TabIndex = 98;
			this.btnAddTuner.Text = "Associate";
			this.btnAddTuner.Click += new System.EventHandler(this.btnAddATuner_Click);
			// 
			// cbMarkedTuner
			// 
			this.cbMarkedTuner.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbMarkedTuner.ItemHeight = 13;
			this.cbMarkedTuner.Location = new System.Drawing.Point(8, 200);
			this.cbMarkedTuner.Name = "cbMarkedTuner";
			this.cbMarkedTuner.Size = new System.Drawing.Size(256, 21);
			this.cbMarkedTuner.TabIndex = 92;
			// 
			// tabHDHomeRun
			// 
			this.tabHDHomeRun.BackColor = System.Drawing.Color.SkyBlue;
			this.tabHDHomeRun.Controls.Add(this.cbTunerRea);
			this.tabHDHomeRun.Controls.Add(this.cbHDHRHrc);
			this.tabHDHomeRun.Controls.Add(this.lblHDHRDeviceID);
			this.tabHDHomeRun.Controls.Add(this.gbHDHRPort);
			this.tabHDHomeRun.Controls.Add(this.tbExecHDHR1);
			this.tabHDHomeRun.Controls.Add(this.lblExecHDHR1);
			this.tabHDHomeRun.Controls.Add(this.tbExecHDHR);
			this.tabHDHomeRun.Controls.Add(this.lblExecHDHR);
			this.tabHDHomeRun.Controls.Add(this.btnAddHDHR);
			this.tabHDHomeRun.Controls.Add(this.lblHDHR);
			this.tabHDHomeRun.Controls.Add(this.cbHDHRTuner);
			this.tabHDHomeRun.Controls.Add(this.HDHRListView);
			this.tabHDHomeRun.Controls.Add(this.tbHDHRDevice);
			this.tabHDHomeRun.Controls.Add(this.gbHDHRType);
			this.tabHDHomeRun.DataBindings.Add (new System.Windows.Forms.Binding("ForeColor", this.tabConfiguration, "ForeColor"));
			this.tabHDHomeRun.DataBindings.Add (new System.Windows.Forms.Binding("BackColor", this.tabConfiguration, "BackColor"));
			this.tabHDHomeRun.DataBindings.Add (new System.Windows.Forms.Binding("Font", this.tabConfiguration, "Font"));
			this.tabHDHomeRun.Location = new System.Drawing.Point(23, 4);
			this.tabHDHomeRun.Name = "tabHDHomeRun";
			this.tabHDHomeRun.Size = new System.Drawing.Size(629, 307);
			this.tabHDHomeRun.TabIndex = 0;
			this.tabHDHomeRun.Text = "HDHomeRun";
			// 
			// cbTunerRea
			// 
			this.cbTunerRea.Enabled = false;
		}
		
		
	}	
}
