/*
 * Delegate for mail events, passing the sender and a MailEventArgs.
 */
namespace AlbeVex.MailEvent
{
    public delegate void MailEventHandler(object sender, MailEventArgs e);
}
