// Stand-in for CG's FontCombo control (a third-party WinForms control no package serves): a combo box listing
// the installed font families by name, sorted, with the family of the selected one.
using System.Drawing;
using System.Drawing.Text;
using System.Windows.Forms;

namespace CG.FontCombo {
    public class CGFontCombo : ComboBox {
        public CGFontCombo() {
            DropDownStyle = ComboBoxStyle.DropDownList;
            Sorted = true;
            using (InstalledFontCollection fonts = new InstalledFontCollection()) {
                foreach (FontFamily family in fonts.Families) {
                    Items.Add(family.Name);
                }
            }
        }

        public FontFamily SelectedFontFamily {
            get { return SelectedIndex < 0 ? null : new FontFamily((string) SelectedItem); }
        }
    }
}
