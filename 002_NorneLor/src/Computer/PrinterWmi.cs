/*
 * Lists printers, looks them up and changes the default through WMI Win32_Printer objects. The
 * constructor runs the query once, and every method then walks the collection from that single
 * query.
 */
using System;
using System.Collections.Generic;
using System.Management;


namespace NorneLor.Computer
{
    public class PrinterWmi
    {
        private ManagementObjectCollection moCollection;
        private ManagementObjectSearcher ms;

        public PrinterWmi()
        {
            ms = new ManagementObjectSearcher("Select * from Win32_Printer");
            moCollection = ms.Get();
        }

        /// <summary>
        /// Returns the default printers name
        /// </summary>
        /// <returns></returns>
        public string GetDefaultPrinter()
        {
            string retu = string.Empty;

            foreach (ManagementObject mgt in moCollection)
            {
                // Convert.ToBoolean turns the WMI Default property into a flag. The first printer
                // with it set wins, and an empty string means none was flagged.
                if (Convert.ToBoolean(mgt["Default"]))
                {
                    retu = mgt["name"].ToString();
                    break;
                }
            }

            return retu;
        }

        public bool PrinterExists(string printerName, bool strict, out string fullName)
        {
            fullName = string.Empty;
            List<string> printers = this.PrinterList();

            // Strict mode needs an exact, case-sensitive match and leaves fullName empty.
            // Otherwise the first name containing printerName, ignoring case, is returned in
            // fullName; for example, "laser" matches "Office Laser".
            if (strict) return (printers.Contains(printerName));

            foreach (string s in printers)
            {
                if (s.ToUpper().Contains(printerName.ToUpper()))
                {
                    fullName = s;
                    return (true);
                }
            }

            return (false);
        }

        /// <summary>
        /// Returns a list of installed  printers
        /// </summary>
        /// <returns></returns>
        public List<string> PrinterList()
        {
            List<string> retu = new List<string>();

            foreach (ManagementObject mgt in moCollection)
            {
                retu.Add(mgt["name"].ToString());
            }

            return retu;
        }


        /// <summary>
        /// Sets the default printer, invoking the SetDefaultPrinter method of Win32_Printer
        /// </summary>
        /// <param name="printerName">The exact name of the printer to be made default</param>
        /// <returns></returns>
        public bool SetDefaultPrinter(string printerName)
        {
            bool retu = false;

            foreach (ManagementObject mgt in moCollection)
            {
                // Names are compared ignoring case, unlike strict PrinterExists. Only the first
                // match has SetDefaultPrinter invoked, and true reports that a matching printer
                // was found and the call was made.
                if (mgt["name"].ToString().ToUpper() == printerName.ToUpper())
                {
                    mgt.InvokeMethod("SetDefaultPrinter", null);
                    retu = true;
                    break;
                }
            }

            return retu;
        }

        //end of class
    }
}
