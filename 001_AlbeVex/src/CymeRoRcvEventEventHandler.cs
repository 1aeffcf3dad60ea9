namespace AlbeVex
{
    /// <summary>
    /// Handler for received data carrying CymeRoRcvEventArgs.
    /// </summary>
    public delegate void CymeRoRcvEventHandler(object sender, CymeRoRcvEventArgs e);
}
