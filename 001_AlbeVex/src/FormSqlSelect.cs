/*
 * Shows a dialog for choosing how much data to load from a SQL table: the newest N rows, the last
 * N hours, or a date window. Load restores the chosen mode and the numbers from the application
 * settings. OK builds a matching SqlCommand on a new, unopened connection taken from the settings
 * and wraps it in a SqlDataAdapter. After the dialog closes, the caller reads that adapter through
 * DataAdapter; it stays null after Cancel or after any failure.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;
using NorneLor.Diagnose;

namespace AlbeVex
{
	public class FormSqlSelect : System.Windows.Forms.Form
	{
		/// <summary>
		/// Erforderliche Designervariable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		private NumericUpDown nudDataRecordCount;
		private NumericUpDown nudDynHours;
		private Label lblDataRecordCount;
		private RadioButton rbMaxDataRecords;
		private DateTimePicker dtpWindowEnd;
		private DateTimePicker dtpWindowStart;
		private Label lblTo;
		private RadioButton rbWindow;
		private RadioButton rbDynDays;
		private Label lblDynHours;
		private Button btnOk;
		private Button btnCancel;

		/// <summary>
		/// Inserted verbatim as the FROM target in each of the three queries.
		/// </summary>
		private string tableName;

		private SqlDataAdapter dataAdapter;

		/// <summary>
		/// Errors are reported rather than thrown, so the form can still be shown even if it is
		/// only partly set up.
		/// </summary>
		public FormSqlSelect(string tblName)
		{
			try
			{
				// Erforderlich für die Unterstützung des Windows Form-Designer
				InitializeComponent();

				tableName = tblName;
			}
			catch(Exception e)
			{
				FileDiagnose.Instance.ReportError("FormSqlSelect.FormSqlSelect : " + e.Message);
			}
		}

		/// <summary>
		/// Die verwendeten Ressourcen bereinigen.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		#region Vom Windows Form-Designer generierter Code
		/// <summary>
		/// Erforderliche Methode für die Designerunterstützung.
		/// Der Code innerhalb dieser Methode muss nicht mit dem Code-Editor geändert werden.
		/// </summary>
		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormSqlSelect));
			this.nudDataRecordCount = new System.Windows.Forms.NumericUpDown();
			this.nudDynHours = new System.Windows.Forms.NumericUpDown();
			this.lblDataRecordCount = new System.Windows.Forms.Label();
			this.rbMaxDataRecords = new System.Windows.Forms.RadioButton();
			this.dtpWindowEnd = new System.Windows.Forms.DateTimePicker();
			this.dtpWindowStart = new System.Windows.Forms.DateTimePicker();
			this.lblTo = new System.Windows.Forms.Label();
			this.rbWindow = new System.Windows.Forms.RadioButton();
			this.rbDynDays = new System.Windows.Forms.RadioButton();
			this.lblDynHours = new System.Windows.Forms.Label();
			this.btnOk = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			((System.ComponentModel.ISupportInitialize)(this.nudDataRecordCount)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.nudDynHours)).BeginInit();
			this.SuspendLayout();
			// 
			// nudDataRecordCount
			// 
			this.nudDataRecordCount.Location = new System.Drawing.Point(108, 83);
			this.nudDataRecordCount.Maximum = new decimal(new int[] {
            50000000,
            0,
            0,
            0});
			this.nudDataRecordCount.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
			this.nudDataRecordCount.Name = "nudDataRecordCount";
			this.nudDataRecordCount.Size = new System.Drawing.Size(96, 20);
			this.nudDataRecordCount.TabIndex = 21;
			this.nudDataRecordCount.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.nudDataRecordCount.Value = new decimal(new int[] {
            50000,
            0,
            0,
            0});
			// 
			// nudDynHours
			// 
			this.nudDynHours.Location = new System.Drawing.Point(108, 22);
			this.nudDynHours.Name = "nudDynHours";
			this.nudDynHours.Size = new System.Drawing.Size(45, 20);
			this.nudDynHours.TabIndex = 20;
			this.nudDynHours.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.nudDynHours.Value = new decimal(new int[] {
            24,
            0,
            0,
            0});
			// 
			// lblDataRecordCount
			// 
			this.lblDataRecordCount.AutoSize = true;
			this.lblDataRecordCount.Location = new System.Drawing.Point(210, 85);
			this.lblDataRecordCount.Name = "lblDataRecordCount";
			this.lblDataRecordCount.Size = new System.Drawing.Size(133, 13);
			this.lblDataRecordCount.TabIndex = 19;
			this.lblDataRecordCount.Text = "der aktuellsten Datensätze";
			// 
			// rbMaxDataRecords
			// 
			this.rbMaxDataRecords.AutoSize = true;
			this.rbMaxDataRecords.Checked = true;
			this.rbMaxDataRecords.Location = new System.Drawing.Point(19, 83);
			this.rbMaxDataRecords.Name = "rbMaxDataRecords";
			this.rbMaxDataRecords.Size = new System.Drawing.Size(62, 17);
			this.rbMaxDataRecords.TabIndex = 18;
			this.rbMaxDataRecords.TabStop = true;
			this.rbMaxDataRecords.Text = "maximal";
			this.rbMaxDataRecords.UseVisualStyleBackColor = true;
			// 
			// dtpWindowEnd
			// 
			this.dtpWindowEnd.Location = new System.Drawing.Point(329, 50);
			this.dtpWindowEnd.Name = "dtpWindowEnd";
			this.dtpWindowEnd.Size = new System.Drawing.Size(189, 20);
			this.dtpWindowEnd.TabIndex = 17;
			// 
			// dtpWindowStart
			// 
			this.dtpWindowStart.Location = new System.Drawing.Point(108, 50);
			this.dtpWindowStart.Name = "dtpWindowStart";
			this.dtpWindowStart.Size = new System.Drawing.Size(189, 20);
			this.dtpWindowStart.TabIndex = 16;
			// 
			// lblTo
			// 
			this.lblTo.AutoSize = true;
			this.lblTo.Location = new System.Drawing.Point(303, 53);
			this.lblTo.Name = "lblTo";
			this.lblTo.Size = new System.Drawing.Size(20, 13);
			this.lblTo.TabIndex = 15;
			this.lblTo.Text = "bis";
			// 
			// rbWindow
			// 
			this.rbWindow.AutoSize = true;
			this.rbWindow.Location = new System.Drawing.Point(19, 51);
			this.rbWindow.Name = "rbWindow";
			this.rbWindow.Size = new System.Drawing.Size(81, 17);
			this.rbWindow.TabIndex = 14;
			this.rbWindow.Text = "Fenster von";
			this.rbWindow.UseVisualStyleBackColor = true;
			// 
			// rbDynDays
			// 
			this.rbDynDays.AutoSize = true;
			this.rbDynDays.Location = new System.Drawing.Point(19, 22);
			this.rbDynDays.Name = "rbDynDays";
			this.rbDynDays.Size = new System.Drawing.Size(73, 17);
			this.rbDynDays.TabIndex = 13;
			this.rbDynDays.Text = "die letzten";
			this.rbDynDays.UseVisualStyleBackColor = true;
			// 
			// lblDynHours
			// 
			this.lblDynHours.AutoSize = true;
			this.lblDynHours.Location = new System.Drawing.Point(159, 24);
			this.lblDynHours.Name = "lblDynHours";
			this.lblDynHours.Size = new System.Drawing.Size(47, 13);
			this.lblDynHours.TabIndex = 12;
			this.lblDynHours.Text = "Stunden";
			// 
			// btnOk
			// 
			this.btnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btnOk.Location = new System.Drawing.Point(108, 141);
			this.btnOk.Name = "btnOk";
			this.btnOk.Size = new System.Drawing.Size(120, 34);
			this.btnOk.TabIndex = 22;
			this.btnOk.Text = "Ok";
			this.btnOk.UseVisualStyleBackColor = true;
			this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
			// 
			// btnCancel
			// 
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Location = new System.Drawing.Point(329, 141);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(120, 34);
			this.btnCancel.TabIndex = 23;
			this.btnCancel.Text = "Abbruch";
			this.btnCancel.UseVisualStyleBackColor = true;
			this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
			// 
			// FormSqlSelect
			// 
			this.AcceptButton = this.btnOk;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(558, 213);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.btnOk);
			this.Controls.Add(this.nudDataRecordCount);
			this.Controls.Add(this.nudDynHours);
			this.Controls.Add(this.lblDataRecordCount);
			this.Controls.Add(this.rbMaxDataRecords);
			this.Controls.Add(this.dtpWindowEnd);
			this.Controls.Add(this.dtpWindowStart);
			this.Controls.Add(this.lblTo);
			this.Controls.Add(this.rbWindow);
			this.Controls.Add(this.rbDynDays);
			this.Controls.Add(this.lblDynHours);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "FormSqlSelect";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Daten vom SQL Server laden";
			this.TopMost = true;
			this.Load += new System.EventHandler(this.FormSqlSelect_Load);
			((System.ComponentModel.ISupportInitialize)(this.nudDataRecordCount)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.nudDynHours)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion

		#region Ereignismethoden
		/// <summary>
		/// If the stored mode matches no case, the designer default, rbMaxDataRecords, stays
		/// checked. nudDynHours keeps the NumericUpDown default maximum of 100, so a stored value
		/// above it throws here. The rest of the block is then skipped.
		/// </summary>
		private void FormSqlSelect_Load(object sender, System.EventArgs e)
		{
			try
			{
				switch((SelectMode)Properties.Settings.Default.DataDepthSelectMode)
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
				nudDynHours.Value = (decimal)Properties.Settings.Default.DataDepthDynHours;
				nudDataRecordCount.Value = (decimal)Properties.Settings.Default.DataDepthRecordCount;
				dtpWindowStart.Value = DateTime.Now;
				// Both pickers end at today's midnight, so the default window runs from that
				// instant to the same instant.
				dtpWindowStart.Value = DateTime.Today;
				dtpWindowEnd.Value = DateTime.Now;
				dtpWindowEnd.Value = DateTime.Today;
			}
			catch(Exception ex)
			{
				FileDiagnose.Instance.ReportError("Exception in FormSqlSelect.FormSqlSelect_Load :" + ex.Message);
			}
		}

		private void btnOk_Click(object sender, System.EventArgs e)
		{
			try
			{
				string strSelect = string.Empty;
				SelectMode smMode = (SelectMode)Properties.Settings.Default.DataDepthSelectMode;
				SqlCommand command = null;
				// The connection is not opened here; SqlDataAdapter.Fill opens and closes it
				// itself.
				SqlConnection conn = new SqlConnection(Properties.Settings.Default.CymeRoConnectionStr);

				if(rbMaxDataRecords.Checked == true)
				{
					// The radio buttons are checked in this order. For example, a count of 50000
					// and table Log give "SELECT TOP 50000 * FROM Log ORDER BY logTimeStamp desc".
					strSelect = string.Format("SELECT TOP {0} * FROM {1} ORDER BY logTimeStamp desc",
											nudDataRecordCount.Value,
											tableName);
					command = new SqlCommand(strSelect, conn);
				}
				else if(rbDynDays.Checked == true)
				{
					// The cast truncates the hour count. With 24 hours at 10:00, rows from 10:00
					// of the previous day onward are selected.
					TimeSpan tsDelta				= new TimeSpan((int)nudDynHours.Value, 0, 0);
					DateTime timeMin				= DateTime.Now - tsDelta;

					strSelect = string.Format("SELECT * FROM {0} WHERE logTimeStamp >= @timeStamp ORDER BY logTimeStamp desc",
											tableName);
					command = new SqlCommand(strSelect, conn);
					command.Parameters.Add("timeStamp", SqlDbType.DateTime);
					command.Parameters["timeStamp"].Value = timeMin;
				}
				else if (rbWindow.Checked == true)
				{
					// SQL BETWEEN includes both ends of the window.
					strSelect = string.Format("SELECT * FROM {0} WHERE logTimeStamp between @timeStampStart and @timeStampStop ORDER BY logTimeStamp desc",
												tableName);
					command = new SqlCommand(strSelect, conn);
					command.Parameters.Add("timeStampStart", SqlDbType.DateTime);
					command.Parameters.Add("timeStampStop", SqlDbType.DateTime);
					command.Parameters["timeStampStart"].Value = dtpWindowStart.Value;
					command.Parameters["timeStampStop"].Value = dtpWindowEnd.Value;
				}
				else
				{}

				// When no radio button is checked, dataAdapter keeps its previous value.
				if(command == null)
					return;

				dataAdapter = new SqlDataAdapter(command);
			}
			catch(Exception ex)
			{
				FileDiagnose.Instance.ReportError("Exception in FormSqlSelect.btnOk_Click :" + ex.Message);
			}
			// Close runs even after an exception, leaving dataAdapter unset.
			Close();
		}

		/// <summary>
		/// Null until OK has built a command successfully.
		/// </summary>
		public SqlDataAdapter DataAdapter
		{
			get
			{
				return dataAdapter;
			}
		}

		private void btnCancel_Click(object sender, System.EventArgs e)
		{
			Close();
		}
		#endregion
	}
}
