// Plain stand-in for the Beyond TV server, the DVR host whose SOAP web services BeyondTVLibrary and BTV-Externinator
// call, which cannot be had here. It answers SOAP 1.1 document/literal wrapped calls at http://HOST:PORT/wsdl/<Service>.asmx
// (namespace http://www.snapstream.com/WebService) from a state held in memory, loaded from the XML data file named on
// its command line (sample.xml beside it describes the format), and prints one line per call served.
// Start: mono BTVServer.exe <dataFile> [host] [port]   (defaults 127.0.0.1 8129)
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Xml;
using System.Xml.Serialization;
using BeyondTVLibrary;

namespace BTVServer
{
    public class Server
    {
        private const string Ns = "http://www.snapstream.com/WebService";
        private const string SoapNs = "http://schemas.xmlsoap.org/soap/envelope/";
        private static readonly Dictionary<string, XmlSerializer> serializers = new Dictionary<string, XmlSerializer>();
        // Response element names of the methods with out parameters (the others answer <Method>Result only).
        private static readonly Dictionary<string, string[]> outNames = new Dictionary<string, string[]>
        {
            { "GetProgress", new[] { "GetProgressResult", "stage", "message" } },
            { "GetDataExtents", new[] { "GetDataExtentsResult", "maximum" } },
            { "GetNextError", new[] { "firstOccurrence", "errorCode" } },
        };

        private readonly DateTime started = DateTime.UtcNow;
        private readonly string password, version;
        private readonly int updateSeconds;
        private readonly PVSPropertyBag settings, guide, updater = new PVSPropertyBag { Properties = new PVSProperty[0] };
        private readonly List<PVSPropertyBag> channels, lineups, upcoming, recent, episodes, sessions, errors;
        private readonly List<PVSPropertyBag> blocked = new List<PVSPropertyBag>(), tasks = new List<PVSPropertyBag>();
        private readonly Dictionary<string, PVSPropertyBag> media = new Dictionary<string, PVSPropertyBag>();
        private List<PVSPropertyBag> devices;
        private ulong updateStarted;
        private HttpListener listener;
        private Thread thread;

        public Server(string dataFile)
        {
            XmlDocument document = new XmlDocument();
            document.Load(dataFile);
            XmlElement root = document.DocumentElement;
            password = root.GetAttribute("Password");
            version = root.GetAttribute("Version");
            updateSeconds = root.HasAttribute("UpdateSeconds") ? int.Parse(root.GetAttribute("UpdateSeconds")) : 10;
            settings = ToBag(root["Settings"]);
            guide = ToBag(root["Guide"]);
            devices = ToBags(root["Devices"]);
            channels = ToBags(root["Channels"]);
            lineups = ToBags(root["Lineups"]);
            upcoming = ToBags(root["Upcoming"]);
            recent = ToBags(root["Recent"]);
            episodes = ToBags(root["Guide"]);
            sessions = ToBags(root["Sessions"]);
            errors = ToBags(root["Errors"]);
        }

        public void Start(string host, int port)
        {
            listener = new HttpListener();
            foreach (string name in host == "127.0.0.1" || host == "localhost" ? new[] { "127.0.0.1", "localhost" } : new[] { host })
                listener.Prefixes.Add("http://" + name + ":" + port + "/wsdl/");
            listener.Start();
            thread = new Thread(Listen) { IsBackground = true };
            thread.Start();
        }

        public void Stop()
        {
            listener.Stop();
            listener.Close();
            thread.Join();
        }

        private void Listen()
        {
            while (listener.IsListening)
            {
                try
                {
                    Serve(listener.GetContext());
                }
                catch (Exception)
                {
                    // the listener was stopped, or a client went away before its answer
                }
            }
        }

