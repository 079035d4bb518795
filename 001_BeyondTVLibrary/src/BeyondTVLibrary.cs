/*
 * Wraps a remote management service in a SOAP client and reshapes name/value property lists for
 * easier lookup. BTVWebServiceManager points at the service URL and exposes four parameterless
 * operations, each as a blocking call and as a Begin/End pair. PropertyBagHelper groups the
 * PVSProperty entries of a PVSPropertyBag into a table that maps each name to its list of values.
 * ToPropertyBag flattens that table back into an array, and Count, CopyTo and enumeration rebuild
 * that array on every use. Other helpers copy or filter bags directly, load bags while merging
 * alias names into shared keys, or build one helper per channel from XML text.
 */
namespace BeyondTVLibrary {
    using System.Diagnostics;
    using System.Xml.Serialization;
    using System;
    using System.Web.Services.Protocols;
    using System.Web.Services;
    using System.Collections;
    using System.Xml;
    
    
    /// <summary>
    /// Client proxy whose operations all go through the base class Invoke/BeginInvoke/EndInvoke.
    /// Each operation returns the first element of the response array, cast to the expected type.
    /// </summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="BTVWebServiceManagerSoap", Namespace="http://www.snapstream.com/WebService")]
    public class BTVWebServiceManager : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        /// <summary>
        /// Without arguments the proxy targets a fixed service address on the local machine.
        /// </summary>
        public BTVWebServiceManager() {
            this.Url = "http://localhost:8129/wsdl/BTVWebServiceManager.asmx";
        }
        /// <summary>
        /// The host name and port are inserted unchanged into the same path, so the host must
        /// already be a valid URL host.
        /// </summary>
        public BTVWebServiceManager(System.String hostName, Int32 port) {
            this.Url = String.Format("http://{0}:{1}/wsdl/BTVWebServiceManager.asmx", hostName, port);
        }
        
        /// <summary>
        /// The address is inserted through its string form, followed by the port.
        /// </summary>
        public BTVWebServiceManager(System.Net.IPAddress address, Int32 port) {
            this.Url = String.Format("http://{0}:{1}/wsdl/BTVWebServiceManager.asmx", address, port);
        }
        
        /// <summary>
        /// Reads the address and port from the endpoint, so the endpoint must be non-null.
        /// </summary>
        public BTVWebServiceManager(System.Net.IPEndPoint endPoint) {
            this.Url = String.Format("http://{0}:{1}/wsdl/BTVWebServiceManager.asmx", endPoint.Address, endPoint.Port);
        }
        
