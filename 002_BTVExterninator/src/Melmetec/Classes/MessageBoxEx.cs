/*
 * Shows a modal, topmost OK box that is sized to its text and closes by itself when a timer fires.
 * The timer starts only once the form is shown, and the form and the timer are both disposed when
 * ShowDialog returns.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Melmetec.Classes
{
	/// <summary>
	/// A message box that closes by itself after the given timeout.
	/// </summary>
	public class MessageBoxEx
	{
		public static DialogResult Show(string text, uint timeoutMs)
		{
			using (Form box = new Form())
			using (Timer closer = new Timer())
			{
				Label lblText = new Label();
				lblText.AutoSize = true;
				// A maximum width of 480 with height 0 makes long text wrap at 480 pixels while
				// the height grows freely.
				lblText.MaximumSize = new Size(480, 0);
				lblText.Location = new Point(12, 12);
				lblText.Text = text;

				Button btnOK = new Button();
				btnOK.DialogResult = DialogResult.OK;
				btnOK.Size = new Size(75, 23);
				btnOK.Text = "OK";

				box.Controls.Add(lblText);
				box.Controls.Add(btnOK);
				Size textSize = lblText.PreferredSize;
				// Example: text measuring 200x13 gives a 224x72 client area, and the button lands
				// at (74, 37).
				box.ClientSize = new Size(Math.Max(textSize.Width, btnOK.Width) + 24, textSize.Height + btnOK.Height + 36);
				btnOK.Location = new Point((box.ClientSize.Width - btnOK.Width) / 2, textSize.Height + 24);
				box.AcceptButton = btnOK;
				box.CancelButton = btnOK;
				box.FormBorderStyle = FormBorderStyle.FixedDialog;
				box.MaximizeBox = false;
				box.MinimizeBox = false;
				box.ShowInTaskbar = false;
				box.StartPosition = FormStartPosition.CenterScreen;
				box.Text = Application.ProductName;
				box.TopMost = true;

				// Clamps to the Timer's int range: 0 becomes 1 ms, and values above int.MaxValue
				// become int.MaxValue.
				closer.Interval = (int) Math.Max(1, Math.Min(timeoutMs, int.MaxValue));
				closer.Tick += delegate { closer.Stop(); box.Close(); };
				box.Shown += delegate { closer.Start(); };
				return box.ShowDialog();
			}
		}
	}
}
