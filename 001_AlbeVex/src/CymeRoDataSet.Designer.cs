using System;
using System.Data;

namespace AlbeVex {
    /// <summary>
    ///Represents a strongly typed in-memory cache of data.
    ///</summary>
    public partial class CymeRoDataSet : DataSet {
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public partial class tblDataLogRow : global::System.Data.DataRow {
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public double Gesamtleistung {
                get {
                    try {
                        return ((double)(this[this.tabletblDataLog.GesamtleistungColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Der Wert für Spalte Gesamtleistung in Tabelle tblDataLog ist DBNull.", e);
                    }
                }
                set {
                    this[this.tabletblDataLog.GesamtleistungColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool A1 {
                get {
                    try {
                        return ((bool)(this[this.tabletblDataLog.A1Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Der Wert für Spalte A1 in Tabelle tblDataLog ist DBNull.", e);
                    }
                }
                set {
                    this[this.tabletblDataLog.A1Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool A2 {
                get {
                    try {
                        return ((bool)(this[this.tabletblDataLog.A2Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Der Wert für Spalte A2 in Tabelle tblDataLog ist DBNull.", e);
                    }
                }
                set {
                    this[this.tabletblDataLog.A2Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool A3 {
                get {
                    try {
                        return ((bool)(this[this.tabletblDataLog.A3Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Der Wert für Spalte A3 in Tabelle tblDataLog ist DBNull.", e);
                    }
                }
                set {
                    this[this.tabletblDataLog.A3Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool A4 {
                get {
                    try {
                        return ((bool)(this[this.tabletblDataLog.A4Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Der Wert für Spalte A4 in Tabelle tblDataLog ist DBNull.", e);
                    }
                }
                set {
                    this[this.tabletblDataLog.A4Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool A5 {
                get {
                    try {
                        return ((bool)(this[this.tabletblDataLog.A5Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Der Wert für Spalte A5 in Tabelle tblDataLog ist DBNull.", e);
                    }
                }
                set {
                    this[this.tabletblDataLog.A5Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool A6 {
                get {
                    try {
                        return ((bool)(this[this.tabletblDataLog.A6Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Der Wert für Spalte A6 in Tabelle tblDataLog ist DBNull.", e);
                    }
                }
                set {
                    this[this.tabletblDataLog.A6Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool A7 {
                get {
                    try {
                        return ((bool)(this[this.tabletblDataLog.A7Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Der Wert für Spalte A7 in Tabelle tblDataLog ist DBNull.", e);
                    }
                }
                set {
                    this[this.tabletblDataLog.A7Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool A8 {
                get {
                    try {
                        return ((bool)(this[this.tabletblDataLog.A8Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Der Wert für Spalte A8 in Tabelle tblDataLog ist DBNull.", e);
                    }
                }
                set {
                    this[this.tabletblDataLog.A8Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool A9 {
                get {
                    try {
                        return ((bool)(this[this.tabletblDataLog.A9Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Der Wert für Spalte A9 in Tabelle tblDataLog ist DBNull.", e);
                    }
                }
                set {
                    this[this.tabletblDataLog.A9Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool A10 {
                get {
                    try {
                        return ((bool)(this[this.tabletblDataLog.A10Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Der Wert für Spalte A10 in Tabelle tblDataLog ist DBNull.", e);
                    }
                }
                set {
                    this[this.tabletblDataLog.A10Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool A11 {
                get {
                    try {
                        return ((bool)(this[this.tabletblDataLog.A11Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Der Wert für Spalte A11 in Tabelle tblDataLog ist DBNull.", e);
                    }
                }
                set {
                    this[this.tabletblDataLog.A11Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool A12 {
                get {
                    try {
                        return ((bool)(this[this.tabletblDataLog.A12Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Der Wert für Spalte A12 in Tabelle tblDataLog ist DBNull.", e);
                    }
                }
                set {
                    this[this.tabletblDataLog.A12Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool A13 {
                get {
                    try {
                        return ((bool)(this[this.tabletblDataLog.A13Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Der Wert für Spalte A13 in Tabelle tblDataLog ist DBNull.", e);
                    }
                }
                set {
                    this[this.tabletblDataLog.A13Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool A14 {
                get {
                    try {
                        return ((bool)(this[this.tabletblDataLog.A14Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Der Wert für Spalte A14 in Tabelle tblDataLog ist DBNull.", e);
                    }
                }
                set {
                    this[this.tabletblDataLog.A14Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool A15 {
                get {
                    try {
                        return ((bool)(this[this.tabletblDataLog.A15Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Der Wert für Spalte A15 in Tabelle tblDataLog ist DBNull.", e);
                    }
                }
                set {
                    this[this.tabletblDataLog.A15Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool A16 {
                get {
                    try {
                        return ((bool)(this[this.tabletblDataLog.A16Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Der Wert für Spalte A16 in Tabelle tblDataLog ist DBNull.", e);
                    }
                }
                set {
                    this[this.tabletblDataLog.A16Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsT1Null() {
                return this.IsNull(this.tabletblDataLog.T1Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetT1Null() {
                this[this.tabletblDataLog.T1Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsT2Null() {
                return this.IsNull(this.tabletblDataLog.T2Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetT2Null() {
                this[this.tabletblDataLog.T2Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsT3Null() {
                return this.IsNull(this.tabletblDataLog.T3Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetT3Null() {
                this[this.tabletblDataLog.T3Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsT4Null() {
                return this.IsNull(this.tabletblDataLog.T4Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetT4Null() {
                this[this.tabletblDataLog.T4Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsT5Null() {
                return this.IsNull(this.tabletblDataLog.T5Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetT5Null() {
                this[this.tabletblDataLog.T5Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsT6Null() {
                return this.IsNull(this.tabletblDataLog.T6Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetT6Null() {
                this[this.tabletblDataLog.T6Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsT7Null() {
                return this.IsNull(this.tabletblDataLog.T7Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetT7Null() {
                this[this.tabletblDataLog.T7Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsT8Null() {
                return this.IsNull(this.tabletblDataLog.T8Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetT8Null() {
                this[this.tabletblDataLog.T8Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsT9Null() {
                return this.IsNull(this.tabletblDataLog.T9Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetT9Null() {
                this[this.tabletblDataLog.T9Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsT10Null() {
                return this.IsNull(this.tabletblDataLog.T10Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetT10Null() {
                this[this.tabletblDataLog.T10Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsT11Null() {
                return this.IsNull(this.tabletblDataLog.T11Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetT11Null() {
                this[this.tabletblDataLog.T11Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsT12Null() {
                return this.IsNull(this.tabletblDataLog.T12Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetT12Null() {
                this[this.tabletblDataLog.T12Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsT13Null() {
                return this.IsNull(this.tabletblDataLog.T13Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetT13Null() {
                this[this.tabletblDataLog.T13Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsT14Null() {
                return this.IsNull(this.tabletblDataLog.T14Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetT14Null() {
                this[this.tabletblDataLog.T14Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsT15Null() {
                return this.IsNull(this.tabletblDataLog.T15Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetT15Null() {
                this[this.tabletblDataLog.T15Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsT16Null() {
                return this.IsNull(this.tabletblDataLog.T16Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetT16Null() {
                this[this.tabletblDataLog.T16Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsT1SollNull() {
                return this.IsNull(this.tabletblDataLog.T1SollColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetT1SollNull() {
                this[this.tabletblDataLog.T1SollColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsT2SollNull() {
                return this.IsNull(this.tabletblDataLog.T2SollColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetT2SollNull() {
                this[this.tabletblDataLog.T2SollColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsT3SollNull() {
                return this.IsNull(this.tabletblDataLog.T3SollColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetT3SollNull() {
                this[this.tabletblDataLog.T3SollColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsTVLNull() {
                return this.IsNull(this.tabletblDataLog.TVLColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetTVLNull() {
                this[this.tabletblDataLog.TVLColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsTRLNull() {
                return this.IsNull(this.tabletblDataLog.TRLColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetTRLNull() {
                this[this.tabletblDataLog.TRLColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDTNull() {
                return this.IsNull(this.tabletblDataLog.DTColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDTNull() {
                this[this.tabletblDataLog.DTColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDurchflussNull() {
                return this.IsNull(this.tabletblDataLog.DurchflussColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDurchflussNull() {
                this[this.tabletblDataLog.DurchflussColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsLeistungNull() {
                return this.IsNull(this.tabletblDataLog.LeistungColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetLeistungNull() {
                this[this.tabletblDataLog.LeistungColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsTagesLeistungNull() {
                return this.IsNull(this.tabletblDataLog.TagesLeistungColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetTagesLeistungNull() {
                this[this.tabletblDataLog.TagesLeistungColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsGesamtleistungNull() {
                return this.IsNull(this.tabletblDataLog.GesamtleistungColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetGesamtleistungNull() {
                this[this.tabletblDataLog.GesamtleistungColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsA1Null() {
                return this.IsNull(this.tabletblDataLog.A1Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetA1Null() {
                this[this.tabletblDataLog.A1Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsA2Null() {
                return this.IsNull(this.tabletblDataLog.A2Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetA2Null() {
                this[this.tabletblDataLog.A2Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsA3Null() {
                return this.IsNull(this.tabletblDataLog.A3Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetA3Null() {
                this[this.tabletblDataLog.A3Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsA4Null() {
                return this.IsNull(this.tabletblDataLog.A4Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetA4Null() {
                this[this.tabletblDataLog.A4Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsA5Null() {
                return this.IsNull(this.tabletblDataLog.A5Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetA5Null() {
                this[this.tabletblDataLog.A5Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsA6Null() {
                return this.IsNull(this.tabletblDataLog.A6Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetA6Null() {
                this[this.tabletblDataLog.A6Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsA7Null() {
                return this.IsNull(this.tabletblDataLog.A7Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetA7Null() {
                this[this.tabletblDataLog.A7Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsA8Null() {
                return this.IsNull(this.tabletblDataLog.A8Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetA8Null() {
                this[this.tabletblDataLog.A8Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsA9Null() {
                return this.IsNull(this.tabletblDataLog.A9Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetA9Null() {
                this[this.tabletblDataLog.A9Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsA10Null() {
                return this.IsNull(this.tabletblDataLog.A10Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetA10Null() {
                this[this.tabletblDataLog.A10Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsA11Null() {
                return this.IsNull(this.tabletblDataLog.A11Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetA11Null() {
                this[this.tabletblDataLog.A11Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsA12Null() {
                return this.IsNull(this.tabletblDataLog.A12Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetA12Null() {
                this[this.tabletblDataLog.A12Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsA13Null() {
                return this.IsNull(this.tabletblDataLog.A13Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetA13Null() {
                this[this.tabletblDataLog.A13Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsA14Null() {
                return this.IsNull(this.tabletblDataLog.A14Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetA14Null() {
                this[this.tabletblDataLog.A14Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsA15Null() {
                return this.IsNull(this.tabletblDataLog.A15Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetA15Null() {
                this[this.tabletblDataLog.A15Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsA16Null() {
                return this.IsNull(this.tabletblDataLog.A16Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetA16Null() {
                this[this.tabletblDataLog.A16Column] = global::System.Convert.DBNull;
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class tblDigiOutputRow : global::System.Data.DataRow {
            
            private tblDigiOutputDataTable tabletblDigiOutput;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal tblDigiOutputRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tabletblDigiOutput = ((tblDigiOutputDataTable)(this.Table));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int outputNo {
                get {
                    return ((int)(this[this.tabletblDigiOutput.outputNoColumn]));
                }
                set {
                    this[this.tabletblDigiOutput.outputNoColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string outputName {
                get {
                    try {
                        return ((string)(this[this.tabletblDigiOutput.outputNameColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Der Wert für Spalte outputName in Tabelle tblDigiOutput ist DBNull.", e);
                    }
                }
                set {
                    this[this.tabletblDigiOutput.outputNameColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool outputValue {
                get {
                    try {
                        return ((bool)(this[this.tabletblDigiOutput.outputValueColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Der Wert für Spalte outputValue in Tabelle tblDigiOutput ist DBNull.", e);
                    }
                }
                set {
                    this[this.tabletblDigiOutput.outputValueColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsoutputNameNull() {
                return this.IsNull(this.tabletblDigiOutput.outputNameColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetoutputNameNull() {
                this[this.tabletblDigiOutput.outputNameColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsoutputValueNull() {
                return this.IsNull(this.tabletblDigiOutput.outputValueColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetoutputValueNull() {
                this[this.tabletblDigiOutput.outputValueColumn] = global::System.Convert.DBNull;
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class tblParameterRow : global::System.Data.DataRow {
            
            private tblParameterDataTable tabletblParameter;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal tblParameterRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tabletblParameter = ((tblParameterDataTable)(this.Table));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int paramNo {
                get {
                    return ((int)(this[this.tabletblParameter.paramNoColumn]));
                }
                set {
                    this[this.tabletblParameter.paramNoColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string paramName {
                get {
                    try {
                        return ((string)(this[this.tabletblParameter.paramNameColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Der Wert für Spalte paramName in Tabelle tblParameter ist DBNull.", e);
                    }
                }
                set {
                    this[this.tabletblParameter.paramNameColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public double paramValue {
                get {
                    try {
                        return ((double)(this[this.tabletblParameter.paramValueColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Der Wert für Spalte paramValue in Tabelle tblParameter ist DBNull.", e);
                    }
                }
                set {
                    this[this.tabletblParameter.paramValueColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsparamNameNull() {
                return this.IsNull(this.tabletblParameter.paramNameColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetparamNameNull() {
                this[this.tabletblParameter.paramNameColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsparamValueNull() {
                return this.IsNull(this.tabletblParameter.paramValueColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetparamValueNull() {
                this[this.tabletblParameter.paramValueColumn] = global::System.Convert.DBNull;
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class tblTemperaturesRow : global::System.Data.DataRow {
            
            private tblTemperaturesDataTable tabletblTemperatures;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal tblTemperaturesRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tabletblTemperatures = ((tblTemperaturesDataTable)(this.Table));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int channel {
                get {
                    return ((int)(this[this.tabletblTemperatures.channelColumn]));
                }
                set {
                    this[this.tabletblTemperatures.channelColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string channelName {
                get {
                    try {
                        return ((string)(this[this.tabletblTemperatures.channelNameColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Der Wert für Spalte channelName in Tabelle tblTemperatures ist DBNull.", e);
                    }
                }
                set {
                    this[this.tabletblTemperatures.channelNameColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public double channelValue {
                get {
                    try {
                        return ((double)(this[this.tabletblTemperatures.channelValueColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Der Wert für Spalte channelValue in Tabelle tblTemperatures ist DBNull.", e);
                    }
                }
                set {
                    this[this.tabletblTemperatures.channelValueColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IschannelNameNull() {
                return this.IsNull(this.tabletblTemperatures.channelNameColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetchannelNameNull() {
                this[this.tabletblTemperatures.channelNameColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IschannelValueNull() {
                return this.IsNull(this.tabletblTemperatures.channelValueColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetchannelValueNull() {
                this[this.tabletblTemperatures.channelValueColumn] = global::System.Convert.DBNull;
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class tblMailAccountRow : global::System.Data.DataRow {
            
            private tblMailAccountDataTable tabletblMailAccount;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal tblMailAccountRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tabletblMailAccount = ((tblMailAccountDataTable)(this.Table));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int accountId {
                get {
                    return ((int)(this[this.tabletblMailAccount.accountIdColumn]));
                }
                set {
                    this[this.tabletblMailAccount.accountIdColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string accountHost {
                get {
                    return ((string)(this[this.tabletblMailAccount.accountHostColumn]));
                }
                set {
                    this[this.tabletblMailAccount.accountHostColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public byte[] accountPw {
                get {
                    return ((byte[])(this[this.tabletblMailAccount.accountPwColumn]));
                }
                set {
                    this[this.tabletblMailAccount.accountPwColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string accountReceiver {
                get {
                    return ((string)(this[this.tabletblMailAccount.accountReceiverColumn]));
                }
                set {
                    this[this.tabletblMailAccount.accountReceiverColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string accountSender {
                get {
                    return ((string)(this[this.tabletblMailAccount.accountSenderColumn]));
                }
                set {
                    this[this.tabletblMailAccount.accountSenderColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string accountUser {
                get {
                    return ((string)(this[this.tabletblMailAccount.accountUserColumn]));
                }
                set {
                    this[this.tabletblMailAccount.accountUserColumn] = value;
                }
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public partial class tblMailEventRow : global::System.Data.DataRow {
            
            private tblMailEventDataTable tabletblMailEvent;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal tblMailEventRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tabletblMailEvent = ((tblMailEventDataTable)(this.Table));
            }
        }
    }
}

#pragma warning restore 1591
