using System;
using System.Text;
using System.ServiceModel;

namespace RDPClient
{
    /// <summary>
    /// Builds in code the binding for the hosting service. The name matches the one a config file
    /// would use for this endpoint.
    /// </summary>
    public static class clsCustomHttpBinding
    {
        /// <summary>
        /// Returns null only if one of the setters throws. The caller passes the result straight
        /// into the service client constructor.
        /// </summary>
        public static BasicHttpBinding doCreateBasicHttpBinding()
        {
            try
            {
                BasicHttpBinding objBasicHttpBinding = new BasicHttpBinding();

                objBasicHttpBinding.Name = "BasicHttpBinding_IAppHostingService";
                objBasicHttpBinding.CloseTimeout = new TimeSpan(0, 1, 0);
                objBasicHttpBinding.OpenTimeout = new TimeSpan(0, 1, 0);
                objBasicHttpBinding.ReceiveTimeout = new TimeSpan(0, 10, 0);
                objBasicHttpBinding.SendTimeout = new TimeSpan(0, 1, 0);
                objBasicHttpBinding.AllowCookies = false;
                objBasicHttpBinding.BypassProxyOnLocal = false;
                objBasicHttpBinding.HostNameComparisonMode = HostNameComparisonMode.StrongWildcard;
                // In Buffered mode MaxBufferSize must equal MaxReceivedMessageSize, or the binding
                // is rejected when the channel is built.
                objBasicHttpBinding.MaxBufferSize = Int32.MaxValue;
                objBasicHttpBinding.MaxBufferPoolSize = 512L * 1024;        //i.e. 512 KByte
                objBasicHttpBinding.MaxReceivedMessageSize = Int32.MaxValue;
                objBasicHttpBinding.MessageEncoding = WSMessageEncoding.Text;
                objBasicHttpBinding.TextEncoding = new System.Text.UTF8Encoding();
                objBasicHttpBinding.TransferMode = TransferMode.Buffered;
                objBasicHttpBinding.UseDefaultWebProxy = true;
                // These quotas still cap each string at 8192 characters and each array at 16384
                // elements, whatever the message size limit.
                objBasicHttpBinding.ReaderQuotas = new System.Xml.XmlDictionaryReaderQuotas();
                objBasicHttpBinding.ReaderQuotas.MaxDepth = 32;
                objBasicHttpBinding.ReaderQuotas.MaxStringContentLength = 8192;
                objBasicHttpBinding.ReaderQuotas.MaxArrayLength = 16384;
                objBasicHttpBinding.ReaderQuotas.MaxBytesPerRead = 4096;
                objBasicHttpBinding.ReaderQuotas.MaxNameTableCharCount = 16384;
                // Transport mode requires an https endpoint address. An http address fails when
                // the channel opens.
                objBasicHttpBinding.Security.Mode = BasicHttpSecurityMode.Transport;
                objBasicHttpBinding.Security.Transport.ClientCredentialType = HttpClientCredentialType.None;
                objBasicHttpBinding.Security.Transport.ProxyCredentialType = HttpProxyCredentialType.None;
                objBasicHttpBinding.Security.Transport.Realm = "";
                // Message-level settings only apply in message security modes. With Transport mode
                // they have no effect.
                objBasicHttpBinding.Security.Message.ClientCredentialType = BasicHttpMessageCredentialType.UserName;
                objBasicHttpBinding.Security.Message.AlgorithmSuite = System.ServiceModel.Security.SecurityAlgorithmSuite.Default;

                return objBasicHttpBinding;
            }
            catch (Exception)
            {
                //do nothing
            }

            return null;
        }
    }
}
