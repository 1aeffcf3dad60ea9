/*
 * Declares a handler signature taking a sender and ObjectArrayEventArgs.
 */
namespace NorneLor.Common
{
    public delegate void ObjListEventHandler(object sender, ObjectArrayEventArgs e);
}
