/*
 * Declares a handler signature for events that carry a sender and UdpRcvEventArgs.
 */
using NorneLor.Common;

namespace NorneLor.Communication
{
    public delegate void UdpRcvEventHandler(object sender, UdpRcvEventArgs e);
}