        /// <summary>
        /// Sends a request with no parameters under the "Startup" action and casts the single
        /// wrapped result to bool.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.snapstream.com/WebService/Startup", RequestNamespace="http://www.snapstream.com/WebService", ResponseNamespace="http://www.snapstream.com/WebService", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool Startup() {
            object[] results = this.Invoke("Startup", new object[0]);
            return ((bool)(results[0]));
        }
        
        /// <summary>
        /// Starts the same request without blocking. The returned IAsyncResult must be passed to
        /// EndStartup to obtain the result.
        /// </summary>
        public System.IAsyncResult BeginStartup(System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("Startup", new object[0], callback, asyncState);
        }
        
        /// <summary>
        /// EndInvoke completes the call that BeginStartup started and yields the response array,
        /// whose first element is read as bool.
        /// </summary>
        public bool EndStartup(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((bool)(results[0]));
        }
        
        /// <summary>
        /// Same pattern as Startup under the "Shutdown" action.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.snapstream.com/WebService/Shutdown", RequestNamespace="http://www.snapstream.com/WebService", ResponseNamespace="http://www.snapstream.com/WebService", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool Shutdown() {
            object[] results = this.Invoke("Shutdown", new object[0]);
            return ((bool)(results[0]));
        }
        
        public System.IAsyncResult BeginShutdown(System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("Shutdown", new object[0], callback, asyncState);
        }
        
        public bool EndShutdown(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((bool)(results[0]));
        }
        
        /// <summary>
        /// Unlike the other operations, this one returns the response as a string array rather than
        /// a bool.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.snapstream.com/WebService/Repair", RequestNamespace="http://www.snapstream.com/WebService", ResponseNamespace="http://www.snapstream.com/WebService", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string[] Repair() {
            object[] results = this.Invoke("Repair", new object[0]);
            return ((string[])(results[0]));
        }
        
        public System.IAsyncResult BeginRepair(System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("Repair", new object[0], callback, asyncState);
        }
        
        /// <summary>
        /// Pairs with BeginRepair, and casts the first response element to string[].
        /// </summary>
        public string[] EndRepair(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((string[])(results[0]));
        }
        
        /// <summary>
        /// Same pattern as Startup under the "Terminate" action.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.snapstream.com/WebService/Terminate", RequestNamespace="http://www.snapstream.com/WebService", ResponseNamespace="http://www.snapstream.com/WebService", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool Terminate() {
            object[] results = this.Invoke("Terminate", new object[0]);
            return ((bool)(results[0]));
        }
        
        public System.IAsyncResult BeginTerminate(System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("Terminate", new object[0], callback, asyncState);
        }
        
        public bool EndTerminate(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((bool)(results[0]));
        }
    }

    /// <summary>
    /// Predicate that FilterPropertyBag calls once per property. It also receives the whole source
    /// bag, so a decision can depend on the bag's other entries.
    /// </summary>
    public delegate bool FilterPropertyBagEvaluator(PVSPropertyBag sourceBag, PVSProperty property);


    /// <summary>
    /// Keeps several values under one property name. Each public member reads or edits the
    /// name-to-list table, and the collection members expose the flattened PVSProperty view.
    /// </summary>
    public class PropertyBagHelper : ICollection 
    {
        /// <summary>
        /// Keys are property names and each value is an ArrayList of strings. Add and
        /// LoadProperties skip a value that is already in a name's list, and RemoveSingleValue
        /// drops a name once its list becomes empty.
        /// </summary>
        private Hashtable innerTable = new Hashtable();

        public PropertyBagHelper()
        {
        }

        /// <summary>
        /// Replaces any contents with the bag's properties, grouped by name.
        /// </summary>
        public PropertyBagHelper(PVSPropertyBag bag)
        {
            LoadProperties(bag.Properties);
        }

        public PropertyBagHelper(PVSProperty[] properties)
        {
            LoadProperties(properties);
        }

        /// <summary>
        /// The getter returns only the first value under a name, or an empty string when the name
        /// is missing. The setter overwrites that first value and leaves any later ones in place.
        /// </summary>
        public string this[string propertyName] 
        { 
            get 
            {
                if (innerTable.ContainsKey(propertyName))
                    return ((ArrayList)innerTable[propertyName])[0] as string;
                else
                    return string.Empty;
            }
            set 
            {
                if(innerTable.ContainsKey(propertyName))
                    ((ArrayList)innerTable[propertyName])[0] = value;
                else
                    innerTable[propertyName] = new ArrayList(new string[] { value });
            }
        }

        /// <summary>
        /// Emits one PVSProperty per stored value. For example, Genre holding [A, B] becomes two
        /// entries named Genre. Names come out in Hashtable enumeration order, not in the order
        /// they were added.
        /// </summary>
        public PVSPropertyBag ToPropertyBag() 
        {
            PVSPropertyBag bag = new PVSPropertyBag();
            ArrayList arrList = new ArrayList();

            foreach (string key in innerTable.Keys)
            {
                ArrayList values = innerTable[key] as ArrayList;

                foreach (string value in values)
                {
                    PVSProperty prop = new PVSProperty();
                    prop.Name = key;
                    prop.Value = value;
                    arrList.Add(prop);
                }
            }

            bag.Properties = (PVSProperty[])arrList.ToArray(typeof(PVSProperty));
            return bag;
        }

        public void Add(PVSProperty property)
        {
            Add(property.Name, property.Value);
        }

        /// <summary>
        /// Appends the value to the name's list unless the same string (case-sensitive) is already
        /// there, so adding a duplicate does nothing.
        /// </summary>
        public void Add(string propertyName, string propertyValue)
        {
            if (innerTable.ContainsKey(propertyName))
            {
                ArrayList values = innerTable[propertyName] as ArrayList;
                if (!values.Contains(propertyValue))
                    values.Add(propertyValue);
            }
            else
            {
                innerTable[propertyName] = new ArrayList(new string[] { propertyValue });
            }
        }

        /// <summary>
        /// Drops the name and all its values. Removing a missing name does nothing.
        /// </summary>
        public void Remove(string propertyName)
        {
            innerTable.Remove(propertyName);
        }

        public void RemoveSingleValue(PVSProperty property)
        {
            RemoveSingleValue(property.Name, property.Value);
        }

        /// <summary>
        /// Removes the first matching value. When the list becomes empty the key is removed as
        /// well, so Contains and GetPropertyNames stop reporting the name.
        /// </summary>
        public void RemoveSingleValue(string propertyName, string propertyValue)
        {
            if(innerTable.ContainsKey(propertyName))
            {
                ((ArrayList)innerTable[propertyName]).Remove(propertyValue);
                if (((ArrayList)innerTable[propertyName]).Count == 0)
                    innerTable.Remove(propertyName);
            }
        }

        /// <summary>
        /// Checks only whether the name exists, not whether it holds any particular value.
        /// </summary>
        public bool Contains(string propertyName)
        {
            return innerTable.ContainsKey(propertyName);
        }

        public void SetSingleValue(PVSProperty property)
        {
            SetSingleValue(property.Name, property.Value);
        }
  
        /// <summary>
        /// Unlike the indexer setter, this clears every existing value first, so the name ends up
        /// with exactly one value.
        /// </summary>
        public void SetSingleValue(string propertyName, string propertyValue)
        {
            if (innerTable.ContainsKey(propertyName))
            {
                ArrayList values = innerTable[propertyName] as ArrayList;
                values.Clear();
                values.Add(propertyValue);
            }
            else
            {
                innerTable[propertyName] = new ArrayList(new string[] { propertyValue });
            }
        }

        /// <summary>
        /// Returns a new array, which is empty for an unknown name, so changing the result does not
        /// alter the helper.
        /// </summary>
        public string[] GetPropertyValues(string propertyName)
        {
            ArrayList values = new ArrayList();
            if (innerTable.ContainsKey(propertyName))
                values = innerTable[propertyName] as ArrayList;
            return (string[])values.ToArray(typeof(string));
        }

        public string[] GetPropertyNames()
        {
            string[] values = new string[innerTable.Count];
            innerTable.Keys.CopyTo(values, 0);
            return values;
        }

        /// <summary>
        /// Clears the table first, then groups the properties by name, keeping each distinct value
        /// once in first-seen order.
        /// </summary>
        private void LoadProperties(PVSProperty[] properties)
        {
            innerTable.Clear();

            ArrayList values;

            foreach (PVSProperty prop in properties)
            {
                if (innerTable.ContainsKey(prop.Name))
                {
                    values = innerTable[prop.Name] as ArrayList; 
                }
                else
                {
                    values = new ArrayList();
                    innerTable[prop.Name] = values;
                }

                if(!values.Contains(prop.Value))
                    values.Add(prop.Value);
            }
        }


        /// <summary>
        /// Builds new PVSProperty objects in the source order, including duplicates, because it
        /// bypasses the grouping table. The source bag is left unchanged.
        /// </summary>
        public static PVSPropertyBag CopyPropertyBag(PVSPropertyBag sourceBag)
        {
            PVSPropertyBag destBag = new PVSPropertyBag();
            ArrayList arrList = new ArrayList();

            foreach (PVSProperty prop in sourceBag.Properties)
            {
                PVSProperty newProp = new PVSProperty();
                newProp.Name = prop.Name;
                newProp.Value = prop.Value;
                arrList.Add(newProp);
            }

            destBag.Properties = (PVSProperty[])arrList.ToArray(typeof(PVSProperty));
            return destBag;
        }

        /// <summary>
        /// Keeps, in order, only the properties the evaluator accepts, as new PVSProperty objects.
        /// Duplicate entries pass through if accepted.
        /// </summary>
        public static PVSPropertyBag FilterPropertyBag(PVSPropertyBag sourceBag, FilterPropertyBagEvaluator evaluator)
        {
            PVSPropertyBag destBag = new PVSPropertyBag();
            ArrayList arrList = new ArrayList();

            foreach (PVSProperty prop in sourceBag.Properties)
            {
                if (evaluator(sourceBag, prop))
                {
                    PVSProperty newProp = new PVSProperty();
                    newProp.Name = prop.Name;
                    newProp.Value = prop.Value;
                    arrList.Add(newProp);
                }
            }

            destBag.Properties = (PVSProperty[])arrList.ToArray(typeof(PVSProperty));
            return destBag;
        }

        #region ICollection Members

        /// <summary>
        /// Both this and SyncRoot defer to the inner Hashtable.
        /// </summary>
        public bool IsSynchronized
        {
            get { return innerTable.IsSynchronized; }
        }

        /// <summary>
        /// Counts values, not names. For example, one name with two values plus one name with one
        /// value gives 3. Each read rebuilds the whole flattened bag.
        /// </summary>
        public int Count
        {
            get { return this.ToPropertyBag().Properties.Length; }
        }

        /// <summary>
        /// Copies the flattened PVSProperty objects into the array starting at index, in the same
        /// order ToPropertyBag produces.
        /// </summary>
        public void CopyTo(Array array, int index)
        {
            PVSPropertyBag propBag = this.ToPropertyBag();
            propBag.Properties.CopyTo(array, index);
        }

        public object SyncRoot
        {
            get { return innerTable.SyncRoot; }
        }

        #endregion

        #region IEnumerable Members

        /// <summary>
        /// Enumerates a freshly built array, so later edits to the helper do not affect an
        /// enumeration already in progress.
        /// </summary>
        public System.Collections.IEnumerator GetEnumerator()
        {
            PVSPropertyBag propBag = this.ToPropertyBag();
            return propBag.Properties.GetEnumerator();
        }

        #endregion
        
        /// <summary>
        /// Uses the normalising loader, which merges alias names and drops blank values.
        /// </summary>
        public PropertyBagHelper(PVSPropertyBag bag, int flag)
        {
            LoadProperties(bag.Properties, flag);
        }

        public PropertyBagHelper(PVSProperty[] properties, int flag)
        {
            LoadProperties(properties, flag);
        }

        /// <summary>
        /// Like the plain loader, but it skips values that are empty after trimming and stores
        /// alias names under a shared key. Title aliases go to DisplayTitle, description aliases to
        /// Description, TargetDuration to Duration, TargetStart to Start, and the two channel
        /// aliases to Channel.
        /// </summary>
        private void LoadProperties(PVSProperty[] properties, int flag)
        {
            innerTable.Clear();

            ArrayList values;

            foreach (PVSProperty prop in properties)
            {
                if (prop.Value.Trim() != "")
                {
                    if (innerTable.ContainsKey(prop.Name))
                    {
                        values = innerTable[prop.Name] as ArrayList;
                        switch (prop.Name)
                        {
                            case "SearchDisplayTitle":
                            case "SeriesDisplayTitle":
                                values = innerTable["DisplayTitle"] as ArrayList;
                                innerTable.Remove(prop.Name);
                                break;
                            case "SeriesDescription":
                            case "EpisodeDescription":
                                values = innerTable["Description"] as ArrayList;
                                innerTable.Remove(prop.Name);
                                break;
                            case "TargetDuration":
                                values = innerTable["Duration"] as ArrayList;
                                innerTable.Remove(prop.Name);
                                break;
                            case "TargetStart":
                                values = innerTable["Start"] as ArrayList;
                                innerTable.Remove(prop.Name);
                                break;
                            case "TMSChannel":
                            case "DisplayedChannelID":
                                values = innerTable["Channel"] as ArrayList;
                                innerTable.Remove(prop.Name);
                                break;
                        }
                    }
                    else
                    {
                        // The Hashtable indexer yields null for a missing key. For an alias name,
                        // the ?? operator therefore reuses the shared key's existing list or
                        // installs the new one there, so the alias itself never becomes a key.
                        values = new ArrayList();
                        switch (prop.Name)
                        {
                            case "SearchDisplayTitle":
                            case "SeriesDisplayTitle":
                                // Example: SeriesDisplayTitle "News" followed by
                                // SearchDisplayTitle "News" leaves one DisplayTitle entry holding
                                // "News".
                                innerTable["DisplayTitle"] = values = innerTable["DisplayTitle"] as ArrayList ?? values;
                                break;
                            case "SeriesDescription":
                            case "EpisodeDescription":
                                innerTable["Description"] = values = innerTable["Description"] as ArrayList ?? values;
                                break;
                            case "TargetDuration":
                                innerTable["Duration"] = values = innerTable["Duration"] as ArrayList ?? values;
                                break;
                            case "TargetStart":
                                innerTable["Start"] = values = innerTable["Start"] as ArrayList ?? values;
                                break;
                            case "TMSChannel":
                            case "DisplayedChannelID":
                                innerTable["Channel"] = values = innerTable["Channel"] as ArrayList ?? values;
                                break;
                            default:
                                innerTable[prop.Name] = values;
                                break;
                        }
                    }

                    // Channel values lose leading zeros before the duplicate check, so "007" and
                    // "7" both become the single value "7". A value made only of zeros, such as
                    // "0", becomes an empty string.
                    if (prop.Name == "Channel" || prop.Name == "TMSChannel" || prop.Name == "DisplayedChannelID" )
                    {
                        if (!values.Contains(prop.Value.TrimStart('0')))
                            values.Add(prop.Value.TrimStart('0'));
                    }
                    else if (!values.Contains(prop.Value))
                        values.Add(prop.Value);
                }
            }
        }

        /// <summary>
        /// Parses the XML into one helper per Channel element directly under the root. Each child
        /// of a Channel is read as a run of alternating name and value nodes.
        /// </summary>
        public static PropertyBagHelper[] fromChannelsXML(  string textXML)
        {
            XmlDocument xmlDoc = new XmlDocument();
            // With no resolver, the document loads without fetching any external resources it
            // references.
            xmlDoc.XmlResolver = null;
            xmlDoc.LoadXml(textXML);

            XmlElement root = xmlDoc.DocumentElement;
            XmlNodeList channels = root.SelectNodes("Channel");
            PropertyBagHelper tmpPBH = new PropertyBagHelper();
            PropertyBagHelper[] allChannels = new PropertyBagHelper[channels.Count];
            // Declared once outside all loops, so the name/value alternation continues across
            // children and channels instead of restarting for each one.
            bool name = true;
            int i = 0;
            foreach (XmlNode channel in channels)
            {
                tmpPBH = new PropertyBagHelper();
                foreach (XmlNode childs in channel.ChildNodes)
                {
                    foreach (XmlNode pairs in childs.ChildNodes)
                    {
                        if (name)
                        {
                            // A node read as a name takes its value from the next sibling. For
                            // example, nodes [Label, x, TMSChannel, 007] give Label = x and
                            // Channel = 7. Because the indexer setter overwrites, a repeated name
                            // keeps only its last value.
                            if (pairs.InnerText != "TMSChannel")
                                tmpPBH[pairs.InnerText] = pairs.NextSibling.InnerText;
                            else
                                tmpPBH["Channel"] = pairs.NextSibling.InnerText.TrimStart('0');
                        }
                        name = !name;
                    }
                }
                // The array is sized from the channel count, so each Channel element fills exactly
                // one slot in document order.
                allChannels[i] = tmpPBH;
                i++;
            }
            return allChannels;
        }
    }
}
