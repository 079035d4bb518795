/*
 * Lays out the signal, guide and channel-table controls, and most signal controls start hidden.
 */
using System.Drawing;
using System.Windows.Forms;

namespace BTV_Externinator
{
  public partial class Externinator : Form
  {
    /// <summary>
    /// Labels bind their font and color to lblFontColors.
    /// </summary>
    void InitializeComponentPart4()
    {
      this.lbTuner.DrawMode = DrawMode.OwnerDrawVariable;
      this.lbTuner.ItemHeight = 16;
      this.lbTuner.Location = new Point(0, 203);
      this.lbTuner.Name = "lbTuner";
      this.lbTuner.ScrollAlwaysVisible = true;
      this.lbTuner.Size = new Size(621, 104);
      this.lbTuner.TabIndex = 137;
      this.lbTuner.TabStop = false;
      this.lbTuner.UseTabStops = false;
      this.lbTuner.Visible = false;
      //
      // btnSignalUpdate
      //
      this.btnSignalUpdate.DataBindings.Add(new Binding("Font", this.tabConfiguration, "Font"));
      this.btnSignalUpdate.Location = new Point(232, 168);
      this.btnSignalUpdate.Name = "btnSignalUpdate";
      this.btnSignalUpdate.Size = new Size(192, 24);
      this.btnSignalUpdate.TabIndex = 136;
      this.btnSignalUpdate.Text = "Update now";
      this.btnSignalUpdate.Visible = false;
      this.btnSignalUpdate.Click += new System.EventHandler(this.btnSignalUpdate_Click);
      //
      // btnSignalRecordNow
      //
      this.btnSignalRecordNow.DataBindings.Add(new Binding("Font", this.tabConfiguration, "Font"));
      this.btnSignalRecordNow.Location = new Point(32, 168);
      this.btnSignalRecordNow.Name = "btnSignalRecordNow";
      this.btnSignalRecordNow.Size = new Size(192, 24);
      this.btnSignalRecordNow.TabIndex = 135;
      this.btnSignalRecordNow.Text = "Record now";
      this.btnSignalRecordNow.Visible = false;
      this.btnSignalRecordNow.Click += new System.EventHandler(this.btnSignalRecordNow_Click);
      //
      // cboxSignalExtRec
      //
      this.cboxSignalExtRec.DropDownStyle = ComboBoxStyle.DropDownList;
      this.cboxSignalExtRec.ItemHeight = 13;
      this.cboxSignalExtRec.Location = new Point(416, 112);
      this.cboxSignalExtRec.Name = "cboxSignalExtRec";
      this.cboxSignalExtRec.Size = new Size(48, 21);
      this.cboxSignalExtRec.TabIndex = 134;
      this.cboxSignalExtRec.Visible = false;
      //
      // lblSignalExtRec
      //
      this.lblSignalExtRec.DataBindings.Add(new Binding("ForeColor", this.lblFontColors, "ForeColor"));
      this.lblSignalExtRec.DataBindings.Add(new Binding("Font", this.lblFontColors, "Font"));
      this.lblSignalExtRec.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
      this.lblSignalExtRec.Location = new Point(176, 112);
      this.lblSignalExtRec.Name = "lblSignalExtRec";
      this.lblSignalExtRec.Size = new Size(232, 24);
      this.lblSignalExtRec.TabIndex = 133;
      this.lblSignalExtRec.Text = "Extend recording";
      this.lblSignalExtRec.TextAlign = ContentAlignment.MiddleRight;
      this.lblSignalExtRec.Visible = false;
      //
      // lblSignalNumberOfSessions
      //
      this.lblSignalNumberOfSessions.DataBindings.Add(new Binding("ForeColor", this.lblFontColors, "ForeColor"));
      this.lblSignalNumberOfSessions.DataBindings.Add(new Binding("Font", this.lblFontColors, "Font"));
      this.lblSignalNumberOfSessions.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
      this.lblSignalNumberOfSessions.Location = new Point(176, 88);
      this.lblSignalNumberOfSessions.Name = "lblSignalNumberOfSessions";
      this.lblSignalNumberOfSessions.Size = new Size(232, 24);
      this.lblSignalNumberOfSessions.TabIndex = 132;
      this.lblSignalNumberOfSessions.Text = "Number of sessions";
      this.lblSignalNumberOfSessions.TextAlign = ContentAlignment.MiddleRight;
      this.lblSignalNumberOfSessions.Visible = false;
      //
      // tbSignalNumberOfSessions
      //
      this.tbSignalNumberOfSessions.Enabled = false;
      this.tbSignalNumberOfSessions.Location = new Point(416, 88);
      this.tbSignalNumberOfSessions.Name = "tbSignalNumberOfSessions";
      this.tbSignalNumberOfSessions.Size = new Size(48, 20);
      this.tbSignalNumberOfSessions.TabIndex = 131;
      this.tbSignalNumberOfSessions.Text = "";
      this.tbSignalNumberOfSessions.TextAlign = HorizontalAlignment.Center;
      this.tbSignalNumberOfSessions.Visible = false;
      //
      // lblSignalLiveTV
      //
      this.lblSignalLiveTV.DataBindings.Add(new Binding("ForeColor", this.lblFontColors, "ForeColor"));
      this.lblSignalLiveTV.DataBindings.Add(new Binding("Font", this.lblFontColors, "Font"));
      this.lblSignalLiveTV.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
      this.lblSignalLiveTV.Location = new Point(8, 88);
      this.lblSignalLiveTV.Name = "lblSignalLiveTV";
      this.lblSignalLiveTV.Size = new Size(144, 24);
      this.lblSignalLiveTV.TabIndex = 130;
      this.lblSignalLiveTV.Text = "LiveTV";
      this.lblSignalLiveTV.TextAlign = ContentAlignment.MiddleRight;
      this.lblSignalLiveTV.Visible = false;
      //
      // lblSignalRecording
      //
      this.lblSignalRecording.DataBindings.Add(new Binding("ForeColor", this.lblFontColors, "ForeColor"));
      this.lblSignalRecording.DataBindings.Add(new Binding("Font", this.lblFontColors, "Font"));
      this.lblSignalRecording.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
      this.lblSignalRecording.Location = new Point(8, 112);
      this.lblSignalRecording.Name = "lblSignalRecording";
      this.lblSignalRecording.Size = new Size(144, 24);
      this.lblSignalRecording.TabIndex = 129;
      this.lblSignalRecording.Text = "Recording";
      this.lblSignalRecording.TextAlign = ContentAlignment.MiddleRight;
      this.lblSignalRecording.Visible = false;
      //
      // lblSignalLineup
      //
      this.lblSignalLineup.DataBindings.Add(new Binding("ForeColor", this.lblFontColors, "ForeColor"));
      this.lblSignalLineup.DataBindings.Add(new Binding("Font", this.lblFontColors, "Font"));
      this.lblSignalLineup.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
      this.lblSignalLineup.Location = new Point(8, 32);
      this.lblSignalLineup.Name = "lblSignalLineup";
      this.lblSignalLineup.Size = new Size(144, 24);
      this.lblSignalLineup.TabIndex = 124;
      this.lblSignalLineup.Text = "Lineup";
      this.lblSignalLineup.TextAlign = ContentAlignment.MiddleRight;
      this.lblSignalLineup.Visible = false;
      //
      // cboxSignalLineup
      //
      this.cboxSignalLineup.DropDownStyle = ComboBoxStyle.DropDownList;
      this.cboxSignalLineup.Enabled = false;
      this.cboxSignalLineup.ItemHeight = 13;
      this.cboxSignalLineup.Location = new Point(160, 32);
      this.cboxSignalLineup.Name = "cboxSignalLineup";
      this.cboxSignalLineup.Size = new Size(304, 21);
      this.cboxSignalLineup.TabIndex = 123;
      this.cboxSignalLineup.Visible = false;
      //
      // cbSignalActivate
      //
      this.cbSignalActivate.Location = new Point(8, 136);
      this.cbSignalActivate.Name = "cbSignalActivate";
      this.cbSignalActivate.RightToLeft = RightToLeft.Yes;
      this.cbSignalActivate.Size = new Size(144, 24);
      this.cbSignalActivate.TabIndex = 122;
      this.cbSignalActivate.Text = "Activate";
      this.cbSignalActivate.CheckedChanged += new System.EventHandler(this.cbSignalActivate_CheckedChanged);
      //
      // pbSignalStrength
      //
      this.pbSignalStrength.Enabled = false;
      this.pbSignalStrength.Location = new Point(464, 168);
      this.pbSignalStrength.Name = "pbSignalStrength";
      this.pbSignalStrength.Size = new Size(150, 24);
      this.pbSignalStrength.Step = 5;
      this.pbSignalStrength.TabIndex = 103;
      this.pbSignalStrength.Visible = false;
      //
      // lblSignalValue
      //
      this.lblSignalValue.DataBindings.Add(new Binding("ForeColor", this.lblFontColors, "ForeColor"));
      this.lblSignalValue.Font = new Font("Microsoft Sans Serif", 36.0F, FontStyle.Bold, GraphicsUnit.Point, 0);
      this.lblSignalValue.Location = new Point(504, 104);
      this.lblSignalValue.Name = "lblSignalValue";
      this.lblSignalValue.Size = new Size(88, 56);
      this.lblSignalValue.TabIndex = 102;
      this.lblSignalValue.TextAlign = ContentAlignment.MiddleCenter;
      this.lblSignalValue.Visible = false;
      //
      // lblSignalUpdate
      //
      this.lblSignalUpdate.DataBindings.Add(new Binding("ForeColor", this.lblFontColors, "ForeColor"));
      this.lblSignalUpdate.DataBindings.Add(new Binding("Font", this.lblFontColors, "Font"));
      this.lblSignalUpdate.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
      this.lblSignalUpdate.Location = new Point(176, 136);
      this.lblSignalUpdate.Name = "lblSignalUpdate";
      this.lblSignalUpdate.Size = new Size(232, 24);
      this.lblSignalUpdate.TabIndex = 100;
      this.lblSignalUpdate.Text = "Update frequency (s)";
      this.lblSignalUpdate.TextAlign = ContentAlignment.MiddleRight;
      this.lblSignalUpdate.Visible = false;
      //
      // cboxSignalUpdate
      //
      this.cboxSignalUpdate.DropDownStyle = ComboBoxStyle.DropDownList;
      this.cboxSignalUpdate.ItemHeight = 13;
      this.cboxSignalUpdate.Location = new Point(416, 136);
      this.cboxSignalUpdate.Name = "cboxSignalUpdate";
      this.cboxSignalUpdate.Size = new Size(48, 21);
      this.cboxSignalUpdate.TabIndex = 99;
      this.cboxSignalUpdate.Visible = false;
      //
      // lblSignalChannel
      //
      this.lblSignalChannel.DataBindings.Add(new Binding("ForeColor", this.lblFontColors, "ForeColor"));
      this.lblSignalChannel.DataBindings.Add(new Binding("Font", this.lblFontColors, "Font"));
      this.lblSignalChannel.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
      this.lblSignalChannel.Location = new Point(8, 56);
      this.lblSignalChannel.Name = "lblSignalChannel";
      this.lblSignalChannel.Size = new Size(144, 24);
      this.lblSignalChannel.TabIndex = 98;
      this.lblSignalChannel.Text = "Channel";
      this.lblSignalChannel.TextAlign = ContentAlignment.MiddleRight;
      this.lblSignalChannel.Visible = false;
      //
      // cboxSignalChannel
      //
      this.cboxSignalChannel.DropDownStyle = ComboBoxStyle.DropDownList;
      this.cboxSignalChannel.ItemHeight = 13;
      this.cboxSignalChannel.Location = new Point(160, 56);
      this.cboxSignalChannel.Name = "cboxSignalChannel";
      this.cboxSignalChannel.Size = new Size(304, 21);
      this.cboxSignalChannel.TabIndex = 97;
      this.cboxSignalChannel.Visible = false;
      this.cboxSignalChannel.SelectedIndexChanged += new System.EventHandler(this.ChannelSignal_SelectedIndexChanged);
      //
      // lblSignalTuner
      //
      this.lblSignalTuner.DataBindings.Add(new Binding("ForeColor", this.lblFontColors, "ForeColor"));
      this.lblSignalTuner.DataBindings.Add(new Binding("Font", this.lblFontColors, "Font"));
      this.lblSignalTuner.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
      this.lblSignalTuner.Location = new Point(8, 8);
      this.lblSignalTuner.Name = "lblSignalTuner";
      this.lblSignalTuner.Size = new Size(144, 24);
      this.lblSignalTuner.TabIndex = 94;
      this.lblSignalTuner.Text = "Tuner";
      this.lblSignalTuner.TextAlign = ContentAlignment.MiddleRight;
      this.lblSignalTuner.Visible = false;
      //
      // cboxSignalTuner
      //
      this.cboxSignalTuner.DropDownStyle = ComboBoxStyle.DropDownList;
      this.cboxSignalTuner.ItemHeight = 13;
      this.cboxSignalTuner.Location = new Point(160, 8);
      this.cboxSignalTuner.Name = "cboxSignalTuner";
      this.cboxSignalTuner.Size = new Size(304, 21);
      this.cboxSignalTuner.TabIndex = 93;
      this.cboxSignalTuner.Visible = false;
      this.cboxSignalTuner.SelectedIndexChanged += new System.EventHandler(this.SignalTuner_SelectedIndexChanged);
      //
      // lblSignal
      //
      this.lblSignal.DataBindings.Add(new Binding("ForeColor", this.lblFontColors, "ForeColor"));
      this.lblSignal.DataBindings.Add(new Binding("Font", this.lblFontColors, "Font"));
      this.lblSignal.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
      this.lblSignal.Location = new Point(472, 64);
      this.lblSignal.Name = "lblSignal";
      this.lblSignal.Size = new Size(144, 28);
      this.lblSignal.TabIndex = 82;
      this.lblSignal.Text = "Signal strength";
      this.lblSignal.TextAlign = ContentAlignment.MiddleCenter;
      this.lblSignal.Visible = false;
      //
      // tabAutoGuide
      //
      this.tabAutoGuide.BackColor = System.Drawing.Color.SkyBlue;
      this.tabAutoGuide.Controls.Add(this.cbReboot);
      this.tabAutoGuide.Controls.Add(this.lblProgress);
      this.tabAutoGuide.Controls.Add(this.cboxDailyUpdate);
      this.tabAutoGuide.Controls.Add(this.cbDailyUpdate);
      this.tabAutoGuide.Controls.Add(this.cbPartialGuide);
      this.tabAutoGuide.Controls.Add(this.pbUpdate);
      this.tabAutoGuide.Controls.Add(this.btnUpdateGuide);
      this.tabAutoGuide.Controls.Add(this.lblNextGuideDate);
      this.tabAutoGuide.Controls.Add(this.lblNextGuide);
      this.tabAutoGuide.Controls.Add(this.lblLastDayData);
      this.tabAutoGuide.Controls.Add(this.lblLastDay);
      this.tabAutoGuide.Controls.Add(this.lblLastGuideDate);
      this.tabAutoGuide.Controls.Add(this.lblLastGuide);
      this.tabAutoGuide.Controls.Add(this.cbAutoGuide);
      this.tabAutoGuide.Controls.Add(this.lblGuide);
      this.tabAutoGuide.DataBindings.Add(new Binding("ForeColor", this.tabConfiguration, "ForeColor"));
      this.tabAutoGuide.DataBindings.Add(new Binding("BackColor", this.tabConfiguration, "BackColor"));
      this.tabAutoGuide.DataBindings.Add(new Binding("Font", this.tabConfiguration, "Font"));
      this.tabAutoGuide.Location = new Point(23, 4);
      this.tabAutoGuide.Name = "tabAutoGuide";
      this.tabAutoGuide.Size = new Size(621, 307);
      this.tabAutoGuide.TabIndex = 5;
      this.tabAutoGuide.Text = "Guide";
      //
      // cbReboot
      //
      this.cbReboot.Location = new Point(24, 192);
      this.cbReboot.Name = "cbReboot";
      this.cbReboot.Size = new Size(288, 24);
      this.cbReboot.TabIndex = 96;
      this.cbReboot.Text = "Reboot after update";
      this.cbReboot.CheckedChanged += new System.EventHandler(this.cb_CheckedChanged);
      //
      // lblProgress
      //
      this.lblProgress.Location = new Point(8, 280);
      this.lblProgress.Name = "lblProgress";
      this.lblProgress.Size = new Size(552, 20);
      this.lblProgress.TabIndex = 95;
      this.lblProgress.TextAlign = ContentAlignment.MiddleRight;
      this.lblProgress.Visible = false;
      //
      // cboxDailyUpdate
      //
      this.cboxDailyUpdate.Location = new Point(24, 216);
      this.cboxDailyUpdate.Name = "cboxDailyUpdate";
      this.cboxDailyUpdate.Size = new Size(288, 24);
      this.cboxDailyUpdate.TabIndex = 94;
      this.cboxDailyUpdate.Text = "Daily Guide update";
      this.cboxDailyUpdate.Visible = false;
      this.cboxDailyUpdate.CheckedChanged += new System.EventHandler(this.cbAutoGuide_CheckedChanged);
      //
      // cbDailyUpdate
      //
      this.cbDailyUpdate.DropDownStyle = ComboBoxStyle.DropDownList;
      this.cbDailyUpdate.ItemHeight = 13;
      this.cbDailyUpdate.Location = new Point(56, 248);
      this.cbDailyUpdate.Name = "cbDailyUpdate";
      this.cbDailyUpdate.Size = new Size(56, 21);
      this.cbDailyUpdate.TabIndex = 93;
      this.cbDailyUpdate.Visible = false;
      this.cbDailyUpdate.SelectedIndexChanged += new System.EventHandler(this.cbDailyUpdate_SelectedIndexChanged);
      //
      // cbPartialGuide
      //
      this.cbPartialGuide.Location = new Point(24, 168);
      this.cbPartialGuide.Name = "cbPartialGuide";
      this.cbPartialGuide.Size = new Size(288, 24);
      this.cbPartialGuide.TabIndex = 91;
      this.cbPartialGuide.Text = "Enable incremental Guide update";
      this.cbPartialGuide.CheckedChanged += new System.EventHandler(this.cb_CheckedChanged);
      //
      // pbUpdate
      //
      this.pbUpdate.Enabled = false;
      this.pbUpdate.Location = new Point(253, 248);
      this.pbUpdate.Name = "pbUpdate";
      this.pbUpdate.Size = new Size(303, 24);
      this.pbUpdate.Step = 5;
      this.pbUpdate.TabIndex = 90;
      this.pbUpdate.Visible = false;
      //
      // btnUpdateGuide
      //
      this.btnUpdateGuide.DataBindings.Add(new Binding("Font", this.tabConfiguration, "Font"));
      this.btnUpdateGuide.Location = new Point(356, 216);
      this.btnUpdateGuide.Name = "btnUpdateGuide";
      this.btnUpdateGuide.Size = new Size(200, 24);
      this.btnUpdateGuide.TabIndex = 89;
      this.btnUpdateGuide.Text = "Update now";
      this.btnUpdateGuide.Click += new System.EventHandler(this.btnGuideUpdate_Click);
      //
      // lblNextGuideDate
      //
      this.lblNextGuideDate.BackColor = System.Drawing.Color.Snow;
      this.lblNextGuideDate.Location = new Point(356, 160);
      this.lblNextGuideDate.Name = "lblNextGuideDate";
      this.lblNextGuideDate.Size = new Size(200, 20);
      this.lblNextGuideDate.TabIndex = 88;
      this.lblNextGuideDate.TextAlign = ContentAlignment.MiddleCenter;
      //
      // lblNextGuide
      //
      this.lblNextGuide.DataBindings.Add(new Binding("ForeColor", this.lblFontColors, "ForeColor"));
      this.lblNextGuide.DataBindings.Add(new Binding("Font", this.lblFontColors, "Font"));
      this.lblNextGuide.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
      this.lblNextGuide.Location = new Point(336, 128);
      this.lblNextGuide.Name = "lblNextGuide";
      this.lblNextGuide.Size = new Size(240, 24);
      this.lblNextGuide.TabIndex = 87;
      this.lblNextGuide.Text = "Next Guide update";
      this.lblNextGuide.TextAlign = ContentAlignment.MiddleCenter;
      //
      // lblLastDayData
      //
      this.lblLastDayData.BackColor = System.Drawing.Color.Snow;
      this.lblLastDayData.Location = new Point(128, 96);
      this.lblLastDayData.Name = "lblLastDayData";
      this.lblLastDayData.Size = new Size(184, 20);
      this.lblLastDayData.TabIndex = 86;
      this.lblLastDayData.TextAlign = ContentAlignment.MiddleCenter;
      //
      // lblLastDay
      //
      this.lblLastDay.DataBindings.Add(new Binding("ForeColor", this.lblFontColors, "ForeColor"));
      this.lblLastDay.DataBindings.Add(new Binding("Font", this.lblFontColors, "Font"));
      this.lblLastDay.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
      this.lblLastDay.Location = new Point(104, 64);
      this.lblLastDay.Name = "lblLastDay";
      this.lblLastDay.Size = new Size(240, 24);
      this.lblLastDay.TabIndex = 85;
      this.lblLastDay.Text = "Last day of data";
      this.lblLastDay.TextAlign = ContentAlignment.MiddleCenter;
      //
      // lblLastGuideDate
      //
      this.lblLastGuideDate.BackColor = System.Drawing.Color.Snow;
      this.lblLastGuideDate.Location = new Point(356, 96);
      this.lblLastGuideDate.Name = "lblLastGuideDate";
      this.lblLastGuideDate.Size = new Size(200, 20);
      this.lblLastGuideDate.TabIndex = 84;
      this.lblLastGuideDate.TextAlign = ContentAlignment.MiddleCenter;
      //
      // lblLastGuide
      //
      this.lblLastGuide.DataBindings.Add(new Binding("ForeColor", this.lblFontColors, "ForeColor"));
      this.lblLastGuide.DataBindings.Add(new Binding("Font", this.lblFontColors, "Font"));
      this.lblLastGuide.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
      this.lblLastGuide.Location = new Point(336, 64);
      this.lblLastGuide.Name = "lblLastGuide";
      this.lblLastGuide.Size = new Size(240, 24);
      this.lblLastGuide.TabIndex = 83;
      this.lblLastGuide.Text = "Last Guide update";
      this.lblLastGuide.TextAlign = ContentAlignment.MiddleCenter;
      //
      // cbAutoGuide
      //
      this.cbAutoGuide.Location = new Point(24, 144);
      this.cbAutoGuide.Name = "cbAutoGuide";
      this.cbAutoGuide.Size = new Size(288, 24);
      this.cbAutoGuide.TabIndex = 82;
      this.cbAutoGuide.Text = "Auto Guide update";
      this.cbAutoGuide.CheckedChanged += new System.EventHandler(this.cbAutoGuide_CheckedChanged);
      //
      // lblGuide
      //
      this.lblGuide.DataBindings.Add(new Binding("ForeColor", this.lblFontColors, "ForeColor"));
      this.lblGuide.DataBindings.Add(new Binding("Font", this.lblFontColors, "Font"));
      this.lblGuide.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
      this.lblGuide.Location = new Point(177, 16);
      this.lblGuide.Name = "lblGuide";
      this.lblGuide.Size = new Size(298, 28);
      this.lblGuide.TabIndex = 81;
      this.lblGuide.Text = "Guide update";
      this.lblGuide.TextAlign = ContentAlignment.MiddleCenter;
      //
      // tabChTable
      //
      this.tabChTable.Controls.Add(this.tabControlTableOfChannels);
      this.tabChTable.Location = new Point(4, 22);
      this.tabChTable.Name = "tabChTable";
      this.tabChTable.Size = new Size(656, 315);
      this.tabChTable.TabIndex = 15;
      this.tabChTable.Text = "Channels";
      //
      // tabControlTableOfChannels
      //
      this.tabControlTableOfChannels.Alignment = TabAlignment.Left;
      this.tabControlTableOfChannels.Controls.Add(this.tabDVICOChannel);
      this.tabControlTableOfChannels.Controls.Add(this.tabExtChannel);
      this.tabControlTableOfChannels.Controls.Add(this.tabHDHRChannel);
      this.tabControlTableOfChannels.Dock = DockStyle.Fill;
      this.tabControlTableOfChannels.Location = new Point(0, 0);
      this.tabControlTableOfChannels.Multiline = true;
      this.tabControlTableOfChannels.Name = "tabControlTableOfChannels";
      this.tabControlTableOfChannels.SelectedIndex = 0;
      this.tabControlTableOfChannels.Size = new Size(656, 315);
      this.tabControlTableOfChannels.TabIndex = 0;
      //
      // tabDVICOChannel
      //
      this.tabDVICOChannel.BackColor = System.Drawing.Color.SkyBlue;
      this.tabDVICOChannel.Controls.Add(this.tbDVICORF);
      this.tabDVICOChannel.Controls.Add(this.lblDVICORF);
      this.tabDVICOChannel.Controls.Add(this.tbDVICOProgram);
      this.tabDVICOChannel.Controls.Add(this.lblDVICOProgram);
      this.tabDVICOChannel.Controls.Add(this.lblDVICOID);
      this.tabDVICOChannel.Controls.Add(this.tbDVICOUniqueChannelID);
      this.tabDVICOChannel.Controls.Add(this.tbDVICOStation);
      this.tabDVICOChannel.Controls.Add(this.lblDVICOStation);
      this.tabDVICOChannel.Controls.Add(this.tbDVICOCh);
      this.tabDVICOChannel.Controls.Add(this.lblDVICOCh);
      this.tabDVICOChannel.Controls.Add(this.btnAddDVICO);
      this.tabDVICOChannel.Controls.Add(this.lblDVICOChannel);
      this.tabDVICOChannel.Controls.Add(this.cbDVICOChannel);
      this.tabDVICOChannel.Controls.Add(this.DVICOChannelListView);
      this.tabDVICOChannel.DataBindings.Add(new Binding("ForeColor", this.tabConfiguration, "ForeColor"));
      this.tabDVICOChannel.DataBindings.Add(new Binding("BackColor", this.tabConfiguration, "BackColor"));
      this.tabDVICOChannel.DataBindings.Add(new Binding("Font", this.tabConfiguration, "Font"));
      this.tabDVICOChannel.Location = new Point(23, 4);
      this.tabDVICOChannel.Name = "tabDVICOChannel";
      this.tabDVICOChannel.Size = new Size(629, 307);
      this.tabDVICOChannel.TabIndex = 9;
      this.tabDVICOChannel.Text = "DVICO-QAM";
      //
      // tbDVICORF
      //
      this.tbDVICORF.Location = new Point(192, 72);
      this.tbDVICORF.Name = "tbDVICORF";
      this.tbDVICORF.Size = new Size(72, 20);
      this.tbDVICORF.TabIndex = 170;
      this.tbDVICORF.Text = "041";
      this.tbDVICORF.TextAlign = HorizontalAlignment.Center;
      //
      // lblDVICORF
      //
      this.lblDVICORF.DataBindings.Add(new Binding("ForeColor", this.lblFontColors, "ForeColor"));
      this.lblDVICORF.DataBindings.Add(new Binding("Font", this.lblFontColors, "Font"));
      this.lblDVICORF.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
      this.lblDVICORF.Location = new Point(24, 72);
      this.lblDVICORF.Name = "lblDVICORF";
      this.lblDVICORF.Size = new Size(160, 24);
      this.lblDVICORF.TabIndex = 169;
      this.lblDVICORF.Text = "RF #:";
      this.lblDVICORF.TextAlign = ContentAlignment.MiddleRight;
      //
      // tbDVICOProgram
      //
      this.tbDVICOProgram.Location = new Point(464, 72);
      this.tbDVICOProgram.Name = "tbDVICOProgram";
      this.tbDVICOProgram.Size = new Size(72, 20);
      this.tbDVICOProgram.TabIndex = 168;
      this.tbDVICOProgram.Text = "021d";
      this.tbDVICOProgram.TextAlign = HorizontalAlignment.Center;
      //
      // lblDVICOProgram
      //
      this.lblDVICOProgram.DataBindings.Add(new Binding("ForeColor", this.lblFontColors, "ForeColor"));
      this.lblDVICOProgram.DataBindings.Add(new Binding("Font", this.lblFontColors, "Font"));
      this.lblDVICOProgram.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
      this.lblDVICOProgram.Location = new Point(296, 72);
      this.lblDVICOProgram.Name = "lblDVICOProgram";
      this.lblDVICOProgram.Size = new Size(160, 24);
      this.lblDVICOProgram.TabIndex = 167;
      this.lblDVICOProgram.Text = "Program (hex):";
      this.lblDVICOProgram.TextAlign = ContentAlignment.MiddleRight;
      //
      // lblDVICOID
      //
      this.lblDVICOID.DataBindings.Add(new Binding("ForeColor", this.lblFontColors, "ForeColor"));
      this.lblDVICOID.DataBindings.Add(new Binding("Font", this.lblFontColors, "Font"));
      this.lblDVICOID.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
      this.lblDVICOID.Location = new Point(320, 8);
      this.lblDVICOID.Name = "lblDVICOID";
      this.lblDVICOID.Size = new Size(32, 24);
      this.lblDVICOID.TabIndex = 166;
      this.lblDVICOID.Text = "ID:";
      this.lblDVICOID.TextAlign = ContentAlignment.MiddleRight;
      //
      // tbDVICOUniqueChannelID
      //
      this.tbDVICOUniqueChannelID.Enabled = false;
      this.tbDVICOUniqueChannelID.Location = new Point(360, 8);
      this.tbDVICOUniqueChannelID.Name = "tbDVICOUniqueChannelID";
      this.tbDVICOUniqueChannelID.Size = new Size(176, 20);
      this.tbDVICOUniqueChannelID.TabIndex = 165;
      this.tbDVICOUniqueChannelID.Text = "";
      this.tbDVICOUniqueChannelID.TextAlign = HorizontalAlignment.Center;
      //
      // tbDVICOStation
      //
      this.tbDVICOStation.Location = new Point(192, 40);
      this.tbDVICOStation.Name = "tbDVICOStation";
      this.tbDVICOStation.Size = new Size(344, 20);
      this.tbDVICOStation.TabIndex = 164;
      this.tbDVICOStation.Text = "ABCD";
      //
      // lblDVICOStation
      //
      this.lblDVICOStation.DataBindings.Add(new Binding("ForeColor", this.lblFontColors, "ForeColor"));
      this.lblDVICOStation.DataBindings.Add(new Binding("Font", this.lblFontColors, "Font"));
      this.lblDVICOStation.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
      this.lblDVICOStation.Location = new Point(24, 40);
      this.lblDVICOStation.Name = "lblDVICOStation";
      this.lblDVICOStation.Size = new Size(160, 24);
      this.lblDVICOStation.TabIndex = 163;
      this.lblDVICOStation.Text = "Station Name:";
      this.lblDVICOStation.TextAlign = ContentAlignment.MiddleRight;
      //
      // tbDVICOCh
      //
      this.tbDVICOCh.Enabled = false;
      this.tbDVICOCh.Location = new Point(192, 8);
      this.tbDVICOCh.Name = "tbDVICOCh";
      this.tbDVICOCh.Size = new Size(72, 20);
      this.tbDVICOCh.TabIndex = 162;
      this.tbDVICOCh.Text = "101";
      this.tbDVICOCh.TextAlign = HorizontalAlignment.Center;
      //
      // lblDVICOCh
      //
      this.lblDVICOCh.DataBindings.Add(new Binding("ForeColor", this.lblFontColors, "ForeColor"));
      this.lblDVICOCh.DataBindings.Add(new Binding("Font", this.lblFontColors, "Font"));
      this.lblDVICOCh.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
      this.lblDVICOCh.Location = new Point(24, 8);
      this.lblDVICOCh.Name = "lblDVICOCh";
      this.lblDVICOCh.Size = new Size(160, 24);
      this.lblDVICOCh.TabIndex = 161;
      this.lblDVICOCh.Text = "Channel:";
      this.lblDVICOCh.TextAlign = ContentAlignment.MiddleRight;
      //
      // btnAddDVICO
      //
      this.btnAddDVICO.Location = new Point(274, 160);
      this.btnAddDVICO.Name = "btnAddDVICO";
      this.btnAddDVICO.Size = new Size(136, 24);
      this.btnAddDVICO.TabIndex = 152;
      this.btnAddDVICO.Text = "Associate";
      this.btnAddDVICO.Click += new System.EventHandler(this.btnAddDVICO_Click);
      //
      // lblDVICOChannel
      //
      this.lblDVICOChannel.DataBindings.Add(new Binding("ForeColor", this.lblFontColors, "ForeColor"));
      this.lblDVICOChannel.DataBindings.Add(new Binding("Font", this.lblFontColors, "Font"));
      this.lblDVICOChannel.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
      this.lblDVICOChannel.Location = new Point(8, 128);
      this.lblDVICOChannel.Name = "lblDVICOChannel";
      this.lblDVICOChannel.Size = new Size(256, 32);
      this.lblDVICOChannel.TabIndex = 151;
      this.lblDVICOChannel.Text = "Selected channel";
      this.lblDVICOChannel.TextAlign = ContentAlignment.MiddleCenter;
      //
      // cbDVICOChannel
      //
      this.cbDVICOChannel.DropDownStyle = ComboBoxStyle.DropDownList;
      this.cbDVICOChannel.ItemHeight = 13;
      this.cbDVICOChannel.Location = new Point(8, 160);
      this.cbDVICOChannel.Name = "cbDVICOChannel";
      this.cbDVICOChannel.Size = new Size(256, 21);
      this.cbDVICOChannel.TabIndex = 150;
      this.cbDVICOChannel.SelectedIndexChanged += new System.EventHandler(this.cbDVICOChannel_SelectedIndexChanged);
      //
      // DVICOChannelListView
      //
      this.DVICOChannelListView.AllowColumnReorder = true;
      this.DVICOChannelListView.BackColor = System.Drawing.SystemColors.Window;
      this.DVICOChannelListView.Columns.AddRange(new ColumnHeader[] { this.colDVICOCh, this.colDVICOStation, this.colDVICORF, this.colDVICOProgram });
      this.DVICOChannelListView.DataBindings.Add(new Binding("Size", this.HDHRChannelListView, "Size"));
      this.DVICOChannelListView.Dock = DockStyle.Bottom;
      this.DVICOChannelListView.FullRowSelect = true;
      this.DVICOChannelListView.Location = new Point(0, 183);
      this.DVICOChannelListView.MultiSelect = false;
      this.DVICOChannelListView.Name = "DVICOChannelListView";
      this.DVICOChannelListView.Size = new Size(629, 124);
      this.DVICOChannelListView.TabIndex = 149;
      this.DVICOChannelListView.View = View.Details;
      this.DVICOChannelListView.MouseUp += new System.Windows.Forms.MouseEventHandler(this.cmExtChannel_MouseUp);
      this.DVICOChannelListView.ColumnClick += new ColumnClickEventHandler(this.Column_Click);
      this.DVICOChannelListView.SelectedIndexChanged += new System.EventHandler(this.DVICOChannelListView_SelectedIndexChanged);
      //
      // colDVICOCh
      //
      this.colDVICOCh.Text = "Channel";
      this.colDVICOCh.Width = 100;
      //
      // colDVICOStation
      //
      this.colDVICOStation.Text = "Station name";
      this.colDVICOStation.TextAlign = HorizontalAlignment.Center;
      this.colDVICOStation.Width = 200;
      //
      // colDVICORF
      //
      this.colDVICORF.Text = "RF";
      this.colDVICORF.TextAlign = HorizontalAlignment.Center;
      //
      // colDVICOProgram
      //
      this.colDVICOProgram.Text = "Program";
      //
      // HDHRChannelListView
      //
      this.HDHRChannelListView.AllowColumnReorder = true;
      this.HDHRChannelListView.BackColor = System.Drawing.SystemColors.Window;
      this.HDHRChannelListView.Columns.AddRange(new ColumnHeader[] { this.colHDHRPrCh, this.colHDHRPrStation, this.colHDHRPrRF, this.colHDHRPrProgram });
      this.HDHRChannelListView.Dock = DockStyle.Bottom;
      this.HDHRChannelListView.FullRowSelect = true;
      this.HDHRChannelListView.Location = new Point(0, 183);
      this.HDHRChannelListView.MultiSelect = false;
      this.HDHRChannelListView.Name = "HDHRChannelListView";
      this.HDHRChannelListView.Size = new Size(629, 124);
      this.HDHRChannelListView.TabIndex = 98;
      this.HDHRChannelListView.View = View.Details;
      this.HDHRChannelListView.MouseUp += new System.Windows.Forms.MouseEventHandler(this.cmExtChannel_MouseUp);
      this.HDHRChannelListView.SelectedIndexChanged += new System.EventHandler(this.HDHRChannelListView_SelectedIndexChanged);
      //
      // colHDHRPrCh
      //
      this.colHDHRPrCh.Text = "Channel";
      this.colHDHRPrCh.Width = 100;
      //
      // colHDHRPrStation
      //
      this.colHDHRPrStation.Text = "Station name";
      this.colHDHRPrStation.TextAlign = HorizontalAlignment.Center;
      this.colHDHRPrStation.Width = 200;
      //
      // colHDHRPrRF
      //
      this.colHDHRPrRF.Text = "RF";
      this.colHDHRPrRF.TextAlign = HorizontalAlignment.Center;
      //
      // colHDHRPrProgram
      //
      this.colHDHRPrProgram.Text = "Program";
      this.colHDHRPrProgram.TextAlign = HorizontalAlignment.Center;
      //
      // tabExtChannel
      //
      this.tabExtChannel.BackColor = System.Drawing.Color.SkyBlue;
      this.tabExtChannel.Controls.Add(this.tbChannelRf);
      this.tabExtChannel.Controls.Add(this.lblChannelRf);
      this.tabExtChannel.Controls.Add(this.lblChannelID);
      this.tabExtChannel.Controls.Add(this.tbChannelUniqueID);
      this.tabExtChannel.Controls.Add(this.tbChannelAudio);
      this.tabExtChannel.Controls.Add(this.lblChannelAudio);
      this.tabExtChannel.Controls.Add(this.tbChannelVideo);
      this.tabExtChannel.Controls.Add(this.lblChannelVideo);
      this.tabExtChannel.Controls.Add(this.tbChannelPID);
      this.tabExtChannel.Controls.Add(this.lblChannelPID);
      this.tabExtChannel.Controls.Add(this.tbChannelStation);
      this.tabExtChannel.Controls.Add(this.lblChannelStation);
      this.tabExtChannel.Controls.Add(this.tbChannelCh);
      this.tabExtChannel.Controls.Add(this.lblChannelCh);
      this.tabExtChannel.Controls.Add(this.btnAddSelected);
      this.tabExtChannel.Controls.Add(this.lblSelectedChannel);
      this.tabExtChannel.Controls.Add(this.cbSelectedChannel);
      this.tabExtChannel.Controls.Add(this.ExtChannelListView);
      this.tabExtChannel.DataBindings.Add(new Binding("ForeColor", this.tabConfiguration, "ForeColor"));
      this.tabExtChannel.DataBindings.Add(new Binding("BackColor", this.tabConfiguration, "BackColor"));
      this.tabExtChannel.DataBindings.Add(new Binding("Font", this.tabConfiguration, "Font"));
      this.tabExtChannel.Location = new Point(23, 4);
      this.tabExtChannel.Name = "tabExtChannel";
      this.tabExtChannel.Size = new Size(629, 307);
      this.tabExtChannel.TabIndex = 8;
      this.tabExtChannel.Text = "HDHR - PID";
      //
      // tbChannelRf
      //
      this.tbChannelRf.Location = new Point(192, 72);
      this.tbChannelRf.Name = "tbChannelRf";
      this.tbChannelRf.Size = new Size(72, 20);
      this.tbChannelRf.TabIndex = 162;
      this.tbChannelRf.Text = "88";
      this.tbChannelRf.TextAlign = HorizontalAlignment.Center;
      //
      // lblChannelRf
      //
      this.lblChannelRf.DataBindings.Add(new Binding("ForeColor", this.lblFontColors, "ForeColor"));
      this.lblChannelRf.DataBindings.Add(new Binding("Font", this.lblFontColors, "Font"));
      this.lblChannelRf.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
      this.lblChannelRf.Location = new Point(24, 72);
      this.lblChannelRf.Name = "lblChannelRf";
      this.lblChannelRf.Size = new Size(160, 24);
      this.lblChannelRf.TabIndex = 161;
      this.lblChannelRf.Text = "RF #:";
      this.lblChannelRf.TextAlign = ContentAlignment.MiddleRight;
      //
      // lblChannelID
      //
      this.lblChannelID.DataBindings.Add(new Binding("ForeColor", this.lblFontColors, "ForeColor"));
      this.lblChannelID.DataBindings.Add(new Binding("Font", this.lblFontColors, "Font"));
      this.lblChannelID.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
      this.lblChannelID.Location = new Point(320, 8);
      this.lblChannelID.Name = "lblChannelID";
      this.lblChannelID.Size = new Size(32, 24);
      this.lblChannelID.TabIndex = 160;
      this.lblChannelID.Text = "ID:";
      this.lblChannelID.TextAlign = ContentAlignment.MiddleRight;
      //
      // tbChannelUniqueID
      //
      this.tbChannelUniqueID.Enabled = false;
      this.tbChannelUniqueID.Location = new Point(360, 8);
      this.tbChannelUniqueID.Name = "tbChannelUniqueID";
      this.tbChannelUniqueID.Size = new Size(176, 20);
      this.tbChannelUniqueID.TabIndex = 159;
      this.tbChannelUniqueID.Text = "";
      this.tbChannelUniqueID.TextAlign = HorizontalAlignment.Center;
      //
      // tbChannelAudio
      //
      this.tbChannelAudio.Location = new Point(464, 104);
      this.tbChannelAudio.Name = "tbChannelAudio";
      this.tbChannelAudio.Size = new Size(72, 20);
      this.tbChannelAudio.TabIndex = 158;
      this.tbChannelAudio.Text = "08c3";
      this.tbChannelAudio.TextAlign = HorizontalAlignment.Center;
      //
      // lblChannelAudio
      //
      this.lblChannelAudio.DataBindings.Add(new Binding("ForeColor", this.lblFontColors, "ForeColor"));
      this.lblChannelAudio.DataBindings.Add(new Binding("Font", this.lblFontColors, "Font"));
      this.lblChannelAudio.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
      this.lblChannelAudio.Location = new Point(296, 104);
      this.lblChannelAudio.Name = "lblChannelAudio";
      this.lblChannelAudio.Size = new Size(160, 24);
      this.lblChannelAudio.TabIndex = 157;
      this.lblChannelAudio.Text = "Audio PID:";
      this.lblChannelAudio.TextAlign = ContentAlignment.MiddleRight;
      //
      // tbChannelVideo
      //
      this.tbChannelVideo.Location = new Point(464, 72);
      this.tbChannelVideo.Name = "tbChannelVideo";
      this.tbChannelVideo.Size = new Size(72, 20);
      this.tbChannelVideo.TabIndex = 156;
      this.tbChannelVideo.Text = "08c0";
      this.tbChannelVideo.TextAlign = HorizontalAlignment.Center;
      //
      // lblChannelVideo
      //
      this.lblChannelVideo.DataBindings.Add(new Binding("ForeColor", this.lblFontColors, "ForeColor"));
      this.lblChannelVideo.DataBindings.Add(new Binding("Font", this.lblFontColors, "Font"));
      this.lblChannelVideo.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
      this.lblChannelVideo.Location = new Point(296, 72);
      this.lblChannelVideo.Name = "lblChannelVideo";
      this.lblChannelVideo.Size = new Size(160, 24);
      this.lblChannelVideo.TabIndex = 155;
      this.lblChannelVideo.Text = "Video PID:";
      this.lblChannelVideo.TextAlign = ContentAlignment.MiddleRight;
      //
      // tbChannelPID
      //
      this.tbChannelPID.Location = new Point(192, 104);
      this.tbChannelPID.Name = "tbChannelPID";
      this.tbChannelPID.Size = new Size(72, 20);
      this.tbChannelPID.TabIndex = 154;
      this.tbChannelPID.Text = "0800";
      this.tbChannelPID.TextAlign = HorizontalAlignment.Center;
      //
      // lblChannelPID
      //
      this.lblChannelPID.DataBindings.Add(new Binding("ForeColor", this.lblFontColors, "ForeColor"));
      this.lblChannelPID.DataBindings.Add(new Binding("Font", this.lblFontColors, "Font"));
      this.lblChannelPID.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
      this.lblChannelPID.Location = new Point(24, 104);
      this.lblChannelPID.Name = "lblChannelPID";
      this.lblChannelPID.Size = new Size(160, 24);
      this.lblChannelPID.TabIndex = 153;
      this.lblChannelPID.Text = "PMT PID:";
      this.lblChannelPID.TextAlign = ContentAlignment.MiddleRight;
      //
      // tbChannelStation
      //
      this.tbChannelStation.Location = new Point(192, 40);
      this.tbChannelStation.Name = "tbChannelStation";
      this.tbChannelStation.Size = new Size(344, 20);
      this.tbChannelStation.TabIndex = 152;
      this.tbChannelStation.Text = "ABCD";
      //
      // lblChannelStation
      //
      this.lblChannelStation.DataBindings.Add(new Binding("ForeColor", this.lblFontColors, "ForeColor"));
      this.lblChannelStation.DataBindings.Add(new Binding("Font", this.lblFontColors, "Font"));
      this.lblChannelStation.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
      this.lblChannelStation.Location = new Point(24, 40);
      this.lblChannelStation.Name = "lblChannelStation";
      this.lblChannelStation.Size = new Size(160, 24);
      this.lblChannelStation.TabIndex = 151;
      this.lblChannelStation.Text = "Station Name:";
      this.lblChannelStation.TextAlign = ContentAlignment.MiddleRight;
    }
  }
}
