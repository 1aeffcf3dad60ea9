/*
 * Delegate type for handlers that take a sender and a SerialRcvEventArgs.
 */
namespace AlbeVex
{
    public delegate void SerialRcvEventHandler(object sender, SerialRcvEventArgs e);
}
