/*
 * Handler signature for events that carry a routing table name and its XML section.
 */
namespace LocalRepository.UserControls
{
    public delegate void RoutingEventHandler(object sender, RoutingEventArgs e);
}
