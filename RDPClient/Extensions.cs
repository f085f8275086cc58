using System;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using RDPClient.HostingWebSvc;

namespace RDPClient
{
    static class Extensions
    {

        [DllImport("user32.dll", CharSet = CharSet.Auto)]
        private extern static int SendMessage(IntPtr hWnd, int msg,
            int wParam, [MarshalAs(UnmanagedType.LPWStr)]string lParam);

        private const int EM_SETCUEBANNER = 0x1501;

        public static void Show(this RdpDetails d)
        {
            var s = String.Format("isValid: {0}\n", d.IsValid);
            if (d.IsValid)
            {
                s += "\n";
                s += "ServerIP: " + d.ServerIP + "\n";
                s += "Username: " + d.Username + "\n";
                s += "Password: " + d.Password + "\n";
            }

            MessageBox.Show(s);
        }

        public static void SetPlaceholder(ref TextBox txtBox, string placeholder)
        {
            SendMessage(txtBox.Handle, EM_SETCUEBANNER, 0, placeholder);
        }
        

    }
}
