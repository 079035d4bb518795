/*
 * Drives the form's signal tab, context menus, focus lookups and timer callbacks for an app that
 * talks to a BeyondTV server. SignalEvent calls updateSessionAndTuner, which first works out which
 * live session, recording or browsed channel the selected tuner is on and stores it in
 * currentSessionBag, then refreshes the labels and program list from that bag. The focused*
 * helpers map whichever list view holds focus to its data bag, column sorter, list box or tuner
 * set, and the menu handlers use them to act on the right data. Many timer handlers only forward a
 * tuner name ("Firewire", "DVB", "HDHR0", "HDHR1", "QAM") to shared launch, next, close and
 * post-processing routines, and AddWait/DecreaseWait keep a nested busy cursor.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Diagnostics;
using System.Timers;
using System.IO;
// These are for the BeyondTV Interface.
using BeyondTVLibrary;
// These are for the Configuration file. (load/store)
using Melmetec.Classes;
// This is for the Icon.
using System.Resources;
using Microsoft.Win32;
// This is for the TV Server link
using System.Data.OleDb;

namespace BTV_Externinator
{
	/// <summary>
	/// Summary description for Externinator.
	/// </summary>
	public partial class Externinator : System.Windows.Forms.Form
	{
		/// <summary>
		/// Shows or hides the signal tab's channel, lineup, tuner and update pickers together with
		/// their labels, as one group.
		/// </summary>
		private void setTunerTab(bool myBool)
		{
			cboxSignalChannel.Visible = myBool;
			cboxSignalLineup.Visible = myBool;
			cboxSignalTuner.Visible = myBool;
			cboxSignalUpdate.Visible = myBool;
			lblSignalChannel.Visible = myBool;
			lblSignalLineup.Visible = myBool;
			lblSignalTuner.Visible = myBool;
			lblSignalUpdate.Visible = myBool;
		}

		/// <summary>
		/// Decides what the selected tuner is doing and stores it in currentSessionBag. A
		/// cboxSignalTuner index is one above the TunerBag index kept in SourceIndex; for example,
		/// TunerBag entry 1 is combo entry 2. Each branch that finds a match starts signalTimer and
		/// returns at once; otherwise control falls through to resetTunerTab and setMyChannel.
		/// </summary>
		private void updateSession()
		{
			BTVLiveTVManager myLTV = new BTVLiveTVManager(objPara.HostName, objPara.Port);
			PVSPropertyBag[] mySessions = myGetSessions(myLTV);

			PropertyBagHelper mySessionBag = new PropertyBagHelper();
			BTVDispatcher myRecTV = new BTVDispatcher(objPara.HostName, objPara.Port);
			PVSPropertyBag[] myRecordings = myGetActiveRecordings(myRecTV);

			// The record button is cleared first; only the first branch below turns it back on.
			setTunerRec(false, "");

			// Taken only when the number in the first cell of TunerListView's first row equals the
			// selected tuner index; the session and recording branches are then skipped even when
			// that tuner has nothing active.
			if ((TunerListView.Items.Count > 0 &&
				  Convert.ToInt32(TunerListView.Items[0].SubItems[0].Text) == cboxSignalTuner.SelectedIndex))
			{
				PropertyBagHelper mySigRec = new PropertyBagHelper();
				PropertyBagHelper myActRec = new PropertyBagHelper();

				// A one-minute window starting now, in FILETIME ticks, is tested against the
				// active recording's actual start and duration; Utils.InBetween decides whether
				// they overlap.
				mySigRec["Start"] = DateTime.Now.ToFileTime().ToString();
				mySigRec["Duration"] = oneMin.ToString();
				myActRec["Start"] = activeRecBag["ActualStart"];
				myActRec["Duration"] = activeRecBag["ActualDuration"];

				if ((activeRecBag.Count > 0) &&
					 (Utils.InBetween(myActRec, mySigRec)))
				{
					// An unselected channel (-1), or one that matches the active recording's
					// channel, lets the active recording become the session; a different selected
					// channel falls through to browsing via setMyChannel.
					if (cboxSignalChannel.SelectedIndex == -1 ||
						activeRecBag["UniqueChannelID"] == LineupsBag[cboxSignalLineup.SelectedIndex][cboxSignalChannel.SelectedIndex]["UniqueChannelID"])
					{
						currentSessionBag = Utils.copyMyBag(activeRecBag);
						// The Virtual type makes setRecording show the recording label and makes
						// updateTunerTab show this bag instead of guide data.
						currentSessionBag["Type"] = "Virtual";
						cboxSignalLineup.SelectedIndex = LineupBag.Rank(TunerBag[Convert.ToInt32(currentSessionBag["SourceIndex"])], "UserLineup");
						cboxSignalChannel.SelectedIndex = LineupsBag[cboxSignalLineup.SelectedIndex].Rank(currentSessionBag["UniqueChannelID"], "UniqueChannelID");
						setTunerRec(true, objText.Restart);
						signalTimer.Start();
						return;
					}
				}
				// If activeRecBag has entries but the window does not overlap, the button stays
				// off. With no active recording, a non-default choice (index above 0) in
				// cboxSignalExtRec reuses lblSignalExtRec's text as the caption.
				if (activeRecBag.Count == 0)
				{
					if (cboxSignalExtRec.SelectedIndex > 0)
					{
						setTunerRec(true, lblSignalExtRec.Text);
					}
					else
					{
						setTunerRec(true, "Record now");
					}
				}
			}

			else if (mySessions.Length + myRecordings.Length != 0)
			{
				int    myIdx;
				Guid   myGuid;

				myIdx = -1;
				foreach (PVSPropertyBag myPVSSession in mySessions)
				{
					mySessionBag = new PropertyBagHelper(myPVSSession);
					// Rank gives -1 for no match, as the checks in setMyChannel rely on, so an
					// unknown device makes myIdx 0.
					myIdx = 1 + TunerBag.Rank(mySessionBag, "VideoDeviceFriendlyName+");

					// A SourceIndex of "-2" takes the first session found and moves the tuner
					// combo to it. Otherwise a session matches only on the selected tuner, and
					// never while the current session is Browsing.
					if (currentSessionBag["SourceIndex"] == "-2" ||
						(currentSessionBag["Type"] !="Browsing" &&
						myIdx == cboxSignalTuner.SelectedIndex))
					{
						cboxSignalTuner.SelectedIndex = myIdx;
						currentSessionBag = mySessionBag;
						currentSessionBag["Type"] = "LiveTV";
						currentSessionBag["SourceIndex"] = Convert.ToString(myIdx - 1);
						// The session GUID is used to ask the live TV manager which channel that
						// session is tuned to.
						myGuid = new Guid(currentSessionBag["GUID"]);
						cboxSignalLineup.SelectedIndex = LineupBag.Rank(TunerBag[myIdx - 1], "UserLineup");
						// The channel list is refilled for the tuner's lineup before a channel is
						// selected, because the channel index is a rank within that lineup.
						Fill_SignalChannel(LineupsBag[cboxSignalLineup.SelectedIndex]);
						currentSessionBag["UniqueChannelID"] = myGetChannel(myGuid, myLTV);
						cboxSignalChannel.SelectedIndex = LineupsBag[cboxSignalLineup.SelectedIndex].Rank(currentSessionBag["UniqueChannelID"], "UniqueChannelID");
						signalTimer.Start();
						return;
					}
				}

				// Recordings are checked only after all live sessions, so a live session on the
				// same tuner wins. Their SourceIndex is already a TunerBag index, hence the +1.
				foreach (PVSPropertyBag myPVSRecord in myRecordings)
				{
					mySessionBag = new PropertyBagHelper(myPVSRecord);
					myIdx = Convert.ToInt32(mySessionBag["SourceIndex"]) + 1;

					if ((currentSessionBag["Type"] !="Browsing" &&
						 cboxSignalTuner.SelectedIndex == myIdx) ||
						 currentSessionBag["SourceIndex"] == "-2")
					{
						if (currentSessionBag["SourceIndex"] == "-2")
						{
							cboxSignalTuner.SelectedIndex = myIdx;
						}
						currentSessionBag = Utils.copyMyBag(mySessionBag);
						currentSessionBag["Type"] = "Recording";
						currentSessionBag["SourceIndex"] = Convert.ToString(myIdx - 1);
						cboxSignalLineup.SelectedIndex = LineupBag.Rank(TunerBag[myIdx - 1], "UserLineup");
						Fill_SignalChannel(LineupsBag[cboxSignalLineup.SelectedIndex]);
						cboxSignalChannel.SelectedIndex = LineupsBag[cboxSignalLineup.SelectedIndex].Rank(currentSessionBag["UniqueChannelID"], "UniqueChannelID");
						signalTimer.Start();
						return;
					}
				}
			}
			// Reached when nothing matched: the tab is reset and the session falls back to
			// browsing the selected channel or the current channel.
			resetTunerTab();
			setMyChannel();
		}

		/// <summary>
		/// Chooses a channel when no session or recording applies, using the server's
		/// CurrentChannel setting as the default.
		/// </summary>
		private void setMyChannel()
		{
			BTVSettings mySet = new BTVSettings(objPara.HostName, objPara.Port);
			int    myIdx;
			string myCurrentChannel;

			myIdx = -1;
			myCurrentChannel = myGetProperty(mySet, "CurrentChannel");
			// A SourceIndex of -1 or lower (for example -2) means no tuner is in use. In that case
			// only an empty channel pick is filled, from the full ChannelsBag, with its first
			// channel used when CurrentChannel is not listed.
			if (Convert.ToInt32(currentSessionBag["SourceIndex"]) <= -1)
			{
				if (cboxSignalChannel.SelectedIndex == -1)
				{
					myIdx = ChannelsBag.Rank(myCurrentChannel, "UniqueChannelID");
					if (myIdx == -1)
					{
						currentSessionBag["UniqueChannelID"] = ChannelsBag[0]["UniqueChannelID"];
						cboxSignalChannel.SelectedIndex = 0;
					}
					else
					{
						currentSessionBag["UniqueChannelID"] = myCurrentChannel;
						cboxSignalChannel.SelectedIndex = myIdx;
					}
				}
			}
			else
			{
				// When a tuner is chosen, a fresh Browsing bag replaces the session; SourceIndex
				// is the combo index minus 1, so combo 3 gives "2".
				currentSessionBag = new PropertyBagHelper();
				currentSessionBag["Type"] = "Browsing";
				currentSessionBag["SourceIndex"] = Convert.ToString(cboxSignalTuner.SelectedIndex - 1);
				// A channel the user has already picked takes precedence over CurrentChannel.
				if (cboxSignalChannel.SelectedIndex != -1)
				{
					currentSessionBag["UniqueChannelID"] = LineupsBag[cboxSignalLineup.SelectedIndex][cboxSignalChannel.SelectedIndex]["UniqueChannelID"];
				}
				else
				{
				   // Otherwise CurrentChannel is looked up in the lineup; if it is absent (-1),
				   // the lineup's first channel is used.
				   myIdx = LineupsBag[cboxSignalLineup.SelectedIndex].Rank(myCurrentChannel, "UniqueChannelID");
					if (myIdx == -1)
					{
						currentSessionBag["UniqueChannelID"] = LineupsBag[cboxSignalLineup.SelectedIndex][0]["UniqueChannelID"];
						cboxSignalChannel.SelectedIndex = 0;
					}
					else
					{
						currentSessionBag["UniqueChannelID"] = myCurrentChannel;
						cboxSignalChannel.SelectedIndex = myIdx;
					}
				}
						
			}
			// The update button is shown on every path through this method.
			btnSignalUpdate.Visible = true;
		}

		private void setLiveTV()
		{
			string myString;
			bool   myBool;

			myString = currentSessionBag["Viewing"];
			// Trimming the character '0' tests for any other digit: "0" and "" become empty and
			// hide the count, while "2" or "10" (which trims to "1") show it with the untrimmed
			// text.
			myBool = myString.Trim(new Char [] {'0'}) != "";
			lblSignalLiveTV.Visible = myBool;
			lblSignalNumberOfSessions.Visible = myBool;
			tbSignalNumberOfSessions.Visible = myBool;
			if (myBool)
			{
				tbSignalNumberOfSessions.Text = currentSessionBag["Viewing"];
			}
		}

		private void setRecording()
		{
			bool myBool;

			// The label shows for a bag flagged RecordingInProgress in any letter case, and for
			// Recording and Virtual sessions whatever that flag says.
			myBool = currentSessionBag["RecordingInProgress"].ToLower() == "true" ||
						currentSessionBag["Type"] == "Recording" ||
						currentSessionBag["Type"] == "Virtual";
			lblSignalRecording.Visible = myBool;
		}

		/// <summary>
		/// Builds a caption for a tuner combo index. It is the combo item's text when cbTunerName
		/// is checked; otherwise it is "#n", with index 0 shown as "  -". For example, 2 gives
		/// "#2".
		/// </summary>
		private string tunerName(int tunerNumber)
		{
			string myTunerName = "  -";

			if (cbTunerName.Checked)
			{
				myTunerName = cbTuners.Items[tunerNumber].ToString();
			}
			else if (tunerNumber != 0)
			{
				myTunerName = "#" + tunerNumber.ToString();
			}
			return myTunerName;
		}

		/// <summary>
		/// Fills lbTuner from currentSessionBag, so updateSession must run before it.
		/// </summary>
		private void updateTunerTab()
		{
			BTVGuideData myGD = new BTVGuideData(objPara.HostName, objPara.Port);
			PropertyBagHelper myChan = new PropertyBagHelper();

			setLiveTV();
			setRecording();

			// Live and browsing sessions get the program airing now on their channel from the
			// guide; any exception during that lookup hides the list instead.
			if (currentSessionBag["Type"] == "LiveTV" ||
				 currentSessionBag["Type"] == "Browsing")
			{
				try {
					myChan = new PropertyBagHelper(myGetEpisodeByStationAndTime(currentSessionBag["UniqueChannelID"], (ulong)DateTime.Now.ToFileTime(), myGD), 1);
				} catch {
					myChan = null;
				}
			}
			else
			{
				// Recording and Virtual bags already describe the program, so a copy of the
				// session bag itself is shown.
				myChan = Utils.copyMyBag(currentSessionBag);
			}
			if (myChan != null)
			{
				lbTuner.Visible = true;
				lbFill(myChan, lbTuner);
			}
			else
			{
				lbTuner.Visible = false;
			}
		}

		private void updateSessionAndTuner()
		{
			// objState.SignalUpdate is true only while the two calls run. The order matters
			// because updateTunerTab reads the bag that updateSession has just set.
			objState.SignalUpdate = true;
			updateSession();
			updateTunerTab();
			objState.SignalUpdate = false;
		}

		/// <summary>
		/// Returns the size left for a list below the tab strip: height minus 2.5 font heights
		/// (integer division, so 13 gives 32) minus lbSize, and width minus 8. With a 600x500
		/// client, FontHeight 13 and lbSize 103.75, Convert.ToInt16 rounds to 104, which gives
		/// 592x364.
		/// </summary>
		private Size resizeListView(float lbSize)
		{
			int heightTab = 5 * FontHeight / 2;
			int myHeight;
			int myWidth;

			myHeight = ClientSize.Height - heightTab - Convert.ToInt16(lbSize);
			myWidth = ClientSize.Width - 8;
			return new Size(myWidth, myHeight);
		}

		private void Externinator_Location(object sender, System.EventArgs e)
		{
			// Position changes are not stored while objState.Reading is true. Setting Saved to
			// false marks the settings as changed.
			if (!objState.Reading)
			{
				objPara.LocationX = this.Location.X;
				objPara.LocationY = this.Location.Y;
				objPara.Saved = false;
			}
		}

		private void Externinator_Resize(object sender, System.EventArgs e)
		{
			// Minimizing becomes a hide. The state is reset to Normal first, so that myShow later
			// brings the window back at normal size.
			if (this.WindowState == FormWindowState.Minimized)
			{
				this.WindowState = FormWindowState.Normal;
				myHide();
			}
			else
			{
				int i = FontHeight;

				// RecentListView & UpcomingListView
				RecentListView.Size = resizeListView(7.75F * FontHeight + 3.0F);
				UpcomingListView.Size = resizeListView(10.00F * FontHeight + 3.0F);

				// The tuner label and combo sit just below UpcomingListView, a third of a font
				// height down.
				lblTunerSelection.Location = new Point(8, UpcomingListView.Size.Height + i/3);
				cbTuners.Location = new Point(240, UpcomingListView.Size.Height + i/3);

				// TunerListView
				TunerListView.Size = resizeListView(36*i/2);

				// ExtChannelListView
				// Defaults size is 13 * i. (280 pix w/ 96dpi, 325 pix w/ 120dpi, 350 pix w/ 144dpi)
				// Increase to 15 * i. (320 pix w/ 96dpi, 375 pix w/ 120dpi, 400 pix w/ 144dpi)
				// so that 6 columns can be seen at one...
				HDHRChannelListView.Size = resizeListView(15*i);

				// Minimize gets back than maximize create a problem
				// with the menustrip.  Restore original menu.
				miHide.Visible = true;
				miShow.Visible = false;

				// evaluate if updating dimensions in config file if window size has changed.
				if (this.WindowState != FormWindowState.Maximized)
				{
					// Only a normal window updates the saved size, and a zero height or width is
					// ignored; a change in either dimension saves both.
					if ((ClientSize.Height != objPara.Height && ClientSize.Height != 0) ||
						 (ClientSize.Width  != objPara.Width && ClientSize.Width != 0))
					{
						objPara.Height = ClientSize.Height;
						objPara.Width = ClientSize.Width;
						objPara.Saved = false;
					}
				}
			}
		}

		private void myHide()
		{
			this.Hide();
			miHide.Visible = false;
			miShow.Visible = true;
		}

		private void myShow()
		{
			// The saved client size is applied before showing, so the window reopens at the stored
			// dimensions.
			this.ClientSize = new System.Drawing.Size(objPara.Width, objPara.Height);
			this.Show();
			miHide.Visible = true;
			miShow.Visible = false;
		}

		private void colResizeAll()
		{
			Utils.colResize(RecentListView);
			Utils.colResize(TunerListView);
			Utils.colResize(UpcomingListView);
		}

		private void hideVSCroll()
		{
			lbRecent.ScrollAlwaysVisible = false;
			lbUpcoming.ScrollAlwaysVisible = false;
		}

		private void Externinator_Layout(object sender, System.Windows.Forms.LayoutEventArgs e)
		{
			// Each Layout event raises objPara.Count. While it is below 4 (launch minimized) or
			// below 5 (auto launch with a path set), the window is minimized, which the Resize
			// handler then turns into a hide.
			if ((objPara.LaunchMin && objPara.Count < 4) ||
				 (cbAutoLaunch.Checked && objPara.Path !="" && objPara.Count < 5))
			{
				this.WindowState = FormWindowState.Minimized;
			}
			objPara.Count++;
		}

		/// <summary>
		/// Sets a busy cursor with nesting: each AddWait needs exactly one DecreaseWait, and the
		/// default cursor returns only when the count drops back to 0.
		/// </summary>
		private void AddWait()
		{
			this.Cursor = Cursors.WaitCursor;
			objState.Wait++;
		}

		private void DecreaseWait()
		{
			objState.Wait--;
			if (objState.Wait == 0)
			{
				this.Cursor = Cursors.Default;
			}
		}

		/// <summary>
		/// Shows the right-click menu for entries only when something is selected and none of the
		/// selected entries has Rules set to "Manual".
		/// </summary>
		private void cmEpiRem_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			if (e.Button == MouseButtons.Right)
			{
				ListView myListView = focusedListView();

				if (myListView == null ||
					 myListView.SelectedItems.Count < 1)
				{
					return;
				}

				int mySubItemsCount = 0;
				int mySelectedRow = 0;
				PropertyBagHelper myPropertyBag = new PropertyBagHelper();
				SuperBag myFocusedBag = focusedBag();

				// Adjust the context menu item if in RecentClass & more than 1 selected item.
				miEpiAddToRecent.Visible = ! RecentListView.ContainsFocus;
				// Removing the selection is hidden when the list has just one row.
				miEpiRemSelection.Visible = ! (myListView.Items.Count == 1);

				foreach (ListViewItem myLVItem in myListView.SelectedItems)
				{
					// The second-to-last column holds the row's index into the focused bag; with 6
					// subitems, the index is read from subitem 4.
					mySubItemsCount = myLVItem.SubItems.Count - 2;
					mySelectedRow = Convert.ToInt32(myLVItem.SubItems[mySubItemsCount].Text);
					myPropertyBag = myFocusedBag [mySelectedRow];
					if (myPropertyBag["Rules"] == "Manual")
					{
						return;
					}
				}

				// Pop the context menu (only if it's not a manual recording.
				cmEpiRem.Show(this, new Point(e.X, e.Y));
			}
		}

		/// <summary>
		/// Shows the menu at the click point, relative to the focused list, and only when that list
		/// has a selection.
		/// </summary>
		private void cmExtChannel_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			if (e.Button == MouseButtons.Right)
			{
				ListView ListViewSelected = focusedListView();

				if (ListViewSelected == null)
				{
					return;
				}
				if (ListViewSelected.SelectedItems.Count > 0)
				{
					cmExtChannel.Show(ListViewSelected, new Point(e.X, e.Y));
				}
			}
		}

		private void cmTuner_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			if (e.Button == MouseButtons.Right)
			{
				ListView ListViewSelected = focusedListView();

				if (ListViewSelected == null)
				{
					return;
				}
				if (ListViewSelected.SelectedItems.Count > 0)
				{
					cmTuner.Show(ListViewSelected, new Point(e.X, e.Y));
				}
			}
		}

		private void doNothing(object sender, System.EventArgs e)
		{

		}

		/// <summary>
		/// Adds the selected entries of the focused list to the server's recent recordings through
		/// the scheduler, then refreshes with autoFill.
		/// </summary>
		private void miAddToRecent (object sender, System.EventArgs e)
		{
			AddWait();
			ListView myListViewSelected = focusedListView();
			// When every row is selected, nothing is added; DecreaseWait balances AddWait before
			// the return.
			if (myListViewSelected.SelectedItems.Count == myListViewSelected.Items.Count)
			{
				// Just to be safe, do no delete the whole list!
				DecreaseWait();
				return;
			}

			ArrayList myArray = new ArrayList();
			BTVScheduler myScheduler = new BTVScheduler(objPara.HostName, objPara.Port);
			int myListSubItemsCount = 0;
			int mySelectedRow = 0;
			int myIdx = 0;
			PropertyBagHelper mySourceBag = new PropertyBagHelper();
			SuperBag myFocusedBag = focusedBag();
			ulong myNow = (ulong)System.DateTime.Now.ToFileTime();

			foreach(ListViewItem myLVItem in myListViewSelected.SelectedItems)
			{
				myListSubItemsCount = myLVItem.SubItems.Count - 2;
				mySelectedRow = Convert.ToInt32(myLVItem.SubItems[myListSubItemsCount].Text);
				mySourceBag = Utils.copyMyBag(myFocusedBag [mySelectedRow]);
				// Entries with no EPGID, or whose EPGID is already in RecentBag, are skipped. The
				// check is only against RecentBag, not against earlier entries in this batch.
				if (mySourceBag["EPGID"] != "" &&
					 ! RecentBag.Contains(mySourceBag, "EPGID"))
				{
					// EPGIDs that start with "mv" in any case and end in "0000" are left out.
					if (! (mySourceBag["EPGID"].EndsWith("0000") &&
						 mySourceBag["EPGID"].ToLower().StartsWith("mv")))
					{
						// Start and ActualStart are clamped to now when they are empty or in the
						// future; an entry starting in an hour is sent as starting now. RealStart
						// and RealDuration then copy the clamped start and Duration.
						if (mySourceBag["Start"] == "" ||
							 Convert.ToUInt64(mySourceBag["Start"]) > myNow)
						{
							mySourceBag["Start"] = myNow.ToString();
						}
						if (mySourceBag["ActualStart"] == "" ||
							 Convert.ToUInt64(mySourceBag["ActualStart"]) > myNow)
						{
							mySourceBag["ActualStart"] = myNow.ToString();
						}
						mySourceBag["RealStart"] = mySourceBag["ActualStart"];
						mySourceBag["RealDuration"] = mySourceBag["Duration"];
						myArray.Add(mySourceBag);
					}
				}
			}

			// The array is sized from the accepted entries only, so skipped rows leave no empty
			// slots; each bag passes through Utils.cleanupUpBag before it is sent.
			PVSPropertyBag [] adds = new PVSPropertyBag[myArray.Count];
			foreach (PropertyBagHelper X in myArray)
			{
				adds[myIdx] = Utils.cleanupUpBag(X);
				myIdx++;
			}
			myAddRecentRecordings(adds, myScheduler);
			autoFill();
			DecreaseWait();
		}

		/// <summary>
		/// Deletes only the first selected row; the second-to-last column gives its index in the
		/// bag.
		/// </summary>
		private void miDelExtChannel_Click(object sender, System.EventArgs e)
		{
			ListView ListViewSelected = focusedListView();

			if (ListViewSelected.SelectedItems.Count == 0)
			{
				return;
			}

			// Both the external and the HDHR channel lists edit HDHRChannelsBag, which is saved
			// and redisplayed after the removal.
			if (ExtChannelListView.ContainsFocus ||
				HDHRChannelListView.ContainsFocus)
			{
				HDHRChannelsBag.Remove(Convert.ToInt32(ListViewSelected.SelectedItems[0].
												  SubItems[ListViewSelected.SelectedItems[0].SubItems.Count - 2].Text));
				SaveExtChannelsToFile();
				Fill_ExtChannelListView();
			}
			else if (DVICOChannelListView.ContainsFocus)
			{
				DVICOChannelsBag.Remove(Convert.ToInt32(ListViewSelected.SelectedItems[0].
												  SubItems[ListViewSelected.SelectedItems[0].SubItems.Count - 2].Text));
				SaveDVICOChannelsToFile();
				Fill_DVICOChannelListView();
			}
			else
			{
				// Any other focused list is treated as the QAM database: the row's GCode entry is
				// deleted and the QAM view is rebuilt.
				deleteEntry(QAMBag[Convert.ToInt32(ListViewSelected.SelectedItems[0].
												  SubItems[ListViewSelected.SelectedItems[0].SubItems.Count - 2].Text)]["GCode"]);
				updateQAM();
			}
		}

		/// <summary>
		/// Removes the first selected tuner from the set that focusedTuner maps, then refreshes the
		/// list and saves the controls.
		/// </summary>
		private void miDelTuner_Click(object sender, System.EventArgs e)
		{
			ListView ListViewSelected = focusedListView();
			ClassTuner myTuner = focusedTuner();

			if (ListViewSelected.SelectedItems.Count == 0)
			{
				return;
			}

			if(HDHRListView.ContainsFocus)
			{
				// HDHR tuners are keyed by columns 3, 4, 5 and 0 joined without separators; column
				// 3 also forms the HDHR name passed to stopExec.
				string myGUID = ListViewSelected.SelectedItems[0].SubItems[3].Text +
								ListViewSelected.SelectedItems[0].SubItems[4].Text +
								ListViewSelected.SelectedItems[0].SubItems[5].Text +
								ListViewSelected.SelectedItems[0].SubItems[0].Text;
				myTuner.Remove(myGUID);
				if (myTuner.Count != 0)
				{
					// Don't want to stop the last tuner!
					stopExec("HDHR" + ListViewSelected.SelectedItems[0].SubItems[3].Text);
				}
			}
			else
			{
				myTuner.Remove(ListViewSelected.SelectedItems[0].SubItems[0].Text);
			}
			Fill_Tuner(myTuner);
			SaveControlsToFile();
		}

		private void miDeselectAll(object sender, System.EventArgs e)
		{
			ListView myList = focusedListView();
			foreach (ListViewItem myItem in myList.SelectedItems)
			{
				myItem.Selected = false;
			}
		}

		/// <summary>
		/// Flips the selection of every row.
		/// </summary>
		private void miReverseSelection(object sender, System.EventArgs e)
		{
			ListView myList = focusedListView();
			foreach (ListViewItem myItem in myList.Items)
			{
				if (myItem.Selected != true)
				{
					myItem.Selected = true;
				}
				else
				{
					myItem.Selected = false;
				}
			}
		}

		private void miSelectAll(object sender, System.EventArgs e)
		{
			ListView myList = focusedListView();
			// Nothing changes when every row is already selected.
			if (myList.SelectedItems.Count == myList.Items.Count)
			{
				return;
			}

			foreach (ListViewItem myItem in myList.Items)
			{
				if (myItem.Selected != true)
				{
					myItem.Selected = true;
				}
			}
		}

		/// <summary>
		/// Maps the focused list to its data bag. ExtChannelListView uses HDHRChannelsBag, and
		/// lists without a bag here (tuner lists, the DVICO list and the HDHR channel list) give
		/// null.
		/// </summary>
		private SuperBag focusedBag()
		{
			if (ExtChannelListView.ContainsFocus)
			{
				return HDHRChannelsBag;
			}
			else if (QAMDatabaseListView.ContainsFocus)
			{
				return QAMBag;
			}
			else if (RecentListView.ContainsFocus)
			{
				return RecentBag;
			}
			else if (UpcomingListView.ContainsFocus)
			{
				return UpcomingBag;
			}
			else
			{
				return null;
			}
		}

		/// <summary>
		/// The checks run in a fixed order and the first list whose ContainsFocus is true wins. The
		/// result is null when focus is elsewhere; the right-click handlers test for that.
		/// </summary>
		private ListView focusedListView()
		{
			if (DVICOChannelListView.ContainsFocus)
			{
				return DVICOChannelListView;
			}
			else if (ExtChannelListView.ContainsFocus)
			{
				return ExtChannelListView;
			}
			else if (HDHRChannelListView.ContainsFocus)
			{
				return HDHRChannelListView;
			}
			else if (QAMDatabaseListView.ContainsFocus)
			{
				return QAMDatabaseListView;
			}
			else if (RecentListView.ContainsFocus)
			{
				return RecentListView;
			}
			else if (UpcomingListView.ContainsFocus)
			{
				return UpcomingListView;
			}
			else if (TunerListView.ContainsFocus)
			{
				return TunerListView;
			}
			else if (DVBListView.ContainsFocus)
			{
				return DVBListView;
			}
			else if (QAMListView.ContainsFocus)
			{
				return QAMListView;
			}
			else if (HDHRListView.ContainsFocus)
			{
				return HDHRListView;
			}
			else
			{
				return null;
			}
		}

		/// <summary>
		/// ExtChannelListView and HDHRChannelListView each use their own sorter; lists not named
		/// here give null.
		/// </summary>
		private ListViewColumnSorter focusedColumnSorter()
		{
			if (DVICOChannelListView.ContainsFocus)
			{
				return DVICOColumnSorter;
			}
			else if (ExtChannelListView.ContainsFocus)
			{
				return selectedColumnSorter;
			}
			else if (HDHRChannelListView.ContainsFocus)
			{
				return selectedPrColumnSorter;
			}
			else if (QAMDatabaseListView.ContainsFocus)
			{
				return QAMColumnSorter;
			}
			else if (RecentListView.ContainsFocus)
			{
				return recentColumnSorter;
			}
			else if (UpcomingListView.ContainsFocus)
			{
				return upcomingColumnSorter;
			}
			else
			{
				return null;
			}
		}

		/// <summary>
		/// Only the Recent and Upcoming lists have a companion multi-line list box.
		/// </summary>
		private NishBox.MultiLineListBox focusedListBox()
		{
			if (RecentListView.ContainsFocus)
			{
				return lbRecent;
			}
			else if (UpcomingListView.ContainsFocus)
			{
				return lbUpcoming;
			}
			else
			{
				return null;
			}
		}

		/// <summary>
		/// TunerListView holds the Firewire tuners; the result is null when no tuner list has
		/// focus.
		/// </summary>
		private ClassTuner focusedTuner()
		{
			if (TunerListView.ContainsFocus)
			{
				return tunerFirewire;
			}
			else if (DVBListView.ContainsFocus)
			{
				return tunerDVB;
			}
			else if (QAMListView.ContainsFocus)
			{
				return tunerQAM;
			}
			else if (HDHRListView.ContainsFocus)
			{
				return tunerHDHR;
			}
			else
			{
				return null;
			}
		}

		private void closingExecutableEvent(Object sender, ElapsedEventArgs e)
		{
			myLog("TUNER: Closing part...");
			// The closing command runs only when it is enabled, the executable path is not blank
			// and objState.BackToBack is false. Both state flags are cleared afterwards in every
			// case.
			if (cbClosing.Checked && ! objState.BackToBack && tbExec.Text.Trim() != "")
			{
				myLog("TUNER: Closing the external app...");
				Process.Start(tbExec.Text, tbClosing.Text);
			}
			else
			{
				myLog("TUNER: Not closing the external app...");
			}
			objState.BackToBack = false;
			objState.ActiveRec = false;
			// The bag is handed over before the post-processing timer starts, since that timer's
			// handler runs postProc("Firewire").
			postProcBag = Utils.copyMyBag(activeRecBag);
			postProcFirewire.Start();
		}

		private void closingExecutableHDHR0Event(Object sender, ElapsedEventArgs e)
		{
			closeHDHR("HDHR0");
		}

		private void closingExecutableHDHR1Event(Object sender, ElapsedEventArgs e)
		{
			closeHDHR("HDHR1");
		}

		private void closingExecutableQAMEvent(Object sender, ElapsedEventArgs e)
		{
			myLog("QAM: Closing part...");
			postProcQAMBag = Utils.copyMyBag(activeQAMBag);
			// The post-processing delay grows with tunerQAM.EarlyAdd: EarlyAdd times oneMin
			// divided by 30, plus twice offSet, all divided by inmSec to give the timer interval.
			postProcQAM.Interval = Convert.ToDouble((tunerQAM.EarlyAdd * oneMin / 30UL + 2 * offSet) / inmSec);
			postProcQAM.Start();
		}

		private void DisplayTimeEvent(Object source, ElapsedEventArgs e)
		{
			// Switches the update timer to a 24-hour period (86,400,000 ms) once daily updates
			// with auto guide and a time are set; the inequality check avoids reassigning the
			// interval on later runs.
			if (cboxDailyUpdate.Checked && cbAutoGuide.Checked && cbDailyUpdate.Text != "" && myTimer.Interval != TimeSpan.FromDays(1).TotalMilliseconds)
			{
				myTimer.Interval = TimeSpan.FromDays(1).TotalMilliseconds;
			}
			// Reconnects before each run. Without auto guide, only the lists are refreshed and a
			// shutdown is considered; with it, a full guide update runs.
			connectToLicenseManager(objPara.HostName, objPara.Port, objPara.Password);
			if (objPara.Connected)
			{
				myLog("Performing an automatic update.");
				if (! cbAutoGuide.Checked)
				{
					autoFill();
					possibleShutdown();
				}
				else
				{
					autoGuideUpdate();
				}
			}
			else
			{
				myLog("Automatic update failed to connect to the BTV web server...");
			}
		}

		/// <summary>
		/// Polls the guide updater's progress on each guideTimer tick until the update finishes.
		/// </summary>
		private void guideUpdateEvent(Object source, ElapsedEventArgs e)
		{
			uint   myProgress = 0;
			string lpStage;
			string myMessage;

			string myCommand = "";


			BTVGuideUpdater objGuideUpdater = new BTVGuideUpdater(objPara.HostName, objPara.Port);

			myProgress = myGetProgress(objGuideUpdater, out lpStage, out myMessage);
			// The stage's third '_'-separated part is the command: "X_Y_SUCCESS" gives "SUCCESS"
			// and "X_Y_A_B" gives "A_B". A stage with fewer than two underscores throws here.
			myCommand = lpStage.Split(new char[] {'_'}, 3)[2];

			// Try fix erroneous counter when WebAPI is down.
			if (! (objState.Updating == "Start" && myProgress == 100))
			{
				pbUpdate.Value = Convert.ToInt32(myProgress);
				objState.Updating = "Running";
			}
			lblProgress.Text = myProgress.ToString() + "% - " + myMessage;

			// The update finishes on 100% after Running, or on an ABORTED or SUCCESS command.
			// Polling then stops, the controls are restored, and guide data and lists are reloaded
			// before a possible shutdown.
			if ((pbUpdate.Value == 100 && objState.Updating == "Running") ||
				 (myCommand == "ABORTED" || myCommand == "SUCCESS"))
			{
				guideTimer.Stop();
				myLog("GUIDE: Update completed");
				pbUpdate.Visible = false;
				lblProgress.Visible = false;
				btnUpdateGuide.Enabled = true;
				objState.Updating = "Done";
				fillGuideData();
				autoFill();
				possibleShutdown();
			}
		}

		/// <summary>
		/// Reconnects on each tick while connected, and stops its own timer once the connection is
		/// lost.
		/// </summary>
		private void keepAliveEvent(Object sender, ElapsedEventArgs e)
		{
			if (objPara.Connected)
			{
				connectToLicenseManager(objPara.HostName, objPara.Port, objPara.Password);
			}
			else
			{
				keepAliveTimer.Stop();
			}
		}

		private void launchDelayEvent(Object source, ElapsedEventArgs e)
		{
			// Stopping the timer first makes the delay fire only once.
			launchDelayed.Stop();
			Externinator_Init();
		}

		private void launchExterninator_Elapsed(Object sender, ElapsedEventArgs e)
		{
			// Sync all main timers to 1st launch after the 30s delay.
			changeInterval(objPara.RefreshTimer);

			Fill_DailyUpdate();
			Fill_DelayAndRepeatRate();
			Fill_ExtendRecording();
			Fill_SignalUpdate();

			ReadControlsFromFile();
			ReadLanguageFromFile();
			Fill_WebAdmin();
			hideVSCroll();
			fillConfiguration();
			myIcon();

			// Initialization is delayed when launching minimized with a non-zero delay box, or
			// when auto-launching with a path set; otherwise it runs at once.
			if ((tbLaunchDelay.Text != "0" && cbLaunchMin.Checked) ||
				 ((cbAutoLaunch.Checked) && (objPara.Path != "")))
			{
				// Detect whether or not "LaunchDelayed" variable has been changed manually.
				// If no manual change, use 60 seconds, otherwise honor manual setting.
				if (objPara.LaunchDelay > 0)
				{
					// LaunchDelay is in seconds, so 45 gives 45000 ms.
					launchDelayed.Interval = Convert.ToDouble(objPara.LaunchDelay) * 1000;
				}
				else
				{
					launchDelayed.Interval = 60000;
				}
				launchDelayed.Start();
			}
			else
			{
				Externinator_Init();
			}
		}

		private void launchExecutableEvent(Object sender, ElapsedEventArgs e)
		{
			// Each launch handler passes its tuner type to executeARecording; the next, postProc
			// and HDHR closing handlers follow the same pattern with their own routines.
			executeARecording("Firewire");
		}

		private void launchExecutableDVBEvent(Object sender, ElapsedEventArgs e)
		{
			executeARecording("DVB");
		}

		private void launchExecutableHDHR0Event(Object sender, ElapsedEventArgs e)
		{
			executeARecording("HDHR0");
		}

		private void launchExecutableHDHR1Event(Object sender, ElapsedEventArgs e)
		{
			executeARecording("HDHR1");
		}

		private void launchExecutableQAMEvent(Object sender, ElapsedEventArgs e)
		{
			executeARecording("QAM");
		}

		private void SignalEvent(Object sender, ElapsedEventArgs e)
		{
			// When the connection is lost, cbSignalActivate is unticked instead of refreshing.
			if (! objPara.Connected)
			{
				cbSignalActivate.Checked = false;
				return;
			}
			updateSessionAndTuner();
		}

		private void nextExecEvent(Object source, ElapsedEventArgs e)
		{
			delayedNext("Firewire");
		}

		private void nextHDHR0Event(Object source, ElapsedEventArgs e)
		{
			delayedNext("HDHR0");
		}

		private void nextHDHR1Event(Object source, ElapsedEventArgs e)
		{
			delayedNext("HDHR1");
		}

		private void nextQAMEvent(Object source, ElapsedEventArgs e)
		{
			delayedNext("QAM");
		}

		private void postProcFirewireEvent(Object source, ElapsedEventArgs e)
		{
			postProc("Firewire");
		}

		private void postProcHDHR0Event(Object source, ElapsedEventArgs e)
		{
			postProc("HDHR0");
		}

		private void postProcHDHR1Event(Object source, ElapsedEventArgs e)
		{
			postProc("HDHR1");
		}

		private void postProcQAMEvent(Object source, ElapsedEventArgs e)
		{
			postProc("QAM");
		}

      private void unHideFirewireTimer_Event(Object sender, ElapsedEventArgs e)
      {
         // Setting Normal clears every other attribute, such as Hidden or ReadOnly; nothing
         // happens when the file is missing.
         if (File.Exists(unHideFirewire))
         {
            myLog("Firewire: Setting the recorded file as Normal, again!");
            File.SetAttributes(unHideFirewire, FileAttributes.Normal);
         }
      }
	}
}
