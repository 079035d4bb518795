/*
 * Shows the About dialog with the application's product name and the executing assembly's version;
 * the OK button closes it.
 */
using System;
using System.Reflection;
using System.Windows.Forms;

namespace HDHRcorder {
    public partial class AboutBox : Form {
        public AboutBox() {
            InitializeComponent();
            labelProductName.Text = Application.ProductName;
            labelVersion.Text = "Version " + Assembly.GetExecutingAssembly().GetName().Version;
        }

        private void OKbutton_Click(object sender, EventArgs e) {
            Close();
        }
    }
}
