/*
 * Lays out the channel-mapping, recordings and conflict tabs, wires the tray and list menus, sets
 * timers to fire on the form's thread, then resumes layout.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Timers;
using System.Drawing.Printing;

namespace BTV_Externinator
{
    public partial class Externinator : System.Windows.Forms.Form
    {
        /// <summary>
        /// Several controls bind ForeColor, BackColor, Font or Size to lblFontColors,
        /// tabConfiguration, RecentListView or HDHRChannelListView, so restyling those source
        /// controls restyles the bound ones.
        /// </summary>
        private void InitializeComponentPart5()
        {
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(Externinator));
            // 
            // tbChannelCh
            // 
            this.tbChannelCh.Enabled = false;
            this.tbChannelCh.Location = new System.Drawing.Point(192, 8);
            this.tbChannelCh.Name = "tbChannelCh";
            this.tbChannelCh.Size = new System.Drawing.Size(72, 20);
            this.tbChannelCh.TabIndex = 150;
            this.tbChannelCh.Text = "101";
            this.tbChannelCh.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // lblChannelCh
            // 
            this.lblChannelCh.DataBindings.Add(new System.Windows.Forms.Binding("ForeColor", this.lblFontColors, "ForeColor"));
            this.lblChannelCh.DataBindings.Add(new System.Windows.Forms.Binding("Font", this.lblFontColors, "Font"));
            this.lblChannelCh.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblChannelCh.Location = new System.Drawing.Point(24, 8);
            this.lblChannelCh.Name = "lblChannelCh";
            this.lblChannelCh.Size = new System.Drawing.Size(160, 24);
            this.lblChannelCh.TabIndex = 149;
            this.lblChannelCh.Text = "Channel:";
            this.lblChannelCh.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // btnAddSelected
            // 
            this.btnAddSelected.Location = new System.Drawing.Point(274, 160);
            this.btnAddSelected.Name = "btnAddSelected";
            this.btnAddSelected.Size = new System.Drawing.Size(136, 24);
            this.btnAddSelected.TabIndex = 148;
            this.btnAddSelected.Text = "Associate";
            this.btnAddSelected.Click += new System.EventHandler(this.btnAddSelected_Click);
            // 
            // lblSelectedChannel
            // 
            this.lblSelectedChannel.DataBindings.Add(new System.Windows.Forms.Binding("ForeColor", this.lblFontColors, "ForeColor"));
            this.lblSelectedChannel.DataBindings.Add(new System.Windows.Forms.Binding("Font", this.lblFontColors, "Font"));
            this.lblSelectedChannel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSelectedChannel.Location = new System.Drawing.Point(8, 128);
            this.lblSelectedChannel.Name = "lblSelectedChannel";
            this.lblSelectedChannel.Size = new System.Drawing.Size(256, 32);
            this.lblSelectedChannel.TabIndex = 147;
            this.lblSelectedChannel.Text = "Selected channel";
            this.lblSelectedChannel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cbSelectedChannel
            // 
            this.cbSelectedChannel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbSelectedChannel.ItemHeight = 13;
            this.cbSelectedChannel.Location = new System.Drawing.Point(8, 160);
            this.cbSelectedChannel.Name = "cbSelectedChannel";
            this.cbSelectedChannel.Size = new System.Drawing.Size(256, 21);
            this.cbSelectedChannel.TabIndex = 146;
            this.cbSelectedChannel.SelectedIndexChanged += new System.EventHandler(this.cbSelectedChannel_SelectedIndexChanged);
            // 
            // ExtChannelListView
            // 
            this.ExtChannelListView.AllowColumnReorder = true;
            this.ExtChannelListView.BackColor = System.Drawing.SystemColors.Window;
            this.ExtChannelListView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.colExtChannel,
            this.colExtChannelStation,
            this.colExtChannelRF,
            this.colExtChannelPMT,
            this.colExtChannelVideo,
            this.colExtChannelAudio});
            this.ExtChannelListView.DataBindings.Add(new System.Windows.Forms.Binding("Size", this.HDHRChannelListView, "Size"));
            this.ExtChannelListView.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.ExtChannelListView.FullRowSelect = true;
            this.ExtChannelListView.Location = new System.Drawing.Point(0, 183);
            this.ExtChannelListView.MultiSelect = false;
            this.ExtChannelListView.Name = "ExtChannelListView";
            this.ExtChannelListView.Size = new System.Drawing.Size(629, 124);
            this.ExtChannelListView.TabIndex = 97;
            this.ExtChannelListView.View = System.Windows.Forms.View.Details;
            this.ExtChannelListView.MouseUp += new System.Windows.Forms.MouseEventHandler(this.cmExtChannel_MouseUp);
            this.ExtChannelListView.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.Column_Click);
            this.ExtChannelListView.SelectedIndexChanged += new System.EventHandler(this.ExtChannelListView_SelectedIndexChanged);
            // 
            // colExtChannel
            // 
            this.colExtChannel.Text = "Channel";
            this.colExtChannel.Width = 100;
            // 
            // colExtChannelStation
            // 
            this.colExtChannelStation.Text = "Station name";
            this.colExtChannelStation.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.colExtChannelStation.Width = 200;
            // 
            // colExtChannelRF
            // 
            this.colExtChannelRF.Text = "RF";
            this.colExtChannelRF.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // colExtChannelPMT
            // 
            this.colExtChannelPMT.Text = "PMT";
            this.colExtChannelPMT.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // colExtChannelVideo
            // 
            this.colExtChannelVideo.Text = "Video";
            this.colExtChannelVideo.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // colExtChannelAudio
            // 
            this.colExtChannelAudio.Text = "Audio";
            // 
            // tabHDHRChannel
            // 
            this.tabHDHRChannel.BackColor = System.Drawing.Color.SkyBlue;
            this.tabHDHRChannel.Controls.Add(this.btnHDHRPrLoad);
            this.tabHDHRChannel.Controls.Add(this.tbHDHRPrScan);
            this.tabHDHRChannel.Controls.Add(this.lblHDHRPrScane);
            this.tabHDHRChannel.Controls.Add(this.cboxHDHRPrScan);
            this.tabHDHRChannel.Controls.Add(this.btnHDHRPrAdd);
            this.tabHDHRChannel.Controls.Add(this.lblHDHRPrSelected);
            this.tabHDHRChannel.Controls.Add(this.cboxHDHRPrSelected);
            this.tabHDHRChannel.Controls.Add(this.tbHDHRPrRF);
            this.tabHDHRChannel.Controls.Add(this.lblHDHRPrRF);
            this.tabHDHRChannel.Controls.Add(this.lblHDHRPrID);
            this.tabHDHRChannel.Controls.Add(this.tbHDHRPrID);
            this.tabHDHRChannel.Controls.Add(this.tbHDHRProgram);
            this.tabHDHRChannel.Controls.Add(this.lblHDHRProgram);
            this.tabHDHRChannel.Controls.Add(this.tbHDHRPrStation);
            this.tabHDHRChannel.Controls.Add(this.lblHDHRPrStation);
            this.tabHDHRChannel.Controls.Add(this.tbHDHRPrChannel);
            this.tabHDHRChannel.Controls.Add(this.lblHDHRPrChannel);
            this.tabHDHRChannel.Controls.Add(this.HDHRChannelListView);
            this.tabHDHRChannel.DataBindings.Add(new System.Windows.Forms.Binding("ForeColor", this.tabConfiguration, "ForeColor"));
            this.tabHDHRChannel.DataBindings.Add(new System.Windows.Forms.Binding("BackColor", this.tabConfiguration, "BackColor"));
            this.tabHDHRChannel.DataBindings.Add(new System.Windows.Forms.Binding("Font", this.tabConfiguration, "Font"));
            this.tabHDHRChannel.Location = new System.Drawing.Point(23, 4);
            this.tabHDHRChannel.Name = "tabHDHRChannel";
            this.tabHDHRChannel.Size = new System.Drawing.Size(629, 307);
            this.tabHDHRChannel.TabIndex = 3;
            this.tabHDHRChannel.Text = "HDHR - Program";
            // 
            // btnHDHRPrLoad
            // 
            this.btnHDHRPrLoad.Location = new System.Drawing.Point(464, 72);
            this.btnHDHRPrLoad.Name = "btnHDHRPrLoad";
            this.btnHDHRPrLoad.Size = new System.Drawing.Size(104, 24);
            this.btnHDHRPrLoad.TabIndex = 179;
            this.btnHDHRPrLoad.Text = "Load";
            this.btnHDHRPrLoad.Click += new System.EventHandler(this.btnHDHRPrLoad_Click);
            // 
            // tbHDHRPrScan
            // 
            this.tbHDHRPrScan.Location = new System.Drawing.Point(384, 104);
            this.tbHDHRPrScan.Name = "tbHDHRPrScan";
            this.tbHDHRPrScan.Size = new System.Drawing.Size(240, 20);
            this.tbHDHRPrScan.TabIndex = 178;
            this.tbHDHRPrScan.Text = "channelscan.txt";
            this.tbHDHRPrScan.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // lblHDHRPrScane
            // 
            this.lblHDHRPrScane.DataBindings.Add(new System.Windows.Forms.Binding("ForeColor", this.lblFontColors, "ForeColor"));
            this.lblHDHRPrScane.DataBindings.Add(new System.Windows.Forms.Binding("Font", this.lblFontColors, "Font"));
            this.lblHDHRPrScane.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblHDHRPrScane.Location = new System.Drawing.Point(384, 136);
            this.lblHDHRPrScane.Name = "lblHDHRPrScane";
            this.lblHDHRPrScane.Size = new System.Drawing.Size(240, 20);
            this.lblHDHRPrScane.TabIndex = 177;
            this.lblHDHRPrScane.Text = "Channel scan";
            this.lblHDHRPrScane.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cboxHDHRPrScan
            // 
            this.cboxHDHRPrScan.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboxHDHRPrScan.ItemHeight = 13;
            this.cboxHDHRPrScan.Location = new System.Drawing.Point(384, 160);
            this.cboxHDHRPrScan.Name = "cboxHDHRPrScan";
            this.cboxHDHRPrScan.Size = new System.Drawing.Size(240, 21);
            this.cboxHDHRPrScan.TabIndex = 176;
            this.cboxHDHRPrScan.SelectedIndexChanged += new System.EventHandler(this.cbChannelScan_SelectedIndexChanged);
            // 
            // btnHDHRPrAdd
            // 
            this.btnHDHRPrAdd.Location = new System.Drawing.Point(272, 160);
            this.btnHDHRPrAdd.Name = "btnHDHRPrAdd";
            this.btnHDHRPrAdd.Size = new System.Drawing.Size(104, 24);
            this.btnHDHRPrAdd.TabIndex = 175;
            this.btnHDHRPrAdd.Text = "Associate";
            this.btnHDHRPrAdd.Click += new System.EventHandler(this.btnAddSelectedPr_Click);
            // 
            // lblHDHRPrSelected
            // 
            this.lblHDHRPrSelected.DataBindings.Add(new System.Windows.Forms.Binding("ForeColor", this.lblFontColors, "ForeColor"));
            this.lblHDHRPrSelected.DataBindings.Add(new System.Windows.Forms.Binding("Font", this.lblFontColors, "Font"));
            this.lblHDHRPrSelected.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblHDHRPrSelected.Location = new System.Drawing.Point(8, 128);
            this.lblHDHRPrSelected.Name = "lblHDHRPrSelected";
            this.lblHDHRPrSelected.Size = new System.Drawing.Size(256, 32);
            this.lblHDHRPrSelected.TabIndex = 174;
            this.lblHDHRPrSelected.Text = "Selected channel";
            this.lblHDHRPrSelected.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cboxHDHRPrSelected
            // 
            this.cboxHDHRPrSelected.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboxHDHRPrSelected.ItemHeight = 13;
            this.cboxHDHRPrSelected.Location = new System.Drawing.Point(8, 160);
            this.cboxHDHRPrSelected.Name = "cboxHDHRPrSelected";
            this.cboxHDHRPrSelected.Size = new System.Drawing.Size(256, 21);
            this.cboxHDHRPrSelected.TabIndex = 173;
            this.cboxHDHRPrSelected.SelectedIndexChanged += new System.EventHandler(this.cbSelectedChannelPr_SelectedIndexChanged);
            // 
            // tbHDHRPrRF
            // 
            this.tbHDHRPrRF.Location = new System.Drawing.Point(192, 72);
            this.tbHDHRPrRF.Name = "tbHDHRPrRF";
            this.tbHDHRPrRF.Size = new System.Drawing.Size(72, 20);
            this.tbHDHRPrRF.TabIndex = 172;
            this.tbHDHRPrRF.Text = "88";
            this.tbHDHRPrRF.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // lblHDHRPrRF
            // 
            this.lblHDHRPrRF.DataBindings.Add(new System.Windows.Forms.Binding("ForeColor", this.lblFontColors, "ForeColor"));
            this.lblHDHRPrRF.DataBindings.Add(new System.Windows.Forms.Binding("Font", this.lblFontColors, "Font"));
            this.lblHDHRPrRF.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblHDHRPrRF.Location = new System.Drawing.Point(24, 72);
            this.lblHDHRPrRF.Name = "lblHDHRPrRF";
            this.lblHDHRPrRF.Size = new System.Drawing.Size(160, 24);
            this.lblHDHRPrRF.TabIndex = 171;
            this.lblHDHRPrRF.Text = "RF #:";
            this.lblHDHRPrRF.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblHDHRPrID
            // 
            this.lblHDHRPrID.DataBindings.Add(new System.Windows.Forms.Binding("ForeColor", this.lblFontColors, "ForeColor"));
            this.lblHDHRPrID.DataBindings.Add(new System.Windows.Forms.Binding("Font", this.lblFontColors, "Font"));
            this.lblHDHRPrID.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblHDHRPrID.Location = new System.Drawing.Point(320, 8);
            this.lblHDHRPrID.Name = "lblHDHRPrID";
            this.lblHDHRPrID.Size = new System.Drawing.Size(32, 24);
            this.lblHDHRPrID.TabIndex = 170;
            this.lblHDHRPrID.Text = "ID:";
            this.lblHDHRPrID.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tbHDHRPrID
            // 
            this.tbHDHRPrID.Enabled = false;
            this.tbHDHRPrID.Location = new System.Drawing.Point(360, 8);
            this.tbHDHRPrID.Name = "tbHDHRPrID";
            this.tbHDHRPrID.Size = new System.Drawing.Size(176, 20);
            this.tbHDHRPrID.TabIndex = 169;
            this.tbHDHRPrID.Text = "";
            this.tbHDHRPrID.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // tbHDHRProgram
            // 
            this.tbHDHRProgram.Location = new System.Drawing.Point(192, 104);
            this.tbHDHRProgram.Name = "tbHDHRProgram";
            this.tbHDHRProgram.Size = new System.Drawing.Size(72, 20);
            this.tbHDHRProgram.TabIndex = 168;
            this.tbHDHRProgram.Text = "1";
            this.tbHDHRProgram.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // lblHDHRProgram
            // 
            this.lblHDHRProgram.DataBindings.Add(new System.Windows.Forms.Binding("ForeColor", this.lblFontColors, "ForeColor"));
            this.lblHDHRProgram.DataBindings.Add(new System.Windows.Forms.Binding("Font", this.lblFontColors, "Font"));
            this.lblHDHRProgram.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblHDHRProgram.Location = new System.Drawing.Point(24, 104);
            this.lblHDHRProgram.Name = "lblHDHRProgram";
            this.lblHDHRProgram.Size = new System.Drawing.Size(160, 24);
            this.lblHDHRProgram.TabIndex = 167;
            this.lblHDHRProgram.Text = "Program:";
            this.lblHDHRProgram.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tbHDHRPrStation
            // 
            this.tbHDHRPrStation.Location = new System.Drawing.Point(192, 40);
            this.tbHDHRPrStation.Name = "tbHDHRPrStation";
            this.tbHDHRPrStation.Size = new System.Drawing.Size(344, 20);
            this.tbHDHRPrStation.TabIndex = 166;
            this.tbHDHRPrStation.Text = "ABCD";
            // 
            // lblHDHRPrStation
            // 
            this.lblHDHRPrStation.DataBindings.Add(new System.Windows.Forms.Binding("ForeColor", this.lblFontColors, "ForeColor"));
            this.lblHDHRPrStation.DataBindings.Add(new System.Windows.Forms.Binding("Font", this.lblFontColors, "Font"));
            this.lblHDHRPrStation.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblHDHRPrStation.Location = new System.Drawing.Point(24, 40);
            this.lblHDHRPrStation.Name = "lblHDHRPrStation";
            this.lblHDHRPrStation.Size = new System.Drawing.Size(160, 24);
            this.lblHDHRPrStation.TabIndex = 165;
            this.lblHDHRPrStation.Text = "Station Name:";
            this.lblHDHRPrStation.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tbHDHRPrChannel
            // 
            this.tbHDHRPrChannel.Enabled = false;
            this.tbHDHRPrChannel.Location = new System.Drawing.Point(192, 8);
            this.tbHDHRPrChannel.Name = "tbHDHRPrChannel";
            this.tbHDHRPrChannel.Size = new System.Drawing.Size(72, 20);
            this.tbHDHRPrChannel.TabIndex = 164;
            this.tbHDHRPrChannel.Text = "101";
            this.tbHDHRPrChannel.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // lblHDHRPrChannel
            // 
            this.lblHDHRPrChannel.DataBindings.Add(new System.Windows.Forms.Binding("ForeColor", this.lblFontColors, "ForeColor"));
            this.lblHDHRPrChannel.DataBindings.Add(new System.Windows.Forms.Binding("Font", this.lblFontColors, "Font"));
            this.lblHDHRPrChannel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblHDHRPrChannel.Location = new System.Drawing.Point(24, 8);
            this.lblHDHRPrChannel.Name = "lblHDHRPrChannel";
            this.lblHDHRPrChannel.Size = new System.Drawing.Size(160, 24);
            this.lblHDHRPrChannel.TabIndex = 163;
            this.lblHDHRPrChannel.Text = "Channel:";
            this.lblHDHRPrChannel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tabRecordings
            // 
            this.tabRecordings.BackColor = System.Drawing.Color.SkyBlue;
            this.tabRecordings.Controls.Add(this.tabControlRecordings);
            this.tabRecordings.Location = new System.Drawing.Point(4, 22);
            this.tabRecordings.Name = "tabRecordings";
            this.tabRecordings.Size = new System.Drawing.Size(656, 315);
            this.tabRecordings.TabIndex = 17;
            this.tabRecordings.Text = "Recordings";
            // 
            // tabControlRecordings
            // 
            this.tabControlRecordings.Alignment = System.Windows.Forms.TabAlignment.Left;
            this.tabControlRecordings.Controls.Add(this.tabUpcoming);
            this.tabControlRecordings.Controls.Add(this.tabRecent);
            this.tabControlRecordings.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControlRecordings.Location = new System.Drawing.Point(0, 0);
            this.tabControlRecordings.Multiline = true;
            this.tabControlRecordings.Name = "tabControlRecordings";
            this.tabControlRecordings.SelectedIndex = 0;
            this.tabControlRecordings.Size = new System.Drawing.Size(656, 315);
            this.tabControlRecordings.TabIndex = 0;
            // 
            // tabUpcoming
            // 
            this.tabUpcoming.BackColor = System.Drawing.Color.SkyBlue;
            this.tabUpcoming.Controls.Add(this.lblTunerSelection);
            this.tabUpcoming.Controls.Add(this.cbTuners);
            this.tabUpcoming.Controls.Add(this.lbUpcoming);
            this.tabUpcoming.Controls.Add(this.UpcomingListView);
            this.tabUpcoming.DataBindings.Add(new System.Windows.Forms.Binding("ForeColor", this.tabConfiguration, "ForeColor"));
            this.tabUpcoming.DataBindings.Add(new System.Windows.Forms.Binding("BackColor", this.tabConfiguration, "BackColor"));
            this.tabUpcoming.DataBindings.Add(new System.Windows.Forms.Binding("Font", this.tabConfiguration, "Font"));
            this.tabUpcoming.Location = new System.Drawing.Point(23, 4);
            this.tabUpcoming.Name = "tabUpcoming";
            this.tabUpcoming.Size = new System.Drawing.Size(629, 307);
            this.tabUpcoming.TabIndex = 4;
            this.tabUpcoming.Text = "Upcoming";
            // 
            // lblTunerSelection
            // 
            this.lblTunerSelection.DataBindings.Add(new System.Windows.Forms.Binding("ForeColor", this.lblFontColors, "ForeColor"));
            this.lblTunerSelection.DataBindings.Add(new System.Windows.Forms.Binding("Font", this.lblFontColors, "Font"));
            this.lblTunerSelection.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTunerSelection.Location = new System.Drawing.Point(8, 224);
            this.lblTunerSelection.Name = "lblTunerSelection";
            this.lblTunerSelection.Size = new System.Drawing.Size(216, 20);
            this.lblTunerSelection.TabIndex = 92;
            this.lblTunerSelection.Text = "Tuner";
            this.lblTunerSelection.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cbTuners
            // 
            this.cbTuners.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbTuners.ItemHeight = 13;
            this.cbTuners.Location = new System.Drawing.Point(240, 224);
            this.cbTuners.Name = "cbTuners";
            this.cbTuners.Size = new System.Drawing.Size(256, 21);
            this.cbTuners.TabIndex = 91;
            this.cbTuners.SelectedIndexChanged += new System.EventHandler(this.cbTuner_SelectedIndexChanged);
            // 
            // lbUpcoming
            // 
            this.lbUpcoming.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.lbUpcoming.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.lbUpcoming.ItemHeight = 16;
            this.lbUpcoming.Location = new System.Drawing.Point(0, 203);
            this.lbUpcoming.Name = "lbUpcoming";
            this.lbUpcoming.ScrollAlwaysVisible = true;
            this.lbUpcoming.Size = new System.Drawing.Size(629, 104);
            this.lbUpcoming.TabIndex = 9;
            this.lbUpcoming.TabStop = false;
            this.lbUpcoming.UseTabStops = false;
            // 
            // UpcomingListView
            // 
            this.UpcomingListView.AllowColumnReorder = true;
            this.UpcomingListView.BackColor = System.Drawing.SystemColors.Window;
            this.UpcomingListView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.colUpDate,
            this.colUpChannel,
            this.colUpTV,
            this.colUpEp,
            this.colUpDuration,
            this.colUpTuner});
            this.UpcomingListView.DataBindings.Add(new System.Windows.Forms.Binding("ForeColor", this.RecentListView, "ForeColor"));
            this.UpcomingListView.DataBindings.Add(new System.Windows.Forms.Binding("BackColor", this.RecentListView, "BackColor"));
            this.UpcomingListView.DataBindings.Add(new System.Windows.Forms.Binding("Font", this.RecentListView, "Font"));
            this.UpcomingListView.Dock = System.Windows.Forms.DockStyle.Top;
            this.UpcomingListView.FullRowSelect = true;
            this.UpcomingListView.Location = new System.Drawing.Point(0, 0);
            this.UpcomingListView.Name = "UpcomingListView";
            this.UpcomingListView.Size = new System.Drawing.Size(629, 216);
            this.UpcomingListView.TabIndex = 7;
            this.UpcomingListView.View = System.Windows.Forms.View.Details;
            this.UpcomingListView.MouseUp += new System.Windows.Forms.MouseEventHandler(this.cmEpiRem_MouseUp);
            this.UpcomingListView.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.Column_Click);
            this.UpcomingListView.SelectedIndexChanged += new System.EventHandler(this.SelectedIndexChanged);
            // 
            // colUpDate
            // 
            this.colUpDate.Text = "Date and Time";
            this.colUpDate.Width = 150;
            // 
            // colUpChannel
            // 
            this.colUpChannel.Text = "Channel";
            this.colUpChannel.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.colUpChannel.Width = 100;
            // 
            // colUpTV
            // 
            this.colUpTV.Text = "TV Show or Movie";
            this.colUpTV.Width = 200;
            // 
            // colUpEp
            // 
            this.colUpEp.Text = "Episode";
            this.colUpEp.Width = 100;
            // 
            // colUpDuration
            // 
            this.colUpDuration.Text = "Duration";
            // 
            // colUpTuner
            // 
            this.colUpTuner.Text = "Tuner";
            this.colUpTuner.Width = 50;
            // 
            // RecentListView
            // 
            this.RecentListView.AllowColumnReorder = true;
            this.RecentListView.BackColor = System.Drawing.SystemColors.Window;
            this.RecentListView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.colRecentDate,
            this.colRecentChannel,
            this.colRecentTV,
            this.colRecentEp,
            this.colRecentDuration});
            this.RecentListView.Dock = System.Windows.Forms.DockStyle.Top;
            this.RecentListView.FullRowSelect = true;
            this.RecentListView.Location = new System.Drawing.Point(0, 0);
            this.RecentListView.Name = "RecentListView";
            this.RecentListView.Size = new System.Drawing.Size(629, 192);
            this.RecentListView.TabIndex = 59;
            this.RecentListView.View = System.Windows.Forms.View.Details;
            this.RecentListView.MouseUp += new System.Windows.Forms.MouseEventHandler(this.cmEpiRem_MouseUp);
            this.RecentListView.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.Column_Click);
            this.RecentListView.SelectedIndexChanged += new System.EventHandler(this.SelectedIndexChanged);
            // 
            // colRecentDate
            // 
            this.colRecentDate.Text = "Date and Time";
            this.colRecentDate.Width = 200;
            // 
            // colRecentChannel
            // 
            this.colRecentChannel.Text = "Channel";
            this.colRecentChannel.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.colRecentChannel.Width = 100;
            // 
            // colRecentTV
            // 
            this.colRecentTV.Text = "TV Show or Movie";
            this.colRecentTV.Width = 200;
            // 
            // colRecentEp
            // 
            this.colRecentEp.Text = "Episode";
            this.colRecentEp.Width = 100;
            // 
            // colRecentDuration
            // 
            this.colRecentDuration.Text = "Duration";
            // 
            // tabRecent
            // 
            this.tabRecent.BackColor = System.Drawing.Color.SkyBlue;
            this.tabRecent.Controls.Add(this.lbRecent);
            this.tabRecent.Controls.Add(this.RecentListView);
            this.tabRecent.DataBindings.Add(new System.Windows.Forms.Binding("ForeColor", this.tabConfiguration, "ForeColor"));
            this.tabRecent.DataBindings.Add(new System.Windows.Forms.Binding("BackColor", this.tabConfiguration, "BackColor"));
            this.tabRecent.DataBindings.Add(new System.Windows.Forms.Binding("Font", this.tabConfiguration, "Font"));
            this.tabRecent.Location = new System.Drawing.Point(23, 4);
            this.tabRecent.Name = "tabRecent";
            this.tabRecent.Size = new System.Drawing.Size(629, 307);
            this.tabRecent.TabIndex = 8;
            this.tabRecent.Text = "Recent";
            // 
            // lbRecent
            // 
            this.lbRecent.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.lbRecent.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.lbRecent.ItemHeight = 16;
            this.lbRecent.Location = new System.Drawing.Point(0, 203);
            this.lbRecent.Name = "lbRecent";
            this.lbRecent.ScrollAlwaysVisible = true;
            this.lbRecent.Size = new System.Drawing.Size(629, 104);
            this.lbRecent.TabIndex = 60;
            this.lbRecent.TabStop = false;
            this.lbRecent.UseTabStops = false;
            // 
            // tabConflict
            // 
            this.tabConflict.BackColor = System.Drawing.Color.SkyBlue;
            this.tabConflict.Controls.Add(this.lbConflict);
            this.tabConflict.Controls.Add(this.ConflictsListView);
            this.tabConflict.Location = new System.Drawing.Point(23, 4);
            this.tabConflict.Name = "tabConflict";
            this.tabConflict.Size = new System.Drawing.Size(645, 355);
            this.tabConflict.TabIndex = 0;
            this.tabConflict.Text = "Conflict";
            // 
            // lbConflict
            // 
            this.lbConflict.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.lbConflict.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.lbConflict.ItemHeight = 16;
            this.lbConflict.Location = new System.Drawing.Point(0, 251);
            this.lbConflict.Name = "lbConflict";
            this.lbConflict.ScrollAlwaysVisible = true;
            this.lbConflict.Size = new System.Drawing.Size(645, 104);
            this.lbConflict.TabIndex = 10;
            this.lbConflict.TabStop = false;
            this.lbConflict.UseTabStops = false;
            this.lbConflict.Visible = false;
            // 
            // ConflictsListView
            // 
            this.ConflictsListView.AllowColumnReorder = true;
            this.ConflictsListView.BackColor = System.Drawing.SystemColors.Window;
            this.ConflictsListView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2,
            this.columnHeader3,
            this.columnHeader4,
            this.columnHeader5,
            this.columnHeader6});
            this.ConflictsListView.DataBindings.Add(new System.Windows.Forms.Binding("ForeColor", this.RecentListView, "ForeColor"));
            this.ConflictsListView.DataBindings.Add(new System.Windows.Forms.Binding("BackColor", this.RecentListView, "BackColor"));
            this.ConflictsListView.DataBindings.Add(new System.Windows.Forms.Binding("Font", this.RecentListView, "Font"));
            this.ConflictsListView.DataBindings.Add(new System.Windows.Forms.Binding("Size", this.RecentListView, "Size"));
            this.ConflictsListView.Dock = System.Windows.Forms.DockStyle.Top;
            this.ConflictsListView.FullRowSelect = true;
            this.ConflictsListView.Location = new System.Drawing.Point(0, 0);
            this.ConflictsListView.Name = "ConflictsListView";
            this.ConflictsListView.Size = new System.Drawing.Size(645, 240);
            this.ConflictsListView.TabIndex = 8;
            this.ConflictsListView.View = System.Windows.Forms.View.Details;
            this.ConflictsListView.Visible = false;
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "Date and Time";
            this.columnHeader1.Width = 150;
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "Channel";
            this.columnHeader2.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.columnHeader2.Width = 100;
            // 
            // columnHeader3
            // 
            this.columnHeader3.Text = "TV Show or Movie";
            this.columnHeader3.Width = 200;
            // 
            // columnHeader4
            // 
            this.columnHeader4.Text = "Episode";
            this.columnHeader4.Width = 100;
            // 
            // columnHeader5
            // 
            this.columnHeader5.Text = "Duration";
            // 
            // columnHeader6
            // 
            this.columnHeader6.Text = "Tuner";
            this.columnHeader6.Width = 50;
            #region METHODS

            // 
            // myTimer
            // 
            this.myTimer.Interval = 6000000;
            this.myTimer.SynchronizingObject = this;
            this.myTimer.Elapsed += new System.Timers.ElapsedEventHandler(this.DisplayTimeEvent);
            // 
            // m_menu
            // 
            this.m_menu.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
                                                                                    this.miHide,
                                                                                    this.miShow,
                                                                                    this.miRefresh,
                                                                                    this.miExit});
            // 
            // miHide
            // 
            this.miHide.Index = 0;
            this.miHide.Text = "&Hide";
            this.miHide.Click += new System.EventHandler(this.Click_Hide);
            // 
            // miShow
            // 
            this.miShow.Index = 1;
            this.miShow.Text = "&Show";
            this.miShow.Click += new System.EventHandler(this.myNotifyIcon_DoubleClick);
            // 
            // miRefresh
            // 
            this.miRefresh.Index = 2;
            this.miRefresh.Text = "Refresh";
            this.miRefresh.Click += new System.EventHandler(this.Click_Refresh);

            // 
            // miExit
            // 
            this.miExit.Index = 3;
            this.miExit.Text = "&Exit";
            this.miExit.Click += new System.EventHandler(this.Click_Exit);

            this.myNotifyIcon.Text = "";
            // 
            // guideTimer
            // 
            this.guideTimer.Interval = 5000;
            this.guideTimer.SynchronizingObject = this;
            this.guideTimer.Elapsed += new System.Timers.ElapsedEventHandler(guideUpdateEvent);
            // 
            // launchDelayed
            // 
            this.launchDelayed.AutoReset = false;
            this.launchDelayed.Interval = 5000;
            this.launchDelayed.SynchronizingObject = this;
            this.launchDelayed.Elapsed += new System.Timers.ElapsedEventHandler(this.launchDelayEvent);
            // 
            // keepAliveTimer
            // 
            this.keepAliveTimer.Interval = 720000;
            this.keepAliveTimer.SynchronizingObject = this;
            this.keepAliveTimer.Elapsed += new System.Timers.ElapsedEventHandler(this.keepAliveEvent);

            #endregion
            // 
            // cmEpiRem
            // 
            this.cmEpiRem.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
                                                                                     this.miEpiAddToRecent,
                                                                                     this.miEpiRemSelection,
                                                                                     this.miEpiRemNothing,
                                                                                     this.miEpiRemDump});
            // 
            // miEpiAddToRecent
            // 
            this.miEpiAddToRecent.Index = 0;
            this.miEpiAddToRecent.Text = "Add to Recent recordings";
            this.miEpiAddToRecent.Click += new System.EventHandler(this.miAddToRecent);
            // 
            // miEpiRemSelection
            // 
            this.miEpiRemSelection.Index = 1;
            this.miEpiRemSelection.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
                                                                                              this.miEpiRemDeselect,
                                                                                              this.miEpiRemReverse,
                                                                                              this.miEpiRemSelect});
            this.miEpiRemSelection.Text = "Selection";
            // 
            // miEpiRemDeselect
            //
            this.miEpiRemDeselect.Index = 0;
            this.miEpiRemDeselect.Text = "Deselect all";
            this.miEpiRemDeselect.Click += new System.EventHandler(this.miDeselectAll);
            // 
            // miEpiRemReverse
            //
            this.miEpiRemReverse.Index = 1;
            this.miEpiRemReverse.Text = "Reverse selection";
            this.miEpiRemReverse.Click += new System.EventHandler(this.miReverseSelection);
            // 
            // miEpiRemSelect
            //
            this.miEpiRemSelect.Index = 2;
            this.miEpiRemSelect.Text = "Select all";
            this.miEpiRemSelect.Click += new System.EventHandler(this.miSelectAll);
            // 
            // miEpiRemNothing
            // 
            this.miEpiRemNothing.Index = 2;
            this.miEpiRemNothing.Text = "Do &nothing";
            this.miEpiRemNothing.Click += new System.EventHandler(this.doNothing);
            // 
            // miEpiRemDump
            // 
            this.miEpiRemDump.Index = 3;
            this.miEpiRemDump.Text = "Dump properties to file";
            this.miEpiRemDump.Visible = false;
            this.miEpiRemDump.Click += new System.EventHandler(this.Click_Dump);
            // 
            // launchExecutable
            // 
            this.launchExecutable.AutoReset = false;
            this.launchExecutable.Interval = 5000;
            this.launchExecutable.SynchronizingObject = this;
            this.launchExecutable.Elapsed += new System.Timers.ElapsedEventHandler(this.launchExecutableEvent);
            // 
            // closingExecutable
            // 
            this.closingExecutable.AutoReset = false;
            this.closingExecutable.Interval = 5000;
            this.closingExecutable.SynchronizingObject = this;
            this.closingExecutable.Elapsed += new System.Timers.ElapsedEventHandler(this.closingExecutableEvent);
            // 
            // postProcFirewire
            // 
            this.postProcFirewire.AutoReset = false;
            this.postProcFirewire.Interval = 5000;
            this.postProcFirewire.SynchronizingObject = this;
            this.postProcFirewire.Elapsed += new System.Timers.ElapsedEventHandler(this.postProcFirewireEvent);
            // 
            // signalTimer
            // 
            this.signalTimer.AutoReset = false;
            this.signalTimer.Interval = 5000;
            this.signalTimer.SynchronizingObject = this;
            this.signalTimer.Elapsed += new System.Timers.ElapsedEventHandler(this.SignalEvent);
            // 
            // launchExterninator
            // 
            this.launchExterninator.AutoReset = false;
            this.launchExterninator.SynchronizingObject = this;
            this.launchExterninator.Elapsed += new System.Timers.ElapsedEventHandler(this.launchExterninator_Elapsed);
            // 
            // launchExecutableDVB
            // 
            this.launchExecutableDVB.AutoReset = false;
            this.launchExecutableDVB.Interval = 5000;
            this.launchExecutableDVB.SynchronizingObject = this;
            this.launchExecutableDVB.Elapsed += new System.Timers.ElapsedEventHandler(this.launchExecutableDVBEvent);
            // 
            // launchExecutableQAM
            // 
            this.launchExecutableQAM.AutoReset = false;
            this.launchExecutableQAM.Interval = 5000;
            this.launchExecutableQAM.SynchronizingObject = this;
            this.launchExecutableQAM.Elapsed += new System.Timers.ElapsedEventHandler(this.launchExecutableQAMEvent);
            // 
            // launchExecutableHDHR0
            // 
            this.launchExecutableHDHR0.AutoReset = false;
            this.launchExecutableHDHR0.Interval = 5000;
            this.launchExecutableHDHR0.SynchronizingObject = this;
            this.launchExecutableHDHR0.Elapsed += new System.Timers.ElapsedEventHandler(this.launchExecutableHDHR0Event);
            // 
            // closingExecutableHDHR0
            // 
            this.closingExecutableHDHR0.AutoReset = false;
            this.closingExecutableHDHR0.Interval = 5000;
            this.closingExecutableHDHR0.SynchronizingObject = this;
            this.closingExecutableHDHR0.Elapsed += new System.Timers.ElapsedEventHandler(this.closingExecutableHDHR0Event);
            // 
            // closingExecutableHDHR1
            // 
            this.closingExecutableHDHR1.AutoReset = false;
            this.closingExecutableHDHR1.Interval = 5000;
            this.closingExecutableHDHR1.SynchronizingObject = this;
            this.closingExecutableHDHR1.Elapsed += new System.Timers.ElapsedEventHandler(this.closingExecutableHDHR1Event);
            // 
            // launchExecutableHDHR1
            // 
            this.launchExecutableHDHR1.AutoReset = false;
            this.launchExecutableHDHR1.Interval = 5000;
            this.launchExecutableHDHR1.SynchronizingObject = this;
            this.launchExecutableHDHR1.Elapsed += new System.Timers.ElapsedEventHandler(this.launchExecutableHDHR1Event);
            // 
            // postProcHDHR0
            // 
            this.postProcHDHR0.AutoReset = false;
            this.postProcHDHR0.Interval = 120000;
            this.postProcHDHR0.SynchronizingObject = this;
            this.postProcHDHR0.Elapsed += new System.Timers.ElapsedEventHandler(this.postProcHDHR0Event);
            // 
            // postProcHDHR1
            // 
            this.postProcHDHR1.AutoReset = false;
            this.postProcHDHR1.Interval = 120000;
            this.postProcHDHR1.SynchronizingObject = this;
            this.postProcHDHR1.Elapsed += new System.Timers.ElapsedEventHandler(this.postProcHDHR1Event);
            // 
            // nextHDHR0
            // 
            this.nextHDHR0.AutoReset = false;
            this.nextHDHR0.Interval = 120000;
            this.nextHDHR0.SynchronizingObject = this;
            this.nextHDHR0.Elapsed += new System.Timers.ElapsedEventHandler(this.nextHDHR0Event);
            // 
            // nextHDHR1
            // 
            this.nextHDHR1.AutoReset = false;
            this.nextHDHR1.Interval = 120000;
            this.nextHDHR1.SynchronizingObject = this;
            this.nextHDHR1.Elapsed += new System.Timers.ElapsedEventHandler(this.nextHDHR1Event);
            // 
            // closingExecutableQAM
            // 
            this.closingExecutableQAM.AutoReset = false;
            this.closingExecutableQAM.Interval = 5000;
            this.closingExecutableQAM.SynchronizingObject = this;
            this.closingExecutableQAM.Elapsed += new System.Timers.ElapsedEventHandler(this.closingExecutableQAMEvent);
            // 
            // postProcQAM
            // 
            this.postProcQAM.AutoReset = false;
            this.postProcQAM.Interval = 240000;
            this.postProcQAM.SynchronizingObject = this;
            this.postProcQAM.Elapsed += new System.Timers.ElapsedEventHandler(this.postProcQAMEvent);
            // 
            // nextQAM
            // 
            this.nextQAM.AutoReset = false;
            this.nextQAM.Interval = 120000;
            this.nextQAM.SynchronizingObject = this;
            this.nextQAM.Elapsed += new System.Timers.ElapsedEventHandler(this.nextQAMEvent);
            // 
            // nextExec
            // 
            this.nextExec.AutoReset = false;
            this.nextExec.Interval = 120000;
            this.nextExec.SynchronizingObject = this;
            this.nextExec.Elapsed += new System.Timers.ElapsedEventHandler(this.nextExecEvent);

            // 
            // cmExtChannel
            // 
            this.cmExtChannel.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
                                                                                         this.miExtChannelDelete});
            // 
            // miExtChannelDelete
            // 
            this.miExtChannelDelete.Index = 0;
            this.miExtChannelDelete.Text = "Delete";
            this.miExtChannelDelete.Click += new System.EventHandler(this.miDelExtChannel_Click);
            //
            // cmTuner
            // 
            this.cmTuner.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
                                                                                    this.miDelTuner});
            //
            // miDelTuner
            //
            this.miDelTuner.Index = 0;
            this.miDelTuner.Text = "Delete";
            this.miDelTuner.Click += new System.EventHandler(this.miDelTuner_Click);
            // 
            // unHideFirewireTimer
            // 
            this.unHideFirewireTimer.AutoReset = false;
            this.unHideFirewireTimer.Interval = 180 * 1000;
            this.unHideFirewireTimer.SynchronizingObject = this;
            this.unHideFirewireTimer.Elapsed += new System.Timers.ElapsedEventHandler(this.unHideFirewireTimer_Event);
            // 
            // unHideHDHR0Timer
            // 
            this.unHideHDHR0Timer.AutoReset = false;
            this.unHideHDHR0Timer.Interval = 180 * 1000;
            this.unHideHDHR0Timer.SynchronizingObject = this;
            this.unHideHDHR0Timer.Elapsed += new System.Timers.ElapsedEventHandler(this.unHideHDHR0Timer_Event);
            // 
            // unHideHDHR1Timer
            // 
            this.unHideHDHR1Timer.AutoReset = false;
            this.unHideHDHR1Timer.Interval = 180 * 1000;
            this.unHideHDHR1Timer.SynchronizingObject = this;
            this.unHideHDHR1Timer.Elapsed += new System.Timers.ElapsedEventHandler(this.unHideHDHR1Timer_Event);
            // 
            // unHideQAMTimer
            // 
            this.unHideQAMTimer.AutoReset = false;
            this.unHideQAMTimer.Interval = 180 * 1000;
            this.unHideQAMTimer.SynchronizingObject = this;
            this.unHideQAMTimer.Elapsed += new System.Timers.ElapsedEventHandler(this.unHideQAMTimer_Event);
            // 
            // Externinator
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.AutoScroll = true;
            this.BackColor = System.Drawing.Color.SkyBlue;
            this.ClientSize = new System.Drawing.Size(664, 341);
            this.Controls.Add(this.tabControlMain);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "Externinator";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "BTV Externinator";
            this.Resize += new System.EventHandler(this.Externinator_Resize);
            this.Load += new System.EventHandler(this.Externinator_Load);
            this.Layout += new System.Windows.Forms.LayoutEventHandler(this.Externinator_Layout);
            this.LocationChanged += new System.EventHandler(this.Externinator_Location);
            this.Closed += new System.EventHandler(this.Externinator_Closed);
            this.tabControlMain.ResumeLayout(false);
            this.tabConfiguration.ResumeLayout(false);
            this.tabControlConfig.ResumeLayout(false);
            this.tabAbout.ResumeLayout(false);
            this.tabControls.ResumeLayout(false);
            this.tabParameters.ResumeLayout(false);
            this.tabAppearance.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.numUpDownList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUpDownFont)).EndInit();
            this.tabLog.ResumeLayout(false);
            this.tabExternal.ResumeLayout(false);
            this.tabControlExternal.ResumeLayout(false);
            this.tabAutoQAM.ResumeLayout(false);
            this.tabAutoTuner.ResumeLayout(false);
            this.tabHDHomeRun.ResumeLayout(false);
            this.gbHDHRPort.ResumeLayout(false);
            this.gbHDHRType.ResumeLayout(false);
            this.tabAutoDVB.ResumeLayout(false);
            this.tabServer.ResumeLayout(false);
            this.tabControlExpert.ResumeLayout(false);
            this.tabGeneral.ResumeLayout(false);
            this.tabTunner.ResumeLayout(false);
            this.tabSignal.ResumeLayout(false);
            this.tabAutoGuide.ResumeLayout(false);
            this.tabChTable.ResumeLayout(false);
            this.tabControlTableOfChannels.ResumeLayout(false);
            this.tabDVICOChannel.ResumeLayout(false);
            this.tabExtChannel.ResumeLayout(false);
            this.tabHDHRChannel.ResumeLayout(false);
            this.tabRecordings.ResumeLayout(false);
            this.tabControlRecordings.ResumeLayout(false);
            this.tabUpcoming.ResumeLayout(false);
            this.tabRecent.ResumeLayout(false);
            this.tabConflict.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.myTimer)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.guideTimer)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.launchDelayed)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.keepAliveTimer)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.launchExecutable)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.closingExecutable)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.postProcFirewire)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.signalTimer)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.launchExterninator)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.launchExecutableDVB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.launchExecutableQAM)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.launchExecutableHDHR0)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.closingExecutableHDHR0)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.closingExecutableHDHR1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.launchExecutableHDHR1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.postProcHDHR0)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.postProcHDHR1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nextHDHR0)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nextHDHR1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.closingExecutableQAM)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.postProcQAM)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nextQAM)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nextExec)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.unHideFirewireTimer)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.unHideHDHR0Timer)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.unHideHDHR1Timer)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.unHideQAMTimer)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