        private void Serve(HttpListenerContext context)
        {
            string service = Path.GetFileNameWithoutExtension(context.Request.Url.AbsolutePath), method = "", line = "";
            MemoryStream body = new MemoryStream();
            using (XmlWriter writer = XmlWriter.Create(body, new XmlWriterSettings { Encoding = new UTF8Encoding(false) }))
            {
                writer.WriteStartElement("soap", "Envelope", SoapNs);
                writer.WriteStartElement("soap", "Body", SoapNs);
                try
                {
                    XmlDocument request = new XmlDocument();
                    request.Load(context.Request.InputStream);
                    XmlElement call = request.GetElementsByTagName("Body", SoapNs)[0].ChildNodes.OfType<XmlElement>().First();
                    method = call.LocalName;
                    line = "(" + string.Join(", ", call.ChildNodes.OfType<XmlElement>().Select(Argument)) + ")";
                    object[] results = Call(service + "." + method, call);
                    string[] names = outNames.ContainsKey(method) ? outNames[method] : new[] { method + "Result" };
                    writer.WriteStartElement(method + "Response", Ns);
                    for (int i = 0; i < results.Length; i++)
                        Write(writer, names[i], results[i]);
                    writer.WriteEndElement();
                    if (results.Length > 0)
                        line += " -> " + Describe(results[0]);
                }
                catch (Exception e)
                {
                    context.Response.StatusCode = 500;
                    writer.WriteStartElement("soap", "Fault", SoapNs);
                    writer.WriteElementString("faultcode", "soap:Server");
                    writer.WriteElementString("faultstring", e.Message);
                    writer.WriteElementString("detail", "");
                    writer.WriteEndElement();
                    line += " fault: " + e.Message;
                }
                writer.WriteEndElement();
                writer.WriteEndElement();
            }
            lock (serializers)
            {
                Console.Out.WriteLine(service + "." + method + line);
                Console.Out.Flush();
            }
            context.Response.ContentType = "text/xml; charset=utf-8";
            context.Response.ContentLength64 = body.Length;
            context.Response.OutputStream.Write(body.GetBuffer(), 0, (int)body.Length);
            context.Response.Close();
        }

