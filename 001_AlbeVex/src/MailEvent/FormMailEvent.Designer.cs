namespace AlbeVex.MailEvent
{
    partial class FormMailEvent
    {
        /// <summary>
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Verwendete Ressourcen bereinigen.
        /// </summary>
        /// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Vom Windows Form-Designer generierter Code

        /// <summary>
        /// Erforderliche Methode für die Designerunterstützung.
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.tsMail = new System.Windows.Forms.ToolStrip();
            this.tsBtnNew = new System.Windows.Forms.ToolStripButton();
            this.tabMail = new System.Windows.Forms.TabControl();
            this.tbpgMailAccount = new System.Windows.Forms.TabPage();
            this.dgvMailAccount = new System.Windows.Forms.DataGridView();
            this.accountIdDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.accountHostDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.accountUserDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.accountPwDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.accountSenderDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.accountReceiverDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.bsMailAccount = new System.Windows.Forms.BindingSource(this.components);
            this.tbpgMailEvent = new System.Windows.Forms.TabPage();
            this.dgvMailEvent = new System.Windows.Forms.DataGridView();
            this.eventIdDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.eventNameDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.eventDirectionDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.bsMailEvent = new System.Windows.Forms.BindingSource(this.components);
            this.tbpgMailEventSource = new System.Windows.Forms.TabPage();
            this.dgvMailEventSource = new System.Windows.Forms.DataGridView();
            this.sourceIdDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.sourceTypeDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.sourceNameDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.sourceSetValueDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.sourceResetValueDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.sourceInhibitTimeDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.bsMailEventSource = new System.Windows.Forms.BindingSource(this.components);
            this.cymeRoDataSet = new AlbeVex.CymeRoDataSet();
            this.tsMail.SuspendLayout();
            this.tabMail.SuspendLayout();
            this.tbpgMailAccount.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvMailAccount)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsMailAccount)).BeginInit();
            this.tbpgMailEvent.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvMailEvent)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsMailEvent)).BeginInit();
            this.tbpgMailEventSource.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvMailEventSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsMailEventSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cymeRoDataSet)).BeginInit();
            this.SuspendLayout();
            // 
            // tsMail
            // 
            this.tsMail.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsBtnNew});
            this.tsMail.Location = new System.Drawing.Point(0, 0);
            this.tsMail.Name = "tsMail";
            this.tsMail.Size = new System.Drawing.Size(684, 25);
            this.tsMail.TabIndex = 1;
            // 
            // tsBtnNew
            // 
            this.tsBtnNew.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsBtnNew.Name = "tsBtnNew";
            this.tsBtnNew.Size = new System.Drawing.Size(32, 22);
            this.tsBtnNew.Text = "Neu";
            this.tsBtnNew.Click += new System.EventHandler(this.OnNewRow);
            // 
            // tabMail
            // 
            this.tabMail.Controls.Add(this.tbpgMailAccount);
            this.tabMail.Controls.Add(this.tbpgMailEvent);
            this.tabMail.Controls.Add(this.tbpgMailEventSource);
            this.tabMail.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabMail.Location = new System.Drawing.Point(0, 25);
            this.tabMail.Name = "tabMail";
            this.tabMail.SelectedIndex = 0;
            this.tabMail.Size = new System.Drawing.Size(684, 286);
            this.tabMail.TabIndex = 0;
            // 
            // tbpgMailAccount
            // 
            this.tbpgMailAccount.Controls.Add(this.dgvMailAccount);
            this.tbpgMailAccount.Location = new System.Drawing.Point(4, 22);
            this.tbpgMailAccount.Name = "tbpgMailAccount";
            this.tbpgMailAccount.Size = new System.Drawing.Size(676, 260);
            this.tbpgMailAccount.TabIndex = 0;
            this.tbpgMailAccount.Text = "Konten";
            this.tbpgMailAccount.UseVisualStyleBackColor = true;
            // 
            // dgvMailAccount
            // 
            this.dgvMailAccount.AllowUserToAddRows = false;
            this.dgvMailAccount.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvMailAccount.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.accountIdDataGridViewTextBoxColumn,
            this.accountHostDataGridViewTextBoxColumn,
            this.accountUserDataGridViewTextBoxColumn,
            this.accountPwDataGridViewTextBoxColumn,
            this.accountSenderDataGridViewTextBoxColumn,
            this.accountReceiverDataGridViewTextBoxColumn});
            this.dgvMailAccount.DataSource = this.bsMailAccount;
            this.dgvMailAccount.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvMailAccount.Location = new System.Drawing.Point(0, 0);
            this.dgvMailAccount.Name = "dgvMailAccount";
            this.dgvMailAccount.Size = new System.Drawing.Size(676, 260);
            this.dgvMailAccount.TabIndex = 0;
            this.dgvMailAccount.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.OnPwFormatting);
            // 
            // accountIdDataGridViewTextBoxColumn
            // 
            this.accountIdDataGridViewTextBoxColumn.DataPropertyName = "accountId";
            this.accountIdDataGridViewTextBoxColumn.HeaderText = "accountId";
            this.accountIdDataGridViewTextBoxColumn.Name = "accountIdDataGridViewTextBoxColumn";
            // 
            // accountHostDataGridViewTextBoxColumn
            // 
            this.accountHostDataGridViewTextBoxColumn.DataPropertyName = "accountHost";
            this.accountHostDataGridViewTextBoxColumn.HeaderText = "accountHost";
            this.accountHostDataGridViewTextBoxColumn.Name = "accountHostDataGridViewTextBoxColumn";
            // 
            // accountUserDataGridViewTextBoxColumn
            // 
            this.accountUserDataGridViewTextBoxColumn.DataPropertyName = "accountUser";
            this.accountUserDataGridViewTextBoxColumn.HeaderText = "accountUser";
            this.accountUserDataGridViewTextBoxColumn.Name = "accountUserDataGridViewTextBoxColumn";
            // 
            // accountPwDataGridViewTextBoxColumn
            // 
            this.accountPwDataGridViewTextBoxColumn.DataPropertyName = "accountPw";
            this.accountPwDataGridViewTextBoxColumn.HeaderText = "accountPw";
            this.accountPwDataGridViewTextBoxColumn.Name = "accountPwDataGridViewTextBoxColumn";
            this.accountPwDataGridViewTextBoxColumn.ValueType = typeof(string);
            // 
            // accountSenderDataGridViewTextBoxColumn
            // 
            this.accountSenderDataGridViewTextBoxColumn.DataPropertyName = "accountSender";
            this.accountSenderDataGridViewTextBoxColumn.HeaderText = "accountSender";
            this.accountSenderDataGridViewTextBoxColumn.Name = "accountSenderDataGridViewTextBoxColumn";
            // 
            // accountReceiverDataGridViewTextBoxColumn
            // 
            this.accountReceiverDataGridViewTextBoxColumn.DataPropertyName = "accountReceiver";
            this.accountReceiverDataGridViewTextBoxColumn.HeaderText = "accountReceiver";
            this.accountReceiverDataGridViewTextBoxColumn.Name = "accountReceiverDataGridViewTextBoxColumn";
            // 
            // bsMailAccount
            // 
            this.bsMailAccount.DataMember = "tblMailAccount";
            this.bsMailAccount.DataSource = this.cymeRoDataSet;
            // 
            // tbpgMailEvent
            // 
            this.tbpgMailEvent.Controls.Add(this.dgvMailEvent);
            this.tbpgMailEvent.Location = new System.Drawing.Point(4, 22);
            this.tbpgMailEvent.Name = "tbpgMailEvent";
            this.tbpgMailEvent.Size = new System.Drawing.Size(676, 260);
            this.tbpgMailEvent.TabIndex = 1;
            this.tbpgMailEvent.Text = "Ereignisse";
            this.tbpgMailEvent.UseVisualStyleBackColor = true;
            // 
            // dgvMailEvent
            // 
            this.dgvMailEvent.AllowUserToAddRows = false;
            this.dgvMailEvent.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvMailEvent.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.eventIdDataGridViewTextBoxColumn,
            this.eventNameDataGridViewTextBoxColumn,
            this.eventDirectionDataGridViewTextBoxColumn});
            this.dgvMailEvent.DataSource = this.bsMailEvent;
            this.dgvMailEvent.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvMailEvent.Location = new System.Drawing.Point(0, 0);
            this.dgvMailEvent.Name = "dgvMailEvent";
            this.dgvMailEvent.Size = new System.Drawing.Size(676, 260);
            this.dgvMailEvent.TabIndex = 0;
            // 
            // eventIdDataGridViewTextBoxColumn
            // 
            this.eventIdDataGridViewTextBoxColumn.DataPropertyName = "eventId";
            this.eventIdDataGridViewTextBoxColumn.HeaderText = "eventId";
            this.eventIdDataGridViewTextBoxColumn.Name = "eventIdDataGridViewTextBoxColumn";
            // 
            // eventNameDataGridViewTextBoxColumn
            // 
            this.eventNameDataGridViewTextBoxColumn.DataPropertyName = "eventName";
            this.eventNameDataGridViewTextBoxColumn.HeaderText = "eventName";
            this.eventNameDataGridViewTextBoxColumn.Name = "eventNameDataGridViewTextBoxColumn";
            // 
            // eventDirectionDataGridViewTextBoxColumn
            // 
            this.eventDirectionDataGridViewTextBoxColumn.DataPropertyName = "eventDirection";
            this.eventDirectionDataGridViewTextBoxColumn.HeaderText = "eventDirection";
            this.eventDirectionDataGridViewTextBoxColumn.Name = "eventDirectionDataGridViewTextBoxColumn";
            // 
            // bsMailEvent
            // 
            this.bsMailEvent.DataMember = "tblMailEvent";
            this.bsMailEvent.DataSource = this.cymeRoDataSet;
            // 
            // tbpgMailEventSource
            // 
            this.tbpgMailEventSource.Controls.Add(this.dgvMailEventSource);
            this.tbpgMailEventSource.Location = new System.Drawing.Point(4, 22);
            this.tbpgMailEventSource.Name = "tbpgMailEventSource";
            this.tbpgMailEventSource.Size = new System.Drawing.Size(676, 260);
            this.tbpgMailEventSource.TabIndex = 2;
            this.tbpgMailEventSource.Text = "Ereignisquellen";
            this.tbpgMailEventSource.UseVisualStyleBackColor = true;
            // 
            // dgvMailEventSource
            // 
            this.dgvMailEventSource.AllowUserToAddRows = false;
            this.dgvMailEventSource.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvMailEventSource.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.sourceIdDataGridViewTextBoxColumn,
            this.sourceTypeDataGridViewTextBoxColumn,
            this.sourceNameDataGridViewTextBoxColumn,
            this.sourceSetValueDataGridViewTextBoxColumn,
            this.sourceResetValueDataGridViewTextBoxColumn,
            this.sourceInhibitTimeDataGridViewTextBoxColumn});
            this.dgvMailEventSource.DataSource = this.bsMailEventSource;
            this.dgvMailEventSource.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvMailEventSource.Location = new System.Drawing.Point(0, 0);
            this.dgvMailEventSource.Name = "dgvMailEventSource";
            this.dgvMailEventSource.Size = new System.Drawing.Size(676, 260);
            this.dgvMailEventSource.TabIndex = 0;
            // 
            // sourceIdDataGridViewTextBoxColumn
            // 
            this.sourceIdDataGridViewTextBoxColumn.DataPropertyName = "sourceId";
            this.sourceIdDataGridViewTextBoxColumn.HeaderText = "sourceId";
            this.sourceIdDataGridViewTextBoxColumn.Name = "sourceIdDataGridViewTextBoxColumn";
            // 
            // sourceTypeDataGridViewTextBoxColumn
            // 
            this.sourceTypeDataGridViewTextBoxColumn.DataPropertyName = "sourceType";
            this.sourceTypeDataGridViewTextBoxColumn.HeaderText = "sourceType";
            this.sourceTypeDataGridViewTextBoxColumn.Name = "sourceTypeDataGridViewTextBoxColumn";
            // 
            // sourceNameDataGridViewTextBoxColumn
            // 
            this.sourceNameDataGridViewTextBoxColumn.DataPropertyName = "sourceName";
            this.sourceNameDataGridViewTextBoxColumn.HeaderText = "sourceName";
            this.sourceNameDataGridViewTextBoxColumn.Name = "sourceNameDataGridViewTextBoxColumn";
            // 
            // sourceSetValueDataGridViewTextBoxColumn
            // 
            this.sourceSetValueDataGridViewTextBoxColumn.DataPropertyName = "sourceSetValue";
            this.sourceSetValueDataGridViewTextBoxColumn.HeaderText = "sourceSetValue";
            this.sourceSetValueDataGridViewTextBoxColumn.Name = "sourceSetValueDataGridViewTextBoxColumn";
            // 
            // sourceResetValueDataGridViewTextBoxColumn
            // 
            this.sourceResetValueDataGridViewTextBoxColumn.DataPropertyName = "sourceResetValue";
            this.sourceResetValueDataGridViewTextBoxColumn.HeaderText = "sourceResetValue";
            this.sourceResetValueDataGridViewTextBoxColumn.Name = "sourceResetValueDataGridViewTextBoxColumn";
            // 
            // sourceInhibitTimeDataGridViewTextBoxColumn
            // 
            this.sourceInhibitTimeDataGridViewTextBoxColumn.DataPropertyName = "sourceInhibitTime";
            this.sourceInhibitTimeDataGridViewTextBoxColumn.HeaderText = "sourceInhibitTime";
            this.sourceInhibitTimeDataGridViewTextBoxColumn.Name = "sourceInhibitTimeDataGridViewTextBoxColumn";
            // 
            // bsMailEventSource
            // 
            this.bsMailEventSource.DataMember = "tblMailEventSource";
            this.bsMailEventSource.DataSource = this.cymeRoDataSet;
            // 
            // cymeRoDataSet
            // 
            this.cymeRoDataSet.DataSetName = "CymeRoDataSet";
            this.cymeRoDataSet.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // FormMailEvent
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(684, 311);
            this.Controls.Add(this.tabMail);
            this.Controls.Add(this.tsMail);
            this.Name = "FormMailEvent";
            this.Text = "E-Mail Ereignisse";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.OnFormClosing);
            this.tsMail.ResumeLayout(false);
            this.tsMail.PerformLayout();
            this.tabMail.ResumeLayout(false);
            this.tbpgMailAccount.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvMailAccount)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsMailAccount)).EndInit();
            this.tbpgMailEvent.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvMailEvent)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsMailEvent)).EndInit();
            this.tbpgMailEventSource.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvMailEventSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsMailEventSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cymeRoDataSet)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.ToolStrip tsMail;
        private System.Windows.Forms.ToolStripButton tsBtnNew;
        private System.Windows.Forms.TabControl tabMail;
        private System.Windows.Forms.TabPage tbpgMailAccount;
        private System.Windows.Forms.DataGridView dgvMailAccount;
        private System.Windows.Forms.DataGridViewTextBoxColumn accountIdDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn accountHostDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn accountUserDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn accountPwDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn accountSenderDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn accountReceiverDataGridViewTextBoxColumn;
        private System.Windows.Forms.BindingSource bsMailAccount;
        private System.Windows.Forms.TabPage tbpgMailEvent;
        private System.Windows.Forms.DataGridView dgvMailEvent;
        private System.Windows.Forms.DataGridViewTextBoxColumn eventIdDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn eventNameDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn eventDirectionDataGridViewTextBoxColumn;
        private System.Windows.Forms.BindingSource bsMailEvent;
        private System.Windows.Forms.TabPage tbpgMailEventSource;
        private System.Windows.Forms.DataGridView dgvMailEventSource;
        private System.Windows.Forms.DataGridViewTextBoxColumn sourceIdDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn sourceTypeDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn sourceNameDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn sourceSetValueDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn sourceResetValueDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn sourceInhibitTimeDataGridViewTextBoxColumn;
        private System.Windows.Forms.BindingSource bsMailEventSource;
        private AlbeVex.CymeRoDataSet cymeRoDataSet;
    }
}
