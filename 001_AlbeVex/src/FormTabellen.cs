using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using NorneLor.Diagnose;

namespace AlbeVex
{
  /// <summary>
  /// Fenster für die Anzeige der Temperaturwerte, des Status der Ausgänge und
  /// der 24h Daten.
  /// </summary>
  public partial class FormTabellen : Form
  {
    //---------------------------------------------------------------------------
    // Public member
    //---------------------------------------------------------------------------

    #region Public member
    /// <summary>
    /// Konstruktor für das Fenster zur Anzeige der Temperaturtabellen.
    /// </summary>
    /// <param name="theCtrl">Referenz auf Festwertregler</param>.
    public FormTabellen(CymeRoControl theCtrl)
    {
      // Any failure below is only logged, so the form can still open with empty bindings or a
      // partly filled parameter list.
      try
      {
        //
        // Required for Windows Form Designer support
        //
        InitializeComponent();

        this.Activated += new EventHandler(OnFrmActivated);
        this.Deactivate +=new EventHandler(OnFrmDeActivate);
        
        // Create Openfiledialog
        dlgOpenFile = new OpenFileDialog();
        dlgSaveFile = new SaveFileDialog();

        // Create the parameter list
        paramVisuList = new List<ParamVisu>();

        // Store reference to the controller
        cymeRoCtrl = theCtrl;

        // Check whether existing CymeroParamTypes are in place
        // Create and initialize if not
        if (PrgAlbeVex.settings.ParamTypes == null)
        {
          // The list gets one Unknown entry per parameter, so the index lookups in the loop below
          // and in UpdateParamVisu and OnLoadParams stay in range.
          PrgAlbeVex.settings.ParamTypes = new List<CymeroParamType>();

          for (int ix=0; ix < Parameter.ParameterCnt; ix++)
          {
            PrgAlbeVex.settings.ParamTypes.Add(CymeroParamType.Unknown);
          }
        }

        // Fill parameter list with the registers of the controller
        // Add type info from settings file
        for (int ix = 0; ix < Parameter.ParameterCnt; ix++)
        {
          // Rows[ix] requires the parameter table to hold at least ParameterCnt rows. If it holds
          // fewer, the exception stops the loop and the list is left short.
          paramVisuList.Add(new ParamVisu(cymeRoCtrl.CymeRoDataSet.tblParameter.Rows[ix] as CymeRoDataSet.tblParameterRow,
            PrgAlbeVex.settings.ParamTypes[ix]));
        }

        //
        // Create binding for the datagridviews
        //---------------------------------------------------------------------
        temperaturesBindingSource.DataSource = cymeRoCtrl.CymeRoDataSet;        
        digiOutBindingSource.DataSource = cymeRoCtrl.CymeRoDataSet;
        // Binds to the ParamVisu wrapper list, not to tblParameter. Edits in the grid reach the
        // table only through UpdateParamVisu.
        paramVisuBindingSource.DataSource = paramVisuList;
        data24hBindingSource.DataSource = cymeRoCtrl.CymeRoDataSet;
        dataLogBindingSource.DataSource = cymeRoCtrl.CymeRoDataSet;


        // Register to controller events
        cymeRoCtrl.OnCymeRoEvent += new EventHandler(cymeRoCtrl_OnCymeRoEvent);
      }
      catch (Exception ex)
      {
        FileDiagnose.Instance.ReportError("Exception in FormTabellen.FormTabellen :" + ex.Message);
      }
    }
    #endregion
    
    //---------------------------------------------------------------------------
    // Private method
    //---------------------------------------------------------------------------
    #region Private methods

    /// <summary>
    /// Callback for the events of the controller
    /// </summary>
    /// <param name="sender">CymeRoControl</param>.
    /// <param name="e">EventArgs</param>.
    void cymeRoCtrl_OnCymeRoEvent(object sender, EventArgs e)
    {
      // Update the parameter visualisation
      for (int ix = 0; ix < paramVisuList.Count; ix++)
      {
        // Refreshes every wrapper from its row after each controller event. Only the entries
        // present in paramVisuList are refreshed.
        paramVisuList[ix].LoadFromDataRow();
      }

      // Refresh the datagridview
      dgvParameter.Invalidate();
    }

    /// <summary>
    /// Handler for the 24h "clear" menu item. It empties only the in-memory table.
    /// </summary>
    private void Clear24hData(object sender, EventArgs e)
    {
      try
      {
        cymeRoCtrl.CymeRoDataSet.tblData24h.Clear();
      }
      catch (Exception ex)
      {
        FileDiagnose.Instance.ReportError("Exception in FormTabellen.Clear24hData :" + ex.Message);
      }

    }

