namespace NorneLor.Diagnose
{
    //für Instanz-bezogene Diagnose
    public delegate void MessageHandler(object sender, string message);
}