        private object[] Call(string call, XmlElement request)
        {
            ulong now = (ulong)DateTime.UtcNow.ToFileTimeUtc();
            switch (call)
            {
                case "BTVLicenseManager.GetVersionNumber":
                    return new object[] { version };
                case "BTVLicenseManager.Logon":
                    if (Text(request, "password") != password)
                        throw new Exception("Logon refused: wrong password");
                    return new object[0];
                case "BTVSettings.GetDevices":
                    return new object[] { devices.ToArray() };
                case "BTVSettings.SetDevices":
                    devices = Bags(request).ToList();
                    return new object[0];
                case "BTVSettings.GetProperty":
                    return new object[] { Get(settings, Text(request, "propertyName")) };
                case "BTVSettings.GetPropertyAsBool":
                    string flag = Get(settings, Text(request, "propertyName")).ToLowerInvariant();
                    return new object[] { flag == "1" || flag == "true" };
                case "BTVSettings.GetPropertyAsInt":
                    string number = Get(settings, Text(request, "propertyName"));
                    return new object[] { number == "" ? 0 : uint.Parse(number) };
                case "BTVSettings.SetProperty":
                case "BTVSettings.SetPropertyAsInt":
                    Set(settings, Text(request, "propertyName"), Text(request, "propertyValue"));
                    return new object[0];
                case "BTVSettings.SetPropertyAsBool":
                    Set(settings, Text(request, "propertyName"), XmlConvert.ToBoolean(Text(request, "propertyValue")) ? "1" : "0");
                    return new object[0];
                case "BTVSettings.GetUnifiedLineup":
                    return Xml("Channels", writer => channels.ForEach(channel => WriteBag(writer, "Channel", channel.Properties)));
                case "BTVSettings.GetUserLineups":
                    return Xml("Lineups", writer => lineups.ForEach(lineup => WriteLineup(writer, lineup)));
                case "BTVScheduler.GetUpcomingRecordings":
                    return new object[] { upcoming.Where(recording => End(recording) > now).ToArray() };
                case "BTVScheduler.GetRecentRecordings":
                    return new object[] { recent.ToArray() };
                case "BTVScheduler.AddRecentRecordings":
                    recent.AddRange(Bags(request));
                    return new object[0];
                case "BTVScheduler.AddBlockedRecordings":
                    blocked.AddRange(Bags(request));
                    return new object[0];
                case "BTVScheduler.RemoveBlockedRecordings":
                    List<string> keys = Bags(request).Select(Key).ToList();
                    blocked.RemoveAll(recording => keys.Contains(Key(recording)));
                    return new object[0];
                case "BTVDispatcher.GetActiveRecordings":
                    return new object[] { upcoming.Where(recording => Begin(recording) <= now && now < End(recording)).Select(Active).ToArray() };
                case "BTVLiveTVManager.GetSessions":
                    return new object[] { sessions.ToArray() };
                case "BTVLiveTVManager.GetChannel":
                    return new object[] { Get(Session(request), "UniqueChannelID") };
                case "BTVLiveTVManager.SetChannel":
                    Set(Session(request), "UniqueChannelID", Text(request, "uniqueChannelID"));
                    return new object[0];
                case "BTVGuideData.GetDataExtents":
                    Progress(now);
                    return new object[] { Number(guide, "DataStart"), Number(guide, "DataEnd") };
                case "BTVGuideData.GetLastUpdateTime":
                    Progress(now);
                    return new object[] { Number(guide, "LastUpdate") };
                case "BTVGuideData.GetEpisodeByStationAndTime":
                    string channelID = Text(request, "uniqueChannelID");
                    ulong time = ulong.Parse(Text(request, "time"));
                    return new object[] { episodes.FirstOrDefault(episode => Get(episode, "UniqueChannelID") == channelID
                        && Begin(episode) <= time && time < End(episode)) ?? new PVSPropertyBag { Properties = new PVSProperty[0] } };
                case "BTVGuideUpdater.GetNextAttemptedUpdate":
                    return new object[] { Number(guide, "NextUpdate") };
                case "BTVGuideUpdater.SetProperty":
                    Set(updater, Text(request, "propertyName"), Text(request, "propertyValue"));
                    return new object[0];
                case "BTVGuideUpdater.StartUpdate":
                    if (Progress(now) == 100)
                        updateStarted = now;
                    return new object[0];
                case "BTVGuideUpdater.GetProgress":
                    uint percent = Progress(now);
                    return percent < 100
                        ? new object[] { percent, "GUIDE_UPDATE_RUNNING", Get(updater, "UpdateType") + " guide update: downloading the listings" }
                        : new object[] { percent, "GUIDE_UPDATE_SUCCESS", "Guide update completed" };
                case "BTVLibrary.EditMedia":
                    media[Text(request, "fullName")] = Bag(request);
                    return new object[0];
                case "BTVLibrary.GetMediaByFullName":
                    string fullName = Text(request, "fullName");
                    return new object[] { media.ContainsKey(fullName) ? media[fullName]
                        : new PVSPropertyBag { Properties = new[] { new PVSProperty { Name = "FullName", Value = fullName } } } };
                case "BTVTaskListProcessor.SubmitChapterList":
                case "BTVTaskListProcessor.SubmitRecompress":
                    tasks.Add(Bag(request));
                    return new object[0];
                case "BTVLog.GetNextError":
                    ulong from = ulong.Parse(Text(request, "timeStamp"));
                    PVSPropertyBag error = errors.Where(logged => Number(logged, "Time") >= from).OrderBy(logged => Number(logged, "Time")).FirstOrDefault();
                    return error == null ? new object[] { 0UL, 0U } : new object[] { Number(error, "Time"), uint.Parse(Get(error, "Code")) };
                case "BTVLog.DismissError":
                    errors.RemoveAll(logged => Get(logged, "Time") == Text(request, "firstOccurrence") && Get(logged, "Code") == Text(request, "errorCode"));
                    return new object[0];
            }
            throw new Exception(call + " is not served by the stand-in");
        }

