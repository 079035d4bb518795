/*
 * Wraps each call to the BeyondTV server objects (scheduler, library, live TV manager, settings,
 * task-list processor) in a try that, on any exception, reconnects through connectToLicenseManager
 * with the host, port and password held in objPara and repeats the same call once. The form's
 * handlers sit on top of these wrappers. They fill combo boxes from channel, lineup and tuner
 * bags, apply and save connection settings, write server properties only when they differ from the
 * server's current values, and send the whole device list back when a tuner is saved. They also
 * lengthen the running recording's timers and add or replace channel entries in file-backed bags
 * keyed on UniqueChannelID. State is shared through objPara, TunerBag, LineupBag,
 * currentSessionBag and the channel bags, and the tuner save handlers depend on Fill_Tuners having
 * filled TunerBag and cbTunerList in the same order.
 */
using System;
using System.Reflection;
using System.Windows.Forms;
using System.Diagnostics;
using BeyondTVLibrary;
using Melmetec.Classes;

namespace BTV_Externinator
{
  public partial class Externinator : System.Windows.Forms.Form
  {
    #region Not Exist

    /// <summary>
    /// The retry happens once and uses the same server object that was passed in. If the second
    /// attempt also throws, the exception goes to the caller. Most wrappers below follow this
    /// shape; myGetSignalStrength is the exception.
    /// </summary>
    private void myRemoveForcedRecordings(PVSPropertyBag[] myBag, BTVScheduler bagScheduler)
    {
      try { bagScheduler.RemoveForcedRecordings(myBag); }
      catch
      {
        connectToLicenseManager(objPara.HostName, objPara.Port, objPara.Password);  // didn't restart Daemon, so reconnect
        bagScheduler.RemoveForcedRecordings(myBag);
      }
    }

    private void myRemoveRecentRecordings(PVSPropertyBag[] myBag, BTVScheduler bagScheduler)
    {
      try { bagScheduler.RemoveRecentRecordings(myBag); }
      catch
      {
        connectToLicenseManager(objPara.HostName, objPara.Port, objPara.Password);  // didn't restart Daemon, so reconnect
        bagScheduler.RemoveRecentRecordings(myBag);
      }
    }

    private void myRemoveRecordingJob(String myGUID, BTVScheduler bagScheduler)
    {
      // The Guid is parsed outside the try, so a malformed or null id string throws straight to
      // the caller and triggers no reconnect.
      Guid guid = new Guid(myGUID);
      try { bagScheduler.RemoveRecordingJob(guid); }
      catch
      {
        connectToLicenseManager(objPara.HostName, objPara.Port, objPara.Password);  // didn't restart Daemon, so reconnect
        bagScheduler.RemoveRecordingJob(guid);
      }
    }

    private void myReprioritizeJob(String myGUID, UInt32 priority, BTVScheduler bagScheduler)
    {
      // Parsed before the try for the same reason as in myRemoveRecordingJob: bad ids are never
      // retried.
      Guid guid = new Guid(myGUID);
      try { bagScheduler.ReprioritizeJob(guid, priority); }
      catch
      {
        connectToLicenseManager(objPara.HostName, objPara.Port, objPara.Password);  // didn't restart Daemon, so reconnect
        bagScheduler.ReprioritizeJob(guid, priority);
      }
    }

    private void myDeleteMedia(String fullName, BTVLibrary library)
    {
      try { library.DeleteMedia(fullName); }
      catch
      {
        connectToLicenseManager(objPara.HostName, objPara.Port, objPara.Password);  // didn't restart Daemon, so reconnect
        library.DeleteMedia(fullName);
      }
    }

    private void myEditMedia(String fullName, PVSPropertyBag rec, BTVLibrary library)
    {
      try { library.EditMedia(fullName, rec); }
      catch
      {
        connectToLicenseManager(objPara.HostName, objPara.Port, objPara.Password);  // didn't restart Daemon, so reconnect
        library.EditMedia(fullName, rec);
      }
    }

    /// <summary>
    /// The null start value is returned only if FlatViewByDate itself returns null; a failing retry
    /// throws instead.
    /// </summary>
    private PVSPropertyBag[] myFlatViewByDate(BTVLibrary library)
    {
        PVSPropertyBag[] myConfig = null;
        try { myConfig = library.FlatViewByDate(); }
        catch
        {
          connectToLicenseManager(objPara.HostName, objPara.Port, objPara.Password);  // didn't restart Daemon, so reconnect
          myConfig = library.FlatViewByDate();
        }
        return myConfig;
    }

