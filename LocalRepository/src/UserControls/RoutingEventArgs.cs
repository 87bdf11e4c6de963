/*
 * Event data pairing a routing table name with its XML routing section; both properties store
 * whatever is assigned, without checks, and stay null until set.
 */
using System;
using System.Xml.Linq;

namespace LocalRepository.UserControls
{
    public class RoutingEventArgs : EventArgs
    {
        private string tableName;
        XElement routingSection;

        public string RoutingTableName
        {
            get { return tableName; }
            set { tableName = value; }
        }

        public XElement RoutingSection
        {
            get { return routingSection; }
            set { routingSection = value; }
        }
    }
}