        // The guide update started by StartUpdate climbs to 100% over UpdateSeconds; at its end the guide's last update
        // time is the end, and its data reaches as far past it as it reached past the previous update.
        private uint Progress(ulong now)
        {
            ulong length = (ulong)updateSeconds * 10000000;
            if (updateStarted == 0)
                return 100;
            if (now < updateStarted + length)
                return (uint)((now - updateStarted) * 100 / length);
            ulong end = updateStarted + length;
            Set(guide, "DataEnd", (end + Number(guide, "DataEnd") - Number(guide, "LastUpdate")).ToString());
            Set(guide, "LastUpdate", end.ToString());
            updateStarted = 0;
            return 100;
        }

        private PVSPropertyBag Active(PVSPropertyBag recording)
        {
            PVSPropertyBag active = PropertyBagHelper.CopyPropertyBag(recording);
            if (Get(active, "SourceIndex") == "")
                Set(active, "SourceIndex", devices.FindIndex(device => Get(device, "Guid") == Get(recording, "RequestedVideoDeviceGuid")).ToString());
            Set(active, "RecordingInProgress", "true");
            return active;
        }

        private PVSPropertyBag Session(XmlElement request)
        {
            Guid id = new Guid(Text(request, "sessionGUID"));
            return sessions.FirstOrDefault(session => new Guid(Get(session, "GUID")) == id) ?? throw new Exception("No live TV session " + id);
        }

        private void WriteLineup(XmlWriter writer, PVSPropertyBag lineup)
        {
            writer.WriteStartElement("Lineup");
            WriteProperties(writer, lineup.Properties.Where(property => property.Name != "Channels"));
            foreach (string id in Get(lineup, "Channels").Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries))
                WriteBag(writer, "Channel", channels.First(channel => Get(channel, "UniqueChannelID") == id).Properties);
            writer.WriteEndElement();
        }

        private static void WriteBag(XmlWriter writer, string element, IEnumerable<PVSProperty> properties)
        {
            writer.WriteStartElement(element);
            WriteProperties(writer, properties);
            writer.WriteEndElement();
        }

        private static void WriteProperties(XmlWriter writer, IEnumerable<PVSProperty> properties)
        {
            foreach (PVSProperty property in properties)
            {
                writer.WriteStartElement("Property");
                writer.WriteElementString("Name", property.Name);
                writer.WriteElementString("Value", property.Value);
                writer.WriteEndElement();
            }
        }

        private static object[] Xml(string root, Action<XmlWriter> content)
        {
            StringBuilder text = new StringBuilder();
            using (XmlWriter writer = XmlWriter.Create(text, new XmlWriterSettings { OmitXmlDeclaration = true }))
            {
                writer.WriteStartElement(root);
                content(writer);
                writer.WriteEndElement();
            }
            return new object[] { text.ToString() };
        }

        // A data file element is one bag, each attribute one property; "+Nm" / "-Nm" is the FILETIME N minutes after / before the start.
        private PVSPropertyBag ToBag(XmlElement element)
        {
            return new PVSPropertyBag
            {
                Properties = element == null ? new PVSProperty[0] : element.Attributes.Cast<XmlAttribute>().Select(attribute => new PVSProperty
                {
                    Name = attribute.Name,
                    Value = Regex.IsMatch(attribute.Value, @"^[+-]\d+m$")
                        ? started.AddMinutes(int.Parse(attribute.Value.TrimEnd('m'))).ToFileTimeUtc().ToString() : attribute.Value
                }).ToArray()
            };
        }

        private List<PVSPropertyBag> ToBags(XmlElement section)
        {
            return section == null ? new List<PVSPropertyBag>() : section.ChildNodes.OfType<XmlElement>().Select(ToBag).ToList();
        }

        private static string Get(PVSPropertyBag bag, string name)
        {
            return new PropertyBagHelper(bag)[name];
        }

