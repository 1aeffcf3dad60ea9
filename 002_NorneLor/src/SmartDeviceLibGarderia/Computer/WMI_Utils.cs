/*
 * Reads the first Win32_Processor instance from WMI and copies its properties into a
 * Win32_Processor object. Convert calls map null numeric or boolean values to 0 or false, while a
 * null value read with ToString() throws. Any exception is reported through FileDiagnose, and the
 * partly filled object is still returned.
 */
using System;
using System.Linq;
using SmartDeviceLibGarderia.Computer;
using NorneLor.Diagnose;

namespace SmartDeviceLibGarderia.Computer
{
    public static class WMI_Utils
    {
        /// <summary>
        /// Never returns null. If WMI returns no processor or the query fails, the caller gets an
        /// object with default values. Only the properties assigned below are copied; all others
        /// keep 0, false or null.
        /// </summary>
        public static Win32_Processor GetProcessorInfo()
        {
            Win32_Processor winProc = new Win32_Processor();
            try
            {
                System.Management.ManagementObjectSearcher moSearch = 
                    new System.Management.ManagementObjectSearcher("Select * from Win32_Processor");
                System.Management.ManagementObjectCollection moCollection = moSearch.Get();
                // Returns inside the first pass, so only the first processor instance is copied
                // even when the machine reports several.
                foreach (System.Management.ManagementObject mo in moCollection)
                {
                    // Convert.ToUInt16(null) gives 0, so a missing numeric property reads as 0
                    // rather than failing.
                    winProc.AddressWidth = Convert.ToUInt16(mo["AddressWidth"]);
                    winProc.Architecture = Convert.ToUInt16(mo["Architecture"]);
                    winProc.Availability = Convert.ToUInt16(mo["Availability"]);
                    // ToString() on a null property throws here, which stops the copy at this
                    // point and leaves all later properties at their defaults.
                    winProc.Caption = mo["Caption"].ToString();
                    winProc.ConfigManagerErrorCode = Convert.ToUInt32(mo["ConfigManagerErrorCode"]);
                    winProc.ConfigManagerUserConfig = Convert.ToBoolean(mo["ConfigManagerUserConfig"]);
                    winProc.CpuStatus = Convert.ToUInt16(mo["CpuStatus"]);
                    winProc.CreationClassName = mo["CreationClassName"].ToString();
                    winProc.CurrentClockSpeed = Convert.ToUInt32(mo["CurrentClockSpeed"]);
                    winProc.CurrentVoltage = Convert.ToUInt16(mo["CurrentVoltage"]);
                    winProc.DataWidth = Convert.ToUInt16(mo["DataWidth"]);
                    winProc.Description = mo["Description"].ToString();
                    winProc.DeviceID = mo["DeviceID"].ToString();
                    winProc.ErrorCleared = Convert.ToBoolean(mo["ErrorCleared"]);
                    winProc.ExtClock = Convert.ToUInt32(mo["ExtClock"]);
                    winProc.Family = Convert.ToUInt16(mo["Family"]);
                    // A null value gives DateTime.MinValue. Any other value is converted with
                    // Convert.ToDateTime, which throws if the value cannot be read as a date and
                    // stops the copy.
                    winProc.InstallDate = Convert.ToDateTime(mo["InstallDate"]);
                    winProc.L2CacheSize = Convert.ToUInt32(mo["L2CacheSize"]);
                    winProc.L2CacheSpeed = Convert.ToUInt32(mo["L2CacheSpeed"]);
                    winProc.LastErrorCode = Convert.ToUInt32(mo["LastErrorCode"]);
                    winProc.Level = Convert.ToUInt16(mo["Level"]);
                    winProc.LoadPercentage = Convert.ToUInt16(mo["LoadPercentage"]);
                    winProc.Manufacturer = mo["Manufacturer"].ToString();
                    winProc.MaxClockSpeed = Convert.ToUInt32(mo["MaxClockSpeed"]);
                    winProc.Name = mo["Name"].ToString();
                    winProc.PowerManagementSupported = Convert.ToBoolean(mo["PowerManagementSupported"]);
                    // Unlike the ToString() calls, Convert.ToString turns a null value into an
                    // empty string instead of throwing.
                    winProc.ProcessorId = Convert.ToString(mo["ProcessorId"]);
                    winProc.ProcessorType = Convert.ToUInt16(mo["ProcessorType"]);
                    winProc.Revision = Convert.ToUInt16(mo["Revision"]);
                    winProc.Role = mo["Role"].ToString();
                    winProc.SocketDesignation = mo["SocketDesignation"].ToString();
                    winProc.Status = mo["Status"].ToString();
                    winProc.StatusInfo = Convert.ToUInt16(mo["StatusInfo"]);
                    winProc.Stepping = mo["Stepping"].ToString();
                    winProc.SystemCreationClassName = mo["SystemCreationClassName"].ToString();
                    winProc.SystemName = mo["SystemName"].ToString();
                    winProc.UpgradeMethod = Convert.ToUInt16(mo["UpgradeMethod"]);
                    winProc.Version = mo["Version"].ToString();
                    winProc.VoltageCaps = Convert.ToUInt32(mo["VoltageCaps"]);
                    return winProc;
                }
                return winProc;

            }
            catch (Exception e)
            {
                // Logged only while the FileDiagnose thread runs and the level is not Off. The
                // partly copied object is returned either way.
                FileDiagnose.Instance.ReportError("WMI_Utils.GetProcessorInfo : " + e.Message);
                return winProc;
            }
            }

    }
}
