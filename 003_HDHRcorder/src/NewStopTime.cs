/*
 * Dialog whose NewTime property reads and writes the stop-time text box. Its OK button closes it
 * with DialogResult.OK.
 */
using System;
using System.Windows.Forms;

namespace HDHRcorder
{
    public partial class NewStopTime : Form
    {
        public NewStopTime()
        {
            InitializeComponent();
        }

        public String NewTime {
            get { return StopTime.Text; }
            set { StopTime.Text = value; }
        }
    }
}
