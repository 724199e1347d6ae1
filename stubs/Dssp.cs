// Stand-in for the service runtime that the proxy imports (Microsoft.Dss.ServiceModel.Dssp and
// Microsoft.Dss.Services.Constructor): operations are plain messages carrying a body and the port
// that the reply is posted on.
namespace Microsoft.Dss.ServiceModel.Dssp
{
    using System.Collections.Generic;
    using Microsoft.Ccr.Core;
    using W3C.Soap;

    /// <summary>
    /// An operation: a request body and the port its reply goes to
    /// </summary>
    public class DsspOperation<TBody, TResponse> where TResponse : new()
    {
        public DsspOperation() : this(default(TBody)) { }
        public DsspOperation(TBody body) : this(body, new TResponse()) { }
        public DsspOperation(TBody body, TResponse responsePort)
        {
            Body = body;
            ResponsePort = responsePort;
        }

        public TBody Body { get; set; }
        public TResponse ResponsePort { get; }
    }

    public class Get<TBody, TResponse> : DsspOperation<TBody, TResponse> where TResponse : new()
    {
        public Get() { }
        public Get(TBody body) : base(body) { }
        public Get(TBody body, TResponse responsePort) : base(body, responsePort) { }
    }

    public class Replace<TBody, TResponse> : DsspOperation<TBody, TResponse> where TResponse : new()
    {
        public Replace() { }
        public Replace(TBody body) : base(body) { }
        public Replace(TBody body, TResponse responsePort) : base(body, responsePort) { }
    }

    public class DsspDefaultLookup : DsspOperation<LookupRequestType, PortSet<LookupResponse, Fault>>
    {
        public DsspDefaultLookup() { }
        public DsspDefaultLookup(LookupRequestType body) : base(body) { }
    }

    public class DsspDefaultDrop : DsspOperation<DropRequestType, PortSet<DefaultDropResponseType, Fault>>
    {
        public DsspDefaultDrop() { }
        public DsspDefaultDrop(DropRequestType body) : base(body) { }
    }

    public class DsspResponsePort<T> : PortSet<T, Fault> { }

    public class LookupRequestType { }
    public class LookupResponse { }
    public class DropRequestType { }
    public class DefaultDropResponseType { }
    public class GetRequestType { }
    public class DefaultReplaceResponseType { }
    public class CreateResponse { }
    public class PartnerType { }

    /// <summary>
    /// What a service to be created is: its contract, its address and its partners
    /// </summary>
    public class ServiceInfoType
    {
        public ServiceInfoType(string contract, string service)
        {
            Contract = contract;
            Service = service;
        }

        public string Contract { get; set; }
        public string Service { get; set; }
        public List<PartnerType> PartnerList { get; set; }
    }
}

namespace Microsoft.Dss.Services.Constructor
{
    using Microsoft.Ccr.Core;
    using Microsoft.Dss.ServiceModel.Dssp;

    /// <summary>
    /// Asks the constructor service to create a service
    /// </summary>
    public class Create : DsspOperation<ServiceInfoType, DsspResponsePort<CreateResponse>>
    {
        public Create(ServiceInfoType body, DsspResponsePort<CreateResponse> responsePort) : base(body, responsePort) { }
    }

    public class ConstructorPort : Port<Create> { }
}
