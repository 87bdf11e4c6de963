using System.ServiceModel;

namespace LocalRepository
{
    /// <summary>
    /// The <code>IRepository</code> service provides clients with access to metadata, like routing tables.
    /// </summary>
    [ServiceContract(Namespace = "urn:welvalix/2010/09/ms/core/routing", SessionMode = SessionMode.Allowed)]
    public interface IRepository
    {
        /// <summary>
        /// The three names select which routing table is returned.
        /// </summary>
        [OperationContract]
        RoutingMetadata GetRouting(string machineName, string applicationName, string tableName);

        /// <summary>
        /// One-way, so the caller gets no reply and no fault back, and is not told whether the
        /// notice was handled.
        /// </summary>
        [OperationContract(IsOneWay = true)]
        void Event(string machineName, string applicationName, string topic, string key, string message);
    }
}
