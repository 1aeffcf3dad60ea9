/*
 * A Windows Forms dialog that edits heating-circuit settings held in a CymeRoValues object and
 * exchanges them with a controller by queuing tasks on a CymeRoControl. The constructor builds the
 * controls, makes the values object the binding source's data source, and binds the value labels
 * to their trackbars. On load and after each write, a ReadParameter task is queued, and its
 * completion calls OnHKUpdateDone to push the values into the controls. The update button's color
 * shows sync state: gray before the first read, green after a read, and yellow after any edit. The
 * constructor and each event handler catch exceptions and report them through FileDiagnose instead
 * of rethrowing.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;
using NorneLor.Diagnose;

namespace AlbeVex
{
    public class FormHK : Form
    {

     /// <summary>
     /// Controller that receives every read and write task from this form; it is assigned once in
     /// the constructor.
     /// </summary>
     CymeRoControl cymeRoCtrl;
     /// <summary>
     /// Values object shared by all bound controls; ResetBindings in OnHKUpdateDone copies its
     /// properties into the controls.
     /// </summary>
     CymeRoValues cymeRoValues;

    public FormHK(CymeRoControl theCymeRoCtrl)
    {
      try
      {
        // Must run first, because it creates the binding source, labels and trackbars used below;
        // otherwise each later line throws and the catch leaves the form partly wired.
        InitializeComponent();

        cymeRoCtrl = theCymeRoCtrl;


        // neue DatenKlasse
        cymeRoValues = new CymeRoValues();
        cymeRoValues.CymeRoControl = this.cymeRoCtrl;

        // bind the data to the BindingSource
        cymeRoValuesBindingSource.DataSource = cymeRoValues;

        // bind the trackBars to the Text-Property
        // in reverse direction because the update of the Control disables data binding
        lblOffset_DayValue1.DataBindings.Add("Text", trbOffsetDay1, "Value");
        lblOffset_NightValue1.DataBindings.Add("Text", trbOffsetNight1, "Value");
        lblLevelVal1.DataBindings.Add("Text", trbLevel1, "Value");
        lblOffset_DayValue2.DataBindings.Add("Text", trbOffsetDay2, "Value");
        lblOffset_NightValue2.DataBindings.Add("Text", trbOffsetNight2, "Value");
        lblLevelVal2.DataBindings.Add("Text", trbLevel2, "Value");
        lblOffset_DayValue3.DataBindings.Add("Text", trbOffsetDay3, "Value");
        lblOffset_NightValue3.DataBindings.Add("Text", trbOffsetNight3, "Value");
        lblLevelVal3.DataBindings.Add("Text", trbLevel3, "Value");
      }
      catch (Exception e)
      {
          // Only the message is logged and the form is still created, possibly with some bindings
          // missing.
          FileDiagnose.Instance.ReportError("Exception in FormHK.FormHK :" + e.Message);
      }
    }


     /// <summary>
     /// Runs before the form is first shown; the button stays gray until the queued read completes
     /// and OnHKUpdateDone turns it green.
     /// </summary>
     private void FormHK_Load(object sender, EventArgs e)
     {
      try
      {
         // gray the update button
        btnUpdateHKs.BackColor = System.Drawing.SystemColors.Control;

        // get the actual gain values
        Task task = new Task(TaskType.ReadParameter);
        // Subscribing before AddTask means the handler is already attached even if the task
        // completes right away.
        task.OnDoneEvent += new EventHandler(OnHKUpdateDone);
        cymeRoCtrl.AddTask(task);
      }
      catch (Exception excep)
      {
         FileDiagnose.Instance.ReportError("Exception in FormHK.FormHK_Load :" + excep.Message);
      }
     }
    // read the actual HK-parameter done
    private void OnHKUpdateDone(object sender, EventArgs e)
    {
        try
        {
            // ResetBindings pushes every property of cymeRoValues into the controls, which fires
            // their ValueChanged and CheckedChanged handlers and turns the button yellow. Setting
            // the color after this call is what leaves it green, so keep this order.
            cymeRoValuesBindingSource.ResetBindings(false);
            btnUpdateHKs.BackColor = System.Drawing.Color.LightGreen;
        }
        catch (Exception excep)
        {
            FileDiagnose.Instance.ReportError("Exception in FormHK.OnHKUpdateDone :" + excep.Message);
        }
    }

    // transfer current HK-values to Fenvalia controller
    private void btnHkSet_Click(object sender, EventArgs e)
    {
        try
        {
            // The write is queued before the read, so the read-back matches the written values
            // only if the controller runs tasks in the order they were added.
            Task task = new Task(TaskType.WriteParameter);
            cymeRoCtrl.AddTask(task);

            // and read them again:
            task = new Task(TaskType.ReadParameter);
            // Only the read task gets the done handler. Its completion refreshes the controls with
            // the values read back and marks them as matching the controller.
            task.OnDoneEvent += new EventHandler(OnHKUpdateDone);
            cymeRoCtrl.AddTask(task);
        }
        catch (Exception excep)
        {
            FileDiagnose.Instance.ReportError("Exception in FormHK.btnHkSet_Click :" + excep.Message);
        }
    }

    // HK-Values changed --> make update button yellow
    private void onHkSettingsChanged(object sender, EventArgs e)
    {
        try
        {
            // Also fires for every control that changes during ResetBindings, which is why
            // OnHKUpdateDone sets green afterwards.
            btnUpdateHKs.BackColor = System.Drawing.Color.Yellow;
        }
        catch (Exception excep)
        {
            FileDiagnose.Instance.ReportError("Exception in FormHK.onHkSettingsChanged :" + excep.Message);
        }
    }

    private IContainer components = null;

    /// <summary>
    /// The binding source was created with this.components, so disposing the container also
    /// disposes it before the base form cleans up.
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
    /// Builds three identical heating-circuit groups and one boiler group. Each offset trackbar
    /// spans -10 to the TrackBar default maximum of 10, and each level trackbar spans 4 to 30.
    /// Radio buttons within one group box are mutually exclusive, and each is bound to its own bool
    /// property. Every bound control's change event goes to onHkSettingsChanged. The binding
    /// source's DataSource is set to the type here, and the constructor then replaces it with the
    /// instance.
    /// </summary>
    private void InitializeComponent()
    {
        this.components = new Container();
        ComponentResourceManager resources = new ComponentResourceManager(typeof(FormHK));
        this.splitContainer2 = new SplitContainer();
        this.btnUpdateHKs = new Button();
        this.flowLayoutPanel1 = new FlowLayoutPanel();
        this.gbHK1 = new GroupBox();
        this.gbVacation1 = new GroupBox();
        this.cbVacOnOff1 = new CheckBox();
        this.gbOnOff1 = new GroupBox();
        this.lblLevelMin1 = new Label();
        this.lblLevelVal1 = new Label();
        this.lblLevelMax1 = new Label();
        this.trbLevel1 = new TrackBar();
        this.rbOnOff_Level1 = new RadioButton();
        this.rbOnOff_AlwaysOn1 = new RadioButton();
        this.rbOnOff_OverPlus1 = new RadioButton();
        this.rbOnOff_AntiFreez1 = new RadioButton();
        this.rbOnOff_Off1 = new RadioButton();
        this.gbParty1 = new GroupBox();
        this.rbParty_NightWindow1 = new RadioButton();
        this.rbParty_DayWindow1 = new RadioButton();
        this.rbParty_Night1 = new RadioButton();
        this.rbParty_Day1 = new RadioButton();
        this.rbParty_Off1 = new RadioButton();
        this.gbCorrection1 = new GroupBox();
        this.lblOffset_Night0_1 = new Label();
        this.lblOffset_NightPlus1 = new Label();
        this.lblOffset_NightMinus1 = new Label();
        this.lblOffset_Day0_1 = new Label();
        this.lblOffset_DayPlus1 = new Label();
        this.lblOffset_DayMinus1 = new Label();
        this.lblOffset_NightValue1 = new Label();
        this.lblOffset_DayValue1 = new Label();
        this.trbOffsetNight1 = new TrackBar();
        this.lblOffset_Night1 = new Label();
        this.trbOffsetDay1 = new TrackBar();
        this.lblOffset_Day1 = new Label();
        this.gbHK2 = new GroupBox();
        this.gbVacation2 = new GroupBox();
        this.cbVacOnOff2 = new CheckBox();
        this.gbOnOff2 = new GroupBox();
        this.lblLevelMin2 = new Label();
        this.lblLevelVal2 = new Label();
        this.lblLevelMax2 = new Label();
        this.trbLevel2 = new TrackBar();
        this.rbOnOff_Level2 = new RadioButton();
        this.rbOnOff_AlwaysOn2 = new RadioButton();
        this.rbOnOff_OverPlus2 = new RadioButton();
        this.rbOnOff_AntiFreez2 = new RadioButton();
        this.rbOnOff_Off2 = new RadioButton();
        this.gbParty2 = new GroupBox();
        this.rbParty_NightWindow2 = new RadioButton();
        this.rbParty_DayWindow2 = new RadioButton();
        this.rbParty_Night2 = new RadioButton();
        this.rbParty_Day2 = new RadioButton();
        this.rbParty_Off2 = new RadioButton();
        this.gbCorrection2 = new GroupBox();
        this.lblOffset_Night0_2 = new Label();
        this.lblOffset_NightPlus2 = new Label();
        this.lblOffset_NightMinus2 = new Label();
        this.lblOffset_Day0_2 = new Label();
        this.lblOffset_DayPlus2 = new Label();
        this.lblOffset_DayMinus2 = new Label();
        this.lblOffset_NightValue2 = new Label();
        this.lblOffset_DayValue2 = new Label();
        this.trbOffsetNight2 = new TrackBar();
        this.lblOffset_Night2 = new Label();
        this.trbOffsetDay2 = new TrackBar();
        this.lblOffset_Day2 = new Label();
        this.gbHK3 = new GroupBox();
        this.gbVacation3 = new GroupBox();
        this.cbVacOnOff3 = new CheckBox();
        this.gbOnOff3 = new GroupBox();
        this.lblLevelMin3 = new Label();
        this.lblLevelVal3 = new Label();
        this.lblLevelMax3 = new Label();
        this.trbLevel3 = new TrackBar();
        this.rbOnOff_Level3 = new RadioButton();
        this.rbOnOff_AlwaysOn3 = new RadioButton();
        this.rbOnOff_OverPlus3 = new RadioButton();
        this.rbOnOff_AntiFreez3 = new RadioButton();
        this.rbOnOff_Off3 = new RadioButton();
        this.gbParty3 = new GroupBox();
        this.rbParty_NightWindow3 = new RadioButton();
        this.rbParty_DayWindow3 = new RadioButton();
        this.rbParty_Night3 = new RadioButton();
        this.rbParty_Day3 = new RadioButton();
        this.rbParty_Off3 = new RadioButton();
        this.gbCorrection3 = new GroupBox();
        this.lblOffset_Night0_3 = new Label();
        this.lblOffset_NightPlus3 = new Label();
        this.lblOffset_NightMinus3 = new Label();
        this.lblOffset_Day0_3 = new Label();
        this.lblOffset_DayPlus3 = new Label();
        this.lblOffset_DayMinus3 = new Label();
        this.lblOffset_NightValue3 = new Label();
        this.lblOffset_DayValue3 = new Label();
        this.trbOffsetNight3 = new TrackBar();
        this.lblOffset_Night3 = new Label();
        this.trbOffsetDay3 = new TrackBar();
        this.lblOffset_Day3 = new Label();
        this.gbKesselanforderung = new GroupBox();
        this.rbKesselWWHK = new RadioButton();
        this.rbKesselWW = new RadioButton();
        this.rbKesselHK = new RadioButton();
        this.rbKesselSperre = new RadioButton();
        this.rbKesselAus = new RadioButton();
        this.cymeRoValuesBindingSource = new BindingSource(this.components);
        this.splitContainer2.Panel1.SuspendLayout();
        this.splitContainer2.Panel2.SuspendLayout();
        this.splitContainer2.SuspendLayout();
        this.flowLayoutPanel1.SuspendLayout();
        this.gbHK1.SuspendLayout();
        this.gbVacation1.SuspendLayout();
        this.gbOnOff1.SuspendLayout();
        ((ISupportInitialize)(this.trbLevel1)).BeginInit();
        this.gbParty1.SuspendLayout();
        this.gbCorrection1.SuspendLayout();
        ((ISupportInitialize)(this.trbOffsetNight1)).BeginInit();
        ((ISupportInitialize)(this.trbOffsetDay1)).BeginInit();
        this.gbHK2.SuspendLayout();
        this.gbVacation2.SuspendLayout();
        this.gbOnOff2.SuspendLayout();
        ((ISupportInitialize)(this.trbLevel2)).BeginInit();
        this.gbParty2.SuspendLayout();
        this.gbCorrection2.SuspendLayout();
        ((ISupportInitialize)(this.trbOffsetNight2)).BeginInit();
        ((ISupportInitialize)(this.trbOffsetDay2)).BeginInit();
        this.gbHK3.SuspendLayout();
        this.gbVacation3.SuspendLayout();
        this.gbOnOff3.SuspendLayout();
        ((ISupportInitialize)(this.trbLevel3)).BeginInit();
        this.gbParty3.SuspendLayout();
        this.gbCorrection3.SuspendLayout();
        ((ISupportInitialize)(this.trbOffsetNight3)).BeginInit();
        ((ISupportInitialize)(this.trbOffsetDay3)).BeginInit();
        this.gbKesselanforderung.SuspendLayout();
        ((ISupportInitialize)(this.cymeRoValuesBindingSource)).BeginInit();
        this.SuspendLayout();
        //
        // splitContainer2
        //
        this.splitContainer2.Dock = DockStyle.Fill;
        this.splitContainer2.Location = new Point(0, 0);
        this.splitContainer2.Name = "splitContainer2";
        this.splitContainer2.Orientation = Orientation.Horizontal;
        this.splitContainer2.Panel1.Controls.Add(this.btnUpdateHKs);
        this.splitContainer2.Panel2.Controls.Add(this.flowLayoutPanel1);
        this.splitContainer2.Size = new Size(811, 771);
        this.splitContainer2.SplitterDistance = 33;
        this.splitContainer2.TabIndex = 1;
        //
        // btnUpdateHKs
        //
        this.btnUpdateHKs.AutoSize = true;
        this.btnUpdateHKs.Image = ((Image)(resources.GetObject("btnUpdateHKs.Image")));
        this.btnUpdateHKs.ImageAlign = ContentAlignment.MiddleLeft;
        this.btnUpdateHKs.Location = new Point(0, 3);
        this.btnUpdateHKs.Name = "btnUpdateHKs";
        this.btnUpdateHKs.Size = new Size(145, 23);
        this.btnUpdateHKs.TabIndex = 0;
        this.btnUpdateHKs.Text = "Einstellung übernehmen";
        this.btnUpdateHKs.TextAlign = ContentAlignment.MiddleRight;
        this.btnUpdateHKs.UseVisualStyleBackColor = true;
        this.btnUpdateHKs.Click += new EventHandler(this.btnHkSet_Click);
        //
        // flowLayoutPanel1
        //
        this.flowLayoutPanel1.AutoScroll = true;
        this.flowLayoutPanel1.Controls.Add(this.gbHK1);
        this.flowLayoutPanel1.Controls.Add(this.gbHK2);
        this.flowLayoutPanel1.Controls.Add(this.gbHK3);
        this.flowLayoutPanel1.Controls.Add(this.gbKesselanforderung);
        this.flowLayoutPanel1.Dock = DockStyle.Fill;
        this.flowLayoutPanel1.Location = new Point(0, 0);
        this.flowLayoutPanel1.Name = "flowLayoutPanel1";
        this.flowLayoutPanel1.Size = new Size(811, 734);
        this.flowLayoutPanel1.TabIndex = 1;
        //
        // gbHK1
        //
        this.gbHK1.Controls.Add(this.gbVacation1);
        this.gbHK1.Controls.Add(this.gbOnOff1);
        this.gbHK1.Controls.Add(this.gbParty1);
        this.gbHK1.Controls.Add(this.gbCorrection1);
        this.gbHK1.Location = new Point(3, 3);
        this.gbHK1.Name = "gbHK1";
        this.gbHK1.Size = new Size(251, 579);
        this.gbHK1.TabIndex = 7;
        this.gbHK1.TabStop = false;
        this.gbHK1.Text = "Heizkreis 1";
        //
        // gbVacation1
        //
        this.gbVacation1.Controls.Add(this.cbVacOnOff1);
        this.gbVacation1.Location = new Point(6, 523);
        this.gbVacation1.Name = "gbVacation1";
        this.gbVacation1.Size = new Size(234, 48);
        this.gbVacation1.TabIndex = 11;
        this.gbVacation1.TabStop = false;
        this.gbVacation1.Text = "Urlaub";
        //
        // cbVacOnOff1
        //
        this.cbVacOnOff1.DataBindings.Add(new Binding("Checked", this.cymeRoValuesBindingSource, "VacationOn1", true));
        this.cbVacOnOff1.ImeMode = ImeMode.NoControl;
        this.cbVacOnOff1.Location = new Point(7, 19);
        this.cbVacOnOff1.Name = "cbVacOnOff1";
        this.cbVacOnOff1.Size = new Size(100, 20);
        this.cbVacOnOff1.TabIndex = 16;
        this.cbVacOnOff1.Text = "Ein /Aus";
        this.cbVacOnOff1.CheckedChanged += new EventHandler(this.onHkSettingsChanged);
        //
        // gbOnOff1
        //
        this.gbOnOff1.Controls.Add(this.lblLevelMin1);
        this.gbOnOff1.Controls.Add(this.lblLevelVal1);
        this.gbOnOff1.Controls.Add(this.lblLevelMax1);
        this.gbOnOff1.Controls.Add(this.trbLevel1);
        this.gbOnOff1.Controls.Add(this.rbOnOff_Level1);
        this.gbOnOff1.Controls.Add(this.rbOnOff_AlwaysOn1);
        this.gbOnOff1.Controls.Add(this.rbOnOff_OverPlus1);
        this.gbOnOff1.Controls.Add(this.rbOnOff_AntiFreez1);
        this.gbOnOff1.Controls.Add(this.rbOnOff_Off1);
        this.gbOnOff1.Location = new Point(6, 345);
        this.gbOnOff1.Name = "gbOnOff1";
        this.gbOnOff1.Size = new Size(234, 172);
        this.gbOnOff1.TabIndex = 10;
        this.gbOnOff1.TabStop = false;
        this.gbOnOff1.Text = "Ein / Aus";
        //
        // lblLevelMin1
        //
        this.lblLevelMin1.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left) | AnchorStyles.Right)));
        this.lblLevelMin1.ImeMode = ImeMode.NoControl;
        this.lblLevelMin1.Location = new Point(12, 151);
        this.lblLevelMin1.Name = "lblLevelMin1";
        this.lblLevelMin1.Size = new Size(19, 14);
        this.lblLevelMin1.TabIndex = 18;
        this.lblLevelMin1.Text = "4";
        //
        // lblLevelVal1
        //
        this.lblLevelVal1.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left) | AnchorStyles.Right)));
        this.lblLevelVal1.ImeMode = ImeMode.NoControl;
        this.lblLevelVal1.Location = new Point(99, 93);
        this.lblLevelVal1.Name = "lblLevelVal1";
        this.lblLevelVal1.Size = new Size(23, 14);
        this.lblLevelVal1.TabIndex = 19;
        this.lblLevelVal1.Text = "30";
        //
        // lblLevelMax1
        //
        this.lblLevelMax1.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left) | AnchorStyles.Right)));
        this.lblLevelMax1.ImeMode = ImeMode.NoControl;
        this.lblLevelMax1.Location = new Point(194, 151);
        this.lblLevelMax1.Name = "lblLevelMax1";
        this.lblLevelMax1.Size = new Size(23, 14);
        this.lblLevelMax1.TabIndex = 20;
        this.lblLevelMax1.Text = "30";
        //
        // trbLevel1
        //
        this.trbLevel1.DataBindings.Add(new Binding("Value", this.cymeRoValuesBindingSource, "OnOffLevelValue1", true));
        this.trbLevel1.ImeMode = ImeMode.NoControl;
        this.trbLevel1.Location = new Point(8, 117);
        this.trbLevel1.Maximum = 30;
        this.trbLevel1.Minimum = 4;
        this.trbLevel1.Name = "trbLevel1";
        this.trbLevel1.Size = new Size(205, 42);
        this.trbLevel1.TabIndex = 21;
        this.trbLevel1.Tag = "2";
        this.trbLevel1.TickFrequency = 2;
        this.trbLevel1.TickStyle = TickStyle.Both;
        this.trbLevel1.Value = 4;
        this.trbLevel1.ValueChanged += new EventHandler(this.onHkSettingsChanged);
        //
        // rbOnOff_Level1
        //
        this.rbOnOff_Level1.DataBindings.Add(new Binding("Checked", this.cymeRoValuesBindingSource, "OnOffLevel1", true));
        this.rbOnOff_Level1.ImeMode = ImeMode.NoControl;
        this.rbOnOff_Level1.Location = new Point(8, 91);
        this.rbOnOff_Level1.Name = "rbOnOff_Level1";
        this.rbOnOff_Level1.Size = new Size(99, 20);
        this.rbOnOff_Level1.TabIndex = 5;
        this.rbOnOff_Level1.Text = "Schwellwert";
        this.rbOnOff_Level1.CheckedChanged += new EventHandler(this.onHkSettingsChanged);
        //
        // rbOnOff_AlwaysOn1
        //
        this.rbOnOff_AlwaysOn1.DataBindings.Add(new Binding("Checked", this.cymeRoValuesBindingSource, "OnOffAlwaysOn1", true));
        this.rbOnOff_AlwaysOn1.ImeMode = ImeMode.NoControl;
        this.rbOnOff_AlwaysOn1.Location = new Point(8, 73);
        this.rbOnOff_AlwaysOn1.Name = "rbOnOff_AlwaysOn1";
        this.rbOnOff_AlwaysOn1.Size = new Size(115, 20);
        this.rbOnOff_AlwaysOn1.TabIndex = 6;
        this.rbOnOff_AlwaysOn1.Text = "Immer An";
        this.rbOnOff_AlwaysOn1.CheckedChanged += new EventHandler(this.onHkSettingsChanged);
        //
        // rbOnOff_OverPlus1
        //
        this.rbOnOff_OverPlus1.DataBindings.Add(new Binding("Checked", this.cymeRoValuesBindingSource, "OnOffOverPlus1", true));
        this.rbOnOff_OverPlus1.ImeMode = ImeMode.NoControl;
        this.rbOnOff_OverPlus1.Location = new Point(8, 55);
        this.rbOnOff_OverPlus1.Name = "rbOnOff_OverPlus1";
        this.rbOnOff_OverPlus1.Size = new Size(115, 20);
        this.rbOnOff_OverPlus1.TabIndex = 4;
        this.rbOnOff_OverPlus1.Text = "Überschuß";
        this.rbOnOff_OverPlus1.CheckedChanged += new EventHandler(this.onHkSettingsChanged);
        //
        // rbOnOff_AntiFreez1
        //
        this.rbOnOff_AntiFreez1.DataBindings.Add(new Binding("Checked", this.cymeRoValuesBindingSource, "OnOffAntiFreez1", true));
        this.rbOnOff_AntiFreez1.ImeMode = ImeMode.NoControl;
        this.rbOnOff_AntiFreez1.Location = new Point(8, 37);
        this.rbOnOff_AntiFreez1.Name = "rbOnOff_AntiFreez1";
        this.rbOnOff_AntiFreez1.Size = new Size(115, 20);
        this.rbOnOff_AntiFreez1.TabIndex = 2;
        this.rbOnOff_AntiFreez1.Text = "Frostschutz";
        this.rbOnOff_AntiFreez1.CheckedChanged += new EventHandler(this.onHkSettingsChanged);
        //
        // rbOnOff_Off1
        //
        this.rbOnOff_Off1.Checked = true;
        this.rbOnOff_Off1.DataBindings.Add(new Binding("Checked", this.cymeRoValuesBindingSource, "OnOffOff1", true));
        this.rbOnOff_Off1.ImeMode = ImeMode.NoControl;
        this.rbOnOff_Off1.Location = new Point(8, 19);
        this.rbOnOff_Off1.Name = "rbOnOff_Off1";
        this.rbOnOff_Off1.Size = new Size(115, 20);
        this.rbOnOff_Off1.TabIndex = 3;
        this.rbOnOff_Off1.TabStop = true;
        this.rbOnOff_Off1.Text = "Aus";
        this.rbOnOff_Off1.CheckedChanged += new EventHandler(this.onHkSettingsChanged);
        //
        // gbParty1
        //
        this.gbParty1.Controls.Add(this.rbParty_NightWindow1);
        this.gbParty1.Controls.Add(this.rbParty_DayWindow1);
        this.gbParty1.Controls.Add(this.rbParty_Night1);
        this.gbParty1.Controls.Add(this.rbParty_Day1);
        this.gbParty1.Controls.Add(this.rbParty_Off1);
        this.gbParty1.Location = new Point(6, 212);
        this.gbParty1.Name = "gbParty1";
        this.gbParty1.Size = new Size(234, 127);
        this.gbParty1.TabIndex = 9;
        this.gbParty1.TabStop = false;
        this.gbParty1.Text = "Partyschaltung";
        //
        // rbParty_NightWindow1
        //
        this.rbParty_NightWindow1.DataBindings.Add(new Binding("Checked", this.cymeRoValuesBindingSource, "PartyWindowNight1", true));
        this.rbParty_NightWindow1.ImeMode = ImeMode.NoControl;
        this.rbParty_NightWindow1.Location = new Point(8, 91);
        this.rbParty_NightWindow1.Name = "rbParty_NightWindow1";
        this.rbParty_NightWindow1.Size = new Size(115, 20);
        this.rbParty_NightWindow1.TabIndex = 5;
        this.rbParty_NightWindow1.Text = "Nacht Fenster";
        this.rbParty_NightWindow1.CheckedChanged += new EventHandler(this.onHkSettingsChanged);
        //
        // rbParty_DayWindow1
        //
        this.rbParty_DayWindow1.DataBindings.Add(new Binding("Checked", this.cymeRoValuesBindingSource, "PartyWindowDay1", true));
        this.rbParty_DayWindow1.ImeMode = ImeMode.NoControl;
        this.rbParty_DayWindow1.Location = new Point(8, 73);
        this.rbParty_DayWindow1.Name = "rbParty_DayWindow1";
        this.rbParty_DayWindow1.Size = new Size(115, 20);
        this.rbParty_DayWindow1.TabIndex = 6;
        this.rbParty_DayWindow1.Text = "Tag Fenster";
        this.rbParty_DayWindow1.CheckedChanged += new EventHandler(this.onHkSettingsChanged);
        //
        // rbParty_Night1
        //
        this.rbParty_Night1.DataBindings.Add(new Binding("Checked", this.cymeRoValuesBindingSource, "PartyNight1", true));
        this.rbParty_Night1.ImeMode = ImeMode.NoControl;
        this.rbParty_Night1.Location = new Point(8, 55);
        this.rbParty_Night1.Name = "rbParty_Night1";
        this.rbParty_Night1.Size = new Size(115, 20);
        this.rbParty_Night1.TabIndex = 4;
        this.rbParty_Night1.Text = "Nacht";
        this.rbParty_Night1.CheckedChanged += new EventHandler(this.onHkSettingsChanged);
        //
        // rbParty_Day1
        //
        this.rbParty_Day1.DataBindings.Add(new Binding("Checked", this.cymeRoValuesBindingSource, "PartyDay1", true));
        this.rbParty_Day1.ImeMode = ImeMode.NoControl;
        this.rbParty_Day1.Location = new Point(8, 37);
        this.rbParty_Day1.Name = "rbParty_Day1";
        this.rbParty_Day1.Size = new Size(115, 20);
        this.rbParty_Day1.TabIndex = 2;
        this.rbParty_Day1.Text = "Tag";
        this.rbParty_Day1.CheckedChanged += new EventHandler(this.onHkSettingsChanged);
        //
        // rbParty_Off1
        //
        this.rbParty_Off1.Checked = true;
        this.rbParty_Off1.DataBindings.Add(new Binding("Checked", this.cymeRoValuesBindingSource, "PartyOff1", true));
        this.rbParty_Off1.ImeMode = ImeMode.NoControl;
        this.rbParty_Off1.Location = new Point(8, 19);
        this.rbParty_Off1.Name = "rbParty_Off1";
        this.rbParty_Off1.Size = new Size(115, 20);
        this.rbParty_Off1.TabIndex = 3;
        this.rbParty_Off1.TabStop = true;
        this.rbParty_Off1.Text = "Aus";
        this.rbParty_Off1.CheckedChanged += new EventHandler(this.onHkSettingsChanged);
        //
        // gbCorrection1
        //
        this.gbCorrection1.Controls.Add(this.lblOffset_Night0_1);
        this.gbCorrection1.Controls.Add(this.lblOffset_NightPlus1);
        this.gbCorrection1.Controls.Add(this.lblOffset_NightMinus1);
        this.gbCorrection1.Controls.Add(this.lblOffset_Day0_1);
        this.gbCorrection1.Controls.Add(this.lblOffset_DayPlus1);
        this.gbCorrection1.Controls.Add(this.lblOffset_DayMinus1);
        this.gbCorrection1.Controls.Add(this.lblOffset_NightValue1);
        this.gbCorrection1.Controls.Add(this.lblOffset_DayValue1);
        this.gbCorrection1.Controls.Add(this.trbOffsetNight1);
        this.gbCorrection1.Controls.Add(this.lblOffset_Night1);
        this.gbCorrection1.Controls.Add(this.trbOffsetDay1);
        this.gbCorrection1.Controls.Add(this.lblOffset_Day1);
        this.gbCorrection1.Location = new Point(6, 19);
        this.gbCorrection1.Name = "gbCorrection1";
        this.gbCorrection1.Size = new Size(234, 187);
        this.gbCorrection1.TabIndex = 8;
        this.gbCorrection1.TabStop = false;
        this.gbCorrection1.Text = "Korrektur";
        //
        // lblOffset_Night0_1
        //
        this.lblOffset_Night0_1.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left) | AnchorStyles.Right)));
        this.lblOffset_Night0_1.ImeMode = ImeMode.NoControl;
        this.lblOffset_Night0_1.Location = new Point(106, 167);
        this.lblOffset_Night0_1.Name = "lblOffset_Night0_1";
        this.lblOffset_Night0_1.Size = new Size(33, 15);
        this.lblOffset_Night0_1.TabIndex = 37;
        this.lblOffset_Night0_1.Text = "0";
        //
        // lblOffset_NightPlus1
        //
        this.lblOffset_NightPlus1.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left) | AnchorStyles.Right)));
        this.lblOffset_NightPlus1.ImeMode = ImeMode.NoControl;
        this.lblOffset_NightPlus1.Location = new Point(200, 167);
        this.lblOffset_NightPlus1.Name = "lblOffset_NightPlus1";
        this.lblOffset_NightPlus1.Size = new Size(27, 15);
        this.lblOffset_NightPlus1.TabIndex = 38;
        this.lblOffset_NightPlus1.Text = "10";
        //
        // lblOffset_NightMinus1
        //
        this.lblOffset_NightMinus1.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left) | AnchorStyles.Right)));
        this.lblOffset_NightMinus1.ImeMode = ImeMode.NoControl;
        this.lblOffset_NightMinus1.Location = new Point(4, 167);
        this.lblOffset_NightMinus1.Name = "lblOffset_NightMinus1";
        this.lblOffset_NightMinus1.Size = new Size(33, 15);
        this.lblOffset_NightMinus1.TabIndex = 39;
        this.lblOffset_NightMinus1.Text = "-10";
        //
        // lblOffset_Day0_1
        //
        this.lblOffset_Day0_1.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left) | AnchorStyles.Right)));
        this.lblOffset_Day0_1.ImeMode = ImeMode.NoControl;
        this.lblOffset_Day0_1.Location = new Point(106, 81);
        this.lblOffset_Day0_1.Name = "lblOffset_Day0_1";
        this.lblOffset_Day0_1.Size = new Size(33, 15);
        this.lblOffset_Day0_1.TabIndex = 34;
        this.lblOffset_Day0_1.Text = "0";
        //
        // lblOffset_DayPlus1
        //
        this.lblOffset_DayPlus1.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left) | AnchorStyles.Right)));
        this.lblOffset_DayPlus1.ImeMode = ImeMode.NoControl;
        this.lblOffset_DayPlus1.Location = new Point(200, 81);
        this.lblOffset_DayPlus1.Name = "lblOffset_DayPlus1";
        this.lblOffset_DayPlus1.Size = new Size(26, 15);
        this.lblOffset_DayPlus1.TabIndex = 35;
        this.lblOffset_DayPlus1.Text = "10";
        //
        // lblOffset_DayMinus1
        //
        this.lblOffset_DayMinus1.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left) | AnchorStyles.Right)));
        this.lblOffset_DayMinus1.ImeMode = ImeMode.NoControl;
        this.lblOffset_DayMinus1.Location = new Point(4, 81);
        this.lblOffset_DayMinus1.Name = "lblOffset_DayMinus1";
        this.lblOffset_DayMinus1.Size = new Size(33, 15);
        this.lblOffset_DayMinus1.TabIndex = 36;
        this.lblOffset_DayMinus1.Text = "-10";
        //
        // lblOffset_NightValue1
        //
        this.lblOffset_NightValue1.ImeMode = ImeMode.NoControl;
        this.lblOffset_NightValue1.Location = new Point(51, 105);
        this.lblOffset_NightValue1.Name = "lblOffset_NightValue1";
        this.lblOffset_NightValue1.Size = new Size(22, 15);
        this.lblOffset_NightValue1.TabIndex = 28;
        this.lblOffset_NightValue1.Text = "-10";
        //
        // lblOffset_DayValue1
        //
        this.lblOffset_DayValue1.ImeMode = ImeMode.NoControl;
        this.lblOffset_DayValue1.Location = new Point(52, 18);
        this.lblOffset_DayValue1.Name = "lblOffset_DayValue1";
        this.lblOffset_DayValue1.Size = new Size(22, 15);
        this.lblOffset_DayValue1.TabIndex = 29;
        this.lblOffset_DayValue1.Text = "-10";
        //
        // trbOffsetNight1
        //
        this.trbOffsetNight1.DataBindings.Add(new Binding("Value", this.cymeRoValuesBindingSource, "NightOffsetHk1", true));
        this.trbOffsetNight1.ImeMode = ImeMode.NoControl;
        this.trbOffsetNight1.Location = new Point(8, 122);
        this.trbOffsetNight1.Minimum = -10;
        this.trbOffsetNight1.Name = "trbOffsetNight1";
        this.trbOffsetNight1.Size = new Size(210, 42);
        this.trbOffsetNight1.TabIndex = 31;
        this.trbOffsetNight1.Tag = "1";
        this.trbOffsetNight1.TickFrequency = 2;
        this.trbOffsetNight1.TickStyle = TickStyle.Both;
        this.trbOffsetNight1.ValueChanged += new EventHandler(this.onHkSettingsChanged);
        //
        // lblOffset_Night1
        //
        this.lblOffset_Night1.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
        this.lblOffset_Night1.ImeMode = ImeMode.NoControl;
        this.lblOffset_Night1.Location = new Point(5, 105);
        this.lblOffset_Night1.Name = "lblOffset_Night1";
        this.lblOffset_Night1.Size = new Size(45, 14);
        this.lblOffset_Night1.TabIndex = 32;
        this.lblOffset_Night1.Text = "Nacht :";
        //
        // trbOffsetDay1
        //
        this.trbOffsetDay1.DataBindings.Add(new Binding("Value", this.cymeRoValuesBindingSource, "DayOffsetHk1", true));
        this.trbOffsetDay1.ImeMode = ImeMode.NoControl;
        this.trbOffsetDay1.Location = new Point(7, 36);
        this.trbOffsetDay1.Minimum = -10;
        this.trbOffsetDay1.Name = "trbOffsetDay1";
        this.trbOffsetDay1.Size = new Size(210, 42);
        this.trbOffsetDay1.TabIndex = 30;
        this.trbOffsetDay1.Tag = "0";
        this.trbOffsetDay1.TickFrequency = 2;
        this.trbOffsetDay1.TickStyle = TickStyle.Both;
        this.trbOffsetDay1.ValueChanged += new EventHandler(this.onHkSettingsChanged);
        //
        // lblOffset_Day1
        //
        this.lblOffset_Day1.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
        this.lblOffset_Day1.ImeMode = ImeMode.NoControl;
        this.lblOffset_Day1.Location = new Point(5, 18);
        this.lblOffset_Day1.Name = "lblOffset_Day1";
        this.lblOffset_Day1.Size = new Size(35, 14);
        this.lblOffset_Day1.TabIndex = 33;
        this.lblOffset_Day1.Text = "Tag :";
        //
        // gbHK2
        //
        this.gbHK2.Controls.Add(this.gbVacation2);
        this.gbHK2.Controls.Add(this.gbOnOff2);
        this.gbHK2.Controls.Add(this.gbParty2);
        this.gbHK2.Controls.Add(this.gbCorrection2);
        this.gbHK2.Location = new Point(260, 3);
        this.gbHK2.Name = "gbHK2";
        this.gbHK2.Size = new Size(251, 579);
        this.gbHK2.TabIndex = 8;
        this.gbHK2.TabStop = false;
        this.gbHK2.Text = "Heizkreis 2";
        //
        // gbVacation2
        //
        this.gbVacation2.Controls.Add(this.cbVacOnOff2);
        this.gbVacation2.Location = new Point(6, 523);
        this.gbVacation2.Name = "gbVacation2";
        this.gbVacation2.Size = new Size(234, 48);
        this.gbVacation2.TabIndex = 11;
        this.gbVacation2.TabStop = false;
        this.gbVacation2.Text = "Urlaub";
        //
        // cbVacOnOff2
        //
        this.cbVacOnOff2.DataBindings.Add(new Binding("Checked", this.cymeRoValuesBindingSource, "VacationOn2", true));
        this.cbVacOnOff2.ImeMode = ImeMode.NoControl;
        this.cbVacOnOff2.Location = new Point(7, 19);
        this.cbVacOnOff2.Name = "cbVacOnOff2";
        this.cbVacOnOff2.Size = new Size(100, 20);
        this.cbVacOnOff2.TabIndex = 16;
        this.cbVacOnOff2.Text = "Ein /Aus";
        this.cbVacOnOff2.CheckedChanged += new EventHandler(this.onHkSettingsChanged);
        //
        // gbOnOff2
        //
        this.gbOnOff2.Controls.Add(this.lblLevelMin2);
        this.gbOnOff2.Controls.Add(this.lblLevelVal2);
        this.gbOnOff2.Controls.Add(this.lblLevelMax2);
        this.gbOnOff2.Controls.Add(this.trbLevel2);
        this.gbOnOff2.Controls.Add(this.rbOnOff_Level2);
        this.gbOnOff2.Controls.Add(this.rbOnOff_AlwaysOn2);
        this.gbOnOff2.Controls.Add(this.rbOnOff_OverPlus2);
        this.gbOnOff2.Controls.Add(this.rbOnOff_AntiFreez2);
        this.gbOnOff2.Controls.Add(this.rbOnOff_Off2);
        this.gbOnOff2.Location = new Point(6, 345);
        this.gbOnOff2.Name = "gbOnOff2";
        this.gbOnOff2.Size = new Size(234, 172);
        this.gbOnOff2.TabIndex = 10;
        this.gbOnOff2.TabStop = false;
        this.gbOnOff2.Text = "Ein / Aus";
        //
        // lblLevelMin2
        //
        this.lblLevelMin2.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left) | AnchorStyles.Right)));
        this.lblLevelMin2.ImeMode = ImeMode.NoControl;
        this.lblLevelMin2.Location = new Point(12, 151);
        this.lblLevelMin2.Name = "label4";
        this.lblLevelMin2.Size = new Size(19, 14);
        this.lblLevelMin2.TabIndex = 18;
        this.lblLevelMin2.Text = "4";
        //
        // lblLevelVal2
        //
        this.lblLevelVal2.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left) | AnchorStyles.Right)));
        this.lblLevelVal2.ImeMode = ImeMode.NoControl;
        this.lblLevelVal2.Location = new Point(99, 93);
        this.lblLevelVal2.Name = "lblLevelVal2";
        this.lblLevelVal2.Size = new Size(23, 14);
        this.lblLevelVal2.TabIndex = 19;
        this.lblLevelVal2.Text = "30";
        //
        // lblLevelMax2
        //
        this.lblLevelMax2.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left) | AnchorStyles.Right)));
        this.lblLevelMax2.ImeMode = ImeMode.NoControl;
        this.lblLevelMax2.Location = new Point(194, 151);
        this.lblLevelMax2.Name = "label6";
        this.lblLevelMax2.Size = new Size(23, 14);
        this.lblLevelMax2.TabIndex = 20;
        this.lblLevelMax2.Text = "30";
        //
        // trbLevel2
        //
        this.trbLevel2.DataBindings.Add(new Binding("Value", this.cymeRoValuesBindingSource, "OnOffLevelValue2", true));
        this.trbLevel2.ImeMode = ImeMode.NoControl;
        this.trbLevel2.Location = new Point(8, 117);
        this.trbLevel2.Maximum = 30;
        this.trbLevel2.Minimum = 4;
        this.trbLevel2.Name = "trbLevel2";
        this.trbLevel2.Size = new Size(205, 42);
        this.trbLevel2.TabIndex = 21;
        this.trbLevel2.Tag = "2";
        this.trbLevel2.TickFrequency = 2;
        this.trbLevel2.TickStyle = TickStyle.Both;
        this.trbLevel2.Value = 4;
        this.trbLevel2.ValueChanged += new EventHandler(this.onHkSettingsChanged);
        //
        // rbOnOff_Level2
        //
        this.rbOnOff_Level2.DataBindings.Add(new Binding("Checked", this.cymeRoValuesBindingSource, "OnOffLevel2", true));
        this.rbOnOff_Level2.ImeMode = ImeMode.NoControl;
        this.rbOnOff_Level2.Location = new Point(8, 91);
        this.rbOnOff_Level2.Name = "rbOnOff_Level2";
        this.rbOnOff_Level2.Size = new Size(99, 20);
        this.rbOnOff_Level2.TabIndex = 5;
        this.rbOnOff_Level2.Text = "Schwellwert";
        this.rbOnOff_Level2.CheckedChanged += new EventHandler(this.onHkSettingsChanged);
        //
        // rbOnOff_AlwaysOn2
        //
        this.rbOnOff_AlwaysOn2.DataBindings.Add(new Binding("Checked", this.cymeRoValuesBindingSource, "OnOffAlwaysOn2", true));
        this.rbOnOff_AlwaysOn2.ImeMode = ImeMode.NoControl;
        this.rbOnOff_AlwaysOn2.Location = new Point(8, 73);
        this.rbOnOff_AlwaysOn2.Name = "rbOnOff_AlwaysOn2";
        this.rbOnOff_AlwaysOn2.Size = new Size(115, 20);
        this.rbOnOff_AlwaysOn2.TabIndex = 6;
        this.rbOnOff_AlwaysOn2.Text = "Immer An";
        this.rbOnOff_AlwaysOn2.CheckedChanged += new EventHandler(this.onHkSettingsChanged);
        //
        // rbOnOff_OverPlus2
        //
        this.rbOnOff_OverPlus2.DataBindings.Add(new Binding("Checked", this.cymeRoValuesBindingSource, "OnOffOverPlus2", true));
        this.rbOnOff_OverPlus2.ImeMode = ImeMode.NoControl;
        this.rbOnOff_OverPlus2.Location = new Point(8, 55);
        this.rbOnOff_OverPlus2.Name = "rbOnOff_OverPlus2";
        this.rbOnOff_OverPlus2.Size = new Size(115, 20);
        this.rbOnOff_OverPlus2.TabIndex = 4;
        this.rbOnOff_OverPlus2.Text = "Überschuß";
        this.rbOnOff_OverPlus2.CheckedChanged += new EventHandler(this.onHkSettingsChanged);
        //
        // rbOnOff_AntiFreez2
        //
        this.rbOnOff_AntiFreez2.DataBindings.Add(new Binding("Checked", this.cymeRoValuesBindingSource, "OnOffAntiFreez2", true));
        this.rbOnOff_AntiFreez2.ImeMode = ImeMode.NoControl;
        this.rbOnOff_AntiFreez2.Location = new Point(8, 37);
        this.rbOnOff_AntiFreez2.Name = "rbOnOff_AntiFreez2";
        this.rbOnOff_AntiFreez2.Size = new Size(115, 20);
        this.rbOnOff_AntiFreez2.TabIndex = 2;
        this.rbOnOff_AntiFreez2.Text = "Frostschutz";
        this.rbOnOff_AntiFreez2.CheckedChanged += new EventHandler(this.onHkSettingsChanged);
        //
        // rbOnOff_Off2
        //
        this.rbOnOff_Off2.Checked = true;
        this.rbOnOff_Off2.DataBindings.Add(new Binding("Checked", this.cymeRoValuesBindingSource, "OnOffOff2", true));
        this.rbOnOff_Off2.ImeMode = ImeMode.NoControl;
        this.rbOnOff_Off2.Location = new Point(8, 19);
        this.rbOnOff_Off2.Name = "rbOnOff_Off2";
        this.rbOnOff_Off2.Size = new Size(115, 20);
        this.rbOnOff_Off2.TabIndex = 3;
        this.rbOnOff_Off2.TabStop = true;
        this.rbOnOff_Off2.Text = "Aus";
        this.rbOnOff_Off2.CheckedChanged += new EventHandler(this.onHkSettingsChanged);
        //
        // gbParty2
        //
        this.gbParty2.Controls.Add(this.rbParty_NightWindow2);
        this.gbParty2.Controls.Add(this.rbParty_DayWindow2);
        this.gbParty2.Controls.Add(this.rbParty_Night2);
        this.gbParty2.Controls.Add(this.rbParty_Day2);
        this.gbParty2.Controls.Add(this.rbParty_Off2);
        this.gbParty2.Location = new Point(6, 212);
        this.gbParty2.Name = "gbParty2";
        this.gbParty2.Size = new Size(234, 127);
        this.gbParty2.TabIndex = 9;
        this.gbParty2.TabStop = false;
        this.gbParty2.Text = "Partyschaltung";
        //
        // rbParty_NightWindow2
        //
        this.rbParty_NightWindow2.DataBindings.Add(new Binding("Checked", this.cymeRoValuesBindingSource, "PartyWindowNight2", true));
        this.rbParty_NightWindow2.ImeMode = ImeMode.NoControl;
        this.rbParty_NightWindow2.Location = new Point(8, 91);
        this.rbParty_NightWindow2.Name = "rbParty_NightWindow2";
        this.rbParty_NightWindow2.Size = new Size(115, 20);
        this.rbParty_NightWindow2.TabIndex = 5;
        this.rbParty_NightWindow2.Text = "Nacht Fenster";
        this.rbParty_NightWindow2.CheckedChanged += new EventHandler(this.onHkSettingsChanged);
        //
        // rbParty_DayWindow2
        //
        this.rbParty_DayWindow2.DataBindings.Add(new Binding("Checked", this.cymeRoValuesBindingSource, "PartyWindowDay2", true));
        this.rbParty_DayWindow2.ImeMode = ImeMode.NoControl;
        this.rbParty_DayWindow2.Location = new Point(8, 73);
        this.rbParty_DayWindow2.Name = "rbParty_DayWindow2";
        this.rbParty_DayWindow2.Size = new Size(115, 20);
        this.rbParty_DayWindow2.TabIndex = 6;
        this.rbParty_DayWindow2.Text = "Tag Fenster";
        this.rbParty_DayWindow2.CheckedChanged += new EventHandler(this.onHkSettingsChanged);
        //
        // rbParty_Night2
        //
        this.rbParty_Night2.DataBindings.Add(new Binding("Checked", this.cymeRoValuesBindingSource, "PartyNight2", true));
        this.rbParty_Night2.ImeMode = ImeMode.NoControl;
        this.rbParty_Night2.Location = new Point(8, 55);
        this.rbParty_Night2.Name = "rbParty_Night2";
        this.rbParty_Night2.Size = new Size(115, 20);
        this.rbParty_Night2.TabIndex = 4;
        this.rbParty_Night2.Text = "Nacht";
        this.rbParty_Night2.CheckedChanged += new EventHandler(this.onHkSettingsChanged);
        //
        // rbParty_Day2
        //
        this.rbParty_Day2.DataBindings.Add(new Binding("Checked", this.cymeRoValuesBindingSource, "PartyDay2", true));
        this.rbParty_Day2.ImeMode = ImeMode.NoControl;
        this.rbParty_Day2.Location = new Point(8, 37);
        this.rbParty_Day2.Name = "rbParty_Day2";
        this.rbParty_Day2.Size = new Size(115, 20);
        this.rbParty_Day2.TabIndex = 2;
        this.rbParty_Day2.Text = "Tag";
        this.rbParty_Day2.CheckedChanged += new EventHandler(this.onHkSettingsChanged);
        //
        // rbParty_Off2
        //
        this.rbParty_Off2.Checked = true;
        this.rbParty_Off2.DataBindings.Add(new Binding("Checked", this.cymeRoValuesBindingSource, "PartyOff2", true));
        this.rbParty_Off2.ImeMode = ImeMode.NoControl;
        this.rbParty_Off2.Location = new Point(8, 19);
        this.rbParty_Off2.Name = "rbParty_Off2";
        this.rbParty_Off2.Size = new Size(115, 20);
        this.rbParty_Off2.TabIndex = 3;
        this.rbParty_Off2.TabStop = true;
        this.rbParty_Off2.Text = "Aus";
        this.rbParty_Off2.CheckedChanged += new EventHandler(this.onHkSettingsChanged);
        //
        // gbCorrection2
        //
        this.gbCorrection2.Controls.Add(this.lblOffset_Night0_2);
        this.gbCorrection2.Controls.Add(this.lblOffset_NightPlus2);
        this.gbCorrection2.Controls.Add(this.lblOffset_NightMinus2);
        this.gbCorrection2.Controls.Add(this.lblOffset_Day0_2);
        this.gbCorrection2.Controls.Add(this.lblOffset_DayPlus2);
        this.gbCorrection2.Controls.Add(this.lblOffset_DayMinus2);
        this.gbCorrection2.Controls.Add(this.lblOffset_NightValue2);
        this.gbCorrection2.Controls.Add(this.lblOffset_DayValue2);
        this.gbCorrection2.Controls.Add(this.trbOffsetNight2);
        this.gbCorrection2.Controls.Add(this.lblOffset_Night2);
        this.gbCorrection2.Controls.Add(this.trbOffsetDay2);
        this.gbCorrection2.Controls.Add(this.lblOffset_Day2);
        this.gbCorrection2.Location = new Point(6, 19);
        this.gbCorrection2.Name = "gbCorrection2";
        this.gbCorrection2.Size = new Size(234, 187);
        this.gbCorrection2.TabIndex = 8;
        this.gbCorrection2.TabStop = false;
        this.gbCorrection2.Text = "Korrektur";
        //
        // lblOffset_Night0_2
        //
        this.lblOffset_Night0_2.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left) | AnchorStyles.Right)));
        this.lblOffset_Night0_2.ImeMode = ImeMode.NoControl;
        this.lblOffset_Night0_2.Location = new Point(106, 167);
        this.lblOffset_Night0_2.Name = "lblOffset_Night0_2";
        this.lblOffset_Night0_2.Size = new Size(33, 15);
        this.lblOffset_Night0_2.TabIndex = 37;
        this.lblOffset_Night0_2.Text = "0";
        //
        // lblOffset_NightPlus2
        //
        this.lblOffset_NightPlus2.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left) | AnchorStyles.Right)));
        this.lblOffset_NightPlus2.ImeMode = ImeMode.NoControl;
        this.lblOffset_NightPlus2.Location = new Point(200, 167);
        this.lblOffset_NightPlus2.Name = "lblOffset_NightPlus2";
        this.lblOffset_NightPlus2.Size = new Size(27, 15);
        this.lblOffset_NightPlus2.TabIndex = 38;
        this.lblOffset_NightPlus2.Text = "10";
        //
        // lblOffset_NightMinus2
        //
        this.lblOffset_NightMinus2.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left) | AnchorStyles.Right)));
        this.lblOffset_NightMinus2.ImeMode = ImeMode.NoControl;
        this.lblOffset_NightMinus2.Location = new Point(4, 167);
        this.lblOffset_NightMinus2.Name = "lblOffset_NightMinus2";
        this.lblOffset_NightMinus2.Size = new Size(33, 15);
        this.lblOffset_NightMinus2.TabIndex = 39;
        this.lblOffset_NightMinus2.Text = "-10";
        //
        // lblOffset_Day0_2
        //
        this.lblOffset_Day0_2.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left) | AnchorStyles.Right)));
        this.lblOffset_Day0_2.ImeMode = ImeMode.NoControl;
        this.lblOffset_Day0_2.Location = new Point(106, 81);
        this.lblOffset_Day0_2.Name = "lblOffset_Day0_2";
        this.lblOffset_Day0_2.Size = new Size(33, 15);
        this.lblOffset_Day0_2.TabIndex = 34;
        this.lblOffset_Day0_2.Text = "0";
        //
        // lblOffset_DayPlus2
        //
        this.lblOffset_DayPlus2.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left) | AnchorStyles.Right)));
        this.lblOffset_DayPlus2.ImeMode = ImeMode.NoControl;
        this.lblOffset_DayPlus2.Location = new Point(200, 81);
        this.lblOffset_DayPlus2.Name = "lblOffset_DayPlus2";
        this.lblOffset_DayPlus2.Size = new Size(26, 15);
        this.lblOffset_DayPlus2.TabIndex = 35;
        this.lblOffset_DayPlus2.Text = "10";
        //
        // lblOffset_DayMinus2
        //
        this.lblOffset_DayMinus2.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left) | AnchorStyles.Right)));
        this.lblOffset_DayMinus2.ImeMode = ImeMode.NoControl;
        this.lblOffset_DayMinus2.Location = new Point(4, 81);
        this.lblOffset_DayMinus2.Name = "lblOffset_DayMinus2";
        this.lblOffset_DayMinus2.Size = new Size(33, 15);
        this.lblOffset_DayMinus2.TabIndex = 36;
        this.lblOffset_DayMinus2.Text = "-10";
        //
        // lblOffset_NightValue2
        //
        this.lblOffset_NightValue2.ImeMode = ImeMode.NoControl;
        this.lblOffset_NightValue2.Location = new Point(51, 105);
        this.lblOffset_NightValue2.Name = "lblOffset_NightValue2";
        this.lblOffset_NightValue2.Size = new Size(22, 15);
        this.lblOffset_NightValue2.TabIndex = 28;
        this.lblOffset_NightValue2.Text = "-10";
        //
        // lblOffset_DayValue2
        //
        this.lblOffset_DayValue2.ImeMode = ImeMode.NoControl;
        this.lblOffset_DayValue2.Location = new Point(52, 18);
        this.lblOffset_DayValue2.Name = "lblOffset_DayValue2";
        this.lblOffset_DayValue2.Size = new Size(22, 15);
        this.lblOffset_DayValue2.TabIndex = 29;
        this.lblOffset_DayValue2.Text = "-10";
        //
        // trbOffsetNight2
        //
        this.trbOffsetNight2.DataBindings.Add(new Binding("Value", this.cymeRoValuesBindingSource, "NightOffsetHk2", true));
        this.trbOffsetNight2.ImeMode = ImeMode.NoControl;
        this.trbOffsetNight2.Location = new Point(8, 122);
        this.trbOffsetNight2.Minimum = -10;
        this.trbOffsetNight2.Name = "trbOffsetNight2";
        this.trbOffsetNight2.Size = new Size(210, 42);
        this.trbOffsetNight2.TabIndex = 31;
        this.trbOffsetNight2.Tag = "1";
        this.trbOffsetNight2.TickFrequency = 2;
        this.trbOffsetNight2.TickStyle = TickStyle.Both;
        this.trbOffsetNight2.ValueChanged += new EventHandler(this.onHkSettingsChanged);
        //
        // lblOffset_Night2
        //
        this.lblOffset_Night2.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
        this.lblOffset_Night2.ImeMode = ImeMode.NoControl;
        this.lblOffset_Night2.Location = new Point(5, 105);
        this.lblOffset_Night2.Name = "lblOffset_Night2";
        this.lblOffset_Night2.Size = new Size(45, 14);
        this.lblOffset_Night2.TabIndex = 32;
        this.lblOffset_Night2.Text = "Nacht :";
        //
        // trbOffsetDay2
        //
        this.trbOffsetDay2.DataBindings.Add(new Binding("Value", this.cymeRoValuesBindingSource, "DayOffsetHk2", true));
        this.trbOffsetDay2.ImeMode = ImeMode.NoControl;
        this.trbOffsetDay2.Location = new Point(7, 36);
        this.trbOffsetDay2.Minimum = -10;
        this.trbOffsetDay2.Name = "trbOffsetDay2";
        this.trbOffsetDay2.Size = new Size(210, 42);
        this.trbOffsetDay2.TabIndex = 30;
        this.trbOffsetDay2.Tag = "0";
        this.trbOffsetDay2.TickFrequency = 2;
        this.trbOffsetDay2.TickStyle = TickStyle.Both;
        this.trbOffsetDay2.ValueChanged += new EventHandler(this.onHkSettingsChanged);
        //
        // lblOffset_Day2
        //
        this.lblOffset_Day2.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
        this.lblOffset_Day2.ImeMode = ImeMode.NoControl;
        this.lblOffset_Day2.Location = new Point(5, 18);
        this.lblOffset_Day2.Name = "lblOffset_Day2";
        this.lblOffset_Day2.Size = new Size(35, 14);
        this.lblOffset_Day2.TabIndex = 33;
        this.lblOffset_Day2.Text = "Tag :";
        //
        // gbHK3
        //
        this.gbHK3.Controls.Add(this.gbVacation3);
        this.gbHK3.Controls.Add(this.gbOnOff3);
        this.gbHK3.Controls.Add(this.gbParty3);
        this.gbHK3.Controls.Add(this.gbCorrection3);
        this.gbHK3.Location = new Point(517, 3);
        this.gbHK3.Name = "gbHK3";
        this.gbHK3.Size = new Size(251, 579);
        this.gbHK3.TabIndex = 9;
        this.gbHK3.TabStop = false;
        this.gbHK3.Text = "Heizkreis 3";
        //
        // gbVacation3
        //
        this.gbVacation3.Controls.Add(this.cbVacOnOff3);
        this.gbVacation3.Location = new Point(6, 523);
        this.gbVacation3.Name = "gbVacation3";
        this.gbVacation3.Size = new Size(234, 48);
        this.gbVacation3.TabIndex = 11;
        this.gbVacation3.TabStop = false;
        this.gbVacation3.Text = "Urlaub";
        //
        // cbVacOnOff3
        //
        this.cbVacOnOff3.DataBindings.Add(new Binding("Checked", this.cymeRoValuesBindingSource, "VacationOn3", true));
        this.cbVacOnOff3.ImeMode = ImeMode.NoControl;
        this.cbVacOnOff3.Location = new Point(7, 19);
        this.cbVacOnOff3.Name = "cbVacOnOff3";
        this.cbVacOnOff3.Size = new Size(100, 20);
        this.cbVacOnOff3.TabIndex = 16;
        this.cbVacOnOff3.Text = "Ein /Aus";
        this.cbVacOnOff3.CheckedChanged += new EventHandler(this.onHkSettingsChanged);
        //
        // gbOnOff3
        //
        this.gbOnOff3.Controls.Add(this.lblLevelMin3);
        this.gbOnOff3.Controls.Add(this.lblLevelVal3);
        this.gbOnOff3.Controls.Add(this.lblLevelMax3);
        this.gbOnOff3.Controls.Add(this.trbLevel3);
        this.gbOnOff3.Controls.Add(this.rbOnOff_Level3);
        this.gbOnOff3.Controls.Add(this.rbOnOff_AlwaysOn3);
        this.gbOnOff3.Controls.Add(this.rbOnOff_OverPlus3);
        this.gbOnOff3.Controls.Add(this.rbOnOff_AntiFreez3);
        this.gbOnOff3.Controls.Add(this.rbOnOff_Off3);
        this.gbOnOff3.Location = new Point(6, 345);
        this.gbOnOff3.Name = "gbOnOff3";
        this.gbOnOff3.Size = new Size(234, 172);
        this.gbOnOff3.TabIndex = 10;
        this.gbOnOff3.TabStop = false;
        this.gbOnOff3.Text = "Ein / Aus";
        //
        // lblLevelMin3
        //
        this.lblLevelMin3.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left) | AnchorStyles.Right)));
        this.lblLevelMin3.ImeMode = ImeMode.NoControl;
        this.lblLevelMin3.Location = new Point(12, 151);
        this.lblLevelMin3.Name = "label17";
        this.lblLevelMin3.Size = new Size(19, 14);
        this.lblLevelMin3.TabIndex = 18;
        this.lblLevelMin3.Text = "4";
        //
        // lblLevelVal3
        //
        this.lblLevelVal3.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left) | AnchorStyles.Right)));
        this.lblLevelVal3.ImeMode = ImeMode.NoControl;
        this.lblLevelVal3.Location = new Point(99, 93);
        this.lblLevelVal3.Name = "lblLevelVal3";
        this.lblLevelVal3.Size = new Size(23, 14);
        this.lblLevelVal3.TabIndex = 19;
        this.lblLevelVal3.Text = "30";
        //
        // lblLevelMax3
        //
        this.lblLevelMax3.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left) | AnchorStyles.Right)));
        this.lblLevelMax3.ImeMode = ImeMode.NoControl;
        this.lblLevelMax3.Location = new Point(194, 151);
        this.lblLevelMax3.Name = "label19";
        this.lblLevelMax3.Size = new Size(23, 14);
        this.lblLevelMax3.TabIndex = 20;
        this.lblLevelMax3.Text = "30";
        //
        // trbLevel3
        //
        this.trbLevel3.DataBindings.Add(new Binding("Value", this.cymeRoValuesBindingSource, "OnOffLevelValue3", true));
        this.trbLevel3.ImeMode = ImeMode.NoControl;
        this.trbLevel3.Location = new Point(8, 117);
        this.trbLevel3.Maximum = 30;
        this.trbLevel3.Minimum = 4;
        this.trbLevel3.Name = "trbLevel3";
        this.trbLevel3.Size = new Size(205, 42);
        this.trbLevel3.TabIndex = 21;
        this.trbLevel3.Tag = "2";
        this.trbLevel3.TickFrequency = 2;
        this.trbLevel3.TickStyle = TickStyle.Both;
        this.trbLevel3.Value = 4;
        this.trbLevel3.ValueChanged += new EventHandler(this.onHkSettingsChanged);
        //
        // rbOnOff_Level3
        //
        this.rbOnOff_Level3.DataBindings.Add(new Binding("Checked", this.cymeRoValuesBindingSource, "OnOffLevel3", true));
        this.rbOnOff_Level3.ImeMode = ImeMode.NoControl;
        this.rbOnOff_Level3.Location = new Point(8, 91);
        this.rbOnOff_Level3.Name = "rbOnOff_Level3";
        this.rbOnOff_Level3.Size = new Size(99, 20);
        this.rbOnOff_Level3.TabIndex = 5;
        this.rbOnOff_Level3.Text = "Schwellwert";
        this.rbOnOff_Level3.CheckedChanged += new EventHandler(this.onHkSettingsChanged);
        //
        // rbOnOff_AlwaysOn3
        //
        this.rbOnOff_AlwaysOn3.DataBindings.Add(new Binding("Checked", this.cymeRoValuesBindingSource, "OnOffAlwaysOn3", true));
        this.rbOnOff_AlwaysOn3.ImeMode = ImeMode.NoControl;
        this.rbOnOff_AlwaysOn3.Location = new Point(8, 73);
        this.rbOnOff_AlwaysOn3.Name = "rbOnOff_AlwaysOn3";
        this.rbOnOff_AlwaysOn3.Size = new Size(115, 20);
        this.rbOnOff_AlwaysOn3.TabIndex = 6;
        this.rbOnOff_AlwaysOn3.Text = "Immer An";
        this.rbOnOff_AlwaysOn3.CheckedChanged += new EventHandler(this.onHkSettingsChanged);
        //
        // rbOnOff_OverPlus3
        //
        this.rbOnOff_OverPlus3.DataBindings.Add(new Binding("Checked", this.cymeRoValuesBindingSource, "OnOffOverPlus3", true));
        this.rbOnOff_OverPlus3.ImeMode = ImeMode.NoControl;
        this.rbOnOff_OverPlus3.Location = new Point(8, 55);
        this.rbOnOff_OverPlus3.Name = "rbOnOff_OverPlus3";
        this.rbOnOff_OverPlus3.Size = new Size(115, 20);
        this.rbOnOff_OverPlus3.TabIndex = 4;
        this.rbOnOff_OverPlus3.Text = "Überschuß";
        this.rbOnOff_OverPlus3.CheckedChanged += new EventHandler(this.onHkSettingsChanged);
        //
        // rbOnOff_AntiFreez3
        //
        this.rbOnOff_AntiFreez3.DataBindings.Add(new Binding("Checked", this.cymeRoValuesBindingSource, "OnOffAntiFreez3", true));
        this.rbOnOff_AntiFreez3.ImeMode = ImeMode.NoControl;
        this.rbOnOff_AntiFreez3.Location = new Point(8, 37);
        this.rbOnOff_AntiFreez3.Name = "rbOnOff_AntiFreez3";
        this.rbOnOff_AntiFreez3.Size = new Size(115, 20);
        this.rbOnOff_AntiFreez3.TabIndex = 2;
        this.rbOnOff_AntiFreez3.Text = "Frostschutz";
        this.rbOnOff_AntiFreez3.CheckedChanged += new EventHandler(this.onHkSettingsChanged);
        //
        // rbOnOff_Off3
        //
        this.rbOnOff_Off3.Checked = true;
        this.rbOnOff_Off3.DataBindings.Add(new Binding("Checked", this.cymeRoValuesBindingSource, "OnOffOff3", true));
        this.rbOnOff_Off3.ImeMode = ImeMode.NoControl;
        this.rbOnOff_Off3.Location = new Point(8, 19);
        this.rbOnOff_Off3.Name = "rbOnOff_Off3";
        this.rbOnOff_Off3.Size = new Size(115, 20);
        this.rbOnOff_Off3.TabIndex = 3;
        this.rbOnOff_Off3.TabStop = true;
        this.rbOnOff_Off3.Text = "Aus";
        this.rbOnOff_Off3.CheckedChanged += new EventHandler(this.onHkSettingsChanged);
        //
        // gbParty3
        //
        this.gbParty3.Controls.Add(this.rbParty_NightWindow3);
        this.gbParty3.Controls.Add(this.rbParty_DayWindow3);
        this.gbParty3.Controls.Add(this.rbParty_Night3);
        this.gbParty3.Controls.Add(this.rbParty_Day3);
        this.gbParty3.Controls.Add(this.rbParty_Off3);
        this.gbParty3.Location = new Point(6, 212);
        this.gbParty3.Name = "gbParty3";
        this.gbParty3.Size = new Size(234, 127);
        this.gbParty3.TabIndex = 9;
        this.gbParty3.TabStop = false;
        this.gbParty3.Text = "Partyschaltung";
        //
        // rbParty_NightWindow3
        //
        this.rbParty_NightWindow3.DataBindings.Add(new Binding("Checked", this.cymeRoValuesBindingSource, "PartyWindowNight3", true));
        this.rbParty_NightWindow3.ImeMode = ImeMode.NoControl;
        this.rbParty_NightWindow3.Location = new Point(8, 91);
        this.rbParty_NightWindow3.Name = "rbParty_NightWindow3";
        this.rbParty_NightWindow3.Size = new Size(115, 20);
        this.rbParty_NightWindow3.TabIndex = 5;
        this.rbParty_NightWindow3.Text = "Nacht Fenster";
        this.rbParty_NightWindow3.CheckedChanged += new EventHandler(this.onHkSettingsChanged);
        //
        // rbParty_DayWindow3
        //
        this.rbParty_DayWindow3.DataBindings.Add(new Binding("Checked", this.cymeRoValuesBindingSource, "PartyWindowDay3", true));
        this.rbParty_DayWindow3.ImeMode = ImeMode.NoControl;
        this.rbParty_DayWindow3.Location = new Point(8, 73);
        this.rbParty_DayWindow3.Name = "rbParty_DayWindow3";
        this.rbParty_DayWindow3.Size = new Size(115, 20);
        this.rbParty_DayWindow3.TabIndex = 6;
        this.rbParty_DayWindow3.Text = "Tag Fenster";
        this.rbParty_DayWindow3.CheckedChanged += new EventHandler(this.onHkSettingsChanged);
        //
        // rbParty_Night3
        //
        this.rbParty_Night3.DataBindings.Add(new Binding("Checked", this.cymeRoValuesBindingSource, "PartyNight3", true));
        this.rbParty_Night3.ImeMode = ImeMode.NoControl;
        this.rbParty_Night3.Location = new Point(8, 55);
        this.rbParty_Night3.Name = "radioButton18";
        this.rbParty_Night3.Size = new Size(115, 20);
        this.rbParty_Night3.TabIndex = 4;
        this.rbParty_Night3.Text = "Nacht";
        this.rbParty_Night3.CheckedChanged += new EventHandler(this.onHkSettingsChanged);
        //
        // rbParty_Day3
        //
        this.rbParty_Day3.DataBindings.Add(new Binding("Checked", this.cymeRoValuesBindingSource, "PartyDay3", true));
        this.rbParty_Day3.ImeMode = ImeMode.NoControl;
        this.rbParty_Day3.Location = new Point(8, 37);
        this.rbParty_Day3.Name = "rbParty_Day3";
        this.rbParty_Day3.Size = new Size(115, 20);
        this.rbParty_Day3.TabIndex = 2;
        this.rbParty_Day3.Text = "Tag";
        this.rbParty_Day3.CheckedChanged += new EventHandler(this.onHkSettingsChanged);
        //
        // rbParty_Off3
        //
        this.rbParty_Off3.Checked = true;
        this.rbParty_Off3.DataBindings.Add(new Binding("Checked", this.cymeRoValuesBindingSource, "PartyOff3", true));
        this.rbParty_Off3.ImeMode = ImeMode.NoControl;
        this.rbParty_Off3.Location = new Point(8, 19);
        this.rbParty_Off3.Name = "rbParty_Off3";
        this.rbParty_Off3.Size = new Size(115, 20);
        this.rbParty_Off3.TabIndex = 3;
        this.rbParty_Off3.TabStop = true;
        this.rbParty_Off3.Text = "Aus";
        this.rbParty_Off3.CheckedChanged += new EventHandler(this.onHkSettingsChanged);
        //
        // gbCorrection3
        //
        this.gbCorrection3.Controls.Add(this.lblOffset_Night0_3);
        this.gbCorrection3.Controls.Add(this.lblOffset_NightPlus3);
        this.gbCorrection3.Controls.Add(this.lblOffset_NightMinus3);
        this.gbCorrection3.Controls.Add(this.lblOffset_Day0_3);
        this.gbCorrection3.Controls.Add(this.lblOffset_DayPlus3);
        this.gbCorrection3.Controls.Add(this.lblOffset_DayMinus3);
        this.gbCorrection3.Controls.Add(this.lblOffset_NightValue3);
        this.gbCorrection3.Controls.Add(this.lblOffset_DayValue3);
        this.gbCorrection3.Controls.Add(this.trbOffsetNight3);
        this.gbCorrection3.Controls.Add(this.lblOffset_Night3);
        this.gbCorrection3.Controls.Add(this.trbOffsetDay3);
        this.gbCorrection3.Controls.Add(this.lblOffset_Day3);
        this.gbCorrection3.Location = new Point(6, 19);
        this.gbCorrection3.Name = "gbCorrection3";
        this.gbCorrection3.Size = new Size(234, 187);
        this.gbCorrection3.TabIndex = 8;
        this.gbCorrection3.TabStop = false;
        this.gbCorrection3.Text = "Korrektur";
        //
        // lblOffset_Night0_3
        //
        this.lblOffset_Night0_3.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left) | AnchorStyles.Right)));
        this.lblOffset_Night0_3.ImeMode = ImeMode.NoControl;
        this.lblOffset_Night0_3.Location = new Point(106, 167);
        this.lblOffset_Night0_3.Name = "lblOffset_Night0_3";
        this.lblOffset_Night0_3.Size = new Size(33, 15);
        this.lblOffset_Night0_3.TabIndex = 37;
        this.lblOffset_Night0_3.Text = "0";
        //
        // lblOffset_NightPlus3
        //
        this.lblOffset_NightPlus3.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left) | AnchorStyles.Right)));
        this.lblOffset_NightPlus3.ImeMode = ImeMode.NoControl;
        this.lblOffset_NightPlus3.Location = new Point(200, 167);
        this.lblOffset_NightPlus3.Name = "lblOffset_NightPlus3";
        this.lblOffset_NightPlus3.Size = new Size(27, 15);
        this.lblOffset_NightPlus3.TabIndex = 38;
        this.lblOffset_NightPlus3.Text = "10";
        //
        // lblOffset_NightMinus3
        //
        this.lblOffset_NightMinus3.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left) | AnchorStyles.Right)));
        this.lblOffset_NightMinus3.ImeMode = ImeMode.NoControl;
        this.lblOffset_NightMinus3.Location = new Point(4, 167);
        this.lblOffset_NightMinus3.Name = "lblOffset_NightMinus3";
        this.lblOffset_NightMinus3.Size = new Size(33, 15);
        this.lblOffset_NightMinus3.TabIndex = 39;
        this.lblOffset_NightMinus3.Text = "-10";
        //
        // lblOffset_Day0_3
        //
        this.lblOffset_Day0_3.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left) | AnchorStyles.Right)));
        this.lblOffset_Day0_3.ImeMode = ImeMode.NoControl;
        this.lblOffset_Day0_3.Location = new Point(106, 81);
        this.lblOffset_Day0_3.Name = "lblOffset_Day0_3";
        this.lblOffset_Day0_3.Size = new Size(33, 15);
        this.lblOffset_Day0_3.TabIndex = 34;
        this.lblOffset_Day0_3.Text = "0";
        //
        // lblOffset_DayPlus3
        //
        this.lblOffset_DayPlus3.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left) | AnchorStyles.Right)));
        this.lblOffset_DayPlus3.ImeMode = ImeMode.NoControl;
        this.lblOffset_DayPlus3.Location = new Point(200, 81);
        this.lblOffset_DayPlus3.Name = "lblOffset_DayPlus3";
        this.lblOffset_DayPlus3.Size = new Size(26, 15);
        this.lblOffset_DayPlus3.TabIndex = 35;
        this.lblOffset_DayPlus3.Text = "10";
        //
        // lblOffset_DayMinus3
        //
        this.lblOffset_DayMinus3.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left) | AnchorStyles.Right)));
        this.lblOffset_DayMinus3.ImeMode = ImeMode.NoControl;
        this.lblOffset_DayMinus3.Location = new Point(4, 81);
        this.lblOffset_DayMinus3.Name = "lblOffset_DayMinus3";
        this.lblOffset_DayMinus3.Size = new Size(33, 15);
        this.lblOffset_DayMinus3.TabIndex = 36;
        this.lblOffset_DayMinus3.Text = "-10";
        //
        // lblOffset_NightValue3
        //
        this.lblOffset_NightValue3.ImeMode = ImeMode.NoControl;
        this.lblOffset_NightValue3.Location = new Point(51, 105);
        this.lblOffset_NightValue3.Name = "lblOffset_NightValue3";
        this.lblOffset_NightValue3.Size = new Size(22, 15);
        this.lblOffset_NightValue3.TabIndex = 28;
        this.lblOffset_NightValue3.Text = "-10";
        //
        // lblOffset_DayValue3
        //
        this.lblOffset_DayValue3.ImeMode = ImeMode.NoControl;
        this.lblOffset_DayValue3.Location = new Point(52, 18);
        this.lblOffset_DayValue3.Name = "lblOffset_DayValue3";
        this.lblOffset_DayValue3.Size = new Size(22, 15);
        this.lblOffset_DayValue3.TabIndex = 29;
        this.lblOffset_DayValue3.Text = "-10";
        //
        // trbOffsetNight3
        //
        this.trbOffsetNight3.DataBindings.Add(new Binding("Value", this.cymeRoValuesBindingSource, "NightOffsetHk3", true));
        this.trbOffsetNight3.ImeMode = ImeMode.NoControl;
        this.trbOffsetNight3.Location = new Point(8, 122);
        this.trbOffsetNight3.Minimum = -10;
        this.trbOffsetNight3.Name = "trbOffsetNight3";
        this.trbOffsetNight3.Size = new Size(210, 42);
        this.trbOffsetNight3.TabIndex = 31;
        this.trbOffsetNight3.Tag = "1";
        this.trbOffsetNight3.TickFrequency = 2;
        this.trbOffsetNight3.TickStyle = TickStyle.Both;
        this.trbOffsetNight3.ValueChanged += new EventHandler(this.onHkSettingsChanged);
        //
        // lblOffset_Night3
        //
        this.lblOffset_Night3.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
        this.lblOffset_Night3.ImeMode = ImeMode.NoControl;
        this.lblOffset_Night3.Location = new Point(5, 105);
        this.lblOffset_Night3.Name = "lblOffset_Night3";
        this.lblOffset_Night3.Size = new Size(45, 14);
        this.lblOffset_Night3.TabIndex = 32;
        this.lblOffset_Night3.Text = "Nacht :";
        //
        // trbOffsetDay3
        //
        this.trbOffsetDay3.DataBindings.Add(new Binding("Value", this.cymeRoValuesBindingSource, "DayOffsetHk3", true));
        this.trbOffsetDay3.ImeMode = ImeMode.NoControl;
        this.trbOffsetDay3.Location = new Point(7, 36);
        this.trbOffsetDay3.Minimum = -10;
        this.trbOffsetDay3.Name = "trbOffsetDay3";
        this.trbOffsetDay3.Size = new Size(210, 42);
        this.trbOffsetDay3.TabIndex = 30;
        this.trbOffsetDay3.Tag = "0";
        this.trbOffsetDay3.TickFrequency = 2;
        this.trbOffsetDay3.TickStyle = TickStyle.Both;
        this.trbOffsetDay3.ValueChanged += new EventHandler(this.onHkSettingsChanged);
        //
        // lblOffset_Day3
        //
        this.lblOffset_Day3.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
        this.lblOffset_Day3.ImeMode = ImeMode.NoControl;
        this.lblOffset_Day3.Location = new Point(5, 18);
        this.lblOffset_Day3.Name = "lblOffset_Day3";
        this.lblOffset_Day3.Size = new Size(35, 14);
        this.lblOffset_Day3.TabIndex = 33;
        this.lblOffset_Day3.Text = "Tag :";
        //
        // gbKesselanforderung
        //
        this.gbKesselanforderung.Controls.Add(this.rbKesselWWHK);
        this.gbKesselanforderung.Controls.Add(this.rbKesselWW);
        this.gbKesselanforderung.Controls.Add(this.rbKesselHK);
        this.gbKesselanforderung.Controls.Add(this.rbKesselSperre);
        this.gbKesselanforderung.Controls.Add(this.rbKesselAus);
        this.gbKesselanforderung.Location = new Point(3, 588);
        this.gbKesselanforderung.Name = "gbKesselanforderung";
        this.gbKesselanforderung.Size = new Size(208, 139);
        this.gbKesselanforderung.TabIndex = 6;
        this.gbKesselanforderung.TabStop = false;
        this.gbKesselanforderung.Text = "Kesselanforderung";
        //
        // rbKesselWWHK
        //
        this.rbKesselWWHK.AutoSize = true;
        this.rbKesselWWHK.DataBindings.Add(new Binding("Checked", this.cymeRoValuesBindingSource, "BoilerWWHK", true));
        this.rbKesselWWHK.Location = new Point(13, 111);
        this.rbKesselWWHK.Name = "rbKesselWWHK";
        this.rbKesselWWHK.Size = new Size(141, 17);
        this.rbKesselWWHK.TabIndex = 9;
        this.rbKesselWWHK.TabStop = true;
        this.rbKesselWWHK.Text = "Heizkreis + Warmwasser";
        this.rbKesselWWHK.UseVisualStyleBackColor = true;
        this.rbKesselWWHK.CheckedChanged += new EventHandler(this.onHkSettingsChanged);
        //
        // rbKesselWW
        //
        this.rbKesselWW.AutoSize = true;
        this.rbKesselWW.DataBindings.Add(new Binding("Checked", this.cymeRoValuesBindingSource, "BoilerWW", true));
        this.rbKesselWW.Location = new Point(13, 88);
        this.rbKesselWW.Name = "rbKesselWW";
        this.rbKesselWW.Size = new Size(104, 17);
        this.rbKesselWW.TabIndex = 8;
        this.rbKesselWW.TabStop = true;
        this.rbKesselWW.Text = "nur Warmwasser";
        this.rbKesselWW.UseVisualStyleBackColor = true;
        this.rbKesselWW.CheckedChanged += new EventHandler(this.onHkSettingsChanged);
        //
        // rbKesselHK
        //
        this.rbKesselHK.AutoSize = true;
        this.rbKesselHK.DataBindings.Add(new Binding("Checked", this.cymeRoValuesBindingSource, "BoilerHK", true));
        this.rbKesselHK.Location = new Point(13, 65);
        this.rbKesselHK.Name = "rbKesselHK";
        this.rbKesselHK.Size = new Size(86, 17);
        this.rbKesselHK.TabIndex = 7;
        this.rbKesselHK.TabStop = true;
        this.rbKesselHK.Text = "nur Heizkreis";
        this.rbKesselHK.UseVisualStyleBackColor = true;
        this.rbKesselHK.CheckedChanged += new EventHandler(this.onHkSettingsChanged);
        //
        // rbKesselSperre
        //
        this.rbKesselSperre.AutoSize = true;
        this.rbKesselSperre.DataBindings.Add(new Binding("Checked", this.cymeRoValuesBindingSource, "BoilerLock", true));
        this.rbKesselSperre.Location = new Point(13, 42);
        this.rbKesselSperre.Name = "rbKesselSperre";
        this.rbKesselSperre.Size = new Size(56, 17);
        this.rbKesselSperre.TabIndex = 6;
        this.rbKesselSperre.TabStop = true;
        this.rbKesselSperre.Text = "Sperre";
        this.rbKesselSperre.UseVisualStyleBackColor = true;
        this.rbKesselSperre.CheckedChanged += new EventHandler(this.onHkSettingsChanged);
        //
        // rbKesselAus
        //
        this.rbKesselAus.AutoSize = true;
        this.rbKesselAus.Checked = true;
        this.rbKesselAus.DataBindings.Add(new Binding("Checked", this.cymeRoValuesBindingSource, "BoilerOff", true));
        this.rbKesselAus.Location = new Point(13, 19);
        this.rbKesselAus.Name = "rbKesselAus";
        this.rbKesselAus.Size = new Size(43, 17);
        this.rbKesselAus.TabIndex = 5;
        this.rbKesselAus.TabStop = true;
        this.rbKesselAus.Text = "Aus";
        this.rbKesselAus.UseVisualStyleBackColor = true;
        this.rbKesselAus.CheckedChanged += new EventHandler(this.onHkSettingsChanged);
        //
        // cymeRoValuesBindingSource
        //
        this.cymeRoValuesBindingSource.DataSource = typeof(CymeRoValues);
        //
        // FormHK
        //
        this.AutoScaleDimensions = new SizeF(6F, 13F);
        this.AutoScaleMode = AutoScaleMode.Font;
        this.ClientSize = new Size(811, 771);
        this.Controls.Add(this.splitContainer2);
        this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
        this.Name = "FormHK";
        this.Text = "Heizkreiseinstellungen";
        this.Load += new EventHandler(this.FormHK_Load);
        this.splitContainer2.Panel1.ResumeLayout(false);
        this.splitContainer2.Panel1.PerformLayout();
        this.splitContainer2.Panel2.ResumeLayout(false);
        this.splitContainer2.ResumeLayout(false);
        this.flowLayoutPanel1.ResumeLayout(false);
        this.gbHK1.ResumeLayout(false);
        this.gbVacation1.ResumeLayout(false);
        this.gbOnOff1.ResumeLayout(false);
        this.gbOnOff1.PerformLayout();
        ((ISupportInitialize)(this.trbLevel1)).EndInit();
        this.gbParty1.ResumeLayout(false);
        this.gbCorrection1.ResumeLayout(false);
        this.gbCorrection1.PerformLayout();
        ((ISupportInitialize)(this.trbOffsetNight1)).EndInit();
        ((ISupportInitialize)(this.trbOffsetDay1)).EndInit();
        this.gbHK2.ResumeLayout(false);
        this.gbVacation2.ResumeLayout(false);
        this.gbOnOff2.ResumeLayout(false);
        this.gbOnOff2.PerformLayout();
        ((ISupportInitialize)(this.trbLevel2)).EndInit();
        this.gbParty2.ResumeLayout(false);
        this.gbCorrection2.ResumeLayout(false);
        this.gbCorrection2.PerformLayout();
        ((ISupportInitialize)(this.trbOffsetNight2)).EndInit();
        ((ISupportInitialize)(this.trbOffsetDay2)).EndInit();
        this.gbHK3.ResumeLayout(false);
        this.gbVacation3.ResumeLayout(false);
        this.gbOnOff3.ResumeLayout(false);
        this.gbOnOff3.PerformLayout();
        ((ISupportInitialize)(this.trbLevel3)).EndInit();
        this.gbParty3.ResumeLayout(false);
        this.gbCorrection3.ResumeLayout(false);
        this.gbCorrection3.PerformLayout();
        ((ISupportInitialize)(this.trbOffsetNight3)).EndInit();
        ((ISupportInitialize)(this.trbOffsetDay3)).EndInit();
        this.gbKesselanforderung.ResumeLayout(false);
        this.gbKesselanforderung.PerformLayout();
        ((ISupportInitialize)(this.cymeRoValuesBindingSource)).EndInit();
        this.ResumeLayout(false);
    }

    private SplitContainer splitContainer2;
    /// <summary>
    /// This button sends the edits, and its BackColor shows whether the controls match the last
    /// read.
    /// </summary>
    private Button btnUpdateHKs;
    private FlowLayoutPanel flowLayoutPanel1;
    private GroupBox gbHK1;
    private GroupBox gbVacation1;
    private CheckBox cbVacOnOff1;
    private GroupBox gbOnOff1;
    private Label lblLevelMin1;
    private Label lblLevelVal1;
    private Label lblLevelMax1;
    private TrackBar trbLevel1;
    private RadioButton rbOnOff_Level1;
    private RadioButton rbOnOff_AlwaysOn1;
    private RadioButton rbOnOff_OverPlus1;
    private RadioButton rbOnOff_AntiFreez1;
    private RadioButton rbOnOff_Off1;
    private GroupBox gbParty1;
    private RadioButton rbParty_NightWindow1;
    private RadioButton rbParty_DayWindow1;
    private RadioButton rbParty_Night1;
    private RadioButton rbParty_Day1;
    private RadioButton rbParty_Off1;
    private GroupBox gbCorrection1;
    private Label lblOffset_Night0_1;
    private Label lblOffset_NightPlus1;
    private Label lblOffset_NightMinus1;
    private Label lblOffset_Day0_1;
    private Label lblOffset_DayPlus1;
    private Label lblOffset_DayMinus1;
    private Label lblOffset_NightValue1;
    private Label lblOffset_DayValue1;
    private TrackBar trbOffsetNight1;
    private Label lblOffset_Night1;
    private TrackBar trbOffsetDay1;
    private Label lblOffset_Day1;
    private GroupBox gbHK2;
    private GroupBox gbVacation2;
    private CheckBox cbVacOnOff2;
    private GroupBox gbOnOff2;
    private Label lblLevelMin2;
    private Label lblLevelVal2;
    private Label lblLevelMax2;
    private TrackBar trbLevel2;
    private RadioButton rbOnOff_Level2;
    private RadioButton rbOnOff_AlwaysOn2;
    private RadioButton rbOnOff_OverPlus2;
    private RadioButton rbOnOff_AntiFreez2;
    private RadioButton rbOnOff_Off2;
    private GroupBox gbParty2;
    private RadioButton rbParty_NightWindow2;
    private RadioButton rbParty_DayWindow2;
    private RadioButton rbParty_Night2;
    private RadioButton rbParty_Day2;
    private RadioButton rbParty_Off2;
    private GroupBox gbCorrection2;
    private Label lblOffset_Night0_2;
    private Label lblOffset_NightPlus2;
    private Label lblOffset_NightMinus2;
    private Label lblOffset_Day0_2;
    private Label lblOffset_DayPlus2;
    private Label lblOffset_DayMinus2;
    private Label lblOffset_NightValue2;
    private Label lblOffset_DayValue2;
    private TrackBar trbOffsetNight2;
    private Label lblOffset_Night2;
    private TrackBar trbOffsetDay2;
    private Label lblOffset_Day2;
    private GroupBox gbHK3;
    private GroupBox gbVacation3;
    private CheckBox cbVacOnOff3;
    private GroupBox gbOnOff3;
    private Label lblLevelMin3;
    private Label lblLevelVal3;
    private Label lblLevelMax3;
    private TrackBar trbLevel3;
    private RadioButton rbOnOff_Level3;
    private RadioButton rbOnOff_AlwaysOn3;
    private RadioButton rbOnOff_OverPlus3;
    private RadioButton rbOnOff_AntiFreez3;
    private RadioButton rbOnOff_Off3;
    private GroupBox gbParty3;
    private RadioButton rbParty_NightWindow3;
    private RadioButton rbParty_DayWindow3;
    private RadioButton rbParty_Night3;
    private RadioButton rbParty_Day3;
    private RadioButton rbParty_Off3;
    private GroupBox gbCorrection3;
    private Label lblOffset_Night0_3;
    private Label lblOffset_NightPlus3;
    private Label lblOffset_NightMinus3;
    private Label lblOffset_Day0_3;
    private Label lblOffset_DayPlus3;
    private Label lblOffset_DayMinus3;
    private Label lblOffset_NightValue3;
    private Label lblOffset_DayValue3;
    private TrackBar trbOffsetNight3;
    private Label lblOffset_Night3;
    private TrackBar trbOffsetDay3;
    private Label lblOffset_Day3;
    private GroupBox gbKesselanforderung;
    private RadioButton rbKesselWWHK;
    private RadioButton rbKesselWW;
    private RadioButton rbKesselHK;
    private RadioButton rbKesselSperre;
    private RadioButton rbKesselAus;
    /// <summary>
    /// Owned by the components container; every Checked and Value binding on the form goes through
    /// it.
    /// </summary>
    private BindingSource cymeRoValuesBindingSource;
  }
}
