using System;
using System.Collections;
using System.Windows.Forms;
using System.Data;
using System.Data.OleDb;
using System.Data.Sql;

namespace NorneLor.Utilities
{
    /// <summary>
    /// Schlüssel / Wer-Paar
    /// </summary>
    public class ConfigManagerKeyValue
    {
        private string pstrKey;

        private object pobjValue;

        /// <summary>
        /// Konstruktor
        /// </summary>
        /// <param name="Key">Schlüssel</param>
        /// <param name="Value">Wert</param>
        public ConfigManagerKeyValue(string Key, object Value)
        {
            pstrKey = Key;
            pobjValue = Value;
        }

        /// <summary>
        /// Schlüssel
        /// </summary>
        public string Key
        {
            get { return pstrKey; }
            set {pstrKey = value; }
        }

        /// <summary>
        /// Wert
        /// </summary>
        public object Value
        {
            get { return pobjValue; }
            set { pobjValue = value; }
        }


    }

    /// <summary>
    /// Verwaltung von Applikationsdaten auf der XML-Basis
    /// </summary>
    public class ConfigManager
    {

        /// <summary>
        /// Filename
        /// </summary>
        private string pstrFilename;

        /// <summary>
        /// DataSet
        /// </summary>
        private DataSet dsDataSet;

        /// <summary>
        /// DataView
        /// </summary>
        DataView dvDataView;

        /// <summary>
        /// Konstruktor
        /// </summary>
        /// <param name="Filename">Filename</param>
        public ConfigManager(string Filename)
        {
            pstrFilename = Filename;

            initObjects();
        }

        /// <summary>
        /// Konstruktor
        /// </summary>
        public ConfigManager()
        {
            pstrFilename = "application.config";

            // Appl.-Basis-Pfad holen 
            AppDomain aktuelle = AppDomain.CurrentDomain;

            // Pfad an Filename ranhängen
            pstrFilename = aktuelle.BaseDirectory + pstrFilename;

            initObjects();
        }

        /// <summary>
        /// Every public method uses dvDataView, so this must run before any of them.
        /// </summary>
        private void initObjects()
        {
            initDataSource();
        }

        /// <summary>
        /// Soll die Datenquelle initialisieren
        /// </summary>
        private void initDataSource()
        {
            // If the file is missing or unreadable, a new table with key/value columns is created
            // and written at once. If that write fails, only a message box is shown; the table
            // is still used in memory.
            dsDataSet = new DataSet();

            // Datenquelle laden, falls nicht vorhanden eine neue anlegen
            try
            {
                dsDataSet.ReadXml(pstrFilename);

                    // Only the first table in the file is used, whatever its name.
                    dvDataView = dsDataSet.Tables[0].DefaultView;
                    dvDataView.AllowEdit = true;
                    dvDataView.AllowDelete = true;
                    dvDataView.AllowNew = true;

            }
            catch (Exception)
            {

                // wenn nicht vorhanden, erzeuge neue Datenstruktur
                dsDataSet.Tables.Add(createDataTable());

                // lege Dataset einen Namen aus
                dsDataSet.DataSetName = "Application";

                try
                {
                    dvDataView = dsDataSet.Tables[0].DefaultView;
                    dvDataView.AllowEdit = true;
                    dvDataView.AllowDelete = true;
                    dvDataView.AllowNew = true;

                    //speicher es
                    saveData();

                }
                catch (Exception ex2)
                {

                    // ausgebe Messagebox
                    MessageBox.Show(ex2.Message);
                }

            }
        }

        /// <summary>
        /// Maskiert Hochkommas für den Filterausdruck
        /// </summary>
        /// <param name="KeyName">Schlüssel</param>
        /// <returns>maskierter Schlüssel</returns>
        private static string escapeFilterValue(string KeyName)
        {
            // Single quotes are doubled so a key such as O'Neil becomes 'O''Neil' inside the
            // RowFilter expression.
            if (KeyName == null)
                return null;
            return KeyName.Replace("'", "''");
        }

        /// <summary>
        /// Soll einen Wert aus dem Dataset filtern
        /// </summary>
        /// <param name="KeyName">Schlüssel ( Identifikationswert )</param>
        /// <param name="Default">Defaultwert falls der Identifikationswert nicht vorhanden ist, wird der Wert automatisch der XML-Datei hinzugefuegt</param>
        /// <returns>Wert für Schlüssel</returns>
        public object GetValue(string KeyName, object Default)
        {

            object result = Default;

            //  DataView filtern -> PK = KeyName
            dvDataView.RowFilter = "key='" + escapeFilterValue(KeyName) + "'";

