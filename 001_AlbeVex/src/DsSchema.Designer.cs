#pragma warning disable 1591

namespace AlbeVex {
    
    /// <summary>
    ///Represents a strongly typed in-memory cache of data.
    ///</summary>
    [global::System.Serializable()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class DsSchema : global::System.Data.DataSet {
        
        private SchemaControlDataTable tableSchemaControl;
        
        private SchemaSizeDataTable tableSchemaSize;
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public DsSchema() {
            this.BeginInit();
            this.InitClass();
            this.EndInit();
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public SchemaControlDataTable SchemaControl {
            get {
                return this.tableSchemaControl;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public SchemaSizeDataTable SchemaSize {
            get {
                return this.tableSchemaSize;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public override global::System.Data.DataSet Clone() {
            DsSchema cln = ((DsSchema)(base.Clone()));
            cln.InitVars();
            return cln;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        internal void InitVars() {
            this.tableSchemaControl = ((SchemaControlDataTable)(base.Tables["SchemaControl"]));
            if ((this.tableSchemaControl != null)) {
                this.tableSchemaControl.InitVars();
            }
            this.tableSchemaSize = ((SchemaSizeDataTable)(base.Tables["SchemaSize"]));
            if ((this.tableSchemaSize != null)) {
                this.tableSchemaSize.InitVars();
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void InitClass() {
            this.DataSetName = "DsSchema";
            this.Prefix = "";
            this.Namespace = "http://tempuri.org/DsSchema.xsd";
            this.EnforceConstraints = true;
            this.tableSchemaControl = new SchemaControlDataTable();
            base.Tables.Add(this.tableSchemaControl);
            this.tableSchemaSize = new SchemaSizeDataTable();
            base.Tables.Add(this.tableSchemaSize);
        }
        
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        [global::System.Serializable()]
        public partial class SchemaControlDataTable : global::System.Data.TypedTableBase<SchemaControlRow> {
            
            private global::System.Data.DataColumn columnName;
            
            private global::System.Data.DataColumn columnText;
            
            private global::System.Data.DataColumn columnX;
            
            private global::System.Data.DataColumn columnY;
            
            private global::System.Data.DataColumn columnVisible;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public SchemaControlDataTable() {
                this.TableName = "SchemaControl";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn NameColumn {
                get {
                    return this.columnName;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn TextColumn {
                get {
                    return this.columnText;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn XColumn {
                get {
                    return this.columnX;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn YColumn {
                get {
                    return this.columnY;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn VisibleColumn {
                get {
                    return this.columnVisible;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public override global::System.Data.DataTable Clone() {
                SchemaControlDataTable cln = ((SchemaControlDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataTable CreateInstance() {
                return new SchemaControlDataTable();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitVars() {
                this.columnName = base.Columns["Name"];
                this.columnText = base.Columns["Text"];
                this.columnX = base.Columns["X"];
                this.columnY = base.Columns["Y"];
                this.columnVisible = base.Columns["Visible"];
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void InitClass() {
                this.columnName = new global::System.Data.DataColumn("Name", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnName);
                this.columnText = new global::System.Data.DataColumn("Text", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnText);
                this.columnX = new global::System.Data.DataColumn("X", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnX);
                this.columnY = new global::System.Data.DataColumn("Y", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnY);
                this.columnVisible = new global::System.Data.DataColumn("Visible", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnVisible);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public SchemaControlRow NewSchemaControlRow() {
                return ((SchemaControlRow)(this.NewRow()));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new SchemaControlRow(builder);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(SchemaControlRow);
            }
        }
        
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        [global::System.Serializable()]
        public partial class SchemaSizeDataTable : global::System.Data.TypedTableBase<SchemaSizeRow> {
            
            private global::System.Data.DataColumn columnWidth;
            
            private global::System.Data.DataColumn columnHeight;
            
            private global::System.Data.DataColumn columnFormWidth;
            
            private global::System.Data.DataColumn columnFormHeight;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public SchemaSizeDataTable() {
                this.TableName = "SchemaSize";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn WidthColumn {
                get {
                    return this.columnWidth;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn HeightColumn {
                get {
                    return this.columnHeight;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn FormWidthColumn {
                get {
                    return this.columnFormWidth;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn FormHeightColumn {
                get {
                    return this.columnFormHeight;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public override global::System.Data.DataTable Clone() {
                SchemaSizeDataTable cln = ((SchemaSizeDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataTable CreateInstance() {
                return new SchemaSizeDataTable();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitVars() {
                this.columnWidth = base.Columns["Width"];
                this.columnHeight = base.Columns["Height"];
                this.columnFormWidth = base.Columns["FormWidth"];
                this.columnFormHeight = base.Columns["FormHeight"];
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void InitClass() {
                this.columnWidth = new global::System.Data.DataColumn("Width", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnWidth);
                this.columnHeight = new global::System.Data.DataColumn("Height", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnHeight);
                this.columnFormWidth = new global::System.Data.DataColumn("FormWidth", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnFormWidth);
                this.columnFormHeight = new global::System.Data.DataColumn("FormHeight", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnFormHeight);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public SchemaSizeRow NewSchemaSizeRow() {
                return ((SchemaSizeRow)(this.NewRow()));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new SchemaSizeRow(builder);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(SchemaSizeRow);
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public partial class SchemaControlRow : global::System.Data.DataRow {
            
            private SchemaControlDataTable tableSchemaControl;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal SchemaControlRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableSchemaControl = ((SchemaControlDataTable)(this.Table));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Name {
                get {
                    try {
                        return ((string)(this[this.tableSchemaControl.NameColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Der Wert für Spalte Name in Tabelle SchemaControl ist DBNull.", e);
                    }
                }
                set {
                    this[this.tableSchemaControl.NameColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Text {
                get {
                    try {
                        return ((string)(this[this.tableSchemaControl.TextColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Der Wert für Spalte Text in Tabelle SchemaControl ist DBNull.", e);
                    }
                }
                set {
                    this[this.tableSchemaControl.TextColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int X {
                get {
                    try {
                        return ((int)(this[this.tableSchemaControl.XColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Der Wert für Spalte X in Tabelle SchemaControl ist DBNull.", e);
                    }
                }
                set {
                    this[this.tableSchemaControl.XColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int Y {
                get {
                    try {
                        return ((int)(this[this.tableSchemaControl.YColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Der Wert für Spalte Y in Tabelle SchemaControl ist DBNull.", e);
                    }
                }
                set {
                    this[this.tableSchemaControl.YColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool Visible {
                get {
                    try {
                        return ((bool)(this[this.tableSchemaControl.VisibleColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Der Wert für Spalte Visible in Tabelle SchemaControl ist DBNull.", e);
                    }
                }
                set {
                    this[this.tableSchemaControl.VisibleColumn] = value;
                }
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public partial class SchemaSizeRow : global::System.Data.DataRow {
            
            private SchemaSizeDataTable tableSchemaSize;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal SchemaSizeRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableSchemaSize = ((SchemaSizeDataTable)(this.Table));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int Width {
                get {
                    try {
                        return ((int)(this[this.tableSchemaSize.WidthColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Der Wert für Spalte Width in Tabelle SchemaSize ist DBNull.", e);
                    }
                }
                set {
                    this[this.tableSchemaSize.WidthColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int Height {
                get {
                    try {
                        return ((int)(this[this.tableSchemaSize.HeightColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Der Wert für Spalte Height in Tabelle SchemaSize ist DBNull.", e);
                    }
                }
                set {
                    this[this.tableSchemaSize.HeightColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int FormWidth {
                get {
                    try {
                        return ((int)(this[this.tableSchemaSize.FormWidthColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Der Wert für Spalte FormWidth in Tabelle SchemaSize ist DBNull.", e);
                    }
                }
                set {
                    this[this.tableSchemaSize.FormWidthColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int FormHeight {
                get {
                    try {
                        return ((int)(this[this.tableSchemaSize.FormHeightColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Der Wert für Spalte FormHeight in Tabelle SchemaSize ist DBNull.", e);
                    }
                }
                set {
                    this[this.tableSchemaSize.FormHeightColumn] = value;
                }
            }
        }
    }
}

#pragma warning restore 1591