        private static void Set(PVSPropertyBag bag, string name, string value)
        {
            PVSProperty property = bag.Properties.FirstOrDefault(candidate => candidate.Name == name);
            if (property == null)
                bag.Properties = bag.Properties.Concat(new[] { property = new PVSProperty { Name = name } }).ToArray();
            property.Value = value;
        }

        private static ulong Number(PVSPropertyBag bag, string name)
        {
            string value = Get(bag, name);
            return value == "" ? 0 : ulong.Parse(value);
        }

        private static ulong Begin(PVSPropertyBag show)
        {
            return Number(show, Get(show, "ActualStart") != "" ? "ActualStart" : "Start");
        }

        private static ulong End(PVSPropertyBag show)
        {
            return Begin(show) + Number(show, Get(show, "ActualDuration") != "" ? "ActualDuration" : "Duration");
        }

        private static string Key(PVSPropertyBag recording)
        {
            return Get(recording, "EPGID") + "|" + Get(recording, "UniqueChannelID") + "|" + Get(recording, "TargetStart") + Get(recording, "Start");
        }

        private static string Text(XmlElement request, string name)
        {
            XmlElement parameter = request[name, Ns];
            return parameter == null ? null : parameter.InnerText;
        }

        private static string Argument(XmlElement parameter)
        {
            if (parameter.LocalName == "password")
                return "***";
            if (parameter.LocalName == "bags")
                return parameter.ChildNodes.Count + " bags";
            if (!(parameter.FirstChild is XmlElement))
                return parameter.InnerText;
            XmlNode file = parameter.SelectSingleNode("*/*[*[1]='FilePathIn']/*[2]");
            return file == null ? "bag" : "bag for " + file.InnerText;
        }

        private static string Describe(object result)
        {
            if (result is PVSPropertyBag[])
                return ((PVSPropertyBag[])result).Length + " bags";
            if (result is PVSPropertyBag)
                return ((PVSPropertyBag)result).Properties.Length + " properties";
            string text = Convert.ToString(result, CultureInfo.InvariantCulture);
            return text.Length > 60 ? text.Length + " characters of XML" : text;
        }

        private static PVSPropertyBag[] Bags(XmlElement request)
        {
            return (PVSPropertyBag[])Serializer(typeof(PVSPropertyBag[]), "bags").Deserialize(new XmlNodeReader(request["bags", Ns]));
        }

        private static PVSPropertyBag Bag(XmlElement request)
        {
            return (PVSPropertyBag)Serializer(typeof(PVSPropertyBag), "bag").Deserialize(new XmlNodeReader(request["bag", Ns]));
        }

        private static void Write(XmlWriter writer, string name, object value)
        {
            if (value is PVSPropertyBag || value is PVSPropertyBag[])
                Serializer(value.GetType(), name).Serialize(writer, value);
            else
                writer.WriteElementString(name, Ns, value is bool ? XmlConvert.ToString((bool)value) : Convert.ToString(value, CultureInfo.InvariantCulture));
        }

        private static XmlSerializer Serializer(Type type, string element)
        {
            lock (serializers)
            {
                XmlSerializer serializer;
                if (!serializers.TryGetValue(type.Name + " " + element, out serializer))
                    serializers[type.Name + " " + element] = serializer = new XmlSerializer(type, new XmlRootAttribute(element) { Namespace = Ns });
                return serializer;
            }
        }
    }

    internal static class Program
    {
        private static void Main(string[] args)
        {
            if (args.Length < 1)
            {
                Console.Error.WriteLine("usage: mono BTVServer.exe <dataFile> [host] [port]   (defaults 127.0.0.1 8129)");
                Environment.Exit(2);
            }
            string host = args.Length > 1 ? args[1] : "127.0.0.1";
            int port = args.Length > 2 ? int.Parse(args[2]) : 8129;
            new Server(args[0]).Start(host, port);
            Console.Out.WriteLine("BTVServer: serving " + args[0] + " at http://" + host + ":" + port + "/wsdl/<Service>.asmx");
            Console.Out.Flush();
            Thread.Sleep(Timeout.Infinite);
        }
    }
}
