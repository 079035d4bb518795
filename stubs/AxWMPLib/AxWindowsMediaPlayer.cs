// Stand-in for the Windows Media Player ActiveX control (AxWMPLib), a host program this machine cannot have:
// a plain control that takes OcxState and URL and shows the URL it was given. It plays nothing.
using System.ComponentModel;
using System.Windows.Forms;

namespace AxWMPLib {
    public class AxWindowsMediaPlayer : Label, ISupportInitialize {
        public AxHost.State OcxState { get; set; }

        public string URL {
            get { return Text; }
            set { Text = value; }
        }

        public void BeginInit() {
        }

        public void EndInit() {
        }
    }
}
