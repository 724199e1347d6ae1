// Stand-in for the service runtime that the proxy imports: its attributes, serialization interface,
// contract summaries and fault type, and the namespaces the proxy imports without using.
namespace Microsoft.Dss.Core.Attributes
{
    using System;

    public sealed class DataContractAttribute : Attribute { }
    public sealed class DataMemberAttribute : Attribute { }
    public sealed class ServicePortAttribute : Attribute { }
}

namespace Microsoft.Dss.Core
{
    using System.IO;

    /// <summary>
    /// A state that copies itself and reads and writes itself in binary
    /// </summary>
    public interface IDssSerializable
    {
        void CopyTo(IDssSerializable target);
        void Serialize(BinaryWriter writer);
        object Deserialize(BinaryReader reader);
    }
}

namespace Microsoft.Dss.Services.ContractModel
{
    /// <summary>
    /// What a service offers, named by its contract identifier
    /// </summary>
    public class ServiceSummary
    {
        public string Contract { get; set; }
    }
}

namespace Microsoft.Dss.Services.ContractManager
{
    using System;
    using System.Collections.Generic;
    using System.Reflection;
    using Microsoft.Dss.Services.ContractModel;

    public class ServiceSummaryLoader
    {
        /// <summary>
        /// One summary for each class named Contract with a string constant Identifier
        /// </summary>
        public List<ServiceSummary> GetServiceSummaries(Assembly assembly)
        {
            List<ServiceSummary> summaries = new List<ServiceSummary>();
            foreach (Type type in assembly.GetTypes())
            {
                FieldInfo identifier = type.GetField("Identifier", BindingFlags.Public | BindingFlags.Static);
                if (type.Name == "Contract" && identifier != null && identifier.IsLiteral && identifier.FieldType == typeof(string))
                    summaries.Add(new ServiceSummary { Contract = (string)identifier.GetRawConstantValue() });
            }
            return summaries;
        }
    }
}

namespace W3C.Soap
{
    public class Fault { }
}

// The proxy imports these namespaces and takes nothing from them; a namespace exists outside its
// own assembly only through a type, so each holds one empty type.
namespace Microsoft.Dss.Core.Transactions { internal class Empty { } }
namespace Microsoft.Dss.Core.DsspHttp { internal class Empty { } }
namespace Microsoft.Dss.Services.SubscriptionManager { internal class Empty { } }
namespace W3C.Xml.Schema { internal class Empty { } }
