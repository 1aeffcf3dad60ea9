/*
 * Reporting, thread start and stop, log location, UI marshalling control and verbosity filter; the
 * Diagnose base class implements it.
 */
using System.Windows.Forms;

namespace NorneLor.Diagnose
{
	/// <summary>
	/// API for DiagnoseClasses
	/// </summary>
	public interface IDiagnose
	{
		void ReportError(string aMessage);
		void ReportInfo(string aMessage);
		void ReportWarning(string aMessage);
		void Start();
		void Stop();
		string DiagDir { get; set; }
        string DiagFile { get; }
		string DiagFilePrefix { get; set; }
		Control SyncControl { get; set; }
        VerboseLevel VerboseLevel { get; set; }
	}

}