    private PVSPropertyBag myGetMediaByFullName(String fullName, BTVLibrary library)
    {
      PVSPropertyBag rec = new PVSPropertyBag();
      try { rec = library.GetMediaByFullName(fullName); }
      catch
      {
        connectToLicenseManager(objPara.HostName, objPara.Port, objPara.Password);  // didn't restart Daemon, so reconnect
        rec = library.GetMediaByFullName(fullName);
      }
      return rec;
    }

    private void myEndSession(Guid sessionGUID, BTVLiveTVManager liveTV)
    {
      try { liveTV.EndSession(sessionGUID); }
      catch
      {
        connectToLicenseManager(objPara.HostName, objPara.Port, objPara.Password);  // didn't restart Daemon, so reconnect
        liveTV.EndSession(sessionGUID);
      }
    }

    private String myGetChannel(Guid sessionGUID, BTVLiveTVManager liveTV)
    {
      String myChannel = "";
      try { myChannel = liveTV.GetChannel(sessionGUID); }
      catch
      {
        connectToLicenseManager(objPara.HostName, objPara.Port, objPara.Password);  // didn't restart Daemon, so reconnect
        myChannel = liveTV.GetChannel(sessionGUID);
      }
      return myChannel;
    }

    private PVSPropertyBag myGetSessionProps(Guid sessionGUID, BTVLiveTVManager liveTV)
    {
      PVSPropertyBag myConfig = new PVSPropertyBag();
      try { myConfig = liveTV.GetSessionProps(sessionGUID); }
      catch
      {
        connectToLicenseManager(objPara.HostName, objPara.Port, objPara.Password);  // didn't restart Daemon, so reconnect
        myConfig = liveTV.GetSessionProps(sessionGUID);
      }
      return myConfig;
    }

    private PVSPropertyBag[] myGetSessions(BTVLiveTVManager liveTV)
    {
      // Returns straight from the try and the catch, so no local default is needed.
      try { return liveTV.GetSessions(); }
      catch
      {
        connectToLicenseManager(objPara.HostName, objPara.Port, objPara.Password);  // didn't restart Daemon, so reconnect
        return liveTV.GetSessions();
      }
    }

    /// <summary>
    /// Unlike the other wrappers, the retry has its own try. A second failure is logged and -1
    /// comes back instead of an exception, so callers must read -1 as "no reading".
    /// </summary>
    private Int32 myGetSignalStrength(Guid sessionGUID, BTVLiveTVManager liveTV)
    {
      Int32 signalStrength = -1;
      try { signalStrength = liveTV.GetSignalStrength(sessionGUID); }
      catch
      {
        try {
          connectToLicenseManager(objPara.HostName, objPara.Port, objPara.Password);
          signalStrength = liveTV.GetSignalStrength(sessionGUID); }
        catch { myLog("Can't get a Signal Strength"); }
      }
      return signalStrength;
    }

    private Boolean myIsRecording(Guid sessionGUID, BTVLiveTVManager liveTV)
    {
      Boolean isRecording = false;
      try { isRecording = liveTV.IsRecording(sessionGUID); }
      catch
      {
        connectToLicenseManager(objPara.HostName, objPara.Port, objPara.Password);  // didn't restart Daemon, so reconnect
        isRecording = liveTV.IsRecording(sessionGUID);
      }
      return isRecording;
    }

    private void mySetChannel(Guid sessionGUID, String myUniqueChannelID, BTVLiveTVManager liveTV)
    {
      try { liveTV.SetChannel(sessionGUID, myUniqueChannelID); }
      catch
      {
        connectToLicenseManager(objPara.HostName, objPara.Port, objPara.Password);  // didn't restart Daemon, so reconnect
        liveTV.SetChannel(sessionGUID, myUniqueChannelID);
      }
    }

    private PVSPropertyBag[] myGetDevices(BTVSettings settings)
    {
      try { return settings.GetDevices(); }
      catch
      {
        connectToLicenseManager(objPara.HostName, objPara.Port, objPara.Password);  // didn't restart Daemon, so reconnect
        return settings.GetDevices();
      }
    }

    private void mySetDevices(BTVSettings settings, PVSPropertyBag[] devicesBag)
    {
      try { settings.SetDevices(devicesBag); }
      catch
      {
        connectToLicenseManager(objPara.HostName, objPara.Port, objPara.Password);  // didn't restart Daemon, so reconnect
        settings.SetDevices(devicesBag);
      }
    }

    private String myGetProperty(BTVSettings settings, String propertyName)
    {
      String myConfig = "";
      try { myConfig = settings.GetProperty(propertyName); }
      catch
      {
        connectToLicenseManager(objPara.HostName, objPara.Port, objPara.Password);  // didn't restart Daemon, so reconnect
        myConfig = settings.GetProperty(propertyName);
      }
      return myConfig;
    }

