namespace Microsoft.Robotics.Services.SimpleDashboard.Proxy
{
    using System;
    using System.Xml;
    using System.Xml.Serialization;
    using System.ComponentModel;
    using System.Collections.Generic;
    using System.Security.Permissions;

    using Microsoft.Dss.Core.Attributes;
    using submgr = Microsoft.Dss.Services.SubscriptionManager;
    using Microsoft.Dss.Core;
    using Microsoft.Dss.Core.Transactions;
    using Microsoft.Dss.Core.DsspHttp;
    using Microsoft.Dss.ServiceModel.Dssp;

    using W3C.Soap;
    using xmlschema = W3C.Xml.Schema;
    using Microsoft.Ccr.Core;
    using Microsoft.Dss.Services.Constructor;



    /// <summary>
    /// SimpleDashboard Contract
    /// </summary>
    [XmlType(IncludeInSchema = false)]
    public sealed class Contract
    {
        /// <summary>
        /// The DSSP Service Model _contract_identifier
        /// </summary>
        public const string Identifier = "http://schemas.microsoft.com/robotics/2006/01/simpledashboard.html";

        /// <summary>
        /// Service Capabilities
        /// </summary>
        public static System.Collections.Generic.List<Microsoft.Dss.Services.ContractModel.ServiceSummary> ServiceModel()
        {
            // Summaries are loaded from the assembly that holds this Contract type, i.e. the proxy
            // assembly itself.
            Microsoft.Dss.Services.ContractManager.ServiceSummaryLoader loader = new Microsoft.Dss.Services.ContractManager.ServiceSummaryLoader();
            return loader.GetServiceSummaries(typeof(Contract).Assembly);
        }

        /// <summary>
        /// Client proxy for constructor port
        /// </summary>
        public static Microsoft.Dss.ServiceModel.Dssp.DsspResponsePort<Microsoft.Dss.ServiceModel.Dssp.CreateResponse> CreateService(Microsoft.Dss.Services.Constructor.ConstructorPort contructorServicePort, params Microsoft.Dss.ServiceModel.Dssp.PartnerType[] partners)
        {
            Microsoft.Dss.ServiceModel.Dssp.DsspResponsePort<Microsoft.Dss.ServiceModel.Dssp.CreateResponse> createResponsePort = new Microsoft.Dss.ServiceModel.Dssp.DsspResponsePort<Microsoft.Dss.ServiceModel.Dssp.CreateResponse>();
            Microsoft.Dss.ServiceModel.Dssp.ServiceInfoType si = new Microsoft.Dss.ServiceModel.Dssp.ServiceInfoType(Identifier, null);
            // A null partner array (as passed by the single-argument overload) leaves PartnerList
            // unset rather than assigning an empty list.
            if (partners != null)
            {
                // The array is copied into a new list, so later changes to the caller's array do
                // not affect the request.
                si.PartnerList = new List<Microsoft.Dss.ServiceModel.Dssp.PartnerType>(partners);
            }
            Microsoft.Dss.Services.Constructor.Create cc = new Microsoft.Dss.Services.Constructor.Create(si, createResponsePort);
            // Posting is asynchronous; the returned port receives either a CreateResponse or a
            // Fault once the constructor service handles the request.
            contructorServicePort.Post(cc);
            return createResponsePort;
        }

        /// <summary>
        /// Client proxy for constructor port
        /// </summary>
        public static Microsoft.Dss.ServiceModel.Dssp.DsspResponsePort<Microsoft.Dss.ServiceModel.Dssp.CreateResponse> CreateService(Microsoft.Dss.Services.Constructor.ConstructorPort contructorServicePort)
        {
            // Delegates with a null partner array, which the other overload treats as "no
            // partners".
            return CreateService(contructorServicePort, null);
        }



    }



    /// <summary>
    /// Represents the root state type.
    /// </summary>
    /// <example>
    /// Instance of the SimpleDashboardState class as an XML element:
    /// <code>
    /// &lt;SimpleDashboardState xmlns="http://schemas.microsoft.com/robotics/2006/01/simpledashboard.html"&gt;
    ///   &lt;Log&gt;xsd:boolean&lt;/Log&gt;
    ///   &lt;LogFile&gt;xsd:string&lt;/LogFile&gt;
    /// &lt;/SimpleDashboardState&gt;
    /// </code>
    ///<para>
    ///Instance of the SimpleDashboardState class as a JSON object:
    ///</para>
    ///<code>
    /// {
    ///   "Log":xsd:boolean
    ///   "LogFile":xsd:string
    /// }
    /// </code>
    /// </example>
    [XmlRoot(ElementName = "SimpleDashboardState",
        Namespace = "http://schemas.microsoft.com/robotics/2006/01/simpledashboard.html")]
    [DataContract()]
    public class SimpleDashboardState : System.ICloneable, IDssSerializable
    {