    private void ClearLogData(object sender, EventArgs e)
    {
      try
      {
        cymeRoCtrl.CymeRoDataSet.tblDataLog.Clear();
      }
      catch (Exception ex)
      {
        FileDiagnose.Instance.ReportError("Exception in FormTabellen.ClearLogData :" + ex.Message);
      }
    }

    private void DynamicMenuLoad()
    {
      try
      {
        // Add Table menu to the main menu
        parentForm.mnuStrMain.Items.Add(frmMenu);

        // Add OnClick Event handlers
        parentForm.mnuTablesParams.Visible = false;
        // These handlers are added on every load. DynamicMenuUnload removes them with new
        // delegates of the same target and method, which match and so detach correctly.
        parentForm.mnuTablesParamLoad.Click += new EventHandler(OnLoadParams);
        parentForm.mnuTablesParamSave.Click += new EventHandler(OnSaveParams);
        parentForm.mnuTables24hData.Visible = false;
        parentForm.mnuTableClear24hData.Click += new EventHandler(Clear24hData);
        parentForm.mnuTablesDataLogger.Visible = false;
        parentForm.mnuTableClearDataLogger.Click += new EventHandler(ClearLogData);
      }
      catch (Exception ex)
      {
        FileDiagnose.Instance.ReportError("Exception in FormTabellen.DynamicMenuLoad :" + ex.Message);
      }
    }

    private void DynamicMenuUnload()
    {
      try
      {
        // Remove main menu
        parentForm.mnuStrMain.Items.Remove(frmMenu);

        // Remove OnClick Event handlers
        parentForm.mnuTablesParamLoad.Click -= new EventHandler(OnLoadParams);
        parentForm.mnuTablesParamSave.Click -= new EventHandler(OnSaveParams);
        // Hides the parameter, 24h and logger submenus again, so the shared main menu shows none
        // of them once this form is gone.
        parentForm.mnuTablesParams.Visible = false;

        parentForm.mnuTables24hData.Visible = false;

        parentForm.mnuTableClear24hData.Click -= new EventHandler(Clear24hData);
        parentForm.mnuTablesDataLogger.Visible = false;
        parentForm.mnuTableClearDataLogger.Click -= new EventHandler(ClearLogData);

        // Uncheck the menu selection to lock the tables
        parentForm.mnuLockToEdit.Checked = false;

        // Remove the lock of the tables
        cymeRoCtrl.LockTables = false;
      }
      catch (Exception ex)
      {
        FileDiagnose.Instance.ReportError("Exception in FormTabellen.DynamicMenuUnload :" + ex.Message);
      }
    }

    private void FormTabellen_FormClosing(object sender, FormClosingEventArgs e)
    {
      try
      {
        // Deregister from controller events
        cymeRoCtrl.OnCymeRoEvent -= new EventHandler(cymeRoCtrl_OnCymeRoEvent);

        // Removed added main menu
        DynamicMenuUnload();

        // Store the updated data in the database
        //---------------------------------------
        // Create it to commit the data
        if (Properties.Settings.Default.UseSqlServer)
        {
          // The commit and the write-back of the displayed parameters happen only when the SQL
          // server setting is on.
          // Update the parameters from the displayed table
          UpdateParamVisu();

          CymeRoSqlSrv theSqlSrv = new CymeRoSqlSrv();
          theSqlSrv.CommitDefTables(cymeRoCtrl.CymeRoDataSet);
        }
      }
      catch (Exception ex)
      {
        FileDiagnose.Instance.ReportError("Exception in FormTabellen.FormTabellen_FormClosing :" + ex.Message);
      }
    }

    /// <summary>
    /// Copies each edited wrapper back into its table row and stores its chosen type in the
    /// settings.
    /// </summary>
    private void UpdateParamVisu()
    {
      for (int ix = 0; ix < paramVisuList.Count; ix++)
      {
        paramVisuList[ix].UpdateParamRow();
        PrgAlbeVex.settings.ParamTypes[ix] = paramVisuList[ix].Type;
      }

    }


    private void FormTabellen_Load(object sender, EventArgs e)
    {
      try
      {
        // The cast is null when the form is not an MDI child of FrmAlbeVex. The next line
        // then throws and is only logged.
        parentForm = this.MdiParent as FrmAlbeVex;

        // Get the table menu of the main menu strip form
        frmMenu = parentForm.mnuTables;

        // Add menu for Parameter, 24h data and logger data
        DynamicMenuLoad();

        // Runs after frmMenu is set, because SetOutfit changes its visibility.
        SetOutfit();
      }
      catch (Exception ex)
      {
        FileDiagnose.Instance.ReportError("Exception in FormTabellen.FormTabellen_Load :" + ex.Message);
      }
    }


