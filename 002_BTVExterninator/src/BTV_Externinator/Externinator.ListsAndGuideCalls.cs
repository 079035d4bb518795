/*
 * Reacts to selections on the signal, channel and recordings tabs, fills the Recent, Upcoming and
 * channel list views, and wraps calls to the BeyondTVLibrary guide, scheduler, dispatcher, updater
 * and live-TV objects. The signal-tab handlers share currentSessionBag, whose "Type" (LiveTV,
 * Browsing, Recording or Virtual), "SourceIndex" and "UniqueChannelID" are what
 * updateSessionAndTuner is handed. SignalTuner_SelectedIndexChanged sets objState.SignalUpdate,
 * and ChannelSignal_SelectedIndexChanged returns at once while it is set. Each channel editor
 * keeps one working bag (currentChannelBag, currentChannelPrBag, currentDVICOBag) that combo or
 * list selections fill before a fill method shows it. Each my* wrapper makes its server call,
 * reconnects through connectToLicenseManager if that throws, and repeats the call once; only
 * myGetUpcomingRecordings2 catches the second failure.
 */
using BeyondTVLibrary;
using Melmetec.Classes;
using NishBox;
using System;
using System.Windows.Forms;

namespace BTV_Externinator
{
    public partial class Externinator : System.Windows.Forms.Form
    {

        #region UI EVENTS

        /// <summary>
        /// Handles a channel choice on the signal tab. It returns when objState.SignalUpdate is set
        /// or no lineups are loaded, so combo changes made while the tuner handler refills the
        /// combos do not retune anything.
        /// </summary>
        private void ChannelSignal_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (objState.SignalUpdate || LineupBag.Length == 0)
                return;

            // The signal timer is stopped before the session bag changes; it is not restarted in
            // this method.
            signalTimer.Stop();

            // A live session is retuned on the server only while no recording is shown on the tab.
            // The channel stored afterwards is the one myGetChannel reads back, not the one that
            // was requested.
            if (currentSessionBag["Type"] == "LiveTV" && !lblSignalRecording.Visible)
            {
                BTVLiveTVManager liveTVManager = new BTVLiveTVManager(objPara.HostName, objPara.Port);
                System.Guid gSession = new System.Guid(currentSessionBag["GUID"]);

                // LineupsBag is indexed [lineup][channel]. Both the lineup and channel combos must
                // have a selection here, because an index of -1 would be out of range.
                string UniqueChannelID = (LineupsBag[cboxSignalLineup.SelectedIndex][cboxSignalChannel.SelectedIndex]["UniqueChannelID"]);
                mySetChannel(gSession, UniqueChannelID, liveTVManager);

                currentSessionBag["UniqueChannelID"] = myGetChannel(gSession, liveTVManager);
            }
            else if (currentSessionBag["Type"] == "Browsing")
            {
                // A browsing session with SourceIndex -1 (first tuner entry, no tuner) picks from
                // the full ChannelsBag; any other value picks from the selected lineup.
                if (Convert.ToInt32(currentSessionBag["SourceIndex"]) > -1)
                    currentSessionBag["UniqueChannelID"] = (LineupsBag[cboxSignalLineup.SelectedIndex][cboxSignalChannel.SelectedIndex]["UniqueChannelID"]);
                else
                    currentSessionBag["UniqueChannelID"] = (ChannelsBag[cboxSignalChannel.SelectedIndex]["UniqueChannelID"]);
            }
            else
            {
                // Any other case (Recording, Virtual, or LiveTV while a recording is shown) is
                // replaced by a fresh browsing session. SourceIndex is the tuner combo index minus
                // 1, so combo entry 2 stores "1".
                currentSessionBag = new PropertyBagHelper();
                currentSessionBag["Type"] = "Browsing";
                currentSessionBag["SourceIndex"] = Convert.ToString(cboxSignalTuner.SelectedIndex - 1);
                currentSessionBag["UniqueChannelID"] = (LineupsBag[cboxSignalLineup.SelectedIndex][cboxSignalChannel.SelectedIndex]["UniqueChannelID"]);
            }

            // The change is pushed to the tab only when the Activate box is ticked; otherwise only
            // currentSessionBag changes.
            if (cbSignalActivate.Checked)
                updateSessionAndTuner();
        }