    private void mySetProperty(BTVSettings settings, String propertyName, String propertyValue)
    {
      try { settings.SetProperty(propertyName, propertyValue); }
      catch
      {
        connectToLicenseManager(objPara.HostName, objPara.Port, objPara.Password);  // didn't restart Daemon, so reconnect
        settings.SetProperty(propertyName, propertyValue);
      }
    }

    private Boolean myGetPropertyAsBool(BTVSettings settings, String propertyName)
    {
      Boolean myConfig = false;
       try { myConfig = settings.GetPropertyAsBool(propertyName); }
       catch
       {
         connectToLicenseManager(objPara.HostName, objPara.Port, objPara.Password);  // didn't restart Daemon, so reconnect
         myConfig = settings.GetPropertyAsBool(propertyName);
       }
       return myConfig;
    }

    private void mySetPropertyAsBool(BTVSettings settings, String propertyName, Boolean propertyValue)
    {
      try { settings.SetPropertyAsBool(propertyName, propertyValue); }
      catch
      {
        connectToLicenseManager(objPara.HostName, objPara.Port, objPara.Password);  // didn't restart Daemon, so reconnect
        settings.SetPropertyAsBool(propertyName, propertyValue);
      }
    }

     private UInt32 myGetPropertyAsInt(BTVSettings settings, String propertyName)
    {
      UInt32 myConfig = 0;
      try { myConfig = settings.GetPropertyAsInt(propertyName); }
      catch
      {
        connectToLicenseManager(objPara.HostName, objPara.Port, objPara.Password);  // didn't restart Daemon, so reconnect
        myConfig = settings.GetPropertyAsInt(propertyName);
      }
      return myConfig;
    }

    private void mySetPropertyAsInt(BTVSettings settings, String propertyName, UInt32 propertyValue)
    {
      try { settings.SetPropertyAsInt(propertyName, propertyValue); }
      catch
      {
        connectToLicenseManager(objPara.HostName, objPara.Port, objPara.Password);  // didn't restart Daemon, so reconnect
        settings.SetPropertyAsInt(propertyName, propertyValue);
      }
    }

    private void mySubmitChapterList(PVSPropertyBag rec, BTVTaskListProcessor bagProcessor)
    {
      try { bagProcessor.SubmitChapterList(rec); }
      catch
      {
        connectToLicenseManager(objPara.HostName, objPara.Port, objPara.Password);  // didn't restart Daemon, so reconnect
        bagProcessor.SubmitChapterList(rec);
      }
    }

    private void mySubmitRecompress(PVSPropertyBag rec, BTVTaskListProcessor bagProcessor)
    {
      try { bagProcessor.SubmitRecompress(rec); }
      catch
      {
        connectToLicenseManager(objPara.HostName, objPara.Port, objPara.Password);  // didn't restart Daemon, so reconnect
        bagProcessor.SubmitRecompress(rec);
      }
    }
    #endregion

    #region Launch Filled

    /// <summary>
    /// The four channel combos receive identical text in identical order, so index i in any of them
    /// refers to the i-th entry of myChannels. A browsing session bag is then built around the
    /// server's "CurrentChannel" setting. The signal channel combo is selected by that channel's
    /// position in ChannelsBag, which matches the right item only when ChannelsBag and myChannels
    /// hold the channels in the same order.
    /// </summary>
    public void Fill_ComboBox(SuperBag myChannels)
    {
      BTVSettings settings = new BTVSettings(objPara.HostName, objPara.Port);
      String myComboEntry = "";

      cbSelectedChannel.Items.Clear();
      cbDVICOChannel.Items.Clear();
      cboxHDHRPrSelected.Items.Clear();
      cboxSignalChannel.Items.Clear();

      foreach (PropertyBagHelper myChan in myChannels)
      {
        myComboEntry = Utils.extendedChannel(myChan) + " - " + myChan["StationName"];
        cbSelectedChannel.Items.Add(myComboEntry);
        cboxHDHRPrSelected.Items.Add(myComboEntry);
        cbDVICOChannel.Items.Add(myComboEntry);
        cboxSignalChannel.Items.Add(myComboEntry);
      }

      // currentSessionBag is replaced outright, so any earlier session values are dropped before
      // resetTunerTab runs.
      currentSessionBag = new PropertyBagHelper();
      currentSessionBag["Type"] = "Browsing";
      currentSessionBag["UniqueChannelID"] = myGetProperty(settings, "CurrentChannel");
      currentSessionBag["SourceIndex"] = "-2";

      cboxSignalTuner.SelectedIndex = -1;
      cboxSignalLineup.SelectedIndex = -1;
      cboxSignalChannel.SelectedIndex = ChannelsBag.Rank(currentSessionBag["UniqueChannelID"], "UniqueChannelID");
      resetTunerTab(); 
    }

