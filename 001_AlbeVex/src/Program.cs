using System;
using System.Windows.Forms;
using NorneLor.Common;
using NorneLor.Communication;
using NorneLor.Communication.Telegrams;
using NorneLor.Diagnose;
using AlbeVex.WCFService;
using System.ServiceModel;
using System.Diagnostics;
using System.IO;

namespace AlbeVex
{
	static class PrgAlbeVex
	{
		public static byte[] ivArr = new byte[] {0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00};
		public static byte[] keyArr = new byte[] {0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00,
												  0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00};
		public static int versionKey = 20;
		public static string checkBoxSettingsFile = "CheckBox.cfg";
		public static uint uid = 0x5a295a31;
		public static Random oracle = new Random(25);

		public static CymeRoControl CymeroCtrl = null;
		static CymeroServer cymeroSrv = null;
		public static FormProgress StartupFrm = null;
		public static FrmAlbeVex frmMain = null;
		public static OeSi oeSi = null;
		public static CheckBoxDictionary CheckboxDic;

		public static AlbeVexSettings settings;

		/// <summary>
		/// Der Haupteinstiegspunkt für die Anwendung.
		/// </summary>
		[STAThread]
		static void Main(string[] args)
		{ //Überprüfen, ob das Programm bereits läuft......
			// A second process with the same name means a copy is already running; this one then
			// ends without opening any window.
			Process[] pProcess = Process.GetProcessesByName(Process.GetCurrentProcess().ProcessName);
			if (pProcess.Length > 1)
			{
			}
			else
			{	//... wenn nicht, Programm starten.
				Application.EnableVisualStyles();
				Application.SetCompatibleTextRenderingDefault(false);
				// Visual styles and text rendering must be set before the first form is created,
				// so both calls come before MyMain.
				MyMain(args);
			}
		}
		#region MyMain
		static void MyMain(string[] args)
		{
			try
			{
				StartupFrm = new FormProgress();
				StartupFrm.Text = "ÖkotempStudio 2008 wird gestartet...";
				StartupFrm.pbMain.Visible = false;

				// Init catches its own exceptions, so a failure there leaves frmMain possibly null,
				// and the start then ends here without a window.
				Init();
				//für Test: Massenserialisierung schon mal beim Start unterlassen
				// (after Init: on a new version FrmAlbeVex upgrades the settings, which reloads them)
				Properties.Settings.Default.testVersatileSerialisation = false;
                Application.DoEvents();
				if (frmMain == null)
					return;
				Application.Run(frmMain);
				// Runs only after the main window has closed; an exception earlier skips it, so
				// settings are then not saved.
				CleanUp();
			}
			catch (Exception ex)
			{
				FileDiagnose.Instance.ReportError("PrgAlbeVex.MyMain : " + ex.Message);
			}
		}
		#endregion

		#region CleanUp
		#region CleanUp
        private static void CleanUp()
        {
            // CymeroCtrl is used without a null check and must have been created by Init.
            CymeroCtrl.Dispose();
            if (cymeroSrv != null)
            cymeroSrv.Dispose();
            Properties.Settings.Default.Save();
            // SavePath is set in Init right after loading, so settings are written back to the
            // config.bin they came from.
            settings.Save(settings.SavePath);
        }
		#endregion
		#endregion

		#region Init
		private static void Init()
		{
			try
			{
				CymeroCtrl = new CymeRoControl();
				string filePath = Path.Combine(CymeroCtrl.PathCymeRoData, "config.bin");

                // The settings file lives in the controller's data folder, which is why
                // CymeRoControl is created first.
                settings = (AlbeVexSettings)SerializableSettings.BinaryLoadSettings(filePath, typeof(AlbeVexSettings));
				settings.SavePath = filePath; 
				
				frmMain = new FrmAlbeVex();

				// The server is started last so that CymeroCtrl already exists when service
				// instances read it in their constructor.
				InitServer();
			}
			catch (Exception ex)
			{
				FileDiagnose.Instance.ReportError("Exception in PrgAlbeVex.Init :" + ex.Message);
			}
		}
		#endregion



		#region InitServer()
		static void InitServer()
		{
			try
			{
				// Only Enterprise and Master licences may run the server; every other rating
				// returns without creating it.
				switch (oeSi.Rating)
				{
					case LicenseType.Enterprise: break;
					case LicenseType.Master: break;
					default: return;
				}


				// Even with a qualifying licence, the server starts only when the IsUDPServer
				// setting is on.
				if (AlbeVex.Properties.Settings.Default.IsUDPServer == true)
					cymeroSrv = new CymeroServer();
			}
			catch (Exception ex)
			{
				FileDiagnose.Instance.ReportError("Exception in PrgAlbeVex.InitCommunication :" + ex.Message);
			}
		}


		#endregion
	}
}