            // Datensatz vorhanden
            if (dvDataView.Count != 0)
            {
                DataRowView drvRowView = (DataRowView)dvDataView[0];
                result = drvRowView["value"];
            }
            else
            {
                // neuen Datensatz einfügen
                AddValue(KeyName, Default);
            }
            return result;
        }

        /// <summary>
        /// Soll alle Paare zurückliefen
        /// </summary>
        /// <returns>ArrayList mit allen Paaren</returns>
        public ArrayList GetValues()
        {

            // erzeuge Rückgaberesultat
            ArrayList result = new ArrayList();

            try
            {

                // DataView leeren
                dvDataView.RowFilter = "";

                // besorge Enumerator
                IEnumerator row = dvDataView.GetEnumerator();

                // für jeden Datensatz
                while (row.MoveNext())
                {
                    DataRowView lrow = (DataRowView)row.Current;
                    result.Add(new ConfigManagerKeyValue((string)lrow["key"], lrow["value"]));
                }
            }
            catch
            {
            }
            
            return result;

        }

        /// <summary>
        /// Soll einen neuen Datensatz in der XML-Datei hinzufuegen
        /// </summary>
        /// <param name="KeyName">Name des Daten (unique)</param>
        /// <param name="Value">Wert der Daten</param>
        /// <returns>erfolgreich</returns>
        public bool AddValue(string KeyName, object Value)
        {

            try {

                // DataView filtern -> PK = KeyName
                dvDataView.RowFilter = "key='" + escapeFilterValue(KeyName) + "'";

                // Datensatz bereits vorhanden
                if (dvDataView.Count == 0)
                {

                    //  Neuen Datensatz anlegen
                    DataRowView drvRowView = dvDataView.AddNew();

                    // Füllen
                    drvRowView["key"] = KeyName;
                    drvRowView["value"] = Value;

                    // Speichern
                    drvRowView.EndEdit();

                    // Saves after each added row, so several adds mean several writes to disk.
                    this.saveData();

                    return true;

                }
                else
                    return false;

                
            }
            catch (Exception ex1)
            {

                // Nachricht ausgeben
                MessageBox.Show(ex1.Message);
                return false;

            }
        }

        /// <summary>
        /// Soll einen Wert aus dem DataSet löschen
        /// </summary>
        /// <param name="KeyName">Schlüssel ( Identifikationswert )</param>
        /// <returns>Erfolgreich</returns>
        public bool RemoveValue(string KeyName)
        {

            // DataView filtern -> PK = KeyName
            dvDataView.RowFilter = "key='" + escapeFilterValue(KeyName) + "'";

            // Datensatz zu filtern erfolgreich
            if (dvDataView.Count != 0)
            {
                DataRowView drvRowView = (DataRowView)dvDataView[0];
                
                // Datensatz löschen
                drvRowView.Delete();

                return true;
            }
            else
                return false;

        }

        /// <summary>
        /// Soll einen Wert aktualisieren, falls der Wert nicht vorhanden ist, wird der Wert erzeugt.
        /// 
        /// 'RemoveValue' + 'AddValue' 
        /// </summary>
        /// <param name="KeyName">Datenname</param>
        /// <param name="Value">Wert</param>
        /// <returns>Erfolgreich</returns>
        public bool UpdateValue(string KeyName, object Value)
        {
            RemoveValue(KeyName);
            return AddValue(KeyName, Value);
        }

        /// <summary>
        /// Soll die Daten im der angegebenen Datei speichern
        /// </summary>
        private void saveData()
        {
            dsDataSet.WriteXml(pstrFilename);
        }

        /// <summary>
        /// Soll eine Datenstruktur für das <see cref="DataSet"/> erzeugen
        /// </summary>
        /// <returns>Datenstruktur</returns>
        private DataTable createDataTable()
        {

            DataTable result = new DataTable();

            // setze Namen auf Configuration
            result.TableName = "Configuration";

            // Tabellenspalten hinzu
            result.Columns.Add("key", typeof(string));
            // Both columns are strings, so non-string values are converted when stored and come
            // back as strings.
            result.Columns.Add("value", typeof(string));

            return result;
        }

        /// <summary>
        /// Soll den Dateinamen neu setzen
        /// </summary>
        /// <param name="newName">neuer Name</param>
        public void Rename(string newName)
        {

            // neue Daten setzen
            pstrFilename = newName;

            //speicher es
            saveData();

        }

        /// <summary>
        /// Daten manuell speichern 
        /// </summary>
        public void Save() {
            saveData();
        }

        /// <summary>
        /// Dateiname
        /// </summary>
        public string Filename {
            get { return pstrFilename; }
        }

    }

}
