namespace AlbeVex.Properties {
    
    
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "9.0.0.0")]
    internal sealed partial class Settings : global::System.Configuration.ApplicationSettingsBase {
        
        private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));
        
        public static Settings Default {
            get {
                return defaultInstance;
            }
        }
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Com1")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public string ComPort {
            get {
                return ((string)(this["ComPort"]));
            }
            set {
                this["ComPort"] = value;
            }
        }
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("19200")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public int BaudRate {
            get {
                return ((int)(this["BaudRate"]));
            }
            set {
                this["BaudRate"] = value;
            }
        }
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Diag_")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public string DiagPrefix {
            get {
                return ((string)(this["DiagPrefix"]));
            }
            set {
                this["DiagPrefix"] = value;
            }
        }
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("1")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public int VerboseLevel {
            get {
                return ((int)(this["VerboseLevel"]));
            }
            set {
                this["VerboseLevel"] = value;
            }
        }
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public long Selection24h {
            get {
                return ((long)(this["Selection24h"]));
            }
            set {
                this["Selection24h"] = value;
            }
        }
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public long SelectionLogger {
            get {
                return ((long)(this["SelectionLogger"]));
            }
            set {
                this["SelectionLogger"] = value;
            }
        }
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("9")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public int Fontsize {
            get {
                return ((int)(this["Fontsize"]));
            }
            set {
                this["Fontsize"] = value;
            }
        }
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public bool DataLoggingActive {
            get {
                return ((bool)(this["DataLoggingActive"]));
            }
            set {
                this["DataLoggingActive"] = value;
            }
        }
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public string SchemaName {
            get {
                return ((string)(this["SchemaName"]));
            }
            set {
                this["SchemaName"] = value;
            }
        }
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("800")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public int SchemaHeight {
            get {
                return ((int)(this["SchemaHeight"]));
            }
            set {
                this["SchemaHeight"] = value;
            }
        }
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("600")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public int SchemaWidth {
            get {
                return ((int)(this["SchemaWidth"]));
            }
            set {
                this["SchemaWidth"] = value;
            }
        }
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("1")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public int SerUpdateInterval {
            get {
                return ((int)(this["SerUpdateInterval"]));
            }
            set {
                this["SerUpdateInterval"] = value;
            }
        }
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.SpecialSettingAttribute(global::System.Configuration.SpecialSetting.ConnectionString)]
        [global::System.Configuration.DefaultSettingValueAttribute("Data Source=.;Initial Catalog=CymeRo;Integrated Security=True")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public string CymeRoConnectionString {
            get {
                return ((string)(this["CymeRoConnectionString"]));
            }
        }
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Data Source=.;Initial Catalog=CymeRo;Integrated Security=True")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public string CymeRoConnectionStr {
            get {
                return ((string)(this["CymeRoConnectionStr"]));
            }
            set {
                this["CymeRoConnectionStr"] = value;
            }
        }
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute(@"IF EXISTS(SELECT * FROM sysdatabases WHERE name='CymeRo')
BEGIN
  DROP DATABASE CymeRo
END

CREATE DATABASE CymeRo")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public string CreateDbStr {
            get {
                return ((string)(this["CreateDbStr"]));
            }
            set {
                this["CreateDbStr"] = value;
            }
        }
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute(@"CREATE TABLE tblTemperatures
(
	channel		INT NOT NULL,
	channelName	VARCHAR(255) NULL,
	channelValue	FLOAT NULL,
	-- constraits---
	CONSTRAINT pkTemperatures PRIMARY KEY(channel)
);

CREATE TABLE tblParameter
(
	paramNo		INT NOT NULL,
	paramName	VARCHAR(255) NULL,
	paramValue	FLOAT NULL,
	-- constraits---
	CONSTRAINT pkParameter PRIMARY KEY(paramNo)
);

CREATE TABLE tblDigiOutput
(	
	outputNo		INT NOT NULL,
	outputName	VARCHAR(255) NULL,
	outputValue	bit NULL DEFAULT 0,
	-- constraits---
	CONSTRAINT pkDigiOutut PRIMARY KEY(outputNo)
);

CREATE TABLE tblDataLog
(
	logTimeStamp	DATETIME NOT NULL,
	T1				FLOAT NULL,
	T2				FLOAT NULL,
	T3				FLOAT NULL,
	T4				FLOAT NULL,
	T5				FLOAT NULL,
	T6				FLOAT NULL,
	T7				FLOAT NULL,
	T8				FLOAT NULL,
	T9				FLOAT NULL,
	T10				FLOAT NULL,
	T11				FLOAT NULL,
	T12				FLOAT NULL,
	T13				FLOAT NULL,
	T14				FLOAT NULL,
	T15				FLOAT NULL,
	T16				FLOAT NULL,
	T1Soll			FLOAT NULL,
	T2Soll			FLOAT NULL,
	T3Soll			FLOAT NULL,
	TVL				FLOAT NULL,
	TRL				FLOAT NULL,
	DT				FLOAT NULL,
	Durchfluss		FLOAT NULL,
	Leistung		FLOAT NULL,
	TagesLeistung	FLOAT NULL,
	Gesamtleistung	FLOAT NULL,
	A1				BIT	NULL,
	A2				BIT	NULL,
	A3				BIT	NULL,
	A4				BIT	NULL,
	A5				BIT	NULL,
	A6				BIT	NULL,
	A7				BIT	NULL,
	A8				BIT	NULL,
	A9				BIT	NULL,
	A10				BIT	NULL,
	A11				BIT	NULL,
	A12				BIT	NULL,
	A13				BIT	NULL,
	A14				BIT	NULL,
	A15				BIT	NULL,
	A16				BIT	NULL,
-- constraits---
	CONSTRAINT pkDataLog PRIMARY KEY(logTimeStamp)
);

CREATE TABLE tblData24h
(
	logTimeStamp	DATETIME NOT NULL,
	T1				FLOAT NULL,
	T2				FLOAT NULL,
	T3				FLOAT NULL,
	T4				FLOAT NULL,
	T5				FLOAT NULL,
	T6				FLOAT NULL,
	T7				FLOAT NULL,
	T8				FLOAT NULL,
	T9				FLOAT NULL,
	T10				FLOAT NULL,
	T11				FLOAT NULL,
	T12				FLOAT NULL,
	T13				FLOAT NULL,
	T14				FLOAT NULL,
	T15				FLOAT NULL,
	T16				FLOAT NULL,
	T1Soll			FLOAT NULL,
	T2Soll			FLOAT NULL,
	T3Soll			FLOAT NULL,
	TVL				FLOAT NULL,
	TRL				FLOAT NULL,
	A1				BIT	NULL,
	A2				BIT	NULL,
	A3				BIT	NULL,
	A4				BIT	NULL,
	A5				BIT	NULL,
	A6				BIT	NULL,
	A7				BIT	NULL,
	A8				BIT	NULL,
	A9				BIT	NULL,
	A10				BIT	NULL,
	A11				BIT	NULL,
	A12				BIT	NULL,
	A13				BIT	NULL,
	A14				BIT	NULL,
	A15				BIT	NULL,
	A16				BIT	NULL,
	Durchfluss		FLOAT NULL,
-- constraits---
	CONSTRAINT pkData24h PRIMARY KEY(logTimeStamp)
);

-- now we add the user 'guest' so that every body can access the database
CREATE USER guest;")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public string CreateTablesStr {
            get {
                return ((string)(this["CreateTablesStr"]));
            }
            set {
                this["CreateTablesStr"] = value;
            }
        }
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public bool UseSqlServer {
            get {
                return ((bool)(this["UseSqlServer"]));
            }
            set {
                this["UseSqlServer"] = value;
            }
        }
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public bool testVersatileSerialisation {
            get {
                return ((bool)(this["testVersatileSerialisation"]));
            }
            set {
                this["testVersatileSerialisation"] = value;
            }
        }
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public bool IsSqlSrv2005Express {
            get {
                return ((bool)(this["IsSqlSrv2005Express"]));
            }
            set {
                this["IsSqlSrv2005Express"] = value;
            }
        }
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("2")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public int DataDepthSelectMode {
            get {
                return ((int)(this["DataDepthSelectMode"]));
            }
            set {
                this["DataDepthSelectMode"] = value;
            }
        }
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("24")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public int DataDepthDynHours {
            get {
                return ((int)(this["DataDepthDynHours"]));
            }
            set {
                this["DataDepthDynHours"] = value;
            }
        }
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("2007-02-24")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public global::System.DateTime DataDepthWindowStart {
            get {
                return ((global::System.DateTime)(this["DataDepthWindowStart"]));
            }
            set {
                this["DataDepthWindowStart"] = value;
            }
        }
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("2007-02-25")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public global::System.DateTime DataDepthWindowStop {
            get {
                return ((global::System.DateTime)(this["DataDepthWindowStop"]));
            }
            set {
                this["DataDepthWindowStop"] = value;
            }
        }
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("50000")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public int DataDepthRecordCount {
            get {
                return ((int)(this["DataDepthRecordCount"]));
            }
            set {
                this["DataDepthRecordCount"] = value;
            }
        }
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("---")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public string ApplicationVersion {
            get {
                return ((string)(this["ApplicationVersion"]));
            }
            set {
                this["ApplicationVersion"] = value;
            }
        }
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("www.google.de")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public string SearchPage {
            get {
                return ((string)(this["SearchPage"]));
            }
            set {
                this["SearchPage"] = value;
            }
        }
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public bool IsRegistered {
            get {
                return ((bool)(this["IsRegistered"]));
            }
            set {
                this["IsRegistered"] = value;
            }
        }
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public bool IsUDPServer {
            get {
                return ((bool)(this["IsUDPServer"]));
            }
            set {
                this["IsUDPServer"] = value;
            }
        }
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("22000")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public int UDPLocalPort {
            get {
                return ((int)(this["UDPLocalPort"]));
            }
            set {
                this["UDPLocalPort"] = value;
            }
        }
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute(@"<?xml version=""1.0"" encoding=""utf-16""?>
<ArrayOfString xmlns:xsi=""http://www.w3.org/2001/XMLSchema-instance"" xmlns:xsd=""http://www.w3.org/2001/XMLSchema"">
  <string>192.168.100.120</string>
  <string>192.168.100.121</string>
  <string>192.168.100.122</string>
</ArrayOfString>")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public global::System.Collections.Specialized.StringCollection ValidClients {
            get {
                return ((global::System.Collections.Specialized.StringCollection)(this["ValidClients"]));
            }
            set {
                this["ValidClients"] = value;
            }
        }
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public bool AcceptAnyClient {
            get {
                return ((bool)(this["AcceptAnyClient"]));
            }
            set {
                this["AcceptAnyClient"] = value;
            }
        }
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("22001")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public int UDPRemotePort {
            get {
                return ((int)(this["UDPRemotePort"]));
            }
            set {
                this["UDPRemotePort"] = value;
            }
        }
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public bool CymeroManagerDoDiagInfo {
            get {
                return ((bool)(this["CymeroManagerDoDiagInfo"]));
            }
            set {
                this["CymeroManagerDoDiagInfo"] = value;
            }
        }
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("127.0.0.1")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public string UdpNetSegment {
            get {
                return ((string)(this["UdpNetSegment"]));
            }
            set {
                this["UdpNetSegment"] = value;
            }
        }
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public bool IsWcfService {
            get {
                return ((bool)(this["IsWcfService"]));
            }
            set {
                this["IsWcfService"] = value;
            }
        }
    }
}