        /// <summary>
        /// Writes one program as up to three list-box lines: a heading, a description line when
        /// there is one, and a line joining actors, credits, genre and rating. The last line is
        /// added even when all four are empty.
        /// </summary>
        private void lbFill(PropertyBagHelper searchHelper, MultiLineListBox lbToFill)
        {
            long totalMin = 0;
            string durationTextbase = "";
            string actors = "";
            string credits = "";
            string episodeTitle = "";
            string episodeNum = "";
            string otherRated = "";

            lbToFill.Items.Clear();

            if (searchHelper["Duration"] != "")
            {
                // Duration is in ticks: 18,000,000,000 divided by TimeSpan.TicksPerMinute
                // (600,000,000) gives " (30 min.)" after the start text.
                totalMin = Convert.ToInt64(searchHelper["Duration"]) / TimeSpan.TicksPerMinute;
                durationTextbase = " - " + Utils.DateToText(searchHelper["Start"])
                                + " (" + totalMin + " min.)";
            }

            if (searchHelper["EpisodeTitle"] != "")
                episodeTitle = ": \"" + searchHelper["EpisodeTitle"] + "\"";

            if (cbShowEpisodeNumber.Checked && searchHelper["EPGID"] != "")
            {
                // EPGID must be at least 12 characters long. The four characters at index 8 lose
                // their leading zeros, so "0012" becomes "#12", while "0000" becomes empty and
                // adds nothing.
                episodeNum = searchHelper["EPGID"].Substring(8, 4).TrimStart('0');
                if (episodeNum != "")
                    episodeTitle += " (#" + episodeNum + ")";
            }

            // IsHD is compared as "y" regardless of case; an HD program gets the translated
            // objText.InHD suffix.
            if(searchHelper["IsHD"].ToLower() == "y")
                episodeTitle += " - " + objText.InHD;

            // The heading reads, for example, Title: "Episode" (#12) - Channel: 5 - Station - date
            // (30 min.), where the word "Channel" is the caption of colUpChannel.
            lbToFill.Items.Add(searchHelper["DisplayTitle"]
                            + episodeTitle
                            + " - " + colUpChannel.Text + ": " + searchHelper["Channel"] + " - " + searchHelper["StationName"]
                            + durationTextbase);

            if (searchHelper["Description"] != "")
                lbToFill.Items.Add(objText.Description + searchHelper["Description"]);

            if (searchHelper["Genre"] != "")
                otherRated = objText.Genre + searchHelper["Genre"];

            // Rating is preferred, and MPAA is used only when Rating is empty; genre, if present,
            // comes first.
            if (searchHelper["Rating"] != "")
                otherRated += objText.Rating + searchHelper["Rating"];
            else if (searchHelper["MPAA"] != "")
                otherRated += objText.Rating + searchHelper["MPAA"];

            if (searchHelper["Actors"] != "")
                actors = objText.Actors + searchHelper["Actors"];

            if (searchHelper["Credits"] != "")
                credits = objText.Credits + searchHelper["Credits"];

            lbToFill.Items.Add(actors + credits + otherRated);
        }
        /// <summary>
        /// Shows details for the selected row of whichever list view has focus. The row's
        /// second-to-last subitem holds its bag index. A bag entry with no Start clears the details
        /// list box, while no selection or a blank row leaves the box unchanged.
        /// </summary>
        private void SelectedIndexChanged(object sender, System.EventArgs e)
        {
            ListView currentListView = focusedListView();
            if (currentListView == null)
                return;

            if (currentListView.SelectedItems.Count > 0 && currentListView.SelectedItems[0].SubItems[0].Text != "")
            {
                int myFocusedBagSubItem = currentListView.SelectedItems[0].SubItems.Count - 2;
                int myFocusedBagIndex = Convert.ToInt32(currentListView.SelectedItems[0].SubItems[myFocusedBagSubItem].Text);

                if (focusedBag()[myFocusedBagIndex]["Start"] != "")
                {
                    lbFill(focusedBag()[myFocusedBagIndex], focusedListBox());
                    return;
                }

                focusedListBox().Items.Clear();
            }
        }
        /// <summary>
        /// Rebuilds the signal tab's session after a tuner choice. Entry 0 means no tuner: the
        /// lineup is cleared and the channel combo is filled from all channels. Entry n maps to
        /// TunerBag[n-1], and that tuner's UserLineup is selected in the lineup combo.
        /// </summary>
        private void SignalTuner_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (objState.SignalUpdate || cboxSignalTuner.SelectedIndex == -1)
                return;

            signalTimer.Stop();
            // Set before the lineup and channel combos are refilled, so
            // ChannelSignal_SelectedIndexChanged ignores those changes; it is not cleared in this
            // method.
            objState.SignalUpdate = true;
            BTVDispatcher dispatcher = new BTVDispatcher(objPara.HostName, objPara.Port);
            BTVLiveTVManager liveTVManager = new BTVLiveTVManager(objPara.HostName, objPara.Port);
            BTVSettings mySettings = new BTVSettings(objPara.HostName, objPara.Port);
            // Live sessions and active recordings are fetched up front through the reconnecting
            // wrappers, so a second server failure ends the handler with an exception.
            PVSPropertyBag[] allSessions = myGetSessions(liveTVManager);
            PVSPropertyBag[] allRecordings = myGetActiveRecordings(dispatcher);
            PropertyBagHelper BufferHelper = new PropertyBagHelper();
            int mySelectedIndex = cboxSignalTuner.SelectedIndex;
            string myChannel = myGetProperty(mySettings, "CurrentChannel");
            string myUniqueChannelID = currentSessionBag["UniqueChannelID"];

