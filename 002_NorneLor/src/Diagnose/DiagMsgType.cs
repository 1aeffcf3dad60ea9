/*
 * Message severities; PrepareDiagMessage maps them to the -E:, -W: and -I: prefixes.
 */
namespace NorneLor.Diagnose
{
    public enum DiagMsgType
    {
        Error,
        Warning,
        Info
    }
 
}