        /// <summary>
        /// Log
        /// </summary>
        private bool _log;

        /// <summary>
        /// LogFile
        /// </summary>
        private string _logFile;


        /// <summary>
        /// Log
        /// </summary>
        [Description("Specifies whether to log messages.")]
        [DataMember()]
        public bool Log
        {
            get { return _log; }
            set { _log = value; }
        }

        /// <summary>
        /// LogFile
        /// </summary>
        [Description("Specifies the filename to log the data to.")]
        [DataMember()]
        public string LogFile
        {
            get { return _logFile; }
            set { _logFile = value; }
        }



        /// <summary>
        /// CopyTo operation
        /// </summary>
        /// <param name="target"></param>
        public virtual void CopyTo(IDssSerializable target)
        {
            // Any IDssSerializable may be passed, so the type is checked first; a target of
            // another type (or null) fails with ArgumentException instead of a
            // NullReferenceException later.
            SimpleDashboardState typedTarget = target as SimpleDashboardState;
            if (typedTarget == null)
                throw new ArgumentException("CopyTo({0}) requires type {0}", this.GetType().FullName);

            // Both fields are copied; LogFile is a string reference and strings are immutable, so
            // sharing it between instances is harmless.
            typedTarget.Log = this.Log;
            typedTarget.LogFile = this.LogFile;
        }


        /// <summary>
        /// Clone operation
        /// </summary>
        /// <returns></returns>
        public virtual object Clone()
        {
            // Clone builds a new instance and copies the same two fields as CopyTo; a new state
            // field must be added to CopyTo, Clone, Serialize and Deserialize alike.
            SimpleDashboardState target = new SimpleDashboardState();

            target.Log = this.Log;
            target.LogFile = this.LogFile;

            return target;
        }


        /// <summary>
        /// Serialize operation
        /// </summary>
        /// <param name="writer"></param>
        public virtual void Serialize(System.IO.BinaryWriter writer)
        {
            writer.Write(this.Log);
            // A marker byte precedes LogFile so null survives the round trip: 0 means null, 1
            // means a string follows. Deserialize reads the same order (Log, marker, string), so
            // any change here must change both sides together.
            if (this.LogFile == null)
                writer.Write((byte)0);
            else
            {
                writer.Write((byte)1);
                // BinaryWriter.Write(string) prefixes the text with its length, which is what lets
                // ReadString know how many bytes to take.
                writer.Write(this.LogFile);
            }
        }


        /// <summary>
        /// Deserialize operation
        /// </summary>
        /// <param name="reader"></param>
        public virtual object Deserialize(System.IO.BinaryReader reader)
        {
            this.Log = reader.ReadBoolean();
            // When the marker is 0 LogFile is left untouched rather than set to null, so
            // deserializing into an instance that already holds a file name keeps that name; only
            // a fresh instance ends up with null.
            if (reader.ReadByte() != 0)
                this.LogFile = reader.ReadString();

            // Returns the same instance it filled, so callers can chain on the result.
            return this;
        }
    }





    /// <summary>
    /// SimpleDashboard Operations Port
    /// </summary>
    [ServicePort()]
    [XmlType(IncludeInSchema = false)]
    public class SimpleDashboardOperations : PortSet<DsspDefaultLookup, DsspDefaultDrop, Get, Replace>
    {

        /// <summary>
        /// DSSP Default Lookup
        /// </summary>
        public virtual PortSet<LookupResponse, Fault> DsspDefaultLookup()
        {
            LookupRequestType body = new LookupRequestType();
            DsspDefaultLookup op = new DsspDefaultLookup(body);
            base.Post(op);
            return op.ResponsePort;
        }