    /// <summary>
    /// Rebuilds only the signal tab's channel list, using the same entry format as Fill_ComboBox so
    /// that indexes stay comparable.
    /// </summary>
    public void Fill_SignalChannel(SuperBag myChannels)
    {
      String myComboEntry = "";

      cboxSignalChannel.Items.Clear();

      foreach (PropertyBagHelper myChan in myChannels)
      {
        myComboEntry = Utils.extendedChannel(myChan) + " - " + myChan["StationName"];
        cboxSignalChannel.Items.Add(myComboEntry);
      }
    }

    /// <summary>
    /// Both lineup combos get the same names in the same order as myLineup. That is why
    /// btnSaveAsNew_Click can index LineupBag with cboxChannelLineup.SelectedIndex.
    /// </summary>
    public void Fill_Lineup(SuperBag myLineup)
    {
      cboxChannelLineup.Items.Clear();
      cboxSignalLineup.Items.Clear();

      foreach (PropertyBagHelper myLine in myLineup)
      {
        cboxChannelLineup.Items.Add(myLine["Name"]);
        cboxSignalLineup.Items.Add(myLine["Name"]);
      }
    }

    /// <summary>
    /// Index 0 is an empty entry, then two per hour: index 1 is "0:00", index 2 is "0:30", and
    /// index 48 is "23:30", which makes 49 items.
    /// </summary>
    private void Fill_DailyUpdate() // 0:00 to 23:30, every 30 minutes
    {
      cbDailyUpdate.Items.Add("");
      for (Int32 i = 0; i <= 23; i++)
      {
        cbDailyUpdate.Items.Add(i.ToString() + ":00");
        cbDailyUpdate.Items.Add(i.ToString() + ":30");
      }
    }

    /// <summary>
    /// cbDelay gets "0" to "25", so its index equals its value. cboxRepRate gets only "1" to "25",
    /// so its index is the value minus one.
    /// </summary>
    private void Fill_DelayAndRepeatRate()
    {
      cbDelay.Items.Add("0");
      for (Int32 i = 1; i <= 25; i++)
      {
        cbDelay.Items.Add(i.ToString());
        cboxRepRate.Items.Add(i.ToString());
      }
    }

    private void Fill_ExtendRecording()
    {
      // Items run from "0" to "90", so the index equals the minute count. btnSignalRecordNow_Click
      // relies on this and treats index 0 as "no extension".
      for (Int32 i = 0; i <= 90; i++) { cboxSignalExtRec.Items.Add(i.ToString()); }
    }

    /// <summary>
    /// The first ten items are 1 to 10 and the next ten are 15, 20, and so on up to 60, which makes
    /// 20 items; index 9 selects "10".
    /// </summary>
    private void Fill_SignalUpdate()
    {
      for (Int32 i = 1; i <= 10; i++) { cboxSignalUpdate.Items.Add(i.ToString()); }
      for (Int32 i = 3; i <= 12; i++) { cboxSignalUpdate.Items.Add(Convert.ToString(i * 5)); }
      cboxSignalUpdate.SelectedIndex = 9;
    }

    private void Fill_Template()
    {
      cboxTemplate.Items.Clear();
      // Two entries come from the texts of existing controls, so they follow whatever language
      // texts are loaded. TrimEnd strips trailing colons from the label.
      cboxTemplate.Items.Add(lblChannelChange.Text.TrimEnd(':'));
      cboxTemplate.Items.Add("DVB");
      cboxTemplate.Items.Add("Firewire");
      cboxTemplate.Items.Add(btnCancel.Text);
    }

    /// <summary>
    /// Rebuilds TunerBag from the server's device list and refills the tuner combos, each in device
    /// order. cbTuners and cboxSignalTuner start with an "any tuner" entry, so their indexes are
    /// one ahead of TunerBag. cbMarkedTuner, cbDVBTuner, cbHDHRTuner and cbQAMTuner end with a
    /// "none" entry at index TunerBag.Length. cbTunerList has no extra entries, so its index maps
    /// directly onto TunerBag.
    /// </summary>
    private void Fill_Tuners()
    {
      BTVSettings settings = new BTVSettings(objPara.HostName, objPara.Port);
      PVSPropertyBag[] tunersBag = myGetDevices(settings);
      PropertyBagHelper settingBag = new PropertyBagHelper();
      // Sized to the device count and then filled by position; myTunerCount ends equal to
      // tunersBag.Length.
      TunerBag = new SuperBag("Tuner", tunersBag.Length);
      Int32 myTunerCount = 0;

      cbMarkedTuner.Items.Clear();
      cbDVBTuner.Items.Clear();
      cbHDHRTuner.Items.Clear();
      cbQAMTuner.Items.Clear();
      cbTuners.Items.Clear();
      cbTunerList.Items.Clear();
      cboxSignalTuner.Items.Clear();
      cbTuners.Items.Add(objText.AnyTuner);
      cboxSignalTuner.Items.Add(objText.AnyTuner);

      foreach (PVSPropertyBag rec in tunersBag)
      {
        settingBag = new PropertyBagHelper(rec);
        cbMarkedTuner.Items.Add(settingBag["Name"]);
        cbDVBTuner.Items.Add(settingBag["Name"]);
        cbHDHRTuner.Items.Add(settingBag["Name"]);
        cbQAMTuner.Items.Add(settingBag["Name"]);
        cbTuners.Items.Add(settingBag["Name"]);
        cbTunerList.Items.Add(settingBag["Name"]);
        cboxSignalTuner.Items.Add(settingBag["Name"]);
        TunerBag[myTunerCount] = settingBag;
        myTunerCount++;
      }
      cbMarkedTuner.Items.Add(objText.None);
      cbDVBTuner.Items.Add(objText.None);
      cbHDHRTuner.Items.Add(objText.None);
      cbQAMTuner.Items.Add(objText.None);
    }

