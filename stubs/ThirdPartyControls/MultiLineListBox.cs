// Stand-in for Nish's MultiLineListBox control (a third-party WinForms control no package serves): an owner-drawn
// list box that wraps each item over as many lines as its text needs at the list's width.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace NishBox {
    public class MultiLineListBox : ListBox {
        private const TextFormatFlags Wrapped = TextFormatFlags.WordBreak | TextFormatFlags.NoPrefix;

        public MultiLineListBox() {
            DrawMode = DrawMode.OwnerDrawVariable;
        }

        protected override void OnMeasureItem(MeasureItemEventArgs e) {
            base.OnMeasureItem(e);
            if (e.Index < 0 || e.Index >= Items.Count) {
                return;
            }
            Size text = TextRenderer.MeasureText(e.Graphics, GetItemText(Items[e.Index]), Font, new Size(TextWidth(), 0), Wrapped);
            // A list box item is at most 255 pixels high.
            e.ItemHeight = Math.Min(255, Math.Max(ItemHeight, text.Height + 2));
        }

        protected override void OnDrawItem(DrawItemEventArgs e) {
            e.DrawBackground();
            if (e.Index >= 0 && e.Index < Items.Count) {
                Rectangle bounds = new Rectangle(e.Bounds.X + 1, e.Bounds.Y + 1, TextWidth(), e.Bounds.Height - 2);
                TextRenderer.DrawText(e.Graphics, GetItemText(Items[e.Index]), e.Font, bounds, e.ForeColor, Wrapped);
            }
            e.DrawFocusRectangle();
            base.OnDrawItem(e);
        }

        // Room is left for the vertical scroll bar, which some platforms count in the client area.
        private int TextWidth() {
            return Math.Max(1, ClientSize.Width - SystemInformation.VerticalScrollBarWidth - 2);
        }
    }
}
