using System.Runtime.Serialization;
using System.Xml.Linq;

namespace LocalRepository
{
    /// <summary>
    /// A routing table, as it travels through <code>IRepository</code> and <code>IRoutingManager</code>.
    /// </summary>
    [DataContract(Namespace = "urn:welvalix/2010/09/ms/core/routing")]
    public class RoutingMetadata
    {
        [DataMember]
        public string RoutingTableName { get; set; }

        [DataMember]
        public XElement RoutingSection { get; set; }
    }
}