    private void Fill_WebAdmin()
    {
      cboxWebAdmin.Items.Add(objText.No);
      cboxWebAdmin.Items.Add(objText.Yes);
    }

    private void btnGuideUpdate_Click(object sender, EventArgs e)
    {
      if (objPara.Connected) { autoGuideUpdate(); }
    }
    #endregion

    #region DataGridViews
    /// <summary>
    /// Writes copies of the selected rows' bags to a fixed file name resolved against the current
    /// directory. Nothing is written when no list view has focus.
    /// </summary>
    private void Click_Dump(object sender, System.EventArgs e)
    {
      ListView myList = focusedListView();
      SuperBag myBag = focusedBag();
      SuperBag dumpBag = new SuperBag("Test");
      Int32 myIndex = 0;

      if (myList == null) { return; }

      foreach (ListViewItem item in myList.SelectedItems)
      {
        // Each row's second-to-last subitem is read as that row's position in the focused bag. A
        // non-numeric value makes Convert.ToInt32 throw here.
        myIndex = Convert.ToInt32(item.SubItems[item.SubItems.Count - 2].Text);
        dumpBag.Add(Utils.copyMyBag(myBag[myIndex]));
      }
      Utils.SaveToXMLFile("BTV-Externinator_Dump.xml", dumpBag);
    }

    private void Click_Link(object sender, LinkLabelLinkClickedEventArgs e)
    {
      String myURL = sender.ToString();
      String myLinkWeb;
      myLinkWeb = myURL.Split(new char[] { ':' }, 2)[1].Trim();

      // Any link other than the one matching myLink is taken to be the donations link.
      if (myLinkWeb == myLink) { linkWeb.LinkVisited = true; }
      else { linkDonations.LinkVisited = true; }

      System.Diagnostics.Process.Start("http://" + myLinkWeb);
    }

    private void Column_Click(object sender, ColumnClickEventArgs e)
    {
      ListView myList = focusedListView();
      if (myList == null) { return; }
      // Sorting is skipped for empty and single-row lists, where order cannot change.
      if (myList.Items.Count > 1)
      {
        Utils.sortColumn(e, focusedColumnSorter(), myList);
      }
    }
    #endregion

    #region Cancel, Saves

    private void Click_Apply(object sender, System.EventArgs e)
    {
      VerifyApply();
    }

    private void Click_Cancel(object sender, System.EventArgs e)
    {
      fillConfiguration();
    }

    /// <summary>
    /// Only fills in the text boxes; nothing reaches objPara or the server until Apply or Save runs
    /// VerifyApply.
    /// </summary>
    private void Click_LoadDefaults(object sender, System.EventArgs e)
    {
      confServer.Text = "localhost";
      confPort.Text = "8129";
      confPassword.Text = "";
      confRefresh.Text = "0";
      confLanguage.Text = "english";
    }

    /// <summary>
    /// The settings file is written only when VerifyApply ends connected, so values that fail to
    /// parse or fail to connect are never saved.
    /// </summary>
    private void Click_SaveSettings(object sender, System.EventArgs e)
    {
      if (VerifyApply()) { objPara.SaveToFile(); }
    }