            if (mySelectedIndex <= 0)
            {
                cboxSignalLineup.SelectedIndex = -1;
                Fill_SignalChannel(ChannelsBag);
                cboxSignalChannel.SelectedIndex = -1;
            }
            else
            {
                cboxSignalLineup.SelectedIndex = LineupBag.Rank(TunerBag[cboxSignalTuner.SelectedIndex - 1], "UserLineup");
                Fill_SignalChannel(LineupsBag[cboxSignalLineup.SelectedIndex]);
                cboxSignalChannel.SelectedIndex = -1;
            }

            // When the first row of TunerListView names this tuner index, only the active
            // recording is checked. If activeRecBag is non-empty and Utils.InBetween accepts it
            // against a one-minute window starting now, a Virtual session built from it is used.
            // Otherwise live sessions and recordings are not searched, and the tab falls through
            // to browsing.
            if (TunerListView.Items.Count > 0 && Convert.ToInt32(TunerListView.Items[0].SubItems[0].Text) == cboxSignalTuner.SelectedIndex)
            {
                PropertyBagHelper rec1 = new PropertyBagHelper();
                PropertyBagHelper rec2 = new PropertyBagHelper();
                rec1["Start"] = (DateTime.Now).ToFileTime().ToString();
                rec1["Duration"] = oneMin.ToString();
                rec2["Start"] = activeRecBag["ActualStart"];
                rec2["Duration"] = activeRecBag["ActualDuration"];

                if (activeRecBag.Count > 0 && Utils.InBetween(rec2, rec1))
                {
                    currentSessionBag = Utils.copyMyBag(activeRecBag);
                    currentSessionBag["Type"] = "Virtual";
                    updateSessionAndTuner();
                    return;
                }
            }
            else if ((allSessions.Length + allRecordings.Length) != 0)
            {
                foreach (PVSPropertyBag mySessionBag in allSessions)
                {
                    BufferHelper = new PropertyBagHelper(mySessionBag);

                    // A live session belongs to this tuner when TunerBag ranks it, by
                    // "VideoDeviceFriendlyName+", at the combo index minus 1. The first match
                    // wins, and its current channel is read from the server.
                    if (TunerBag.Rank(BufferHelper, "VideoDeviceFriendlyName+") == mySelectedIndex - 1)
                    {
                        currentSessionBag = BufferHelper;
                        currentSessionBag["Type"] = "LiveTV";
                        currentSessionBag["SourceIndex"] = Convert.ToString(mySelectedIndex - 1);
                        System.Guid myGuid = new Guid(currentSessionBag["GUID"]);
                        currentSessionBag["UniqueChannelID"] = myGetChannel(myGuid, liveTVManager);

                        updateSessionAndTuner();
                        return;
                    }
                }

                foreach (PVSPropertyBag myRecordingBag in allRecordings)
                {
                    BufferHelper = new PropertyBagHelper(myRecordingBag);

                    // Recordings match on SourceIndex directly. Sessions are checked first, so a
                    // live session on the same tuner takes precedence over a recording.
                    if (mySelectedIndex - 1 == Convert.ToInt32(BufferHelper["SourceIndex"]))
                    {
                        currentSessionBag = BufferHelper;
                        currentSessionBag["Type"] = "Recording";
                        currentSessionBag["SourceIndex"] = Convert.ToString(mySelectedIndex - 1);

                        updateSessionAndTuner();
                        return;
                    }
                }
            }

            // No session, recording or virtual match: the tuner tab is reset and the selected
            // tuner is browsed with SourceIndex equal to the combo index minus 1.
            resetTunerTab();

            currentSessionBag = new PropertyBagHelper();
            currentSessionBag["Type"] = "Browsing";
            currentSessionBag["SourceIndex"] = Convert.ToString(mySelectedIndex - 1);

