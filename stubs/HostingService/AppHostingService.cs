// Stand-in for the hosting web service (AppHostingService.svc), a server that can't be had here.
// It hosts the client's own IAppHostingService contract over HTTPS on localhost and answers from accounts.csv:
// a row whose email and password match gives its server, RDP user and RDP password; else IsValid is false.
using System;
using System.IO;
using System.ServiceModel;
using RDPClient.HostingWebSvc;

namespace RDPClient.Stubs
{
    public class AppHostingService : IAppHostingService
    {
        public RdpDetails GetRdpDetails(string email, string password)
        {
            foreach (String strLine in File.ReadAllLines(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "accounts.csv")))
            {
                String[] arrFields = strLine.Split(',');
                if (!strLine.StartsWith("#") && arrFields.Length == 5 && arrFields[0] == email && arrFields[1] == password)
                {
                    return new RdpDetails { IsValid = true, ServerIP = arrFields[2], Username = arrFields[3], Password = arrFields[4] };
                }
            }
            return new RdpDetails { IsValid = false };
        }

        static void Main(string[] args)
        {
            String strAddress = args.Length > 0 ? args[0] : "https://localhost:8731/AppHostingService.svc";
            ServiceHost objHost = new ServiceHost(typeof(AppHostingService));
            objHost.AddServiceEndpoint(typeof(IAppHostingService), new BasicHttpBinding(BasicHttpSecurityMode.Transport), strAddress);
            objHost.Open();
            Console.WriteLine("AppHostingService stand-in listening on " + strAddress);
            System.Threading.Thread.Sleep(System.Threading.Timeout.Infinite);
        }
    }
}
