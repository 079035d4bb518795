/*
 * Form that hosts a Windows Media Player control through its public Wmp field.
 */
using System.Windows.Forms;

namespace HDHRcorder {
    public partial class Viewer : Form {

        public Viewer() {
            InitializeComponent();
        }
    }
}
