// Stand-in for LaMarvin's ColorPicker control (a third-party WinForms control no package serves): a control
// that shows its colour and opens a ColorDialog on a click, raising ColorChanged when the colour changes.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace LaMarvin.Windows.Forms {
    public class ColorPicker : Control {
        public enum ColorPickerAppearance { Swatch, Name, SwatchAndName }

        private ColorPickerAppearance appearance = ColorPickerAppearance.SwatchAndName;
        private Color color = Color.Black;

        public event EventHandler ColorChanged;

        public ColorPicker() {
            SetStyle(ControlStyles.ResizeRedraw | ControlStyles.OptimizedDoubleBuffer | ControlStyles.AllPaintingInWmPaint | ControlStyles.UserPaint, true);
        }

        public ColorPickerAppearance Appearance {
            get { return appearance; }
            set { appearance = value; Invalidate(); }
        }

        public Color Color {
            get { return color; }
            set {
                if (color == value) {
                    return;
                }
                color = value;
                Invalidate();
                ColorChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        protected override void OnClick(EventArgs e) {
            base.OnClick(e);
            using (ColorDialog dialog = new ColorDialog()) {
                dialog.Color = color;
                if (dialog.ShowDialog(this) == DialogResult.OK) {
                    Color = dialog.Color;
                }
            }
        }

        protected override void OnPaint(PaintEventArgs e) {
            Rectangle box = new Rectangle(0, 0, Width - 1, Height - 1);
            string name = color.IsNamedColor ? color.Name : "#" + (color.ToArgb() & 0xFFFFFF).ToString("X6");
            // The name is written in black or white, whichever stands out on the colour.
            Color nameColor = color.GetBrightness() > 0.5f ? Color.Black : Color.White;
            if (appearance == ColorPickerAppearance.Name) {
                e.Graphics.Clear(BackColor);
                nameColor = ForeColor;
            } else {
                using (SolidBrush brush = new SolidBrush(color)) {
                    e.Graphics.FillRectangle(brush, box);
                }
            }
            if (appearance != ColorPickerAppearance.Swatch) {
                TextRenderer.DrawText(e.Graphics, name, Font, box, nameColor, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
            }
            ControlPaint.DrawBorder(e.Graphics, ClientRectangle, SystemColors.ControlDark, ButtonBorderStyle.Solid);
        }
    }
}
