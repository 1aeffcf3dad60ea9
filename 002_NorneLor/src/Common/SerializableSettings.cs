using System;
using System.IO;
using System.Runtime.Serialization;
using NorneLor.Diagnose;


namespace NorneLor.Common
{
/// <summary>
/// Provides serialization/desearialization of custom values type derived 
/// from this class in application settings folder
/// </summary>
    [Serializable]
    public class SerializableSettings
    {
        /// <summary>
        /// Static, so it holds the path of the most recent load across all instances.
        /// </summary>
        private static string settingPath;
        private string savePath;

        /// <summary>
        /// Load settings from a file with DataContractSerializer
        /// </summary>
        /// <param name="aSettingPath">Full name of the settings file</param>
        /// <param name="settingType">Setting type to be read</param>
        /// <returns>Setting type loaded from the given file</returns>
        public static object BinaryLoadSettings(string aSettingPath, Type settingType)
        {
            try
            {
                settingPath = aSettingPath;

                if (!File.Exists(settingPath))
                {
                    // A missing file returns a fresh default instance, so the settings type needs
                    // a parameterless constructor.
                    object obj = Activator.CreateInstance(settingType);
                    return obj;
                }

                using (FileStream fs = new FileStream(settingPath, FileMode.Open))
                {
                    DataContractSerializer f = new DataContractSerializer(settingType);
                    object obj = f.ReadObject(fs);
                    return obj;
                }
            }
            catch (Exception e)
            {
                FileDiagnose.Instance.ReportError("SerializableSettings.BinaryLoadSettings : " + e.Message);
                // Any read or parse error also falls back to a default instance, so corrupt files
                // silently reset to defaults after being logged.
                return Activator.CreateInstance(settingType);
            }
        }

        /// <summary>
        /// Save settings with DataContractSerializer to a file
        /// </summary>
        /// <param name="aSettingPath">Full name of the settings file</param>
        /// <param name="aObj">The object to be saved</param>
        public static void BinarySaveSettings(string aSettingPath, object aObj)
        {
            try
            {
                // FileMode.Create truncates any existing file before writing.
                using (FileStream fs = new FileStream(aSettingPath, FileMode.Create))
                {
                    // Serializes using the runtime type of aObj, so derived settings classes
                    // round-trip when loaded with that same type.
                    DataContractSerializer f = new DataContractSerializer(aObj.GetType());
                    f.WriteObject(fs, aObj);
                }
            }
            catch (Exception e)
            {
                FileDiagnose.Instance.ReportError("RttGlobalSettings.BinarySaveSettings : " + e.Message);
            }
        }

        /// <summary>
        /// Saves the settings with DataContractSerializer
        /// </summary>
        /// <param name="savePath"></param>
        public virtual void Save(string savePath)
        {
            // The savePath parameter is used when given; otherwise the SavePath property is used.
            BinarySaveSettings(savePath ?? this.SavePath, this);
        }

        public string SavePath
        {
            get { return savePath; }
            set { savePath = value; }
        }
    //end of class
    }
}
