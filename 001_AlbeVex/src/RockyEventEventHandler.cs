/*
 * Delegate type for handlers that take a sender and a RockyEventArg.
 */
namespace AlbeVex
{
    public delegate void RockyEvent(object sender, RockyEventArg e);
}
