using System.ServiceModel;
namespace LocalRepository
{
    /// <summary>
    /// The <code>IRoutingManager</code> service provides clients with access to a state-full metadata manager.
    /// </summary>
    [ServiceContract(Namespace = "urn:welvalix/2010/09/ms/core/routing", SessionMode = SessionMode.Allowed)]
    public interface IRoutingManager
    {
        /// <summary>
        /// Refreshes all routing tables with metadata contained in the repository.
        /// </summary>
        [OperationContract(IsOneWay=true)]
        void Refresh(string machineName, string applicationName);

        /// <summary>
        /// Adds the specified routing table to the routing tables in the repository.
        /// </summary>
        [OperationContract]
        void Set(string machineName, string applicationName, RoutingMetadata metadata);

        /// <summary>
        /// Removes all routing tables from the routing tables in the repository.
        /// </summary>
        [OperationContract]
        void Reset(string machineName, string applicationName);

        /// <summary>
        /// Unlike Refresh, this call waits for a reply, so faults reach the caller.
        /// </summary>
        [OperationContract]
        string GetStatus(string machineName, string applicationName);
    }
}
