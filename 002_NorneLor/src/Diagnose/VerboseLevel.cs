namespace NorneLor.Diagnose
{
    /// <summary>
    /// Ab welcher Meldungsart protokolliert wird (Reihenfolge = int-Einstellung VerboseLevel).
    /// </summary>
    public enum VerboseLevel
    {
        Off,
        Error,
        Warning,
        Info
    }
}
