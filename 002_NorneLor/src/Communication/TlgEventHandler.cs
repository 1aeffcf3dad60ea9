/*
 * Declares a handler signature for events that carry a sender and TlgEventArgs.
 */
using NorneLor.Common;
using NorneLor.Communication.Telegrams;
namespace NorneLor.Communication
{
    public delegate void TlgEventHandler(object sender, TlgEventArgs e);
}
