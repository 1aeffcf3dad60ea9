/*
 * Shows live plant values as labels and LED controls laid over a schema drawing, and lets the user
 * drag them with Ctrl held and save where they sit. The constructor gathers every control on the
 * page whose name starts with "lbl" or "led" into schemaControls, and getControl looks names up in
 * that list. OnFormLoad reads or builds dsSchema from an XML file beside the schema file,
 * subscribes to cymeRoCtrl's event, sizes the form, draws the image, places the controls and
 * stores their "{0}" texts in Tag. Each OnCymeRoEvent formats from those Tags. CymeRoCtrl must be
 * set before the form loads, because OnFormLoad reads cymeRoCtrl.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using System.IO;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using NorneLor.Controls;
using NorneLor.Diagnose;

namespace AlbeVex
{
	public partial class FormActualData : Form
	{
		private IContainer components = null;

		public FormActualData()
		{
			try
			{
				// The InitializeComponent() call is required for Windows Forms designer support.
				InitializeComponent();
				schemaControls = new List<Control>();
				// Texte sichern und MouseDown in Controls anmelden
				foreach (Control entry in tbpgAcutalData.Controls) 
				{
					// The "lbl" and "led" prefixes cannot both match one name, so each control is
					// added once; pbSchema matches neither and stays out of the list.
					if (entry.Name.StartsWith("lbl")) {
						schemaControls.Add(entry);
						entry.MouseDown += OnMouseDown;
					}
					if (entry.Name.StartsWith("led")) {
						schemaControls.Add(entry);
						entry.MouseDown += OnMouseDown;
						toolTip1.SetToolTip(entry, entry.Text); 
					}
				}
				// Drags that pass over the picture still reach a handler, because pbSchema covers
				// part of the page and would otherwise take those mouse moves.
				pbSchema.MouseMove += OnMouseMove;
				// Texte sichern
				InitTextCtrls();
			}
			catch (Exception ex)
			{
				FileDiagnose.Instance.ReportError("Exception in FormActualData.FormActualData :" + ex.Message);
			}
		}	

		#region ControlInit

		protected void InitTextCtrls()
		{
			try
			{
				string ctrlname;
                Control ctrl;
                // Index 0 to 15 maps to lblT1 to lblT16. A name not in schemaControls makes
                // getControl return null, and the exception that follows ends the method and is
                // reported.
                for (int idx = 0; idx < 16; idx++)
				{
					ctrlname = "lblT" + (idx + 1).ToString();
					ctrl = getControl(ctrlname);
					// Tag stores the original "{0}" template text; the update handler formats from
					// Tag, so it must be set before the first CymeRoEvent arrives.
					ctrl.Tag = ctrl.Text;
				}
				ctrlname = lblTsoll1.Name;
				ctrl = getControl(ctrlname);
				ctrl.Tag = ctrl.Text;
				ctrlname = lblTsoll2.Name;
				ctrl = getControl(ctrlname);
				ctrl.Tag = ctrl.Text;
				ctrlname = lblTsoll3.Name;
				ctrl = getControl(ctrlname);
				ctrl.Tag = ctrl.Text;
				ctrlname = lblTvl.Name;
				ctrl = getControl(ctrlname);
				ctrl.Tag = ctrl.Text;
				ctrlname = lblTrl.Name;
				ctrl = getControl(ctrlname);
				ctrl.Tag = ctrl.Text;
				ctrlname = lblTdelta.Name;
				ctrl = getControl(ctrlname);
				ctrl.Tag = ctrl.Text;
				ctrlname = lblDurchfluss.Name;
				ctrl = getControl(ctrlname);
				ctrl.Tag = ctrl.Text;
				ctrlname = lblLeistung.Name;
				ctrl = getControl(ctrlname);
				ctrl.Tag = ctrl.Text;
				ctrlname = lblLeistungGesamt.Name;
				ctrl = getControl(ctrlname);
				ctrl.Tag = ctrl.Text;
				ctrlname = lblLeistungTag.Name;
				ctrl = getControl(ctrlname);
				ctrl.Tag = ctrl.Text;
			}
			catch (Exception ex)
			{
				FileDiagnose.Instance.ReportError("Exception in FormActualData.InitTextCtrls :" + ex.Message);
			}
		}

		void LoadSchemaImage()
		{
			try
			{
				// Reading SchemaSize when the SchemaSize table has no row gives null, so this line
				// throws and the catch shows the message box.
				pbSchema.Width = SchemaSize.Width;
				
				// The metafile is drawn into a bitmap at SchemaSize's width and height with
				// bicubic interpolation. Any failure, such as an empty setting or a missing file,
				// ends up in the catch below.
				Metafile file = new Metafile(Properties.Settings.Default.SchemaName);
				// Moving pbSchema to (0,0) makes the offset that RefreshControls adds zero.
				// Positions written by UpdateControlData then load back unchanged.
				pbSchema.Location = new Point(0, 0);
				pbSchema.Height = SchemaSize.Height;
				Bitmap bmap = new Bitmap(file, pbSchema.Width, pbSchema.Height);
				Graphics g = Graphics.FromImage(bmap);
				g.InterpolationMode = InterpolationMode.HighQualityBicubic;
				g.DrawImage(file, 0, 0, bmap.Width, bmap.Height);
				g.Dispose();
				pbSchema.Image = bmap;
			}
			catch
			{
				MessageBox.Show("Keine Schemadatei definiert!", "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		void OnFormClosing(object sender, FormClosingEventArgs e)
		{
			try
			{
				// Unsubscribing means cymeRoCtrl no longer calls into this form once it has
				// closed.
				cymeRoCtrl.OnCymeRoEvent -= OnCymeRoEvent;
				// schemaDsFileName is set only in OnFormLoad, so a form that never loaded saves
				// nothing here.
				if (schemaDsFileName != null) {
					SchemaSize.FormWidth = Width;
					SchemaSize.FormHeight = Height;
					dsSchema.WriteXml(schemaDsFileName);
				}
			}
			catch (Exception ex) {
				FileDiagnose.Instance.ReportError("Exception in FormActualData.OnFormClosing :" + ex.Message);
			}
		}

		void OnHighlightElements(object sender, EventArgs e)
		{
			try
			{
				Color col;
				// Checked is read before it is flipped. When highlighting is off, the controls
				// turn yellow and the item becomes checked; the next click restores the Control
				// color.
				if (cmnuHightLigthComponents.Checked)
					col = System.Drawing.SystemColors.Control;
				else
					col = Color.Yellow;
				cmnuHightLigthComponents.Checked = !cmnuHightLigthComponents.Checked;
				foreach (var schemaCtrl in schemaControls)
				{
					schemaCtrl.BackColor = col;
				}
			}
			catch (Exception ex) {
				FileDiagnose.Instance.ReportError("Exception in FormActualData.OnHighlightElements :" + ex.Message);
			}
		}

		void OnMouseDown(object sender, MouseEventArgs e)
		{
			try
			{
				// Only one control moves at a time; further presses are ignored until the drag
				// ends.
				if (movingCtrl != null)
					return;
				// The test is equality, so Ctrl plus another modifier such as Shift does not start
				// a drag.
				if (Control.ModifierKeys == Keys.Control) {
					movingCtrl = sender as Control;
					movingCtrl.MouseMove += OnMouseMoveInControl;
				}
			}
			catch (Exception ex) {
				FileDiagnose.Instance.ReportError("Exception in FormActualData.OnMouseDown :" + ex.Message);
			}
		}

		void OnMouseMove(object sender, MouseEventArgs e)
		{
			try
			{
				if (movingCtrl != null) {
					// e is relative to pbSchema, so pbSchema's location is added to turn it into
					// tab page coordinates. Example: pointer at (10,20) over a picture at (343,6)
					// puts the control at (353,26).
					var xPos = e.X + pbSchema.Location.X;
					var yPos = e.Y + pbSchema.Location.Y;
					if (Control.ModifierKeys == Keys.Control) {
						movingCtrl.Location = new Point(xPos, yPos);
					}
					else {
						UpdateControlData(movingCtrl);
						movingCtrl.MouseMove -= OnMouseMoveInControl;
						movingCtrl = null;
					}
				}
			}
			catch (Exception ex) {
				FileDiagnose.Instance.ReportError("Exception in FormActualData.OnMouseMove :" + ex.Message);
			}
		}

		void OnMouseMoveInControl(object sender, MouseEventArgs e)
		{
			try
			{
				// The handler stays attached only while movingCtrl is this control, so moves
				// reported by another control are ignored.
				if (sender != movingCtrl)
					return;
				if (movingCtrl != null) {
					if (Control.ModifierKeys == Keys.Control) {
						// e is relative to the moving control, so it is added to the current
						// location. The control moves by the pointer's offset within it.
						movingCtrl.Location = new Point(movingCtrl.Location.X + e.X, movingCtrl.Location.Y + e.Y);
					}
					else {
						UpdateControlData(movingCtrl);
						movingCtrl.MouseMove -= OnMouseMoveInControl;
						movingCtrl = null;
					}
				}
			}
			catch (Exception ex) {
				FileDiagnose.Instance.ReportError("Exception in FormActualData.OnMouseMoveInControl :" + ex.Message);
			}
		}

		void OnCymeRoEvent(object sender, EventArgs e)
		{
			try
			{
				string ctrlname;
                Control ctrl;
                Led led;
				for (int idx = 0; idx < 16; idx++)
				{
					ctrlname = "lblT" + (idx + 1).ToString();
					ctrl = getControl(ctrlname);
					// The label is reset from its Tag template before formatting, so the value
					// replaces the old one rather than being formatted into an already filled
					// text. Example: "T3 {0} [°C]" with Temperaturen[2] = 21.5 gives "T3 21.5
					// [°C]" under the current culture.
					ctrl.Text = ctrl.Tag as string;
					ctrl.Text = string.Format(ctrl.Text, cymeRoCtrl.ActualData.Temperaturen[idx]);
				}
				ctrlname = lblTsoll1.Name;
				ctrl = getControl(ctrlname);
				ctrl.Text = ctrl.Tag as string;
				ctrl.Text = string.Format(ctrl.Text, cymeRoCtrl.ActualData.Tsoll1);
				ctrlname = lblTsoll2.Name;
				ctrl = getControl(ctrlname);
				ctrl.Text = ctrl.Tag as string;
				ctrl.Text = string.Format(ctrl.Text, cymeRoCtrl.ActualData.Tsoll2);
				ctrlname = lblTsoll3.Name;
				ctrl = getControl(ctrlname);
				ctrl.Text = ctrl.Tag as string;
				ctrl.Text = string.Format(ctrl.Text, cymeRoCtrl.ActualData.Tsoll3);
				ctrlname = lblTvl.Name;
				ctrl = getControl(ctrlname);
				ctrl.Text = ctrl.Tag as string;
				ctrl.Text = string.Format(ctrl.Text, cymeRoCtrl.ActualData.Tvl);
				ctrlname = lblTrl.Name;
				ctrl = getControl(ctrlname);
				ctrl.Text = ctrl.Tag as string;
				ctrl.Text = string.Format(ctrl.Text, cymeRoCtrl.ActualData.Trl);
				ctrlname = lblTdelta.Name;
				ctrl = getControl(ctrlname);
				ctrl.Text = ctrl.Tag as string;
				ctrl.Text = string.Format(ctrl.Text, cymeRoCtrl.ActualData.DT);
				ctrlname = lblDurchfluss.Name;
				ctrl = getControl(ctrlname);
				ctrl.Text = ctrl.Tag as string;
				ctrl.Text = string.Format(ctrl.Text, cymeRoCtrl.ActualData.DFL);
				ctrlname = lblLeistung.Name;
				ctrl = getControl(ctrlname);
				ctrl.Text = ctrl.Tag as string;
				ctrl.Text = string.Format(ctrl.Text, cymeRoCtrl.ActualData.Leistung);
				ctrlname = lblLeistungGesamt.Name;
				ctrl = getControl(ctrlname);
				ctrl.Text = ctrl.Tag as string;
				ctrl.Text = string.Format(ctrl.Text, cymeRoCtrl.ActualData.LeistungGesamt);
				ctrlname = lblLeistungTag.Name;
				ctrl = getControl(ctrlname);
				ctrl.Text = ctrl.Tag as string;
				ctrl.Text = string.Format(ctrl.Text, cymeRoCtrl.ActualData.LeistungTag);

				for (int idx = 0; idx < 16; idx++)
				{
					ctrlname = "led" + (idx + 1).ToString();
					led = getControl(ctrlname) as Led;
					// Ausgaenge index 0 to 15 drives led1 to led16.
					led.On = cymeRoCtrl.ActualData.Ausgaenge[idx];
				}
				// pIdx starts at 40 and goes up by one per status item. The eleven items show
				// Status[40] to Status[50], so Status needs at least 51 entries.
				var pIdx = 40;
				foreach (ToolStripItem item in stStrip.Items) {
					item.Text = string.Format("P{0}:{1}", pIdx, cymeRoCtrl.ActualData.Status[pIdx++]);
				}
			}
			catch (Exception ex) {
				// The stack trace is logged as well, since a failure anywhere in this long
				// sequence leaves only a message otherwise.
				FileDiagnose.Instance.ReportError("Exception in FormActualData.OnCymeRoEvent :" + ex.Message);
				FileDiagnose.Instance.ReportError("StackTrace :" + ex.StackTrace);
			}
		}

		void OnTabPageChanged(object sender, EventArgs e)
		{
			try
			{
				if (tbctrlActualData.TabPages[tbctrlActualData.SelectedIndex] == tbpgAcutalData) {
					// RefreshControls first puts back the Text, position and visibility from
					// dsSchema, which may have been edited in the grid. InitTextCtrls then stores
					// that restored text as the template. In the reverse order, the last formatted
					// value would become the template.
					RefreshControls();
					InitTextCtrls();
				}
			}
			catch (Exception ex) {
				FileDiagnose.Instance.ReportError("Exception in FormActualData.OnTabPageChanged :" + ex.Message);
			}
		}

		void OnTbpgMouseMove(object sender, MouseEventArgs e)
		{
			try
			{
				if (movingCtrl != null) {
					// Events from the tab page itself are already in page coordinates, so no
					// offset is added.
					var xPos = e.X;
					var yPos = e.Y;
					if (Control.ModifierKeys == Keys.Control) {
						movingCtrl.Location = new Point(xPos, yPos);
					}
					else {
						UpdateControlData(movingCtrl);
						movingCtrl.MouseMove -= OnMouseMoveInControl;
						movingCtrl = null;
					}
				}
			}
			catch (Exception ex) {
				FileDiagnose.Instance.ReportError("Exception in FormActualData.OnTbpgMouseMove :" + ex.Message);
			}
		}

		void RefreshControls()
		{
			try
			{
				int xOffset = pbSchema.Location.X;
				int yOffset = pbSchema.Location.Y;
				Control ctrl;
				// The stored X and Y are shifted by pbSchema's location. Rows whose Name matches
				// no control are skipped.
				foreach (var item in dsSchema.SchemaControl) {
					ctrl = getControl(item.Name);
					if (ctrl != null) {
						try {
							// Reading a null Text from the typed row throws, and the control then
							// gets an empty text.
							ctrl.Text = item.Text;
						}
						catch {
							ctrl.Text = "";
						}
						ctrl.Location = new Point(item.X + xOffset, item.Y + yOffset);
						ctrl.Visible = item.Visible;
					}
				}
			}
			catch (Exception ex) {
				FileDiagnose.Instance.ReportError("Exception in FormActualData.RefreshControls :" + ex.Message);
			}
		}

		void UpdateControlData(Control aControl)
		{
			try
			{
				if (schemaDsFileName == null)
					return;
				// The name is placed inside quotes in the filter string, so it must not contain a
				// quote.
				var infoCtrl = dsSchema.SchemaControl.Select(string.Format("Name = '{0}'", aControl.Name)) as DsSchema.SchemaControlRow[];
				if (infoCtrl.Length > 0) {
					// Location is stored as is, in page coordinates, matching what RefreshControls
					// puts back after adding pbSchema's offset.
					infoCtrl[0].X = aControl.Location.X;
					infoCtrl[0].Y = aControl.Location.Y;
				}
				// Every finished drag accepts the changes and rewrites the whole XML file.
				dsSchema.AcceptChanges();
				dsSchema.WriteXml(schemaDsFileName);
			}
			catch (Exception ex) {
				FileDiagnose.Instance.ReportError("Exception in FormActualData.UpdateControlData :" + ex.Message);
			}
		}

		Control getControl(string aName)
		{
			try
			{
				foreach (var entry in schemaControls)
				{
					if (entry.Name == aName)
						return entry;
				}
				// null means no collected control has that name; callers must check for it.
				return null;
			}
			catch (Exception ex) {
				FileDiagnose.Instance.ReportError("Exception in FormActualData.getControl :" + ex.Message);
				return null;
			}
		}

		void mnuAdaptSchema(object sender, EventArgs e)
		{
			try
			{
				// The schema is fitted to the page's current client area, and the form size is
				// kept with it so the next load restores both.
				SchemaSize.Width = tbpgAcutalData.ClientRectangle.Width;
				SchemaSize.Height = tbpgAcutalData.ClientRectangle.Height;
				SchemaSize.FormWidth = Width;
				SchemaSize.FormHeight = Height;
				LoadSchemaImage();
			}
			catch (Exception ex) {
				FileDiagnose.Instance.ReportError("Exception in FormActualData.mnuAdaptSchema :" + ex.Message);
			}
		}

		void mnuResetSchema(object sender, EventArgs e)
		{
			try
			{
				// The schema size goes back to the application settings; the stored form size is
				// left as it is.
				SchemaSize.Width = Properties.Settings.Default.SchemaWidth;
				SchemaSize.Height = Properties.Settings.Default.SchemaHeight;
				LoadSchemaImage();
			}
			catch (Exception ex) {
				FileDiagnose.Instance.ReportError("Exception in FormActualData.mnuResetSchema :" + ex.Message);
			}
		}

		#endregion ControlInit

        public void OnFormLoad(object sender, EventArgs e)
		{
			try
			{
				// The layout file has the schema file's path with its extension replaced. Example:
				// "anlage.emf" becomes "anlage.xml".
				schemaDsFileName = Path.ChangeExtension(Properties.Settings.Default.SchemaName, ".xml");
				FileInfo fi = new FileInfo(schemaDsFileName);
				if (fi.Exists) {
					dsSchema.Clear();
					dsSchema.ReadXml(schemaDsFileName);
					// A file with no size row gets one from the settings. If assigning those
					// settings throws, the tab page's client size is used instead.
					if (dsSchema.SchemaSize.Rows.Count <= 0) {
						try {
                            var schemaSize = dsSchema.SchemaSize.NewSchemaSizeRow();
                            schemaSize.Width = Properties.Settings.Default.SchemaWidth;
                            schemaSize.Height = Properties.Settings.Default.SchemaHeight;
                            schemaSize.FormHeight = Height;
                            schemaSize.FormWidth = Width;
                            dsSchema.SchemaSize.Rows.Add(schemaSize);
                        }
                        catch {
                            var schemaSize = dsSchema.SchemaSize.NewSchemaSizeRow();
                            schemaSize.Width = tbpgAcutalData.ClientRectangle.Width;
                            schemaSize.Height = tbpgAcutalData.ClientRectangle.Height;
                            schemaSize.FormHeight = Height;
                            schemaSize.FormWidth = Width;
                            dsSchema.SchemaSize.Rows.Add(schemaSize);
                        }
					}
					var pIdx = 40;
					foreach (ToolStripItem item in stStrip.Items) {
						item.Text = string.Format("P{0}:{1}", pIdx, cymeRoCtrl.ActualData.Status[pIdx++]);
					}
				}
				else {
					// Without a file, one row per collected control is built from its designer
					// text, position and visibility. Nothing is written to disk until a drag ends
					// or the form closes.
					dsSchema.SchemaControl.Clear();
					foreach (var entry in schemaControls)
					{
                        DsSchema.SchemaControlRow newRow = dsSchema.SchemaControl.NewSchemaControlRow();
						newRow.Name = entry.Name;
						newRow.Text = entry.Text;
						newRow.X = entry.Location.X;
						newRow.Y = entry.Location.Y;
						newRow.Visible = entry.Visible;
						dsSchema.SchemaControl.Rows.Add(newRow);
					}
					try {
                        var schemaSize = dsSchema.SchemaSize.NewSchemaSizeRow();
                        schemaSize.Width = Properties.Settings.Default.SchemaWidth;
                        schemaSize.Height = Properties.Settings.Default.SchemaHeight;
                        schemaSize.FormHeight = Height;
                        schemaSize.FormWidth = Width;
                        dsSchema.SchemaSize.Rows.Add(schemaSize);
                    }
                    catch {
                        var schemaSize = dsSchema.SchemaSize.NewSchemaSizeRow();
                        schemaSize.Width = tbpgAcutalData.ClientRectangle.Width;
                        schemaSize.Height = tbpgAcutalData.ClientRectangle.Height;
                        // This fallback row leaves FormWidth and FormHeight unset.
                        dsSchema.SchemaSize.Rows.Add(schemaSize);
                    }
				}

				cymeRoCtrl.OnCymeRoEvent += OnCymeRoEvent;
				
				Location = new Point(0,0);
				// If reading the stored form size throws, for example because a column is unset,
				// the designer size is kept.
				try {
					Width = SchemaSize.FormWidth;
					Height = SchemaSize.FormHeight;
				}
				catch {
				}
				// The image is loaded first because it moves pbSchema to (0,0), and
				// RefreshControls uses that location as its offset. InitTextCtrls runs last so it
				// stores the restored texts.
				LoadSchemaImage();
				RefreshControls();
				InitTextCtrls();
			}
			catch (Exception ex) {
				FileDiagnose.Instance.ReportError("Exception in FormActualData.OnFormLoad :" + ex.Message);
			}
		}

		public CymeRoControl CymeRoCtrl
		{
			get { return cymeRoCtrl; }
			set { cymeRoCtrl = value; }
		}

		public DsSchema.SchemaSizeRow SchemaSize
		{
			get {
				try
				{
					// The first row holds the size. With no row, the exception is reported and
					// null is returned, so callers must handle null.
					return dsSchema.SchemaSize.Rows[0] as DsSchema.SchemaSizeRow;
				}
				catch (Exception ex) {
					FileDiagnose.Instance.ReportError("Exception in FormActualData.get.SchemaSize :" + ex.Message);
					return null;
				}
			}
		}

		/// <summary>
		/// The control being dragged, or null when no drag is in progress.
		/// </summary>
		Control movingCtrl;
		List<Control> schemaControls;
		string schemaDsFileName;
		CymeRoControl cymeRoCtrl;
	}
}