        /// <summary>
        /// DSSP Default Lookup
        /// </summary>
        public virtual PortSet<LookupResponse, Fault> DsspDefaultLookup(LookupRequestType body)
        {
            DsspDefaultLookup op = new DsspDefaultLookup();
            // A null body is replaced with a default request so the posted message always carries
            // a body.
            op.Body = body ?? new LookupRequestType();
            base.Post(op);
            return op.ResponsePort;
        }

        /// <summary>
        /// DSSP default drop
        /// </summary>
        public virtual PortSet<DefaultDropResponseType, Fault> DsspDefaultDrop()
        {
            DropRequestType body = new DropRequestType();
            DsspDefaultDrop op = new DsspDefaultDrop(body);
            base.Post(op);
            return op.ResponsePort;
        }

        /// <summary>
        /// DSSP default drop
        /// </summary>
        public virtual PortSet<DefaultDropResponseType, Fault> DsspDefaultDrop(DropRequestType body)
        {
            DsspDefaultDrop op = new DsspDefaultDrop();
            // Same null-body rule as the lookup overload: a default drop request is used instead.
            op.Body = body ?? new DropRequestType();
            base.Post(op);
            return op.ResponsePort;
        }

        /// <summary>
        /// Gets a serialized copy of the state
        /// </summary>
        public virtual PortSet<SimpleDashboardState, Fault> Get()
        {
            GetRequestType body = new GetRequestType();
            Get op = new Get(body);
            // The reply arrives on the returned port as either the state or a Fault; nothing here
            // waits for it.
            base.Post(op);
            return op.ResponsePort;
        }

        /// <summary>
        /// Gets a serialized copy of the state
        /// </summary>
        public virtual PortSet<SimpleDashboardState, Fault> Get(GetRequestType body)
        {
            Get op = new Get();
            // Same null-body rule: a default get request is used when none is given.
            op.Body = body ?? new GetRequestType();
            base.Post(op);
            return op.ResponsePort;
        }

        /// <summary>
        /// Changes (or indicates a change to) the entire state of the service
        /// </summary>
        public virtual PortSet<DefaultReplaceResponseType, Fault> Replace()
        {
            // With no argument, a freshly constructed state (Log false, LogFile null) is sent, so
            // this replaces the service state with defaults.
            SimpleDashboardState body = new SimpleDashboardState();
            Replace op = new Replace(body);
            base.Post(op);
            return op.ResponsePort;
        }

        /// <summary>
        /// Changes (or indicates a change to) the entire state of the service
        /// </summary>
        public virtual PortSet<DefaultReplaceResponseType, Fault> Replace(SimpleDashboardState body)
        {
            Replace op = new Replace();
            // A null body becomes a default state, with the same effect as calling Replace()
            // without arguments.
            op.Body = body ?? new SimpleDashboardState();
            base.Post(op);
            return op.ResponsePort;
        }
    }



    /// <summary>
    /// Gets a serialized copy of the state (SimpleDashboard)
    /// </summary>
    [Description("Gets a serialized copy of the state.")]
    [XmlType(IncludeInSchema = false)]
    public class Get : Get<GetRequestType, PortSet<SimpleDashboardState, Fault>>
    {
        /// <summary>
        /// Get
        /// </summary>
        public Get()
        {
        }

        /// <summary>
        /// Get
        /// </summary>
        public Get(GetRequestType body)
            :
                base(body)
        {
        }

        /// <summary>
        /// Get
        /// </summary>
        public Get(GetRequestType body, PortSet<SimpleDashboardState, Fault> responsePort)
            :
                base(body, responsePort)
        {
        }
    }



    /// <summary>
    /// Changes (or indicates a change to) the entire state of the service (SimpleDashboard)
    /// </summary>
    [Description("Changes (or indicates a change to) the entire state of the service.")]
    [XmlType(IncludeInSchema = false)]
    public class Replace : Replace<SimpleDashboardState, PortSet<DefaultReplaceResponseType, Fault>>
    {
        /// <summary>
        /// Replace
        /// </summary>
        public Replace()
        {
        }

        /// <summary>
        /// Replace
        /// </summary>
        public Replace(SimpleDashboardState body)
            :
                base(body)
        {
        }

        /// <summary>
        /// Replace
        /// </summary>
        public Replace(SimpleDashboardState body, PortSet<DefaultReplaceResponseType, Fault> responsePort)
            :
                base(body, responsePort)
        {
        }
    }



}