    /// <summary>
    /// Returns whether a server connection exists after applying the form. Port and launch delay
    /// are parsed first. Reconnection is attempted only when host, port or password changed or no
    /// connection exists. This method copies the new values into objPara only when the connection
    /// is up afterwards. AddWait is matched by DecreaseWait on both exit paths.
    /// </summary>
    private Boolean VerifyApply()
    {
      AddWait();
      Int32 myPort, myDelay;
      try
      {
        myPort = Convert.ToInt32(confPort.Text);
        myDelay = Convert.ToInt32(tbLaunchDelay.Text);
      }
      catch { fillConfiguration(); DecreaseWait(); return false; }
      Boolean myMinimize = cbLaunchMin.Checked;

      String myServer = confServer.Text;
      String myPassword = confPassword.Text;
      String myRefresh = confRefresh.Text;
      String myLanguage = confLanguage.Text;

      if (objPara.HostName != myServer || objPara.Port != myPort ||
            objPara.Password != myPassword || !objPara.Connected)
      { connectToLicenseManager(myServer, myPort, myPassword); }

      if (objPara.Connected)
      {
        objPara.HostName = myServer;
        objPara.LaunchDelay = myDelay;
        objPara.Password = myPassword;
        objPara.Port = myPort;
        objPara.Saved = false;
        objPara.LaunchMin = myMinimize;

        changeInterval(myRefresh);
        // The language file is reread only when the language actually changed.
        if (objPara.Language != myLanguage) { objPara.Language = myLanguage; ReadLanguageFromFile(); }
        autoFill();
      }
      DecreaseWait();
      return objPara.Connected;
    }

    /// <summary>
    /// Clones the edited tuner under a fresh Guid, links it to the lineup selected in
    /// cboxChannelLineup, and sends the full device list to the server, because SetDevices takes
    /// the whole array. Both a tuner and a lineup must be selected; with no lineup selected,
    /// LineupBag[-1] is read.
    /// </summary>
    private void btnSaveAsNew_Click(object sender, System.EventArgs e)
    {
      if (cbTunerList.SelectedIndex == -1) { return; }

      Int32 i = 0;
      BTVSettings settings = new BTVSettings(objPara.HostName, objPara.Port);
      PropertyBagHelper tunerSetting = updateTunerBag();
      PVSPropertyBag[] tunersBag;

      tunerSetting["Guid"] = Guid.NewGuid().ToString();
      tunerSetting["UserLineup"] = LineupBag[cboxChannelLineup.SelectedIndex]["Guid"];

      // The device name is rebuilt from the friendly-name text only while this button holds focus;
      // otherwise the value from updateTunerBag stays.
      if (btnSaveAsNew.ContainsFocus) { tunerSetting["VideoDeviceName"] = "@device:pnp:\\\\?\\stream#" + tbTunerFriendly.Text; }

      TunerBag.Add(tunerSetting);
      // Sized after the Add so the array includes the new tuner.
      tunersBag = new PVSPropertyBag[TunerBag.Length];

      foreach (PropertyBagHelper setting in TunerBag) { tunersBag[i] = setting.ToPropertyBag(); i++; }
      mySetDevices(settings, tunersBag);

      // Refilling re-reads the devices from the server so the combos and TunerBag reflect what was
      // stored.
      Fill_Tuners();
    }

    /// <summary>
    /// Reads each server value first and writes only those that differ from the form. If any of the
    /// three numeric boxes fails to parse, the general tab is refilled and nothing at all is
    /// written. Boolean settings are read as booleans but written back as 1 or 0 through the
    /// integer setter.
    /// </summary>
    private void btnSaveProp_Click(object sender, System.EventArgs e)
    {
      BTVSettings settings = new BTVSettings(objPara.HostName, objPara.Port);
      UInt32 myValue = 0, myRecent = 0, myTimeout = 0, myToggle = 0;

      UInt32 myPadding = myGetPropertyAsInt(settings, "Pad");
      UInt32 myRecentValue = myGetPropertyAsInt(settings, "RecentRecsDays");
      UInt32 myWebTimeout = myGetPropertyAsInt(settings, "WebServiceTimeout");
      UInt32 myWebAdminOption = myGetPropertyAsInt(settings, "WebAdminOption");
      String myAutoTranscode = myGetProperty(settings, "AutoTranscodeHD");
      Boolean mySmart = myGetPropertyAsBool(settings, "GenChapterList");
      Boolean myDeferred = myGetPropertyAsBool(settings, "GenChapterListDeferred");
      Boolean myShowSqueeze = myGetPropertyAsBool(settings, "AutoTranscode");

      try
      {
        myValue = Convert.ToUInt32(tbPadding.Text);
        myRecent = Convert.ToUInt32(tbRecentRec.Text);
        myTimeout = Convert.ToUInt32(tbWebTimeout.Text);
      }
      catch { fillGeneral(); return; }

      if (myRecentValue != myRecent) { mySetPropertyAsInt(settings, "RecentRecsDays", myRecent); }
      if (myWebTimeout != myTimeout) { mySetPropertyAsInt(settings, "WebServiceTimeout", myTimeout); }
      // The index is the stored value only because Fill_WebAdmin adds "No" before "Yes".
      if (myWebAdminOption != cboxWebAdmin.SelectedIndex) { mySetPropertyAsInt(settings, "WebAdminOption", Convert.ToUInt32(cboxWebAdmin.SelectedIndex)); } // 0 = no, 1 = yes

      if (mySmart != cbSmartSkip.Checked)
      {
        myToggle = (cbSmartSkip.Checked ? (UInt32) 1 : 0);
        mySetPropertyAsInt(settings, "GenChapterList", myToggle);
      }

      if (myDeferred != cbOffPeak.Checked)
      {
          myToggle = (cbOffPeak.Checked ? (UInt32) 1 : 0);
          mySetPropertyAsInt(settings, "GenChapterListDeferred", myToggle);
      }

      if (myShowSqueeze != cbShowSqueeze.Checked)
      {
        myToggle = (cbShowSqueeze.Checked ? (UInt32) 1 : 0);
        mySetPropertyAsInt(settings, "AutoTranscode", myToggle);
      }

      // The stored string counts as off when it is null, empty or "0" and as on when it is "1".
      // For example, "0" with the box checked writes 1, and "1" with the box unchecked writes 0.
      // Any other stored string is never rewritten.
      if (((myAutoTranscode == null || myAutoTranscode == "" || myAutoTranscode == "0") && cbAutoHD.Checked) || (myAutoTranscode == "1" && !cbAutoHD.Checked))
      {
        myToggle = (cbAutoHD.Checked ? (UInt32)1 : 0);
        mySetPropertyAsInt(settings, "AutoTranscodeHD", myToggle);
      }

      // A padding change triggers autoFill, which runs only after the other settings have been
      // written.
      if (myPadding != myValue)
      {
        mySetPropertyAsInt(settings, "Pad", myValue);
        autoFill();
      }
    }

