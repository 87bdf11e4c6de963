/*
 * Hosts the repository in process over two BasicHttpBinding endpoints and drives it through client
 * channels. It checks that a routing table set through IRoutingManager comes back through
 * IRepository with its XML intact and is gone after Reset. All tables live in one static
 * dictionary shared by every Repository instance the host creates. The last calls check which
 * service exceptions reach the client: GetStatus must throw, while Refresh and Event must return
 * normally.
 */
using System;
using System.Collections.Generic;
using System.ServiceModel;
using System.Xml.Linq;
using LocalRepository;
using Xunit;

namespace Tests
{
    public class RepositoryTests
    {
        // A repository as the library's callers write one; the calls that report all fail.
        class Repository : IRepository, IRoutingManager
        {
            /// <summary>
            /// Static because the host builds Repository instances itself from the type and may
            /// make a fresh one per call, so an instance field could lose a table between Set and
            /// GetRouting. Keys are table names alone; machine and application names are ignored.
            /// </summary>
            static readonly Dictionary<string, RoutingMetadata> tables = new Dictionary<string, RoutingMetadata>();

            public RoutingMetadata GetRouting(string machineName, string applicationName, string tableName)
            {
                // A missing name yields null, which the client receives as a null RoutingMetadata.
                return tables.ContainsKey(tableName) ? tables[tableName] : null;
            }

            public void Set(string machineName, string applicationName, RoutingMetadata metadata)
            {
                tables[metadata.RoutingTableName] = metadata;
            }

            public void Reset(string machineName, string applicationName)
            {
                tables.Clear();
            }

            public void Event(string machineName, string applicationName, string topic, string key, string message)
            {
                throw new FaultException(message);
            }

            public void Refresh(string machineName, string applicationName)
            {
                throw new FaultException(machineName);
            }

            public string GetStatus(string machineName, string applicationName)
            {
                throw new FaultException(machineName);
            }
        }

        [Fact]
        public void RoutingTableTravelsAndOnlyTwoWayCallsGetFaults()
        {
            string address = "http://localhost:8102/";
            using (ServiceHost host = new ServiceHost(typeof(Repository), new Uri(address)))
            {
                host.AddServiceEndpoint(typeof(IRepository), new BasicHttpBinding(), "repository");
                host.AddServiceEndpoint(typeof(IRoutingManager), new BasicHttpBinding(), "manager");
                host.Open();
                IRepository repository = new ChannelFactory<IRepository>(new BasicHttpBinding(), address + "repository").CreateChannel();
                IRoutingManager manager = new ChannelFactory<IRoutingManager>(new BasicHttpBinding(), address + "manager").CreateChannel();

                manager.Set("m", "a", new RoutingMetadata { RoutingTableName = "t", RoutingSection = new XElement("routes", new XElement("route")) });
                RoutingMetadata table = repository.GetRouting("m", "a", "t");
                Assert.Equal("t", table.RoutingTableName);
                // Casting the first child node to XElement checks that the nested element survived
                // serialization both ways.
                Assert.Equal("route", ((XElement)table.RoutingSection.FirstNode).Name.LocalName);
                manager.Reset("m", "a");
                Assert.Null(repository.GetRouting("m", "a", "t"));

                Assert.Throws<FaultException>(() => manager.GetStatus("m", "a"));
                // There is no Assert.Throws here, so the test fails unless the exceptions thrown
                // by Refresh and Event stay on the service side.
                manager.Refresh("m", "a");
                repository.Event("m", "a", "topic", "key", "message");
            }
        }
    }
}
