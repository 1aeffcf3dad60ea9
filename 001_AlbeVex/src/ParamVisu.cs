/*
 * Wraps one parameter row (number, name, raw 16-bit value) and turns the raw value into display
 * text and back according to the parameter's data type. The constructor builds the type/label
 * dictionaries, keeps the row, loads its fields and, if the type is Unknown, picks one from the
 * index. ValueStr is the main path for edits: reading formats the stored value, and writing parses
 * the text into Value and then writes Name and Value back into the row. Signed types are stored as
 * two's-complement bit patterns in the unsigned field.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using NorneLor.Diagnose;


namespace AlbeVex
{
    /// <summary>
    /// Konvertierung und Visualisierung der Parameter.
    /// Jeder Parameter ist als Zeile in der Datenbank-Tabelle tblParameter abgelegt.
    /// Jeder Parameter hat Name und Wert sowie Index.
    /// 
    /// Die Parameter haben, abhängig von ihrer Bedeutung, unterschiedliche Datentypen für den Datentransfer
    /// und unterschiedliche Formate für die Visualisierung auf dem Display.
    /// Uhrzeiten müssen hier konvertiert werden, halbierte Uhrzeiten,
    /// Werte mit Nachkommastelle, und /10-Werte müssen entsprechend multipliziert bzw dividiert werden.
    /// </summary>
    public class ParamVisu
    {
        #region Konstanten

        /// <summary>
        /// These labels are shown as type names and also serve as keys in both dictionaries, so
        /// each must be distinct or TypeStr lookups would collide.
        /// </summary>
        public const string TypeSWordStr = "-32768..32767";
        public const string TypeTimeStr = "hh:mm";
        public const string TypeTime10Str = "hh:m10";

        public const string TypeWordStr = "0..65535";
        public const string TypeByteStr = "0..255";
        public const string TypeSByteStr = "-128..127";
        public const string TypeDecimal10Str = "#.# div 10";

        #endregion

        #region Private Felder

        /// <summary>
        /// Source and target of the values; LoadFromDataRow reads it and UpdateParamRow writes Name
        /// and Value back, but not the index.
        /// </summary>
        private CymeRoDataSet.tblParameterRow paramRow;

        private Dictionary<string, CymeroParamType> strToTypeDic;
        private CymeroParamType type;
        private Dictionary<CymeroParamType, string> typeToStrDic;

        private int idx;


        private string name;

        /// <summary>
        /// Raw 16-bit value as transferred; e.g. SWord -2 is held as 65534 and SByte -1 as 255.
        /// </summary>
        private ushort value;

        #endregion

        #region Konstruktor

        /// <summary>
        /// Hole aus den Tabellenzeilen die Namen, Werte und Typen.
        /// </summary>
        public ParamVisu(CymeRoDataSet.tblParameterRow row, CymeroParamType paramType)
        {
            try
            {
                // Must run first so TypeStr works on the finished object.
                InitDictionaries();

                paramRow = row;

                type = paramType;

                // Loads the index before the Unknown check, because that check depends on it.
                LoadFromDataRow();
                if (type == CymeroParamType.Unknown)
                {
                    // Unknown types are resolved by index: index 79 becomes Word, index 80 becomes
                    // Byte. After this, type is never Unknown, which TypeStr's getter relies on
                    // because Unknown has no label.
                    if (Idx < 80)
                        type = CymeroParamType.Word;
                    else
                        type = CymeroParamType.Byte;
                }
        }
            catch (Exception ex)
            {
                FileDiagnose.Instance.ReportError("Exception in ParamVisu.ParamVisu :" + ex.Message);
                FileDiagnose.Instance.ReportError("StackTrace :" + ex.StackTrace);
                // Logs the message and stack trace, then rethrows so the object is not created.
                throw ex;
            }
        }

        #endregion


        /// <summary>
        /// Re-reads the row's fields into this object.
        /// </summary>
        private void Table_RowChanged(object sender, DataRowChangeEventArgs e)
        {
            LoadFromDataRow();
        }


        /// <summary>
        /// Initialisiert die Dictionaries, die den Typ sowohl in der Visualisierung
        /// als auch im family enum verwenden.
        /// </summary>
        private void InitDictionaries()
        {
            try
            {
                typeToStrDic = new Dictionary<CymeroParamType, string>();
                typeToStrDic[CymeroParamType.Byte] = TypeByteStr;
                typeToStrDic[CymeroParamType.SByte] = TypeSByteStr;
                typeToStrDic[CymeroParamType.Word] = TypeWordStr;
                typeToStrDic[CymeroParamType.SWord] = TypeSWordStr;
                typeToStrDic[CymeroParamType.Time] = TypeTimeStr;
                typeToStrDic[CymeroParamType.Decimal10] = TypeDecimal10Str;
                typeToStrDic[CymeroParamType.Time10] = TypeTime10Str;

                // Reverse map of typeToStrDic; both must list the same pairs so that setting
                // TypeStr to a label and reading it back returns that label.
                strToTypeDic = new Dictionary<string, CymeroParamType>();
                strToTypeDic[TypeByteStr] = CymeroParamType.Byte;
                strToTypeDic[TypeSByteStr] = CymeroParamType.SByte;
                strToTypeDic[TypeWordStr] = CymeroParamType.Word;
                strToTypeDic[TypeSWordStr] = CymeroParamType.SWord;
                strToTypeDic[TypeTimeStr] = CymeroParamType.Time;
                strToTypeDic[TypeDecimal10Str] = CymeroParamType.Decimal10;
                strToTypeDic[TypeTime10Str] = CymeroParamType.Time10;
            }
            catch (Exception ex)
            {
                FileDiagnose.Instance.ReportError("Exception in ParamVisu.InitDictionaries :" + ex.Message);
                FileDiagnose.Instance.ReportError("StackTrace :" + ex.StackTrace);
                throw ex;
            }
        }

        /// <summary>
        /// Setzt den entsprechenden Wert anhand eines Stringwertes.
        /// Erstellt aus dem Wert und dem Datentype der Value-Property
        /// </summary>
        private void StringToValue(string value)
        {
            // Parse errors are logged and not rethrown, so Value keeps its previous value;
            // ValueStr then still writes that old value back to the row.
            try
            {
                DateTime time = DateTime.Now;
                switch (type)
                {
                    case CymeroParamType.Unknown: // Unbekannter Typ wird als Word gelesen
                        Value = (ushort) ushort.Parse(value);
                        break;
                    case CymeroParamType.Byte:
                        Value = (ushort)ushort.Parse(value);
                        break;
                    case CymeroParamType.Word:
                        Value = (ushort)ushort.Parse(value);
                        break;
                    case CymeroParamType.SByte:
                        // "-1" becomes sbyte -1, whose byte pattern 255 is stored.
                        sbyte sbyteValue = Convert.ToSByte(value);
                        Value = (byte)sbyteValue;
                        break;
                    case CymeroParamType.SWord:
                        // "-2" becomes short -2 and is stored as 65534.
                        Value = (ushort)Convert.ToInt16(value);
                        break;
                    case CymeroParamType.Time:
                        time = Convert.ToDateTime(value);
                        // Encodes hhmm as a decimal number: "09:30" gives 930, "23:59" gives 2359.
                        Value = (ushort)(time.Hour * 100 + time.Minute);
                        break;
                    case CymeroParamType.Time10:
                        time = Convert.ToDateTime(value);
                        // Stores hours and tens of minutes: "09:37" gives 9*10 + 3 = 93, so the
                        // single minutes are lost.
                        Value = (ushort)(time.Hour * 10 + time.Minute / 10);
                        break;
                    case CymeroParamType.Decimal10:
                        int decimalval = (int)(10 * Convert.ToDouble(value));
                        Value = (ushort)Convert.ToInt16(decimalval);
                        break;
                    default:
                        throw new ArgumentException("Unknown type : " + type.ToString());
                }
            }
            catch (Exception e)
            {
                FileDiagnose.Instance.ReportError("Exception in ParamVisu.StringToValue :" + e.Message);
                FileDiagnose.Instance.ReportError("StackTrace :" + e.StackTrace);
            }
        }


        /// <summary>
        /// Wandelt den Wert abhängig vom Datentyp in einen Anzeigestring.
        /// </summary>
        private string ValueToString()
        {
            // Unknown, Byte and Word fall through and keep this plain unsigned text.
            string val = Value.ToString();
            sbyte sbyteVal;
            short shortVal;
            int Hour;
            int Minute;
            switch (type)
            {
                case CymeroParamType.Unknown:
                    break;
                case CymeroParamType.Byte:
                    break;
                case CymeroParamType.Word:
                    break;
                case CymeroParamType.SByte:
                    // Reinterprets the low byte as signed, so 255 displays as -1.
                    sbyteVal = (sbyte)Value;
                    val = sbyteVal.ToString();
                    break;
                case CymeroParamType.SWord:
                    shortVal = (short)Value;
                    val = shortVal.ToString();
                    break;
                case CymeroParamType.Time:

                    // 930 splits into hour 9 and minute 30; the minute is not zero-padded here,
                    // unlike Time10.
                    Hour = Value / 100;
                    Minute = Value - (Hour * 100);
                    val = string.Format("{0}:{1}", Hour, Minute);
                    break;
                case CymeroParamType.Time10:

                    // 93 splits into hour 9 and minute digit 3, shown as "09:30".
                    Hour = Value / 10;
                    Minute = Value - (Hour * 10);
                    val = string.Format("{0:D2}:{1:D2}", Hour, Minute * 10);
                    break;
                case CymeroParamType.Decimal10:
                    // The Int16 cast restores the sign: 65521 becomes -15 and displays as "-1.5".
                    double doubleval = (Int16)Value / 10.0;
                    val = doubleval.ToString("#0.0");
                    break;
                default:
                    throw new ArgumentException("Unknown parameter type!" + type.ToString());
            }
            return val;
        }

        /// <summary>
        /// Holt die Werte aus der Tabellenzeile.
        /// </summary>
        public void LoadFromDataRow()
        {
            try
            {
                // Each field is assigned in order; if the value conversion fails (negative or
                // above 65535), Idx and Name are already updated while Value keeps its old
                // content, and the error is only logged.
                Idx = paramRow.paramNo;
                Name = paramRow.paramName;
                Value = Convert.ToUInt16(paramRow.paramValue);
            }
            catch (Exception e)
            {
                FileDiagnose.Instance.ReportError("ParamVisu.LoadFromDataRow : " + e.Message);
                FileDiagnose.Instance.ReportError("StackTrace : " + e.StackTrace);
            }
        }

        /// <summary>
        /// Wird der Wert oder Name mittels ValueStr geändert, so werden
        /// diese modifizierte Werten in der Tabelle aktualisiert
        /// </summary>
        public void UpdateParamRow()
        {
            // Writes the current fields back into the data row; Idx is not written back.
            paramRow.paramName = Name;
            paramRow.paramValue = Value;
        }

        public int Idx
        {
            get { return idx; }
            set { idx = value; }
        }

        public string Name
        {
            get { return name; }
            set { name = value; }
        }

        /// <summary>
        /// Datentyp des Parameters, z.B. CymeroParamType.Byte.
        /// </summary>
        public CymeroParamType Type
        {
            get { return type; }
        }

        /// <summary>
        /// Reading fails with a KeyNotFoundException for a type without a label; setting an unknown
        /// label fails the same way and leaves the type unchanged.
        /// </summary>
        public string TypeStr
        {
            get { return typeToStrDic[type]; }
            set { type = strToTypeDic[value]; }
        }
        public ushort Value
        {
            get { return value; }
            set { this.value = value; }
        }

        /// <summary>
        /// Reading gives the type-dependent display text; writing parses the text and immediately
        /// stores the result in the row.
        /// </summary>
        public string ValueStr
        {
            get { return ValueToString(); }
            set
            {
                StringToValue(value);
                UpdateParamRow();
            }
        }
    }
}
