/*
 * Exposes two user32 functions and message constants, so that a window can be found by class or
 * title and sent a message such as a WM_SYSCOMMAND close request.
 */
using System.Runtime.InteropServices; // DLLImport
using System.Windows.Forms;

namespace Melmetec.Classes
{
    public class Win32
    {

        public const int WM_SYSCOMMAND = 0x112;
        public const int SC_CLOSE = 0xF060;
        public const int WM_USER = 0x400;

        [DllImport("user32.dll")]
        public static extern int FindWindow(string lpClassName, string lpWindowName);

        [DllImport("user32.dll")]
        public static extern int SendMessage(int hWnd, uint Msg, int wParam, int lParam);
    }
}