    /// <summary>
    /// Overwrites the selected TunerBag entry with the form values and sends the whole list back.
    /// This assumes cbTunerList and TunerBag still share the order set by Fill_Tuners.
    /// </summary>
    private void btnSaveTuner_Click(object sender, System.EventArgs e)
    {
      if (cbTunerList.SelectedIndex == -1) { return; }
      
      Int32 i = 0;
      BTVSettings settings = new BTVSettings(objPara.HostName, objPara.Port);
      PVSPropertyBag[] tunersBag = new PVSPropertyBag[TunerBag.Length];
     
      TunerBag[cbTunerList.SelectedIndex] = updateTunerBag();
      foreach (PropertyBagHelper setting in TunerBag) { tunersBag[i] = setting.ToPropertyBag(); i++; }

      mySetDevices(settings, tunersBag);
      // Refilled from the server so the combos match the stored device list.
      Fill_Tuners();
    }
    #endregion

    #region Signal Tab

    private void btnSignalUpdate_Click(object sender, System.EventArgs e)
    {
      updateSessionAndTuner();
    }

    /// <summary>
    /// Tells the triggering control apart by the end of its ToString, which ends with the control's
    /// text. Either the record-now text or the restart text starts a new recording, and the extend
    /// label's text lengthens the timers.
    /// </summary>
    private void btnSignalRecordNow_Click(object sender, System.EventArgs e)
    {
      Double myExtend = 0;

      if (sender.ToString().EndsWith(btnSignalRecordNow.Text) || sender.ToString().EndsWith(objText.Restart)) { setupThisRecording(); }

      else if (sender.ToString().EndsWith(lblSignalExtRec.Text))
      {
        if (cboxSignalExtRec.SelectedIndex > 0)
        {
          // For example, "15" selected becomes 15 × 60000 = 900000 ms added to the closing timer,
          // and to the launch timer as well when recordings run back to back.
          myExtend = Convert.ToDouble(cboxSignalExtRec.Text) * 60000; // minutes to milliseconds
          closingExecutable.Interval += myExtend;
          if (objState.BackToBack) { launchExecutable.Interval += myExtend; }
        }
        else if (cboxSignalExtRec.SelectedIndex == 0) { cboxSignalExtRec.SelectedIndex = -1; }
      }
    }
    #endregion

    #region Extern Tab
    private void Click_Exit(object sender, System.EventArgs e) { this.Close(); }

    private void Click_Hide(object sender, System.EventArgs e) { myHide(); }

    private void Click_Refresh(object sender, System.EventArgs e)
    {
      if (objPara.Connected) { autoFill(); }
    }

    private void myNotifyIcon_DoubleClick(object sender, System.EventArgs e) { myShow(); }
    #endregion

    #region Channel Tab

