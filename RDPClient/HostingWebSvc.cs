using System.Runtime.Serialization;
using System.ServiceModel;
using System.ServiceModel.Channels;

namespace RDPClient.HostingWebSvc
{
    [DataContract]
    public partial class RdpDetails
    {
        [DataMember]
        public bool IsValid { get; set; }

        [DataMember]
        public string ServerIP { get; set; }

        [DataMember]
        public string Username { get; set; }

        [DataMember]
        public string Password { get; set; }
    }

    /// <summary>
    /// ConfigurationName ties this contract to an endpoint name in a config file. The client below
    /// is built from a binding and address passed in code, so no config entry is read.
    /// </summary>
    [ServiceContract(ConfigurationName = "HostingWebSvc.IAppHostingService")]
    public interface IAppHostingService
    {
        /// <summary>
        /// Action and ReplyAction must match the service's SOAP actions exactly, or the service
        /// rejects the call.
        /// </summary>
        [OperationContract(Action = "http://tempuri.org/IAppHostingService/GetRdpDetails", ReplyAction = "http://tempuri.org/IAppHostingService/GetRdpDetailsResponse")]
        RdpDetails GetRdpDetails(string email, string password);
    }

    public partial class AppHostingServiceClient : ClientBase<IAppHostingService>, IAppHostingService
    {
        public AppHostingServiceClient(Binding binding, EndpointAddress remoteAddress) :
                base(binding, remoteAddress)
        {
        }

        public RdpDetails GetRdpDetails(string email, string password)
        {
            return base.Channel.GetRdpDetails(email, password);
        }
    }
}
