/*
 * Shows the application settings in a tabbed dialog, lets the user edit them, saves them and
 * applies them. The constructor builds the controls and then removes tab pages the license rating
 * does not allow. OnFormLoad copies Settings.Default into the controls, and OnAcceptChanges writes
 * them back, saves, and reopens the serial port of CymeRoCtrl. CymeRoCtrl must therefore be
 * assigned before the form is shown. The SQL Server tab checks the registry for an installed
 * instance, rewrites the connection string, and can create a database filled from the in-memory
 * dataset. Backup and restore share the backupFile field and run their statements against the
 * master catalog.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Net;
using NorneLor.Diagnose;
using System.Windows.Forms;
using System.IO;

using AlbeVex.Properties;
using Microsoft.Win32;

namespace AlbeVex
{
  public partial class FormSettings : Form
  {
    #region private Variable

    /// <summary>
    /// Optional window whose load handler is re-run after settings are accepted; null means there
    /// is nothing to refresh.
    /// </summary>
    private FormActualData actDataWnd = null;
    /// <summary>
    /// Dereferenced by load, accept, undo, database creation, reset and schema browsing, so it must
    /// be set before any of these run.
    /// </summary>
    private CymeRoControl cymeRoCtrl;
    private FrmAlbeVex parent = null;
    private string backupFile = string.Empty;

    #endregion

    #region public Property

    public FormActualData ActDataWnd
    {
      get
      {
        return actDataWnd;
      }
      set
      {
        try
        {
          if (actDataWnd != value)
          {
            actDataWnd = value;
          }
        }
        catch (Exception e)
        {
          FileDiagnose.Instance.ReportError(
            "Exception in FormSettings.set.ActDataWnd :" + e.Message);
        }
      }
    }
    
    public CymeRoControl CymeRoCtrl
    {
      get
      {
        return cymeRoCtrl;
      }
      set
      {
        cymeRoCtrl = value;
      }
    }

    #endregion

    #region public Methods

    /// <summary>
    /// InitializeComponent must run before SetOutfit, because SetOutfit removes tab pages that
    /// InitializeComponent creates. Exceptions are only logged, so a failure here leaves a partly
    /// built form instead of throwing to the caller.
    /// </summary>
    public FormSettings(FrmAlbeVex aParent)
    {
      try
      {
        this.InitializeComponent();
        parent = aParent;

        // Outfit an die Lizenzstufe anpassen (überflüssige Registerkarten entfernen)
        SetOutfit();
      }
      catch (Exception e)
      {
        FileDiagnose.Instance.ReportError(
          "Exception in FormSettings.FormSettings :" + e.Message);
      }
    }

    #endregion

    #region private Methods

    #region private Actions

    /// <summary>
    /// Copies every control into Settings.Default in order, and calls Save only after all of them
    /// are copied. If any parse fails, for example an empty width box makes Convert.ToInt32 throw
    /// FormatException, control jumps to the outer catch. The values assigned up to that point stay
    /// in memory but are not written to disk, and the form closes.
    /// </summary>
    private void OnAcceptChanges(System.Object sender, EventArgs e)
    {
      try
      {
        Validate();
        
        Settings.Default.ComPort = this.cbxPort.Text;
        // The text "19200" becomes 19200. Free text that is not an integer throws and aborts the
        // whole accept.
        Settings.Default.BaudRate = Convert.ToInt32(this.cbxBaudRate.Text);
        Settings.Default.SerUpdateInterval = this.tbUpdateInterval.Value;
        Settings.Default.SchemaName = txtSchema.Text;
        Settings.Default.SchemaWidth = Convert.ToInt32(txtSchemaWidth.Text);
        Settings.Default.SchemaHeight = Convert.ToInt32(txtSchemaHeight.Text);
        // The combo index 0..3 is stored and later cast to VerboseLevel. With no selection,
        // SelectedIndex is -1.
        Settings.Default.VerboseLevel = this.cbxDiagVerbose.SelectedIndex;
        Settings.Default.UseSqlServer = this.cbUseSqlServer.Checked;
        Settings.Default.testVersatileSerialisation = this.cbVersatileSerialisation.Checked;
        Settings.Default.IsSqlSrv2005Express = rbSqlSrv2005Express.Checked;

        //// Datendarstellung
        if (rbDynDays.Checked)
          Settings.Default.DataDepthSelectMode = (int)SelectMode.smDynHours;
        // The three data-depth radio buttons share one group box, so at most one of these checks
        // matches. If none is checked, DataDepthSelectMode keeps its previous value.
        if (rbWindow.Checked)
          Settings.Default.DataDepthSelectMode = (int)SelectMode.smWindow;
        if (rbMaxDataRecords.Checked)
          Settings.Default.DataDepthSelectMode = (int)SelectMode.smCount;
        // nudDynHours keeps the NumericUpDown default range 0..100, and nudDataRecordCount is
        // limited to 1..50,000,000. Both fit in Int32 without decimals.
        Settings.Default.DataDepthDynHours = Convert.ToInt32(nudDynHours.Value);
        Settings.Default.DataDepthWindowStart = dtpWindowStart.Value;
        Settings.Default.DataDepthWindowStop = dtpWindowEnd.Value;
        Settings.Default.DataDepthRecordCount = Convert.ToInt32(nudDataRecordCount.Value);

// UDP/WCF Server einstellungen
        Settings.Default.IsUDPServer = cbIsUDPServer.Checked;
        // Int32.Parse throws on empty or non-numeric port text, which ends the accept in the outer
        // catch.
        Settings.Default.UDPLocalPort = Int32.Parse(txtLocalPort.Text);
        Settings.Default.UDPRemotePort = Int32.Parse(txtRemotePort.Text);
        Settings.Default.AcceptAnyClient = cbAcceptAllClients.Checked;
        Settings.Default.UdpNetSegment = txtNetSegment.Text;
        // The list is cleared first, so the saved list holds exactly the lines that parse. A bad
        // line, including an empty one, throws FormatException inside the inner try. It is logged
        // and skipped, and the loop continues.
        Settings.Default.ValidClients.Clear();
        foreach (string s in txtValidClients.Lines)
        {
          try
          {
            string validClient = IPAddress.Parse(s).ToString();
            Settings.Default.ValidClients.Add(validClient);
          }
          catch (Exception ex)
          {
            FileDiagnose.Instance.ReportError(
              "Exception in FormSettings.OnAcceptChanges -> IPAddress.Parse(s).ToString():"
              + ex.Message);
            FileDiagnose.Instance.ReportError("StackTrace :" + ex.Message);
          }
        }

        Settings.Default.IsWcfService = cbWcfServer.Checked;

        // Settings reach disk only at this point; every assignment above is in memory until now.
        Settings.Default.Save(); 
        
        FileDiagnose.Instance.VerboseLevel = (VerboseLevel)Settings.Default.VerboseLevel;
        // The port is closed before PortName is changed, because SerialPort rejects a name change
        // while open. It is reopened below.
        cymeRoCtrl.SerialPort.Close();
        cymeRoCtrl.SerialPort.PortName = Settings.Default.ComPort;
        // The trackbar limits this value to 1..30.
        cymeRoCtrl.ActionInterval = Settings.Default.SerUpdateInterval;
        // If the new port cannot be opened, Open throws and the catch closes the form. The
        // settings are already saved by then, so the new port name persists.
        cymeRoCtrl.SerialPort.Open();
        
        if (actDataWnd != null)
        {
          // Re-runs the data window's own load handler with a null EventArgs, so it reads the
          // freshly saved settings again.
          ActDataWnd.OnFormLoad(this, null);
        }
        // The catch below also closes, so the dialog closes whether or not accepting succeeded.
        Close();
      }
      catch (Exception ex)
      {
        FileDiagnose.Instance.ReportError(
          "Exception in FormSettings.OnAcceptChanges :" + ex.Message);
        FileDiagnose.Instance.ReportError("StackTrace :" + ex.StackTrace);
        Close();
      }
    }

    /// <summary>
    /// verwirft alle Änderungen (aus DataSet)
    /// </summary>
    private void OnUndoChanges(System.Object sender, EventArgs e)
    {
      try
      {
        // Reverts the dataset rows to their last accepted state. Settings.Default is not touched,
        // so closing discards the edits in the controls.
        cymeRoCtrl.CymeRoDataSet.RejectChanges();
        Close();
      }
      catch (Exception ex)
      {
        FileDiagnose.Instance.ReportError(
          "Exception in FormSettings.OnUndoChanges :" + ex.Message);
        Close();
      }
    }

    private void OnFormLoad(System.Object sender, EventArgs e)
    {
      try
      {
        // Port names are appended to the combo, which starts empty from the designer.
        string[] ports = cymeRoCtrl.SerialPort.GetPortNames();
        foreach (string s in ports)
        {
          string port = s;
          cbxPort.Items.Add(port);
        }
        // The saved port is shown only if it is still present; otherwise the combo text stays
        // empty.
        if (cbxPort.Items.Contains(Settings.Default.ComPort))
        {
          cbxPort.Text = Settings.Default.ComPort;
        }
        // The combo lists only "19200", but setting Text shows any saved rate.
        cbxBaudRate.Text = Settings.Default.BaudRate.ToString();
        // A saved value outside 1..30 throws ArgumentOutOfRangeException. The catch then skips
        // every control below this line.
        tbUpdateInterval.Value = Settings.Default.SerUpdateInterval;

        txtSchema.Text = Settings.Default.SchemaName;
        txtSchemaWidth.Text = Settings.Default.SchemaWidth.ToString();
        txtSchemaHeight.Text = Settings.Default.SchemaHeight.ToString();

        // An index outside -1..3 throws the same way and leaves the controls below unfilled.
        cbxDiagVerbose.SelectedIndex = Settings.Default.VerboseLevel;
        cbVersatileSerialisation.Checked = Settings.Default.testVersatileSerialisation;

        txtConnectionString.Text = Settings.Default.CymeRoConnectionStr;
        cbUseSqlServer.Checked = Settings.Default.UseSqlServer;
        // The checkbox is only enabled when already checked. Otherwise it stays disabled until a
        // database check confirms an CymeRo database.
        cbUseSqlServer.Enabled = cbUseSqlServer.Checked;

        // An unknown stored mode matches no case and leaves the designer default rbMaxDataRecords
        // checked.
        switch ((SelectMode)Settings.Default.DataDepthSelectMode)
        {
          case SelectMode.smDynHours:
            rbDynDays.Checked = true;
            break;
          case SelectMode.smWindow:
            rbWindow.Checked = true;
            break;
          case SelectMode.smCount:
            rbMaxDataRecords.Checked = true;
            break;
        }
        // NumericUpDown throws when the value lies outside its Minimum..Maximum, for example 200
        // hours against the default maximum of 100.
        nudDynHours.Value = Settings.Default.DataDepthDynHours;
        // A date outside the picker's MinDate..MaxDate throws.
        dtpWindowStart.Value = Settings.Default.DataDepthWindowStart;
        dtpWindowEnd.Value = Settings.Default.DataDepthWindowStop;
        nudDataRecordCount.Value = Settings.Default.DataDepthRecordCount;

        // UDP Server einstellungen
        cbIsUDPServer.Checked = Settings.Default.IsUDPServer;
        txtLocalPort.Text = Settings.Default.UDPLocalPort.ToString();
        txtRemotePort.Text = Settings.Default.UDPRemotePort.ToString();
        txtNetSegment.Text = Settings.Default.UdpNetSegment;
        // The first flag puts a newline only between entries, so the box has no trailing empty
        // line. An empty line would be parsed on accept and logged as invalid.
        bool first = true;
        txtValidClients.Clear();
        foreach (String s in Settings.Default.ValidClients)
        {
          string validClient = s;
          if (!first) txtValidClients.AppendText(Environment.NewLine);
          txtValidClients.AppendText(validClient);
          first = false;
        }
        cbAcceptAllClients.Checked = Settings.Default.AcceptAnyClient;
        cbWcfServer.Checked = Settings.Default.IsWcfService;
      }
      catch (Exception ex)
      {
        FileDiagnose.Instance.ReportError(
          "Exception in FormSettings.OnFormLoad :" + ex.Message);
      }
    }

    #endregion

    #region private SubTasks

    /// <summary>
    /// Unlicensed and Lite keep only the serial and diagnosis pages. Professional also keeps Schema
    /// and SQL Server, Enterprise adds Server, and Master keeps all six. A rating not listed keeps
    /// every page. A removed page's controls still exist, so load and accept still read and write
    /// them.
    /// </summary>
    private void SetOutfit()
    {
      try
      {
        switch (PrgAlbeVex.oeSi.Rating)
        {
          case LicenseType.UnLicensed:
            tbctrlSettings.TabPages.Remove(tbpgSchema);
            tbctrlSettings.TabPages.Remove(tbpgSqlServer);
            tbctrlSettings.TabPages.Remove(tbpgMaster);
            tbctrlSettings.TabPages.Remove(tbpServer);
            break;
          case LicenseType.Lite:
            tbctrlSettings.TabPages.Remove(tbpgSchema);
            tbctrlSettings.TabPages.Remove(tbpgSqlServer);
            tbctrlSettings.TabPages.Remove(tbpgMaster);
            tbctrlSettings.TabPages.Remove(tbpServer);
            break;
          case LicenseType.Professional:
            tbctrlSettings.TabPages.Remove(tbpgMaster);
            tbctrlSettings.TabPages.Remove(tbpServer);
            break;
          case LicenseType.Enterprise:
            tbctrlSettings.TabPages.Remove(tbpgMaster);
            break;
          case LicenseType.Master:
            break;
        }
      }
      catch (Exception e)
      {
        FileDiagnose.Instance.ReportError(
            "FormSettings.SetOutfit : " + e.Message);
      }
    }

#region DatenbankTasks

    /// <summary>
    /// Prüft SqlServer und CymeRoDatenbank und setzt Optionen entsprechend
    /// </summary>
    private void btnCheckAvailability_Click(object sender, EventArgs e)
    {
      // The indicators are reset and DoEvents is called so the yellow button and cleared boxes
      // paint before the registry and SQL work blocks the UI thread.
      btnCheckAvailability.BackColor = Color.Yellow;
      cbDatabaseAvailable.Checked = false;
      cbSqlSrvAvailable.Checked = false;
      rbSqlSrv2005Express.Checked = false;
      rbSqlSrv.Checked = false;
      Application.DoEvents();

      string registryKeyPath = "SOFTWARE\\Microsoft\\Microsoft SQL Server";
      try
      {
        // A missing key gives null and a missing value makes GetValueKind throw. Either way the
        // catch restores the button colour and returns with every box unchecked.
        RegistryKey regSoftware = Registry.LocalMachine.OpenSubKey(registryKeyPath);

        RegistryValueKind valKind = regSoftware.GetValueKind("InstalledInstances");
        string[] valueNames = regSoftware.GetValueNames();
        foreach (string name in valueNames)
        {
          if (name == "InstalledInstances")
          {
            string[] instances = (string[])regSoftware.GetValue("InstalledInstances");
            // The first matching instance in registry order wins: with SQLEXPRESS listed before
            // MSSQLSERVER, Express is selected. The break leaves only the inner loop.
            foreach (string instance in instances)
            {
              if (instance == "MSSQLSERVER")
              {
                cbSqlSrvAvailable.Checked = true;
                rbSqlSrv.Checked = true;
                break;
              }
              else if (instance == "SQLEXPRESS")
              {
                cbSqlSrvAvailable.Checked = true;
                rbSqlSrv2005Express.Checked = true;
                break;
              }
            }
          }
        }
      }
      catch
      {
        btnCheckAvailability.BackColor = SystemColors.Control;
        return;
      }
      if (cbSqlSrvAvailable.Checked)
      {
        // The builder keeps the other keys of the stored string and replaces only Data Source. It
        // uses "." for the default instance and "<computer name>\SQLEXPRESS" for the named Express
        // instance. The new string is saved before the database is verified.
        SqlConnectionStringBuilder sb = new SqlConnectionStringBuilder(
                                          Settings.Default.CymeRoConnectionStr);
        if (rbSqlSrv.Checked)
          sb.DataSource = ".";
        else if (rbSqlSrv2005Express.Checked)
          sb.DataSource = SystemInformation.ComputerName + "\\SQLEXPRESS";
        Settings.Default.CymeRoConnectionStr = sb.ConnectionString;
        Settings.Default.Save();
        txtConnectionString.Text = Settings.Default.CymeRoConnectionStr;

        CymeRoSqlSrv cymeRoSqlSrv = new CymeRoSqlSrv();
        cbDatabaseAvailable.Checked = cymeRoSqlSrv.VerifyConnectionString();
      }
      // There are three outcomes. With no server, nothing is enabled. With a server but no
      // database, creation is offered. With both, using SQL Server becomes selectable. Neither
      // branch disables a control that was enabled earlier.
      if (cbSqlSrvAvailable.Checked && !cbDatabaseAvailable.Checked)
      {
        btnCreateDatabase.Enabled = true;
      }
      else if (cbSqlSrvAvailable.Checked && cbDatabaseAvailable.Checked)
      {
        cbUseSqlServer.Enabled = true;
      }
      btnCheckAvailability.BackColor = SystemColors.Control;
      txtConnectionString.Text = Settings.Default.CymeRoConnectionStr;
    }

    /// <summary>
    /// Erzeugt eine Ökotempdatenbank
    /// </summary>
    private void btnCreateDatabase_Click(object sender, EventArgs e)
    {
      try
      {
      btnCreateDatabase.BackColor = Color.Yellow;
      Application.DoEvents();
      CymeRoSqlSrv cymeRoSqlSrv = new CymeRoSqlSrv();
      // After the database is created, the in-memory dataset is copied into it. Each table's
      // AcceptChanges puts its rows into the Unchanged state, which SetAdded requires. SetAdded
      // then marks every row as Added, so DataSetToDb treats them all as inserts.
      if (cymeRoSqlSrv.CreateCymeRoDb())
      {
        // setzt alle Zeilen so daraß sie beim nachsten Einfügen als neu erkannt werden
        foreach (DataTable table in cymeRoCtrl.CymeRoDataSet.Tables)
        {
          table.AcceptChanges();
          foreach (DataRow r in table.Rows)
          {
            r.SetAdded();
          }
        }
        CymeRoSqlSrv.DataSetToDb(cymeRoCtrl.CymeRoDataSet);
      }
      btnCreateDatabase.BackColor = SystemColors.Control;
      // Re-runs the availability check to refresh the checkboxes from the new database. The
      // handler ignores its null EventArgs.
      btnCheckAvailability_Click(this, null);
      if (cbDatabaseAvailable.Checked)
      {
        cbUseSqlServer.Checked = true;
        // These settings change only in memory here; they are persisted by Save in
        // OnAcceptChanges.
        Settings.Default.UseSqlServer = cbUseSqlServer.Checked;
        Settings.Default.IsSqlSrv2005Express = rbSqlSrv2005Express.Checked;
      }
      }
      catch (Exception ex)
      {
        FileDiagnose.Instance.ReportError("FormSettings.btnCreateDatabase_Click : " + ex.Message);
      }
    }

    #region  Maintenance

    /// <summary>
    /// sichert die Datenbank in eine Datei
    /// </summary>     
    private void btnDbBackup_Click(object sender, EventArgs e)
    {
      FileDiagnose.Instance.ReportInfoForce(@"Datenbank Backup gestartet");
      btnDbBackup.BackColor = Color.Yellow;
      Application.DoEvents();
      try
      {
        string sqlcmd = string.Empty;

        // A typed name is used as given, relative or absolute.
        if (txtBackupFileName.Text != string.Empty)
        {
          backupFile = txtBackupFileName.Text;
        }
        else
        {
          // With no name entered, a timestamped name in the pattern CymeRo yyyyMMdd_HHmmss .bak
          // is used. It is relative, so the existence check resolves it against the application's
          // current directory.
          backupFile = string.Format(@"CymeRo{0}.bak",
            System.DateTime.Now.ToString("yyyyMMdd_HHmmss"));
        }
        // Wenn Datei bereits existiert nachfragen ob überschrieben werden soll   
        FileInfo backupInfo = new FileInfo(backupFile);
        // The backup statement appends (NOINIT). Deleting the old file after a Yes leaves this
        // backup as set 1, which is what the restore reads with FILE = 1. Answering No restores
        // the button and returns.
        if (backupInfo.Exists)
        {
          if (MessageBox.Show
                ((string.Format(@"Datei {0} existiert bereits! ", backupFile) + "Überschreiben?"),
                  "ACHTUNG!", MessageBoxButtons.YesNo,MessageBoxIcon.Warning) == DialogResult.No)
          {
            btnDbBackup.BackColor = SystemColors.Control;
            return;
          }
          backupInfo.Delete();
        }

        // The helper rethrows its errors, so a failure reaches the catch below and turns the
        // button red.
        BackupSqlSrvExpress();

        FileDiagnose.Instance.ReportInfoForce(@"Datenbank Backup erfolgreich beendet");
        btnDbBackup.BackColor = Color.Lime;
      }
      catch (Exception ex)
      {
        FileDiagnose.Instance.ReportError(
          "Exception in FormSettings.btnDbBackup_Click :" + ex.Message);
        btnDbBackup.BackColor = Color.Red;
      }
      // Runs on both the success and the failure path. Only the No answer returns before this
      // line.
      SqlConnection.ClearAllPools();
    }

    private void BackupSqlSrvExpress()
    {
      try
      {
        // The path goes in as a parameter. NOINIT appends to an existing file, SKIP ignores
        // expiration checks, and STATS = 10 reports progress every ten percent.
        string sqlcmd = @"BACKUP DATABASE [CymeRo] TO  DISK = @backupFile " +
          @"WITH NOFORMAT, NOINIT,  NAME  = N'CymeRo-Vollständig Datenbank Sichern', " +
          @"SKIP, NOREWIND, NOUNLOAD, STATS = 10";
        // Clearing the pools first closes idle pooled connections to CymeRo that would otherwise
        // hold the database open.
        SqlConnection.ClearAllPools();
        // The connection targets master because the CymeRo database cannot be backed up, dropped
        // or restored while this session uses it as its catalog.
        SqlConnection cnn = new SqlConnection(
          new SqlConnectionStringBuilder(Settings.Default.CymeRoConnectionStr)
                { InitialCatalog = "master" }.ConnectionString);

        SqlCommand cmd = new SqlCommand(sqlcmd, cnn);
        cmd.Parameters.AddWithValue("@backupFile", backupFile);
        // The backup may run for up to ten minutes, instead of the 30-second default command
        // timeout.
        cmd.CommandTimeout = 600; //600 Sekunden
        cnn.Open();
        cmd.ExecuteNonQuery();
        cnn.Close();
      }
      catch (Exception ex)
      {
        FileDiagnose.Instance.ReportError(
          "Exception in FormSettings.BackupSqlSrvExpress :" + ex.Message);
        // The error is rethrown so the calling handler can mark the failure.
        throw;
      }
    }

    /// <summary>
    /// Backs up the PRIMARY filegroup, then the log with NORECOVERY into the same file. It then
    /// applies backup set 2 of that file with RESTORE LOG. Errors are logged but not rethrown,
    /// unlike in the Express variant.
    /// </summary>
    private void BackupSqlSrvFull()
    {
      try
      {
        string sqlcmd = 
          @"BACKUP DATABASE [CymeRo] FILEGROUP = N'PRIMARY' " +
          @"TO  DISK = @backupFile WITH NOFORMAT, NOINIT,  NAME = N'CymeRo-Vollständig " +
          @"Datenbank Sichern', SKIP, NOREWIND, NOUNLOAD,  STATS = 10";
        SqlConnection.ClearAllPools();
        SqlConnection cnn = new SqlConnection(
          new SqlConnectionStringBuilder(Settings.Default.CymeRoConnectionStr)
                { InitialCatalog = "master" }.ConnectionString);

        SqlCommand cmd = new SqlCommand(sqlcmd, cnn);
        cmd.Parameters.AddWithValue("@backupFile", backupFile);
        cnn.Open();
        cmd.ExecuteNonQuery();
        cnn.Close();

        // Sicherung aller Transaktionsprotokolle  
        sqlcmd = 
          @"BACKUP LOG [CymeRo] " +
          @"TO  DISK = @backupFile WITH NORECOVERY, NOINIT,  NAME = N'CymeRo-Transaktionsprotokoll " +
          @" Sichern', SKIP, NOREWIND, NOUNLOAD,  STATS = 10";
        // The same SqlConnection is reopened after Close, which its unchanged connection string
        // allows.
        cmd = new SqlCommand(sqlcmd, cnn);
        cmd.Parameters.AddWithValue("@backupFile", backupFile);
        cnn.Open();
        cmd.ExecuteNonQuery();
        cnn.Close();
        // Protokolle anwenden
        sqlcmd = 
          @"RESTORE LOG [CymeRo] FROM  DISK = @backupFile WITH  FILE = 2,  NOUNLOAD,  STATS = 10";
        cmd = new SqlCommand(sqlcmd, cnn);
        cmd.Parameters.AddWithValue("@backupFile", backupFile);
        cnn.Open();
        cmd.ExecuteNonQuery();
        cnn.Close(); 
      }
      catch (Exception ex)
      {
        FileDiagnose.Instance.ReportError(
          "Exception in FormSettings.BackupSqlSrvFull :" + ex.Message);
      }
    }
 
    /// <summary>
    /// Löscht alte Daten Manuell
    /// </summary>
    private void btnDbReset_Click(object sender, EventArgs e)
    {
      try
      {
        if (MessageBox.Show
          ("Es werden alle 24h-Daten und Datenloggerdaten gelöscht!",
          "WARNUNG", MessageBoxButtons.OKCancel, MessageBoxIcon.Warning)
          == DialogResult.OK)
        {
          // Only these two tables are emptied in memory. The create handler then writes the
          // remaining tables' rows as new, so the cleared tables add nothing.
          cymeRoCtrl.CymeRoDataSet.tblData24h.Clear();
          cymeRoCtrl.CymeRoDataSet.tblDataLog.Clear();
          btnCreateDatabase_Click(this, null);
        }
      }
      catch (Exception ex)
      {
        FileDiagnose.Instance.ReportError(
          "FormSettings.btnDbReset_Click : " + ex.Message);
      }
    } 
    
    /// <summary>
    /// stellt eine zuvor gesicherte Datenbank wieder her
    /// </summary>
    private void btnRestoreDb_Click(object sender, EventArgs e)
    {
      try
      {
        if (MessageBox.Show("Abbrechen, um zuvor eine Datensicherung " +
                            "durchführen zu können?",
                            "Warnung : aktuelle Datenbank wird gelöscht!",
                            MessageBoxButtons.YesNo, MessageBoxIcon.Warning)
            == DialogResult.Yes)
        {
          return;
        }

        OpenFileDialog restoreDlg = new OpenFileDialog();

        if (restoreDlg.ShowDialog() == DialogResult.OK)
        {
          // The button colour is changed only when the call comes from that button.
          if (sender == btnRestoreDb)
          {
            btnRestoreDb.BackColor = Color.Yellow;
            Application.DoEvents();
          }

          // The chosen path is set before the helper runs, because the helper reads only this
          // field.
          backupFile = restoreDlg.FileName;
          RestoreSqlSrvExpress();

          if (sender == btnRestoreDb)
          {
            btnRestoreDb.BackColor = Color.Lime;
          }
        }
      }
      catch (Exception ex)
      {
        // A failure turns the button red whatever the sender.
        btnRestoreDb.BackColor = Color.Red;
        FileDiagnose.Instance.ReportError(
          "Exception in FormSettings.btnRestoreDb_Click :" + ex.Message);
      }
    }

    private void RestoreSqlSrvExpress()
    {
      try
      {
        FileDiagnose.Instance.ReportInfoForce(
          string.Format("Datenbank Restor von {0} gestartet", backupFile));

        SqlConnection.ClearAllPools();
        SqlConnection cnn = new SqlConnection(
          new SqlConnectionStringBuilder(Settings.Default.CymeRoConnectionStr)
                 { InitialCatalog = "master" }.ConnectionString);

        // CymeRo is dropped before the restore, so a failure in a later step leaves no CymeRo
        // database at all.
        string sqlcmd = @"IF EXISTS(SELECT * FROM sysdatabases WHERE name='CymeRo') " +
                        @"BEGIN DROP DATABASE CymeRo END";

        SqlCommand cmd = new SqlCommand(sqlcmd, cnn);
        // The drop gets only the 30-second default timeout; the backup-file steps get 600 seconds.
        cmd.CommandTimeout = 30; //30 Sekunden
        cnn.Open();
        cmd.ExecuteNonQuery();
        cnn.Close();

        FileDiagnose.Instance.ReportInfoForce("DROP DATABASE");

        // RESTORE HEADERONLY returns a result set that ExecuteNonQuery discards. A missing or
        // unreadable file still makes it throw before the restore statement.
        sqlcmd = "restore headeronly FROM DISK = @backupFile";

        cmd = new SqlCommand(sqlcmd, cnn);
        cmd.Parameters.AddWithValue("@backupFile", backupFile);
        cmd.CommandTimeout = 600; //600 Sekunden
        cnn.Open();
        cmd.ExecuteNonQuery();
        cnn.Close();
        FileDiagnose.Instance.ReportInfoForce("RESTORE DATABASE");

        // FILE = 1 restores the first backup set. A file written by the backup handler holds one
        // set, because an existing file is deleted first. Default recovery brings the database
        // online.
        sqlcmd = 
          @"RESTORE DATABASE [CymeRo] FROM  DISK = @backupFile WITH  FILE = 1,  NOUNLOAD, " +
          @"  STATS = 10";

        cmd = new SqlCommand(sqlcmd, cnn);
        cmd.Parameters.AddWithValue("@backupFile", backupFile);
        cmd.CommandTimeout = 600; //600 Sekunden
        cnn.Open();
        cmd.ExecuteNonQuery();
        cnn.Close();

        FileDiagnose.Instance.ReportInfoForce("Datenbank Restor erfolgreich beendet");
      }
      catch (Exception ex)
      {
        FileDiagnose.Instance.ReportError(
          "Exception in FormSettings.RestoreSqlSrvExpress :" + ex.Message);
        // The error is rethrown so btnRestoreDb_Click turns the button red.
        throw;
      }
    }

    /// <summary>
    /// Restores set 1 with NORECOVERY and REPLACE, which leaves the database restoring so the log
    /// in set 2 can be applied; the log step then recovers it. Errors are only logged.
    /// </summary>
    private void RestoreSqlSrvFull()
    {
      try
      {
        FileDiagnose.Instance.ReportInfoForce(
          string.Format(@"Datenbank Restor von {0} gestartet", backupFile));

        SqlConnection.ClearAllPools();
        SqlConnection cnn = new SqlConnection(
          new SqlConnectionStringBuilder(Settings.Default.CymeRoConnectionStr)
                 { InitialCatalog = "master" }.ConnectionString);

        string sqlcmd = @"IF EXISTS(SELECT * FROM sysdatabases WHERE name='CymeRo') " +
                        @"BEGIN DROP DATABASE CymeRo END";
        SqlCommand cmd = new SqlCommand(sqlcmd, cnn);
        cmd.CommandTimeout = 600; //600 Sekunden
        cnn.Open();
        cmd.ExecuteNonQuery();
        cnn.Close();

        FileDiagnose.Instance.ReportInfoForce("DROP DATABASE");
        sqlcmd = "restore headeronly FROM DISK = @backupFile";
        cmd = new SqlCommand(sqlcmd, cnn);
        cmd.Parameters.AddWithValue("@backupFile", backupFile);
        cmd.CommandTimeout = 600; //600 Sekunden
        cnn.Open();
        cmd.ExecuteNonQuery();
        cnn.Close();
        FileDiagnose.Instance.ReportInfoForce("RESTORE HEADER");
        sqlcmd = 
        @"RESTORE DATABASE [CymeRo] FROM DISK = @backupFile WITH FILE = 1, NORECOVERY, " +
        @"REPLACE, NOUNLOAD, STATS = 10";
        cmd = new SqlCommand(sqlcmd, cnn);
        cmd.Parameters.AddWithValue("@backupFile", backupFile);
        cmd.CommandTimeout = 600;
        cnn.Open();
        cmd.ExecuteNonQuery();
        cnn.Close();

        FileDiagnose.Instance.ReportInfoForce("RESTORE DATABASE");

        sqlcmd = 
          @"RESTORE LOG [CymeRo] FROM  DISK = @backupFile WITH  FILE = 2,  NOUNLOAD,  STATS = 10";
        cmd = new SqlCommand(sqlcmd, cnn);
        cmd.Parameters.AddWithValue("@backupFile", backupFile);
        cmd.CommandTimeout = 600;
        cnn.Open();
        cmd.ExecuteNonQuery();
        cnn.Close();

        FileDiagnose.Instance.ReportInfoForce("RESTORE LOG");

        FileDiagnose.Instance.ReportInfoForce("Datenbank Restor erfolgreich beendet");
      }
      catch (Exception ex)
      {
        FileDiagnose.Instance.ReportError(
          "Exception in FormSettings.RestoreSqlSrvFull :" + ex.Message);
      }
    }
    #endregion

    #endregion

    #region  Load/Save Schema
  
    /// <summary>
    ///  wählt ein neues Schema aus
    /// </summary>
    private void btnLoadSchema_Click(object sender, EventArgs e)
    {
      try
      {
        // The filename pattern also acts as the filter. FileName stays on the shared dialog
        // between calls.
        openDlg.FileName = "*.wmf";
        openDlg.InitialDirectory = cymeRoCtrl.PathSchema;

        // Only OK copies the full path into the text box, and OnAcceptChanges saves it as
        // SchemaName. Cancel leaves the text box unchanged.
        if (openDlg.ShowDialog() == DialogResult.OK)
        {
          txtSchema.Text = openDlg.FileName;
        }
      }
      catch (Exception ex)
      {
        FileDiagnose.Instance.ReportError(
          "Exception in FormSettings.btnLoadSchema_Click :" + ex.Message);
      }
    }

    #endregion

    #endregion

    #endregion

  }
}