    /// <summary>
    /// All five fields must be filled. Entries are matched on the UniqueChannelID already held in
    /// currentDVICOBag; the text box value is not copied into the bag here. A match replaces that
    /// entry, otherwise a copy is appended, and copying keeps later edits of currentDVICOBag out of
    /// the stored list. The file is saved last.
    /// </summary>
    private void btnAddDVICO_Click(object sender, System.EventArgs e)
    {
        if (tbDVICOUniqueChannelID.Text == "" || tbDVICOCh.Text == "" || tbDVICOProgram.Text == "" || tbDVICOStation.Text == "" || tbDVICORF.Text == "") { return; }

        Int32 myMatch = -1;

        if (DVICOChannelListView.Items.Count == 0) { ReadDVICOChannelsFromFile(); } // this recreates the DVICOChannelsBag - keep for settings persistence
        // Rank runs only on a non-empty bag; otherwise myMatch stays -1 and the entry is appended.
        if (DVICOChannelsBag.Length > 0) { myMatch = DVICOChannelsBag.Rank(currentDVICOBag, "UniqueChannelID"); }

        currentDVICOBag["StationName"] = tbDVICOStation.Text;
        currentDVICOBag["RF"] = tbDVICORF.Text;
        currentDVICOBag["Program"] = tbDVICOProgram.Text;

        if (myMatch == -1) { DVICOChannelsBag.Add(Utils.copyMyBag(currentDVICOBag)); }
        else { DVICOChannelsBag[myMatch] = Utils.copyMyBag(currentDVICOBag); }

        Fill_DVICOChannelListView();
        cbDVICOChannel.SelectedIndex = -1;

        SaveDVICOChannelsToFile();
    }

    private void btnAddSelected_Click(object sender, System.EventArgs e)
    {
      // Station, RF, channel and unique id are required. Of the PIDs, either video or audio, or
      // the PMT PID, must be given. For example, only a PMT PID passes, but all three PID boxes
      // empty is rejected.
      if (tbChannelUniqueID.Text == "" || tbChannelCh.Text == "" || (tbChannelVideo.Text + tbChannelAudio.Text == "" && tbChannelPID.Text == "") || (tbChannelStation.Text == "" || tbChannelRf.Text == "")) { return; }

      Int32 myMatch = -1;

      if (ExtChannelListView.Items.Count == 0) { ReadExtChannelsFromFile(); } // this recreates the HDHRChannelsBag - keep for settings persistence
      if (HDHRChannelsBag.Length > 0) { myMatch = HDHRChannelsBag.Rank(currentChannelBag, "UniqueChannelID"); }
      
      currentChannelBag["StationName"] = tbChannelStation.Text;
      currentChannelBag["AudioPID"] = tbChannelAudio.Text;
      currentChannelBag["RF"] = tbChannelRf.Text;
      currentChannelBag["PMTPID"] = tbChannelPID.Text;
      currentChannelBag["VideoPID"] = tbChannelVideo.Text;

      if (myMatch == -1) { HDHRChannelsBag.Add(Utils.copyMyBag(currentChannelBag)); }
      else { HDHRChannelsBag[myMatch] = Utils.copyMyBag(currentChannelBag); }

      Fill_ExtChannelListView();
      cbSelectedChannel.SelectedIndex = -1;

      SaveExtChannelsToFile();
    }

    /// <summary>
    /// The program-based entry goes into the same HDHRChannelsBag and file as btnAddSelected_Click,
    /// so both handlers replace each other's entries when their UniqueChannelID values match.
    /// </summary>
    private void btnAddSelectedPr_Click(object sender, System.EventArgs e)
    {
      if (tbHDHRPrID.Text == "" || tbHDHRPrChannel.Text == "" || tbHDHRPrStation.Text == "" || tbHDHRProgram.Text == "" || tbHDHRPrRF.Text == "") { return; }

      Int32 myMatch = -1;

      if (ExtChannelListView.Items.Count == 0) { ReadExtChannelsFromFile(); } // this recreates the HDHRChannelsBag - keep for settings persistence
      if (HDHRChannelsBag.Length > 0) { myMatch = HDHRChannelsBag.Rank(currentChannelPrBag, "UniqueChannelID"); }

      currentChannelPrBag["StationName"] = tbHDHRPrStation.Text;
      currentChannelPrBag["RF"] = tbHDHRPrRF.Text;
      currentChannelPrBag["Program"] = tbHDHRProgram.Text;

      if (myMatch == -1) { HDHRChannelsBag.Add(Utils.copyMyBag(currentChannelPrBag)); }
      else { HDHRChannelsBag[myMatch] = Utils.copyMyBag(currentChannelPrBag); }

      Fill_ExtChannelListView();
      cboxHDHRPrSelected.SelectedIndex = -1;

      SaveExtChannelsToFile();
    }

    #endregion
  }
}
