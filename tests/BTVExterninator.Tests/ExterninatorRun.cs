using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using BTV_Externinator;
using Melmetec.Classes;
using Xunit;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace BTVExterninator.Tests
{
    /// <summary>
    /// BTV-Externinator's main form in a settings folder of its own (BTV-Externinator.ini and the language files),
    /// pointed at the Beyond TV server stand-in started in-process on a free port with the given data file.
    /// </summary>
    public sealed class ExterninatorRun : IDisposable
    {
        public readonly string Folder = Path.Combine(Path.GetTempPath(), "btvext-" + Guid.NewGuid().ToString("N")) + Path.DirectorySeparatorChar;
        public Externinator Form { get; private set; }
        private readonly BTVServer.Server server;

        /// <param name="dataFile">the stand-in's data, beside the tests ({Folder} in it stands for the settings folder); null leaves the server down</param>
        public ExterninatorRun(string dataFile = "server.xml", string password = "secret")
        {
            Directory.CreateDirectory(Folder);
            foreach (string language in new[] { "English.txt", "English2.txt" })
                File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, language), Folder + language);
            int port = FreePort();
            File.WriteAllText(Folder + "BTV-Externinator.ini", "Hostname = 127.0.0.1\nPort = " + port + "\nPassword = " + password + "\n");
            if (dataFile != null)
            {
                File.WriteAllText(Folder + "server.xml", File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, dataFile)).Replace("{Folder}", Folder));
                server = new BTVServer.Server(Folder + "server.xml");
                server.Start("127.0.0.1", port);
            }
            Form = new Externinator(Folder);
            Get<ClassParameters>("objPara").TimeOut = 100; // the "cannot connect" message closes at once
        }

        /// <summary>Shows the form as its Main does and waits for the start (read settings, connect, fill) to end.</summary>
        public void Start()
        {
            Form.Show();
            DateTime limit = DateTime.Now.AddSeconds(60);
            while (!Get<TabControl>("tabControlMain").Enabled && DateTime.Now < limit)
            {
                Application.DoEvents();
                Thread.Sleep(10);
            }
            Assert.True(Get<TabControl>("tabControlMain").Enabled, "the start did not end");
        }

        /// <summary>Closes the form (File > Exit) and starts the program again on the same folder.</summary>
        public void Restart()
        {
            Form.Close();
            Form.Dispose();
            Form = new Externinator(Folder);
            Get<ClassParameters>("objPara").TimeOut = 100;
            Start();
        }

        public T Get<T>(string field)
        {
            return (T)typeof(Externinator).GetField(field, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(Form);
        }

        public object Call(string method, params object[] arguments)
        {
            return typeof(Externinator).GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(Form, arguments);
        }

        /// <summary>Runs a timer's Elapsed handler, as the timer does when it is due.</summary>
        public void Elapse(string handler)
        {
            Call(handler, null, null);
        }

        public string Log()
        {
            return File.ReadAllText(Folder + "BTV-Externinator.log");
        }

        public void Dispose()
        {
            foreach (FieldInfo field in typeof(Externinator).GetFields(BindingFlags.NonPublic | BindingFlags.Instance))
                if (field.FieldType == typeof(System.Timers.Timer))
                    ((System.Timers.Timer)field.GetValue(Form)).Stop();
            Form.Dispose();
            if (server != null)
                server.Stop();
            Directory.Delete(Folder, true);
        }

        public static int FreePort()
        {
            TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            return port;
        }
    }
}