            updateSessionAndTuner();
        }
        private void cbDVICOChannel_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (cbDVICOChannel.SelectedIndex != -1)
            {
                // The channel combo indexes ChannelsBag directly. Channel, UniqueChannelID and
                // StationName are copied, and all three are blanked when nothing is selected.
                PropertyBagHelper mySelected = ChannelsBag[cbDVICOChannel.SelectedIndex];
                currentDVICOBag["Channel"] = Utils.extendedChannel(mySelected);
                currentDVICOBag["UniqueChannelID"] = mySelected["UniqueChannelID"];
                currentDVICOBag["StationName"] = mySelected["StationName"];
            }
            else
            {
                currentDVICOBag["Channel"] = "";
                currentDVICOBag["UniqueChannelID"] = "";
                currentDVICOBag["StationName"] = "";
            }

            // RF and Program are blanked on every channel choice, so the values shown belong to no
            // earlier channel until entered again.
            currentDVICOBag["RF"] = "";
            currentDVICOBag["Program"] = "";

            fillDVICOChannel();
        }
        private void cbSelectedChannel_SelectedIndexChanged(object sender, System.EventArgs e)
        {

            if (cbSelectedChannel.SelectedIndex != -1)
            {
                PropertyBagHelper mySelected = ChannelsBag[cbSelectedChannel.SelectedIndex];
                currentChannelBag["Channel"] = Utils.extendedChannel(mySelected);
                currentChannelBag["UniqueChannelID"] = mySelected["UniqueChannelID"];
                currentChannelBag["StationName"] = mySelected["StationName"];
            }
            else
            {
                currentChannelBag["Channel"] = "";
                currentChannelBag["UniqueChannelID"] = "";
                currentChannelBag["StationName"] = "";
            }

            // The PIDs and RF are blanked on every choice; only the identity fields come from
            // ChannelsBag.
            currentChannelBag["AudioPID"] = "";
            currentChannelBag["RF"] = "";
            currentChannelBag["PMTPID"] = "";
            currentChannelBag["VideoPID"] = "";
            fillExtChannel();
        }
        private void cbSelectedChannelPr_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            int myScanChannel = cboxHDHRPrScan.SelectedIndex;

            if (cboxHDHRPrSelected.SelectedIndex != -1)
            {
                PropertyBagHelper mySelected = ChannelsBag[cboxHDHRPrSelected.SelectedIndex];
                currentChannelPrBag["Channel"] = Utils.extendedChannel(mySelected);
                currentChannelPrBag["UniqueChannelID"] = mySelected["UniqueChannelID"];
                currentChannelPrBag["StationName"] = mySelected["StationName"];
            }
            else
            {
                currentChannelPrBag["Channel"] = "";
                currentChannelPrBag["UniqueChannelID"] = "";
                currentChannelPrBag["StationName"] = "";
            }

            // RF and Program come from the scan combo, independently of the channel combo. With no
            // scan entry selected, both are blanked.
            if (myScanChannel == -1)
            {
                currentChannelPrBag["RF"] = "";
                currentChannelPrBag["Program"] = "";
            }
            else
            {
                currentChannelPrBag["RF"] = ChannelScanBag[myScanChannel]["Channel"];
                currentChannelPrBag["Program"] = ChannelScanBag[myScanChannel]["Program"];
            }

            fillExtChannel("Program");
        }
        private void cbChannelScan_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            int myScanChannel = cboxHDHRPrScan.SelectedIndex;

            // Only a selected scan entry copies RF and Program into the text boxes; deselecting
            // leaves their text as it was.
            if (myScanChannel != -1)
            {
                tbHDHRPrRF.Text = ChannelScanBag[myScanChannel]["Channel"];
                tbHDHRProgram.Text = ChannelScanBag[myScanChannel]["Program"];
            }
        }
        private void DVICOChannelListView_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // Only a single selected row loads. Its second-to-last subitem is the index into
            // DVICOChannelsBag, which Utils.copyMyBag turns into currentDVICOBag.
            if (DVICOChannelListView.SelectedIndices.Count != 1)
                return;

            int myIndex = Convert.ToInt32(DVICOChannelListView.SelectedItems[0].SubItems[DVICOChannelListView.SelectedItems[0].SubItems.Count - 2].Text);
            
            currentDVICOBag = Utils.copyMyBag(DVICOChannelsBag[myIndex]);
            fillDVICOChannel();
        }
        private void ExtChannelListView_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (ExtChannelListView.SelectedIndices.Count != 1)
                return;

            // Both the Ext and HDHR lists index HDHRChannelsBag, matching Fill_ExtChannelListView,
            // which splits that one bag between the two lists.
            int myIndex = Convert.ToInt32(ExtChannelListView.SelectedItems[0].SubItems[ExtChannelListView.SelectedItems[0].SubItems.Count - 2].Text);

            currentChannelBag = Utils.copyMyBag(HDHRChannelsBag[myIndex]);
            fillExtChannel();
        }
        private void HDHRChannelListView_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (HDHRChannelListView.SelectedIndices.Count != 1)
                return;

            int myIndex = Convert.ToInt32(HDHRChannelListView.SelectedItems[0].SubItems[HDHRChannelListView.SelectedItems[0].SubItems.Count - 2].Text);
            
            currentChannelPrBag = Utils.copyMyBag(HDHRChannelsBag[myIndex]);
            fillExtChannel("Program");
        }
        /// <summary>
        /// Startup and refresh sequence: tuners, list views, general and guide data, channel files
        /// and QAM are loaded in this order, and then each launch timer is started or stopped from
        /// its check box.
        /// </summary>
        private void autoFill()
        {
            Fill_Tuners();

            // Without BTV-Externinator-ext.txt, each tuner reads its own data from objPara.Path
            // and is displayed, and the controls are saved right away only while objState.Reading
            // is set. With the file, ReadTunerFromFile loads the tuners instead.
            if (!System.IO.File.Exists(objPara.Path + "BTV-Externinator-ext.txt"))
            {
                tunerDVB.Read(objPara.Path);
                tunerFirewire.Read(objPara.Path);
                tunerHDHR.Read(objPara.Path); 
                tunerQAM.Read(objPara.Path);
                Fill_Tuner(tunerDVB);
                Fill_Tuner(tunerFirewire);
                Fill_Tuner(tunerHDHR);
                Fill_Tuner(tunerQAM);
                if (objState.Reading)
                    SaveControlsToFile();
            }
            else
                ReadTunerFromFile();
            Fill_AllListViews();
            fillGeneral();
            fillGuideData();
            ReadDVICOChannelsFromFile();
            ReadExtChannelsFromFile();
            updateQAM();
            // Each auto-execute box either schedules its next launch or stops its timer. HDHR has
            // two timers, both stopped here, and is scheduled by the single setupTheNextHDHR call.
            if (cbAutoEx.Checked)
                setupTheNextExecution("Firewire");
            else
                launchExecutable.Stop();
            if (cbAutoExDVB.Checked)
                setupTheNextExecution("DVB");
            else
                launchExecutableDVB.Stop();
            if (cbAutoExHDHR.Checked)
                setupTheNextHDHR();
            else
                { launchExecutableHDHR0.Stop(); launchExecutableHDHR1.Stop(); }
            if (cbAutoExQAM.Checked)
                setupTheNextExecution("QAM");
            else
                launchExecutableQAM.Stop();

            // Column widths are sized last, after every list has its rows.
            colResizeAll();
        }
        #endregion


        #region PRIVATE SUBS

        private void Fill_ListView(string Condition)
        {
            // AddWait and DecreaseWait bracket the fill so the wait indicator stays balanced.
            AddWait();
            SuperBag myBag = Fill_Bag(Condition);
            if (myBag.Length >= 0)
                Fill_ListView(myBag);
            DecreaseWait();
        }
        /// <summary>
        /// Clears the list view matching the bag's Type and adds one row per entry; types other
        /// than Recent and Upcoming add no rows.
        /// </summary>
        private void Fill_ListView(SuperBag myBag)
        {
            int i = -1;
            int myTunerNumber = -1;

            myClear(myBag.Type);

            foreach (PropertyBagHelper myBagHelper in myBag)
            {
                // i counts every entry, including Upcoming entries filtered out, so the index
                // passed to Utils.lvTextBase is always the entry's position in the bag.
                i++;
                switch (myBag.Type)
                {
                    case "Recent":
                        Utils.lvTextBase(myBagHelper, i, RecentListView, cbShowEpisodeNumber.Checked);
                        break;
                    case "Upcoming":
                        myTunerNumber = Utils.getTunerNumber(myBagHelper, 1, TunerBag);
                        // Tuner filter index 0 (or no selection) shows all upcoming recordings;
                        // index n shows only those Utils.getTunerNumber assigns to tuner n.
                        if (cbTuners.SelectedIndex <= 0 || cbTuners.SelectedIndex == myTunerNumber)
                            Utils.lvTextBase(myBagHelper, i, UpcomingListView, cbShowEpisodeNumber.Checked, tunerName(myTunerNumber));
                        break;
                }
            }
        }
        /// <summary>
        /// The keep-alive timer runs only while the lists are filled. Recent is sorted ascending on
        /// its first column; Upcoming is not sorted here, and ChannelsBag is filled afterwards.
        /// </summary>
        private void Fill_AllListViews()
        {
            AddWait();
            keepAliveTimer.Start();
            myLog("Filling/updating all the lists");
            Fill_ListView("Recent");
            recentColumnSorter.Order = SortOrder.Ascending;
            ColumnClickEventArgs recCE = new ColumnClickEventArgs(0); //0 indicates the first column
            Utils.sortColumn(recCE, recentColumnSorter, RecentListView);
            Fill_ListView("Upcoming");
            Fill_ChannelsBag();
            colResizeAll();
            keepAliveTimer.Stop();
            DecreaseWait();
        }
        private void Fill_DVICOChannelListView()
        {
            int i = -1;
            DVICOChannelListView.Items.Clear();

            foreach (PropertyBagHelper myBagHelper in DVICOChannelsBag)
            {
                i++;
                Utils.lvTextChannel(myBagHelper, i, DVICOChannelListView);
            }
            Utils.colResize(DVICOChannelListView);
            // After the rows are added and the columns sized, the list is sorted descending on its
            // first column.
            DVICOColumnSorter.Order = SortOrder.Descending;
            ColumnClickEventArgs recCE = new ColumnClickEventArgs(0); //0 indicates the first column
            Utils.sortColumn(recCE, DVICOColumnSorter, DVICOChannelListView);
        }
        private void Fill_ExtChannelListView()
        {
            int i = -1;
            ExtChannelListView.Items.Clear();
            HDHRChannelListView.Items.Clear();

            // One bag feeds two lists: entries with an empty Program go to ExtChannelListView and
            // the rest to HDHRChannelListView. Because i is shared, each row's index points into
            // HDHRChannelsBag whichever list holds the row.
            foreach (PropertyBagHelper myBagHelper in HDHRChannelsBag)
            {
                i++;
                if (myBagHelper["Program"] == "")
                    Utils.lvTextChannel(myBagHelper, i, ExtChannelListView);
                else
                    Utils.lvTextChannel(myBagHelper, i, HDHRChannelListView);
            }
            Utils.colResize(ExtChannelListView);
            Utils.colResize(HDHRChannelListView);
            selectedColumnSorter.Order = SortOrder.Descending;
            selectedPrColumnSorter.Order = SortOrder.Descending;
            ColumnClickEventArgs recCE = new ColumnClickEventArgs(0); //0 indicates the first column
            Utils.sortColumn(recCE, selectedColumnSorter, ExtChannelListView);
            Utils.sortColumn(recCE, selectedPrColumnSorter, HDHRChannelListView);
        }
        #endregion

        #region PRIVATE FUN

        /// <summary>
        /// Pattern used by all the wrappers below: make the call once; on any exception, reconnect
        /// with the stored host, port and password and make the same call once more. A second
        /// exception is not caught and reaches the caller.
        /// </summary>
        private PVSPropertyBag[] myGetActiveRecordings(BTVDispatcher dispatcher)
        {
            try
            {
                return dispatcher.GetActiveRecordings();
            }
            catch
            {
                connectToLicenseManager(objPara.HostName, objPara.Port, objPara.Password);
                return dispatcher.GetActiveRecordings();
            }
        }
        private PVSPropertyBag[] myGetCategories(string sCategory, BTVGuideData guideData)
        {
            try
            {
                return guideData.GetCategories(sCategory);
            }
            catch
            {
                connectToLicenseManager(objPara.HostName, objPara.Port, objPara.Password);
                return guideData.GetCategories(sCategory);
            }
        }
        private PVSPropertyBag[] myGetEpisodesByEPGID(string EPGID, BTVGuideData guideData)
        {
            try
            {
                // The EPGID argument is passed to GetEpisodesBySeriesID.
                return guideData.GetEpisodesBySeriesID(EPGID);
            }
            catch
            {
                connectToLicenseManager(objPara.HostName, objPara.Port, objPara.Password);
                return guideData.GetEpisodesBySeriesID(EPGID);
            }
        }
        private PVSPropertyBag[] myGetEpisodesByKeyword(string Keyword, BTVGuideData guideData)
        {
            try
            {
                return guideData.GetEpisodesByKeyword(Keyword);
            }
            catch
            {
                connectToLicenseManager(objPara.HostName, objPara.Port, objPara.Password);
                return guideData.GetEpisodesByKeyword(Keyword);
            }
        }
        private string[][] myGetEpisodeByRange3(string[] channels, ulong timeStart, ulong timeEnd, BTVGuideData guideData)
        {
            try
            {
                // Returns the guide's jagged string array for the given channels between the two
                // times, unchanged.
                return guideData.GetEpisodesByRange3(channels, timeStart, timeEnd);
            }
            catch
            {
                connectToLicenseManager(objPara.HostName, objPara.Port, objPara.Password);
                return guideData.GetEpisodesByRange3(channels, timeStart, timeEnd);
            }
        }
        private PVSPropertyBag[] myGetEpisodeByStationAndSeriesID2(string uniqueChannelID, string EPGID, BTVGuideData guideData)
        {
            try
            {
                return guideData.GetEpisodesByStationAndSeriesID2(uniqueChannelID, EPGID);
            }
            catch
            {
                connectToLicenseManager(objPara.HostName, objPara.Port, objPara.Password);
                return guideData.GetEpisodesByStationAndSeriesID2(uniqueChannelID, EPGID);
            }
        }
        private PVSPropertyBag myGetEpisodeByStationAndTime(string uniqueChannelID, ulong time, BTVGuideData guideData)
        {
            try
            {
                // Returns a single bag for the episode on that station at the given time, as the
                // guide gives it.
                return guideData.GetEpisodeByStationAndTime(uniqueChannelID, time);
            }
            catch
            {
                connectToLicenseManager(objPara.HostName, objPara.Port, objPara.Password);
                return guideData.GetEpisodeByStationAndTime(uniqueChannelID, time);
            }
        }
        private PVSPropertyBag[] myGetEpisodesByStationAndTimeRanges(string myChannelID, string myChannelID2, ulong startGuide, ulong endGuide, BTVGuideData guideData)
        {
            try
            {
                return guideData.GetEpisodesByStationAndTimeRanges(myChannelID, myChannelID2, startGuide, endGuide);
            }
            catch
            {
                connectToLicenseManager(objPara.HostName, objPara.Port, objPara.Password);
                return guideData.GetEpisodesByStationAndTimeRanges(myChannelID, myChannelID2, startGuide, endGuide);
            }
        }
        private ulong myGetDataExtents(BTVGuideData guideData)
        {

            ulong dataExtent;
            try
            {
                // The result comes through an out parameter; the retry writes the same variable
                // before it is returned.
                guideData.GetDataExtents(out dataExtent);
                return dataExtent;
            }
            catch
            {
                connectToLicenseManager(objPara.HostName, objPara.Port, objPara.Password);
                guideData.GetDataExtents(out dataExtent);
                return dataExtent;
            }
        }
        private ulong myGetLastUpdateTime(BTVGuideData guideData)
        {
            try
            {
                return guideData.GetLastUpdateTime();
            }
            catch
            {
                connectToLicenseManager(objPara.HostName, objPara.Port, objPara.Password);
                return guideData.GetLastUpdateTime();
            }
        }
        private PVSPropertyBag[] myGetSeriesByRange(uint startSearch, uint endSearch, BTVGuideData guideData)
        {
            try
            {
                // Both range methods take uint bounds, unlike the ulong times used by the episode
                // calls.
                return guideData.GetSeriesByRange(startSearch, endSearch);
            }
            catch
            {
                connectToLicenseManager(objPara.HostName, objPara.Port, objPara.Password);
                return guideData.GetSeriesByRange(startSearch, endSearch);
            }
        }
        private PVSPropertyBag[] myGetSeries2(uint startSearch, uint endSearch, BTVGuideData guideData)
        {
            try
            {
                return guideData.GetSeries2(startSearch, endSearch);
            }
            catch
            {
                connectToLicenseManager(objPara.HostName, objPara.Port, objPara.Password);
                return guideData.GetSeries2(startSearch, endSearch);
            }
        }
        private uint mySearchByTitle(string myTitle, BTVGuideData guideData)
        {
            try
            {
                // Both title searches return the guide's uint result unchanged.
                return guideData.SearchByTitle(myTitle);
            }
            catch
            {
                connectToLicenseManager(objPara.HostName, objPara.Port, objPara.Password);
                return guideData.SearchByTitle(myTitle);
            }
        }
        private uint mySearchByTitle2(string myTitle, BTVGuideData guideData)
        {
            try
            {
                return guideData.SearchByTitle2(myTitle);
            }
            catch
            {
                connectToLicenseManager(objPara.HostName, objPara.Port, objPara.Password);
                return guideData.SearchByTitle2(myTitle);
            }
        }

        private ulong myGetNextUpdate(BTVGuideUpdater guideUpdate)
        {
            try
            {
                // Returns the next attempted guide update time as the updater reports it.
                return guideUpdate.GetNextAttemptedUpdate();
            }
            catch
            {
                connectToLicenseManager(objPara.HostName, objPara.Port, objPara.Password);
                return guideUpdate.GetNextAttemptedUpdate();
            }

        }
        private uint myGetProgress(BTVGuideUpdater guideUpdate, out string guideState, out string guideMessage)
        {

            try
            {
                // The out values are assigned by whichever of the two calls succeeds.
                return guideUpdate.GetProgress(out guideState, out guideMessage);
            }
            catch
            {
                connectToLicenseManager(objPara.HostName, objPara.Port, objPara.Password);
                return guideUpdate.GetProgress(out guideState, out guideMessage);
            }
        }
        private void myGuideUpdateStart(BTVGuideUpdater guideUpdate, string updateType)
        {
            try
            {
                // The retry repeats SetProperty as well, so the update type is set again before
                // the second StartUpdate.
                guideUpdate.SetProperty("UpdateType", updateType);
                guideUpdate.StartUpdate();
            }
            catch
            {
                connectToLicenseManager(objPara.HostName, objPara.Port, objPara.Password);
                guideUpdate.SetProperty("UpdateType", updateType);
                guideUpdate.StartUpdate();
            }
        }
        private void myAddBlockedRecordings(PVSPropertyBag[] myBag, BTVScheduler bagScheduler)
        {
            try
            {
                bagScheduler.AddBlockedRecordings(myBag);
            }
            catch
            {
                connectToLicenseManager(objPara.HostName, objPara.Port, objPara.Password);
                bagScheduler.AddBlockedRecordings(myBag);
            }
        }
        private void myAddForcedRecordings(PVSPropertyBag[] myBag, BTVScheduler bagScheduler)
        {
            try
            {
                bagScheduler.AddForcedRecordings(myBag);
            }
            catch
            {
                connectToLicenseManager(objPara.HostName, objPara.Port, objPara.Password);
                bagScheduler.AddForcedRecordings(myBag);
            }
        }
        private void myAddRecentRecordings(PVSPropertyBag[] myBag, BTVScheduler bagScheduler)
        {
            try
            {
                bagScheduler.AddRecentRecordings(myBag);
            }
            catch
            {
                connectToLicenseManager(objPara.HostName, objPara.Port, objPara.Password);
                bagScheduler.AddRecentRecordings(myBag);
            }
        }
        private void myAddRecordingJob(PVSPropertyBag rec, int priority, BTVScheduler bagScheduler)
        {
            try
            {
                bagScheduler.AddRecordingJob(rec, priority);
            }
            catch
            {
                connectToLicenseManager(objPara.HostName, objPara.Port, objPara.Password);
                bagScheduler.AddRecordingJob(rec, priority);
            }
        }
        private void myEditRecordingJob(string myGUID, PVSPropertyBag rec, BTVScheduler bagScheduler)
        {
            // The GUID string is parsed before the try block, so a malformed value throws without
            // any reconnect attempt.
            Guid myActualGUID = new Guid(myGUID);
            try
            {
                bagScheduler.EditRecordingJob(myActualGUID, rec);
            }
            catch
            {
                connectToLicenseManager(objPara.HostName, objPara.Port, objPara.Password);
                bagScheduler.EditRecordingJob(myActualGUID, rec);
            }
        }
        private PVSPropertyBag[] myGetExistingConflicts(string myGUID, BTVScheduler bagScheduler)
        {
            PVSPropertyBag[] myConflicts;
            // As in myEditRecordingJob, a malformed GUID string fails here before any server call.
            Guid myActualGUID = new Guid(myGUID);
            try
            {
                myConflicts = bagScheduler.GetExistingConflicts(myActualGUID);
            }
            catch
            {
                connectToLicenseManager(objPara.HostName, objPara.Port, objPara.Password);
                myConflicts = bagScheduler.GetExistingConflicts(myActualGUID);
            }
            return myConflicts;
        }
        private PVSPropertyBag[] myGetForcedRecordings(BTVScheduler bagScheduler)
        {
            try
            {
                return bagScheduler.GetForcedRecordings();
            }
            catch
            {
                connectToLicenseManager(objPara.HostName, objPara.Port, objPara.Password);
                return bagScheduler.GetForcedRecordings();
            }
        }
        private PVSPropertyBag[] myGetRecentRecordings(BTVScheduler bagScheduler)
        {
            try
            {
                return bagScheduler.GetRecentRecordings();
            }
            catch
            {
                connectToLicenseManager(objPara.HostName, objPara.Port, objPara.Password);
                return bagScheduler.GetRecentRecordings();
            }
        }
        private PVSPropertyBag[] myGetRecordings(BTVScheduler bagScheduler)
        {
            try
            {
                return bagScheduler.GetJobs();
            }
            catch
            {
                connectToLicenseManager(objPara.HostName, objPara.Port, objPara.Password);
                return bagScheduler.GetJobs();
            }
        }
        private PVSPropertyBag[] myGetRejectedRecordings(BTVScheduler bagScheduler)
        {
            try
            {
                return bagScheduler.GetRejectedRecordings();
            }
            catch
            {
                connectToLicenseManager(objPara.HostName, objPara.Port, objPara.Password);
                return bagScheduler.GetRejectedRecordings();
            }
        }
        private PVSPropertyBag[] myGetUpcomingRecordings(BTVScheduler bagScheduler)
        {
            try
            {
                return bagScheduler.GetUpcomingRecordings();
            }
            catch
            {
                connectToLicenseManager(objPara.HostName, objPara.Port, objPara.Password);
                return bagScheduler.GetUpcomingRecordings();
            }
        }
        private PVSPropertyBag[] myGetUpcomingRecordings2(BTVScheduler bagScheduler)
        {
            // Unlike myGetUpcomingRecordings, a failed retry is logged and null is returned, so
            // callers must handle null.
            PVSPropertyBag[] myBag = null;
            try
            {
                myBag = bagScheduler.GetUpcomingRecordings();
            }
            catch
            {
                try
                {
                    connectToLicenseManager(objPara.HostName, objPara.Port, objPara.Password);
                    myBag = bagScheduler.GetUpcomingRecordings();
                }
                catch
                {
                    myLog("Failed to connect and get new Upcoming recordings");
                }
            }
            return myBag;
        }
        private void myRemoveBlockedRecordings(PVSPropertyBag[] myBag, BTVScheduler bagScheduler)
        {
            try
            {
                // Removing blocked recordings uses the same retry pattern; the bag array is passed
                // to both attempts as given.
                bagScheduler.RemoveBlockedRecordings(myBag);
            }
            catch
            {
                connectToLicenseManager(objPara.HostName, objPara.Port, objPara.Password);
                bagScheduler.RemoveBlockedRecordings(myBag);
            }
        }
        #endregion
    }

}
