/*
 * Shows a diagnostic log in a rich text box. On load it reads the whole file named by
 * FileDiagnose.Instance.DiagFile, then adds each further message raised through the OnDiagMessage
 * event, painting lines that contain "-E:" red and all others black. Colour rules in the
 * selections dictionary, keyed by search text, bold and recolour each occurrence of their text,
 * both on reload and for every new message. The rules and the font family and size come from
 * default.dgs in the program folder at construction, and can be saved to or loaded from other .dgs
 * files using the same field order. Most handlers pass exceptions to
 * FileDiagnose.Instance.ReportError instead of throwing them.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace NorneLor.Diagnose
{
    public class FormDiag : Form
    {
        /// <summary>
        /// Container that owns the context menu and tooltip created in InitializeComponent; Dispose
        /// releases it.
        /// </summary>
        private IContainer components = null;
        /// <summary>
        /// Settings file name looked up in the program folder by the constructor; other settings
        /// files are chosen through the dialogs.
        /// </summary>
        private const string cDefaultSettingFile = "default.dgs";
        /// <summary>
        /// Program folder, set in the constructor and used as the start folder of both settings
        /// dialogs.
        /// </summary>
        private string appPath;
        /// <summary>
        /// Colour for the next manual colouring; the colour dialog sets it, and ReloadDiag
        /// overwrites it with the colour of each rule it applies.
        /// </summary>
        private Color auswahlFarbe;
        /// <summary>
        /// When true, messages and reloaded lines are placed at the top, newest first; otherwise
        /// they are appended at the end.
        /// </summary>
        private bool invertDiag = false;
        private RichTextBox rtbDiag;
        private ToolStrip toolStrip1;
        private ToolStripButton tsbtnClear;
        private ToolTip toolTip1;
        private ToolStripButton tsBtnReload;
        private ToolStripButton tsbtnDiagEnable;
        private ToolStripButton tsbtnDiagDisable;
        private ContextMenuStrip contextMenuStrip1;
        private ToolStripMenuItem mnuFilterSelection;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripButton tsbtnFilterErrors;
        private ToolStripTextBox tstxtFilter;
        private ToolStripButton tsbtnDoFilterTxt;
        private ToolStripSeparator toolStripSeparator2;
        private MenuStrip menuStrip1;
        private ToolStripMenuItem auswahlEinfaerbenToolStripMenuItem;
        /// <summary>
        /// Taken from the selection if there is one, else from the filter box when that is not
        /// empty, on each key press in the box.
        /// </summary>
        private string currenSelection;          // aktuelle Suchzeichenkette
        /// <summary>
        /// Set from the caret on every key press before F3 is checked, so a forward search starts
        /// one character after it.
        /// </summary>
        private int currentPosition;             // Startposition der letzten Suche (Antastposition)
        /// <summary>
        /// Reacts on MouseDown rather than Click so the handler can tell which mouse button was
        /// used.
        /// </summary>
        private ToolStripButton tsBtnColorDiag;
        private ToolStripMenuItem einstellungenToolStripMenuItem;
        private ToolStripMenuItem mnuTopMost;
        private ToolStripButton tsBtnFont;
        /// <summary>
        /// A text appears once as a key, so colouring the same text again replaces its rule; each
        /// value holds the background flag and both colours.
        /// </summary>
        private Dictionary<string, Einstellungen> selections;       // Markierungen
        /// <summary>
        /// Chooses whether TextEinfaerben and a new rule use the background (true) or the
        /// foreground colour; the colour button sets it from the mouse button.
        /// </summary>
        private bool useBackColor = true;
        private ToolStripButton tsBtnHervorhebenAufheben;
        private ToolStripMenuItem mnuSaveSettingAs;
        private ToolStripMenuItem mnuLoadSetting;

        //<summary>
        //Initialisiert die Formular Instanz FormFile und lädt Standard-Einstellung, falls Datei vorhanden
        //</summary>
        public FormDiag()
        {
            // Settings layout read here: font family name, font size as a float, rule count, then
            // for each rule its text, the background flag and the background and foreground
            // colours as ARGB integers. A failure part way through is reported and leaves in place
            // whatever was read before it.
            try
            {
                InitializeComponent();
                // Mono lays a ToolStripTextBox out at the width of its text (0 when empty), not at its Size.
                tstxtFilter.TextBox.MinimumSize = new Size(100, 0);
                // Settings files are resolved against the executable's folder, not the working
                // directory.
                appPath = Path.GetDirectoryName(Application.ExecutablePath);
                selections = new Dictionary<string, Einstellungen>();
                string fileName = Path.Combine(appPath, cDefaultSettingFile);
                if (File.Exists(fileName))
                {
                    NorneLor.Common.TypeMemoryStream memStream = new NorneLor.Common.TypeMemoryStream();
                    memStream.ReadFromFile(fileName);
                    string fName = memStream.ReadString();
                    float fSize = memStream.ReadSingle();
                    // Only family name and size are stored, so a style such as bold is not
                    // restored.
                    rtbDiag.Font = new Font(fName, fSize);
                    selections.Clear();
                    int cnt = memStream.ReadInt32();
                    int i = 0;
                    while (i < cnt)
                    {
                        string txt = memStream.ReadString();
                        // A text that appears twice in the file keeps only its later rule, since
                        // the key is overwritten.
                        selections[txt] = new Einstellungen();
                        selections[txt].useBackGround = memStream.ReadBool();
                        selections[txt].backGround = Color.FromArgb(memStream.ReadInt32());
                        selections[txt].foreGround = Color.FromArgb(memStream.ReadInt32());
                        i++;
                    }
                }
            }
            catch (Exception ex)
            {
                FileDiagnose.Instance.ReportError("FormDiag.FormDiag : " + ex.Message);
            }
        }


        /// <summary>
        /// Releases the components container only on an explicit dispose, not from a finalizer,
        /// then lets the base form release its controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates and wires the controls; sizes, texts and images come from the form's resource
        /// file through ApplyResources, so they are not visible here. Layout is suspended while the
        /// controls are set up and resumed at the end.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormDiag));
            this.rtbDiag = new System.Windows.Forms.RichTextBox();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.mnuFilterSelection = new System.Windows.Forms.ToolStripMenuItem();
            this.auswahlEinfaerbenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.tsbtnClear = new System.Windows.Forms.ToolStripButton();
            this.tsBtnReload = new System.Windows.Forms.ToolStripButton();
            this.tsbtnDiagEnable = new System.Windows.Forms.ToolStripButton();
            this.tsbtnDiagDisable = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbtnFilterErrors = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.tstxtFilter = new System.Windows.Forms.ToolStripTextBox();
            this.tsbtnDoFilterTxt = new System.Windows.Forms.ToolStripButton();
            this.tsBtnColorDiag = new System.Windows.Forms.ToolStripButton();
            this.tsBtnFont = new System.Windows.Forms.ToolStripButton();
            this.tsBtnHervorhebenAufheben = new System.Windows.Forms.ToolStripButton();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.einstellungenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuTopMost = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuSaveSettingAs = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuLoadSetting = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuStrip1.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            this.menuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // rtbDiag
            // 
            this.rtbDiag.ContextMenuStrip = this.contextMenuStrip1;
            resources.ApplyResources(this.rtbDiag, "rtbDiag");
            this.rtbDiag.Name = "rtbDiag";
            this.rtbDiag.KeyDown += new System.Windows.Forms.KeyEventHandler(this.rtbDiag_KeyDown);
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuFilterSelection,
            this.auswahlEinfaerbenToolStripMenuItem});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            resources.ApplyResources(this.contextMenuStrip1, "contextMenuStrip1");
            // 
            // mnuFilterSelection
            // 
            this.mnuFilterSelection.Name = "mnuFilterSelection";
            resources.ApplyResources(this.mnuFilterSelection, "mnuFilterSelection");
            this.mnuFilterSelection.Click += new System.EventHandler(this.FilterSelection);
            // 
            // auswahlEinfaerbenToolStripMenuItem
            // 
            this.auswahlEinfaerbenToolStripMenuItem.Name = "auswahlEinfaerbenToolStripMenuItem";
            resources.ApplyResources(this.auswahlEinfaerbenToolStripMenuItem, "auswahlEinfaerbenToolStripMenuItem");
            this.auswahlEinfaerbenToolStripMenuItem.Click += new System.EventHandler(this.auswahlEinfaerbenToolStripMenuItem_Click);
            // 
            // toolStrip1
            // 
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbtnClear,
            this.tsBtnReload,
            this.tsbtnDiagEnable,
            this.tsbtnDiagDisable,
            this.toolStripSeparator1,
            this.tsbtnFilterErrors,
            this.toolStripSeparator2,
            this.tstxtFilter,
            this.tsbtnDoFilterTxt,
            this.tsBtnColorDiag,
            this.tsBtnFont,
            this.tsBtnHervorhebenAufheben});
            resources.ApplyResources(this.toolStrip1, "toolStrip1");
            this.toolStrip1.Name = "toolStrip1";
            // 
            // tsbtnClear
            // 
            this.tsbtnClear.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.tsbtnClear, "tsbtnClear");
            this.tsbtnClear.Name = "tsbtnClear";
            this.tsbtnClear.Click += new System.EventHandler(this.ClearDiag);
            // 
            // tsBtnReload
            // 
            this.tsBtnReload.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.tsBtnReload, "tsBtnReload");
            this.tsBtnReload.Name = "tsBtnReload";
            this.tsBtnReload.Click += new System.EventHandler(this.ReloadDiag);
            // 
            // tsbtnDiagEnable
            // 
            this.tsbtnDiagEnable.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.tsbtnDiagEnable, "tsbtnDiagEnable");
            this.tsbtnDiagEnable.Name = "tsbtnDiagEnable";
            this.tsbtnDiagEnable.Click += new System.EventHandler(this.SetDiagOnline);
            // 
            // tsbtnDiagDisable
            // 
            this.tsbtnDiagDisable.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.tsbtnDiagDisable, "tsbtnDiagDisable");
            this.tsbtnDiagDisable.Name = "tsbtnDiagDisable";
            this.tsbtnDiagDisable.Click += new System.EventHandler(this.SetDiagOffline);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            resources.ApplyResources(this.toolStripSeparator1, "toolStripSeparator1");
            // 
            // tsbtnFilterErrors
            // 
            this.tsbtnFilterErrors.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            resources.ApplyResources(this.tsbtnFilterErrors, "tsbtnFilterErrors");
            this.tsbtnFilterErrors.Name = "tsbtnFilterErrors";
            this.tsbtnFilterErrors.Click += new System.EventHandler(this.FilterErrors);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            resources.ApplyResources(this.toolStripSeparator2, "toolStripSeparator2");
            // 
            // tstxtFilter
            // 
            this.tstxtFilter.Name = "tstxtFilter";
            resources.ApplyResources(this.tstxtFilter, "tstxtFilter");
            // 
            // tsbtnDoFilterTxt
            // 
            this.tsbtnDoFilterTxt.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.tsbtnDoFilterTxt, "tsbtnDoFilterTxt");
            this.tsbtnDoFilterTxt.Name = "tsbtnDoFilterTxt";
            this.tsbtnDoFilterTxt.Click += new System.EventHandler(this.FilterText);
            // 
            // tsBtnColorDiag
            // 
            this.tsBtnColorDiag.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.tsBtnColorDiag, "tsBtnColorDiag");
            this.tsBtnColorDiag.Name = "tsBtnColorDiag";
            this.tsBtnColorDiag.MouseDown += new System.Windows.Forms.MouseEventHandler(this.tsBtnColorDiag_MouseDown);
            // 
            // tsBtnFont
            // 
            this.tsBtnFont.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.tsBtnFont, "tsBtnFont");
            this.tsBtnFont.Name = "tsBtnFont";
            this.tsBtnFont.Click += new System.EventHandler(this.tsBtnFont_Click);
            // 
            // tsBtnHervorhebenAufheben
            // 
            this.tsBtnHervorhebenAufheben.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.tsBtnHervorhebenAufheben, "tsBtnHervorhebenAufheben");
            this.tsBtnHervorhebenAufheben.Name = "tsBtnHervorhebenAufheben";
            this.tsBtnHervorhebenAufheben.Click += new System.EventHandler(this.tsBtnHervorhebenAufheben_Click);
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.einstellungenToolStripMenuItem});
            resources.ApplyResources(this.menuStrip1, "menuStrip1");
            this.menuStrip1.Name = "menuStrip1";
            // 
            // einstellungenToolStripMenuItem
            // 
            this.einstellungenToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuTopMost,
            this.mnuSaveSettingAs,
            this.mnuLoadSetting});
            this.einstellungenToolStripMenuItem.Name = "einstellungenToolStripMenuItem";
            resources.ApplyResources(this.einstellungenToolStripMenuItem, "einstellungenToolStripMenuItem");
            // 
            // mnuTopMost
            // 
            this.mnuTopMost.Name = "mnuTopMost";
            resources.ApplyResources(this.mnuTopMost, "mnuTopMost");
            this.mnuTopMost.Click += new System.EventHandler(this.topMostToolStripMenuItem_Click);
            // 
            // mnuSaveSettingAs
            // 
            this.mnuSaveSettingAs.Name = "mnuSaveSettingAs";
            resources.ApplyResources(this.mnuSaveSettingAs, "mnuSaveSettingAs");
            this.mnuSaveSettingAs.Click += new System.EventHandler(this.mnuSaveSettingAs_Click);
            // 
            // mnuLoadSetting
            // 
            this.mnuLoadSetting.Name = "mnuLoadSetting";
            resources.ApplyResources(this.mnuLoadSetting, "mnuLoadSetting");
            this.mnuLoadSetting.Click += new System.EventHandler(this.mnuLoadSetting_Click);
            // 
            // FormDiag
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.rtbDiag);
            this.Controls.Add(this.toolStrip1);
            this.Controls.Add(this.menuStrip1);
            this.MainMenuStrip = this.menuStrip1;
            this.Name = "FormDiag";
            this.Load += new System.EventHandler(this.FormDiag_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormDiag_FormClosing);
            this.contextMenuStrip1.ResumeLayout(false);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        //<summary>
        //Löscht die Diagnose Anzeige
        //</summary>
        private void ClearDiag(object sender, EventArgs e)
        {
            try
            {
                // Only the view is emptied; the log file stays, so a reload brings the lines back.
                rtbDiag.Clear();
            }
            catch (Exception ex)
            {
                FileDiagnose.Instance.ReportError("Exception in FormDiag.ClearDiag :" + ex.Message);
            }
        }


        //<summary>
        //Filtert Fehler im Diagnose Anzeige
        //</summary>
        private void FilterErrors(object sender, EventArgs e)
        {
            try
            {
                // Keeps only lines with the error marker "-E:", the same marker that makes a line
                // red.
                Filter("-E:");
            }
            catch (Exception ex)
            {
                FileDiagnose.Instance.ReportError("Exception in FormDiag.FilterErrors :" + ex.Message);
            }
        }

        //<summary>
        //Filtert markierten Text in der Diagnose Anzeige
        //</summary>
        private void FilterSelection(object sender, EventArgs e)
        {
            try
            {
                // With no selection the selected text is empty, and Filter then keeps every line.
                Filter(rtbDiag.SelectedText);
            }
            catch (Exception ex)
            {
                FileDiagnose.Instance.ReportError("Exception in FormDiag.FilterSelection :" + ex.Message);
            }
        }

        //<summary>
        //Filtert vorgegebenen Text in der Diagnose Anzeige
        //</summary>
        private void FilterText(object sender, EventArgs e)
        {
            try
            {
                // An empty filter box keeps every line, since every line contains the empty
                // string.
                Filter(tstxtFilter.Text);
            }
            catch (Exception ex)
            {
                FileDiagnose.Instance.ReportError("Exception in FormDiag.FilterText :" + ex.Message);
            }
        }

        private void FormDiag_Load(object sender, EventArgs e)
        {
            try
            {
                // The log file is read before OnDiagMessage is subscribed, so the box starts with
                // the file's contents and then grows message by message.
                FileDiagnose.Instance.SyncControl = this;
                ReloadDiag(this, null);
                this.FormClosing += new FormClosingEventHandler(FormDiag_FormClosing);
                FileDiagnose.Instance.OnDiagMessage += new MessageHandler(OnDiagMessage);
                // The form starts online, so only Disable can be pressed, as after SetDiagOnline.
                tsbtnDiagEnable.Enabled = false;
            }
            catch (Exception ex)
            {
                FileDiagnose.Instance.ReportError("Exception in FormDiag.FormDiag_Load :" + ex.Message);
            }
        }

        //<summary>
        //Neue Diagnosemeldung in der Anzeige ausgeben
        //</summary>
        private void OnDiagMessage(object sender, string message)
        {
            try
            {
                // Events may arrive on another thread; this re-enters the method on the form's UI
                // thread through Invoke, which waits until the message has been written.
                if (this.InvokeRequired)
                {
                    MessageHandler mHandler = new MessageHandler(OnDiagMessage);
                    this.Invoke(mHandler, new Object[] { sender, message });
                }
                else
                {
                    // The newline makes each message its own line. The caret is placed at the
                    // start or the end so that the insertion below lands there.
                    message += "\n";
                    if (invertDiag)
                    {
                        rtbDiag.SelectionStart = 0;
                    }
                    else
                    {
                        rtbDiag.SelectionStart = rtbDiag.Text.Length;
                    }
                    // The colour is set on the empty selection at the insert point, so it applies
                    // to the text inserted next.
                    if (message.Contains("-E:"))
                    {
                        rtbDiag.SelectionColor = Color.Red;
                    }
                    else
                    {
                        rtbDiag.SelectionColor = Color.Black;
                    }
                    // Taken before the insertion, this is where the message's first character will
                    // be.
                    int insertPos = rtbDiag.SelectionStart;
                    rtbDiag.SelectedText = message;
                    // Colour rules are applied to the new message only, not to the whole text.
                    // Their matches are searched in the message string and selected at their
                    // offset from the position where the message was inserted.
                    VerifyColering(message, insertPos);
                }
            }
            catch (Exception ex)
            {
                // Errors here go to a message box rather than to FileDiagnose.
                MessageBox.Show(ex.Message);
            }
        }


        //<summary>
        //Diagnose Anzeige laden
        //</summary>
        private void ReloadDiag(object sender, EventArgs e)
        {
            try
            {
                // With no log file configured the box is left as it is.
                if (FileDiagnose.Instance.DiagFile == string.Empty) return;

                // Hiding the box while it is refilled avoids a visible redraw for each line.
                rtbDiag.Visible = false;
                rtbDiag.Clear();

                // Dateiinhalt lesen
                List<string> DiagLines = new List<string>();
                // The whole file is read into memory first, then written to the box line by line.
                using (StreamReader streamReader = new StreamReader(FileDiagnose.Instance.DiagFile))
                {
                    this.Cursor = Cursors.WaitCursor;
                    while (streamReader.Peek() >= 0)
                    {
                        DiagLines.Add(streamReader.ReadLine());
                    }
                    // Dateiinhalt in rtb ausgeben
                    if (invertDiag)
                    {
                        // Each line is inserted at the caret, which moves past the inserted text,
                        // so walking the list from its end puts the file's last line at the top.
                        for (int i = DiagLines.Count - 1; i >= 0; i--)
                        {
                            if (DiagLines[i].Contains("-E:"))
                            {
                                rtbDiag.SelectionColor = Color.Red;
                                rtbDiag.SelectedText = DiagLines[i] + "\n";
                            }
                            else
                            {
                                rtbDiag.SelectionColor = Color.Black;
                                rtbDiag.SelectedText = DiagLines[i] + "\n";
                            }
                            // Lets the window process its messages between lines so it stays
                            // responsive on large files.
                            Application.DoEvents();
                        }
                    }
                    else
                    {
                        for (int i = 0; i < DiagLines.Count; i++)
                        {
                            if (DiagLines[i].Contains("-E:"))
                            {
                                rtbDiag.SelectionColor = Color.Red;
                                rtbDiag.SelectedText = DiagLines[i] + "\n";
                            }
                            else
                            {
                                rtbDiag.SelectionColor = Color.Black;
                                rtbDiag.SelectedText = DiagLines[i] + "\n";
                            }
                            Application.DoEvents();
                        }
                    }
                    // Alle Farbenregeln verarbeiten
                    Dictionary<string, Einstellungen>.KeyCollection schluessel = selections.Keys;
                    // Rules are applied once all lines are in. Each pass sets the shared
                    // useBackColor and auswahlFarbe, so afterwards they hold the last rule's
                    // values and the next manual colouring uses them.
                    foreach (string txt in schluessel)
                    {
                        useBackColor = selections[txt].useBackGround;
                        auswahlFarbe = useBackColor ? selections[txt].backGround : selections[txt].foreGround;
                        TextEinfaerben(txt);
                    }
                    // Collapses any selection left by the colouring.
                    rtbDiag.SelectionLength = 0;
                    this.Cursor = Cursors.Default;
                    rtbDiag.Visible = true;
                }
            }
            catch (Exception ex)
            {
                FileDiagnose.Instance.ReportError("FormDiag.ReloadDiag : " + ex.Message);
                // Restores cursor and visibility here because the normal path that does it was
                // skipped.
                this.Cursor = Cursors.Default;
                rtbDiag.Visible = true;
            }
        }

        //<summary>
        //Diagnose ausschalten
        //</summary>
        private void SetDiagOffline(object sender, EventArgs e)
        {
            try
            {
                // Only the button that changes the subscription is enabled, which keeps the
                // handler from being added a second time through these buttons.
                tsbtnDiagDisable.Enabled = false;
                tsbtnDiagEnable.Enabled = true;
                // Removing a fresh delegate works because delegates to the same method on the same
                // instance compare equal.
                FileDiagnose.Instance.OnDiagMessage -= new MessageHandler(OnDiagMessage);
            }
            catch (Exception ex)
            {
                FileDiagnose.Instance.ReportError("Exception in FormDiag.SetDiagOffline :" + ex.Message);
            }
        }


        //<summary>
        //Diagnose einschalten
        //</summary>
        private void SetDiagOnline(object sender, EventArgs e)
        {
            try
            {
                tsbtnDiagDisable.Enabled = true;
                tsbtnDiagEnable.Enabled = false;
                FileDiagnose.Instance.OnDiagMessage += new MessageHandler(OnDiagMessage);
            }
            catch (Exception ex)
            {
                FileDiagnose.Instance.ReportError("Exception in FormDiag.SetDiagOnline :" + ex.Message);
            }
        }

        //<summary>
        //Diagnose Anzeige Text einfärben
        //</summary>
        private void TextEinfaerben(string selTxt)
        {
            try
            {
                // The finally below restores visibility even if colouring throws.
                rtbDiag.Visible = false;
                try
                {
                    // Caret saved and restored so colouring leaves the user's position where it
                    // was.
                    int stPos = rtbDiag.SelectionStart;
                    string txt = rtbDiag.Text;
                    int offset = 0;
                    // Matches are case-sensitive and do not overlap, because the search resumes at
                    // each match's end. Example: in "aaaa" the rule "aa" colours positions 0 and 2
                    // only.
                    int i = txt.IndexOf(selTxt, offset);
                    while (i >= 0)
                    {
                        rtbDiag.SelectionStart = i;
                        rtbDiag.SelectionLength = selTxt.Length;
                        if (useBackColor)
                            rtbDiag.SelectionBackColor = auswahlFarbe;
                        else
                            rtbDiag.SelectionColor = auswahlFarbe;

                        // Bold is added on top of the selection's current font, keeping its family
                        // and size.
                        rtbDiag.SelectionFont =
                           new Font(rtbDiag.SelectionFont, FontStyle.Bold);
                        offset = i + selTxt.Length;
                        i = txt.IndexOf(selTxt, offset);
                    }
                    rtbDiag.SelectionStart = stPos;
                    rtbDiag.SelectionLength = 0;
                }
                finally
                {
                    rtbDiag.Visible = true;
                }
            }
            catch (Exception ex)
            {
                FileDiagnose.Instance.ReportError("FormDiag.TextEinfaerben : " + ex.Message);
            }
        }


        //<summary>
        //Verifiziert aktuelle Ausgabe gegen alle Eingefärbten Texte
        //</summary>
        private void VerifyColering(string message, int pos)
        {
            try
            {
                // Example: a message inserted at position 100 whose rule text starts at index 6 in
                // the message is selected from 106 for the rule's length.
                Dictionary<string, Einstellungen>.KeyCollection schluessel = selections.Keys;
                foreach (string txt in schluessel)
                {
                    int i = message.IndexOf(txt);
                    if (i >= 0)
                    {
                        do
                        {
                            rtbDiag.SelectionStart = pos + i;
                            rtbDiag.SelectionLength = txt.Length;
                            // The useBackGround flag of each rule decides whether its background
                            // or foreground colour is used.
                            if (selections[txt].useBackGround)
                                rtbDiag.SelectionBackColor = selections[txt].backGround;
                            else
                                rtbDiag.SelectionColor = selections[txt].foreGround;

                            rtbDiag.SelectionFont =
                               new Font(rtbDiag.SelectionFont, FontStyle.Bold);
                            // Resumes after the match's end, so matches within one message do not
                            // overlap.
                            int offset = i + txt.Length;
                            i = message.IndexOf(txt, offset);
                        } while (i >= 0);
                        // After each rule that matched, the selection is collapsed to the start of
                        // the box.
                        rtbDiag.SelectionStart = 0;
                        rtbDiag.SelectionLength = 0;
                    }
                }
            }
            catch (Exception ex)
            {
                FileDiagnose.Instance.ReportError("FormDiag.VerifyColering : " + ex.Message);
            }
        }


        //<summary>
        // Vorgewählten Text einfärben und Einfärberregeln anlegen
        //</summary>
        private void auswahlEinfaerbenToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                string txt = rtbDiag.SelectedText;
                // An empty selection adds no rule.
                if (txt.Length == 0) return;
                // The chosen colour goes into the slot named by useBackColor, the box's fore
                // colour fills the other slot, and the flag records which one applies.
                selections[txt] = new Einstellungen();
                if (useBackColor)
                {
                    selections[txt].backGround = auswahlFarbe;
                    selections[txt].foreGround = rtbDiag.ForeColor;
                    selections[txt].useBackGround = true;
                }
                else
                {
                    selections[txt].backGround = rtbDiag.ForeColor;
                    selections[txt].foreGround = auswahlFarbe;
                    selections[txt].useBackGround = false;
                }
                // Colours every occurrence in the whole box, not only the selected one.
                TextEinfaerben(rtbDiag.SelectedText);
            }
            catch (Exception ex)
            {
                FileDiagnose.Instance.ReportError("FormDiag.auswahlEinfärbenToolStripMenuItem_Click : " + ex.Message);
            }
        }

        private void mnuLoadSetting_Click(object sender, EventArgs e)
        {
            try
            {
                // The dialog opens in the program folder with *.dgs as the file name pattern.
                OpenFileDialog dlg = new OpenFileDialog();
                dlg.FileName = "*.dgs";
                dlg.InitialDirectory = appPath;
                if (dlg.ShowDialog() == DialogResult.OK)
                {
                    NorneLor.Common.TypeMemoryStream memStream = new NorneLor.Common.TypeMemoryStream();
                    memStream.ReadFromFile(dlg.FileName);
                    string fName = memStream.ReadString();
                    float fSize = memStream.ReadSingle();
                    rtbDiag.Font = new Font(fName, fSize);
                    // The loaded rules replace all current ones, and the reload below repaints the
                    // box with them and the new font.
                    selections.Clear();
                    int cnt = memStream.ReadInt32();
                    int i = 0;
                    while (i < cnt)
                    {
                        string txt = memStream.ReadString();
                        selections[txt] = new Einstellungen();
                        selections[txt].useBackGround = memStream.ReadBool();
                        selections[txt].backGround = Color.FromArgb(memStream.ReadInt32());
                        selections[txt].foreGround = Color.FromArgb(memStream.ReadInt32());
                        i++;
                    }
                    ReloadDiag(sender, e);
                }
            }
            catch (Exception ex)
            {
                FileDiagnose.Instance.ReportError("FormDiag.mnuLoadSetting_Click : " + ex.Message);
            }
        }

        private void mnuSaveSettingAs_Click(object sender, EventArgs e)
        {
            try
            {
                SaveFileDialog dlg = new SaveFileDialog();
                dlg.FileName = "*.dgs";
                dlg.InitialDirectory = appPath;
                if (dlg.ShowDialog() == DialogResult.OK)
                {
                    NorneLor.Common.TypeMemoryStream memStream = new NorneLor.Common.TypeMemoryStream();
                    // Same field order as the constructor and mnuLoadSetting read; changing one
                    // side alone makes existing files unreadable.
                    memStream.WriteString(rtbDiag.Font.FontFamily.Name);
                    memStream.WriteSingle(rtbDiag.Font.Size);


                    Dictionary<string, Einstellungen>.KeyCollection setKeys = selections.Keys;
                    // The count comes before the entries so the reader knows how many rules to
                    // read.
                    memStream.WriteInt32(setKeys.Count);
                    foreach (string key in setKeys)
                    {
                        memStream.WriteString(key);
                        memStream.WriteBool(selections[key].useBackGround);
                        // Colours are saved as 32-bit ARGB integers; Color.FromArgb on load
                        // rebuilds them as plain ARGB colours, not named ones.
                        memStream.WriteInt32(selections[key].backGround.ToArgb());
                        memStream.WriteInt32(selections[key].foreGround.ToArgb());
                    }
                    memStream.WriteToFile(dlg.FileName);
                }
            }
            catch (Exception ex)
            {
                FileDiagnose.Instance.ReportError("FormDiag.mnuSaveSettingAs_Click : " + ex.Message);
            }
        }

        private void rtbDiag_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // Runs on every key press, so the search start and the search text follow the
                // caret and selection just before F3 is handled.
                currentPosition = rtbDiag.SelectionStart;
                if (rtbDiag.SelectionLength > 0)
                {
                    currenSelection = rtbDiag.SelectedText;
                }
                else
                {
                    if (tstxtFilter.Text.Length > 0)
                    {
                        currenSelection = tstxtFilter.Text;
                    }
                }
                if (e.KeyCode == Keys.F3)
                {
                    if (e.Shift)
                    {
                        int pos = rtbDiag.Text.IndexOf(currenSelection);
                        int oldpos = -1;
                        // A backward search walks forward from the start and keeps in oldpos the
                        // last match before the caret. Example: matches at 5 and 20 with the caret
                        // at 20 give pos 5, then 20, and the loop stops with oldpos 5.
                        while ((pos < currentPosition) && (pos >= 0))
                        {
                            oldpos = pos;
                            pos = rtbDiag.Text.IndexOf(currenSelection, oldpos + 1);
                        }
                        // A backward search selects whenever a match was found before the caret.
                        if (oldpos >= 0)
                        {
                            rtbDiag.SelectionStart = oldpos;
                            rtbDiag.SelectionLength = currenSelection.Length;
                        }
                        else
                        {
                            MessageBox.Show(string.Format("Keine weitere Funstelle von '{0}'.", currenSelection));
                        }
                    }
                    else
                    {
                        // Starting one past the caret skips a match that begins at the caret, such
                        // as the current selection. Example: with the text selected at 20, the
                        // search starts at 21 and finds the next occurrence.
                        int pos = rtbDiag.Text.IndexOf(currenSelection, currentPosition + 1);
                        if (pos >= 0)
                        {
                            rtbDiag.SelectionStart = pos;
                            rtbDiag.SelectionLength = currenSelection.Length;
                        }
                        else
                        {
                            MessageBox.Show(string.Format("Keine weitere Funstelle von '{0}'.", currenSelection));
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                FileDiagnose.Instance.ReportError("FormDiag.rtbDiag_KeyDown : " + ex.Message);
            }

        }

        private void topMostToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                // Toggles staying above other windows; the check mark shows the new state.
                TopMost = !TopMost;
                mnuTopMost.Checked = TopMost;
            }
            catch (Exception ex)
            {
                FileDiagnose.Instance.ReportError("FormDiag.topMostToolStripMenuItem_Click : " + ex.Message);
            }
        }

        private void tsBtnColorDiag_MouseDown(object sender, MouseEventArgs e)
        {
            try
            {
                // A colour picked without a selection only sets auswahlFarbe for a later colouring
                // and creates no rule.
                ColorDialog dlg = new ColorDialog();
                if (dlg.ShowDialog() == DialogResult.OK)
                {
                    auswahlFarbe = dlg.Color;
                    if (rtbDiag.SelectionLength > 0)
                    {
                        // The left button colours the text itself; any other button colours its
                        // background.
                        if (e.Button == MouseButtons.Left)
                            useBackColor = false;
                        else
                            useBackColor = true;
                        // Reuses the context menu handler to create the rule and colour all
                        // occurrences.
                        auswahlEinfaerbenToolStripMenuItem_Click(sender, e);
                    }
                }
            }
            catch (Exception ex)
            {
                FileDiagnose.Instance.ReportError("FormDiag.tsBtnColorDiag_MouseDown : " + ex.Message);
            }
        }

        private void tsBtnFont_Click(object sender, EventArgs e)
        {
            try
            {
                FontDialog fDlg = new FontDialog();
                // The dialog opens on the current font; cancelling keeps it.
                fDlg.Font = rtbDiag.Font;
                if (fDlg.ShowDialog() == DialogResult.OK)
                {
                    rtbDiag.Font = fDlg.Font;
                }
            }
            catch (Exception ex)
            {
                FileDiagnose.Instance.ReportError("FormDiag.tsBtnFont_Click : " + ex.Message);
            }
        }

        private void tsBtnHervorhebenAufheben_Click(object sender, EventArgs e)
        {
            try
            {
                // With all rules dropped, the reload rebuilds the box with only the red and black
                // line colours.
                selections.Clear();
                ReloadDiag(sender, e);
            }
            catch (Exception ex)
            {
                FileDiagnose.Instance.ReportError("FormDiag.tsBtnHervorhebenAufheben_Click : " + ex.Message);
            }
        }

        //<summary>
        //Filtert Diagnose-Anzeige nach vorgegebener Zeichenkette
        //</summary>       
        protected void Filter(string aString)
        {
            try
            {
                List<string> filteredStrings = new List<string>();

                // Works on the box's current lines, not on the file, so filters narrow one another
                // until ReloadDiag restores the full log. Matching is case-sensitive.
                string[] lines = rtbDiag.Lines;
                foreach (string line in lines)
                {
                    if (line.Contains(aString))
                    {
                        filteredStrings.Add(line);
                    }
                }
                // Assigning Lines replaces the text, so red lines and rule colours are lost until
                // the next reload.
                rtbDiag.Lines = filteredStrings.ToArray();
            }
            catch (Exception ex)
            {
                FileDiagnose.Instance.ReportError("FormDiag.Filter : " + ex.Message);
            }
        }

        private void FormDiag_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Unsubscribes so FileDiagnose no longer calls this form after it closes.
            FileDiagnose.Instance.OnDiagMessage -= OnDiagMessage;
        }
    }
}
