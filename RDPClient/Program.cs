using System;
using System.Windows.Forms;

namespace RDPClient
{
    static class Program
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main()
        {
            // RDPCLIENT_WEB_SERVICE_END_POINT, when set, points the login at another hosting web service.
            String strEndPoint = Environment.GetEnvironmentVariable("RDPCLIENT_WEB_SERVICE_END_POINT");
            if (!String.IsNullOrEmpty(strEndPoint))
            {
                clsGlobalConstants.STR_WEB_SERVICE_END_POINT = strEndPoint;
            }

            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new frmLogin());
        }
    }
}