    private void OnBtnReadParams(object sender, EventArgs e)
    {
      try
      {
        Task theTask = new Task(TaskType.ReadParameter);
        theTask.OnDoneEvent += new EventHandler(OnParamReadDone);
        cymeRoCtrl.AddTask(theTask);

        // Yellow marks the pending read. OnParamReadDone resets the colour when the task reports
        // done.
        btnLoadParameterFromCtrl.BackColor = Color.Yellow;
      }
      catch (Exception ex)
      {
        FileDiagnose.Instance.ReportError("Exception in FormTabellen.OnBtnReadParams :" + ex.Message);
      }
    }


    private void OnBtnWriteParams(object sender, EventArgs e)
    {
      try
      {
        // Commits a cell that is still being edited, so its value is included in the write.
        paramVisuBindingSource.EndEdit();

        // Update the parameter rows
        UpdateParamVisu();

        Task theTask = cymeRoCtrl.WriteParameter();
        theTask.OnDoneEvent += new EventHandler(OnParamWriteDone);

        btnWriteParameterToCtrl.BackColor = Color.Yellow;
      }
      catch (Exception ex)
      {
        FileDiagnose.Instance.ReportError("Exception in FormTabellen.OnBtnWriteParams :" + ex.Message);
      }
    }

    
    /// <summary>
    /// The table menu belongs to the main window, so it is enabled only while this form is the
    /// active one.
    /// </summary>
    private void OnFrmActivated(object sender, EventArgs e)
    {
      try
      {
        // Enable Menu Items only when active, otherwise disable it
        frmMenu.Enabled = true;
      }
      catch (Exception ex)
      {
        FileDiagnose.Instance.ReportError("Exception in FormTabellen.OnFrmActivated :" + ex.Message);
      }
    }

    
    private void OnFrmDeActivate(object sender, EventArgs e)
    {
      try
      {
        // Enable Menu Items only when active, otherwise disable it
        frmMenu.Enabled = false;
      }
      catch (Exception ex)
      {
        FileDiagnose.Instance.ReportError("Exception in FormTabellen.OnFrmDeActivate :" + ex.Message);
      }
    }
    
    private void OnLoadParams(object sender, EventArgs e)
    {
      try
      {
        // Load Controller Parameters from xml
        dlgOpenFile.InitialDirectory = cymeRoCtrl.PathParameter;
        dlgOpenFile.DefaultExt = "xml";
        dlgOpenFile.Title = "Reglerparameter laden";
        dlgOpenFile.FileName = "*.xml";

        // The old list and table are cleared only after OK. A cancelled dialog leaves the current
        // parameters untouched.
        if (dlgOpenFile.ShowDialog() == DialogResult.OK)
        {
          // Remove the current list with the parameters
          paramVisuList.Clear();

          // Remove the old parameter data
          cymeRoCtrl.CymeRoDataSet.tblParameter.Clear();

          // Read in the new parameter set
          cymeRoCtrl.CymeRoDataSet.tblParameter.ReadXml(dlgOpenFile.FileName);

          // if the old xml format is used then we have to convert it
          if (cymeRoCtrl.CymeRoDataSet.tblParameter.Rows.Count == 0)
          {
            CymeRoDataSet theSet = cymeRoCtrl.CymeRoDataSet;
            CymeRoXmlReader.ReadOldCymeroDataParamXml(ref theSet, dlgOpenFile.FileName);
          }
          
          // Push new set data into the displayed objects
          for (int ix = 0; ix < Parameter.ParameterCnt; ix++)
          {
            // Types come from the settings by index, not from the file. The file must supply at
            // least ParameterCnt rows.
            paramVisuList.Add(new ParamVisu(cymeRoCtrl.CymeRoDataSet.tblParameter.Rows[ix] as CymeRoDataSet.tblParameterRow,
              PrgAlbeVex.settings.ParamTypes[ix]));
          }
        }
      }
      catch (Exception ex)
      {
        FileDiagnose.Instance.ReportError("Exception in FormTabellen.OnLoadParams :" + ex.Message);
      }
    }

    private void OnSaveParams(object sender, EventArgs e)
    {
      try
      {
        //
        // Store the updated parameter set
        dlgSaveFile.InitialDirectory = cymeRoCtrl.PathParameter;
        dlgSaveFile.DefaultExt = "xml";
        dlgSaveFile.Title = "Reglerparameter speichern";
        // The date part follows the current culture's short date format; a '/' in it would be
        // taken as a folder, so it becomes '.'.
        dlgSaveFile.FileName = "Param" + DateTime.Now.ToShortDateString().Replace('/', '.') + ".xml";

        if (dlgSaveFile.ShowDialog() == DialogResult.OK)
        {
          // Store the parameter table in xml format including the schema
          cymeRoCtrl.CymeRoDataSet.tblParameter.WriteXml(dlgSaveFile.FileName);
          // The schema is saved beside the data under the same name with an .xsd extension. For
          // example, Param.xml gets Param.xsd.
          cymeRoCtrl.CymeRoDataSet.tblParameter.WriteXmlSchema(Path.ChangeExtension(dlgSaveFile.FileName, ".xsd"));
        }
      }
      catch (Exception ex)
      {
        FileDiagnose.Instance.ReportError("Exception in FormTabellen.OnSaveParams :" + ex.Message);
      }
    }

    /// <summary>
    /// Everything is hidden first, then only the submenu for the selected page is shown. The
    /// temperature and output pages show none.
    /// </summary>
    private void OnTabPageChanged(object sender, EventArgs e)
    {
      try
      {
        // Hide all table related controls
        parentForm.mnuTablesParams.Visible = false;
        parentForm.mnuTables24hData.Visible = false;
        parentForm.mnuTablesDataLogger.Visible = false;

        // Check which page is active
        if (tbctrlTables.SelectedTab == tbpgParameter)
        {
          parentForm.mnuTablesParams.Visible = true;
        }
        else if (tbctrlTables.SelectedTab == tbpg24h)
        {
          parentForm.mnuTables24hData.Visible = true;
        }
        else if (tbctrlTables.SelectedTab == tbpgLogData)
        {
          parentForm.mnuTablesDataLogger.Visible = true;
        }
      }
      catch (Exception ex)
      {
        FileDiagnose.Instance.ReportError("Exception in FormTabellen.OnTabPageChanged :" + ex.Message);
      }

    }

    /// <summary>
    /// Setup different things depending on the license rating
    /// </summary>
    private void SetOutfit()
    {
      try
      {
        // If the software is NOT already setup to it maximum level, i.e. master rating
        if (PrgAlbeVex.oeSi.Rating != LicenseType.Master)
        {
          // Manipulate the behavior and appearance of the program on the base of its license

          // Disable writing the parameter(s) by default
          //------------------------------------------------------
          btnWriteParameterToCtrl.Enabled = false;

          // Hide 24 data and data logger windows
          //-------------------------------------
          tbctrlTables.TabPages.Remove(tbpg24h);
          // Removing and re-adding puts both pages back at the end. They were the last pages
          // already, so the tab order is unchanged.
          tbctrlTables.TabPages.Remove(tbpgLogData);

          // Disable tables main menu
          //-------------------------
          frmMenu.Visible = false;

          switch (PrgAlbeVex.oeSi.Rating)
          {
            // Lite keeps the restricted layout: writing is disabled, the 24h and log pages are
            // hidden, and the table menu is hidden.
            case LicenseType.Lite:
              break;
            case LicenseType.Professional:
              // Enable writing the parameter(s)
              btnWriteParameterToCtrl.Enabled = true;

              // Show 24 data and data logger windows again
              tbctrlTables.TabPages.Add(tbpg24h);
              tbctrlTables.TabPages.Add(tbpgLogData);

              // Enable tables main menu
              frmMenu.Visible = true;
              break;
            case LicenseType.Enterprise:
              // Enable writing the parameter(s)
              btnWriteParameterToCtrl.Enabled = true;

              // Show 24 data and data logger windows again
              tbctrlTables.TabPages.Add(tbpg24h);
              tbctrlTables.TabPages.Add(tbpgLogData);

              // Enable tables main menu
              frmMenu.Visible = true;
              break;
            case LicenseType.Master:
              // Enable writing the parameter(s)
              btnWriteParameterToCtrl.Enabled = true;

              // Show 24 data and data logger windows again
              tbctrlTables.TabPages.Add(tbpg24h);
              tbctrlTables.TabPages.Add(tbpgLogData);

              // Enable tables main menu
              frmMenu.Visible = true;
              break;
          }
        }
      }
      catch (Exception ex)
      {
        FileDiagnose.Instance.ReportError("Exception in FormTabellen.SetOutfit :" + ex.Message);
      }

    }



    /// <summary>
    /// Runs when the read task reports done, and restores the button's normal colour.
    /// </summary>
    private void OnParamReadDone(object sender, EventArgs e)
    {
      try
      {
          // Unmark the button on the form
          btnLoadParameterFromCtrl.BackColor = SystemColors.Control;
      }
      catch (Exception ex)
      {
        FileDiagnose.Instance.ReportError("Exception in FormTabellen.OnParamReadDone :" + ex.Message);
      }
    }

    private void OnParamWriteDone(object sender, EventArgs e)
    {
      try
      {
          // Unmark the button on the form
          btnWriteParameterToCtrl.BackColor = SystemColors.Control;
      }
      catch (Exception ex)
      {
        FileDiagnose.Instance.ReportError("Exception in FormTabellen.OnParamWriteDone :" + ex.Message);
      }
    }
    #endregion
  }
}
