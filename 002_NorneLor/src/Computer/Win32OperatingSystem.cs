/*
 * Reads free and total visible physical memory once from WMI Win32_OperatingSystem at
 * construction. Used memory and the percentages are derived from those two fields, so the values
 * form a snapshot until a new instance is made.
 */
using System;
using System.Collections.Generic;
using System.Management;

namespace NorneLor.Computer
{
    public class Win32OperatingSystem
    {
        private long freePhysicalMemory;
        private ManagementObjectSearcher ms;
        private ManagementObjectCollection moCollection;
        private long totalVisibleMemorySize;

        public Win32OperatingSystem()
        {
            ms = new ManagementObjectSearcher("Select * from Win32_OperatingSystem");
            moCollection = ms.Get();

            List<string> resu = new List<string>();

            // Each returned object overwrites both fields, so the last object's values remain. If
            // no objects come back, both fields stay zero.
            foreach (ManagementObject mgt in moCollection)
            {
                freePhysicalMemory = System.Convert.ToInt64(mgt["FreePhysicalMemory"]);
                totalVisibleMemorySize = Convert.ToInt64(mgt["TotalVisibleMemorySize"]);
            }
        }

        public long FreePhysicalMemory
        {
            get
            {
                return freePhysicalMemory;
            }
        }

        public double FreePhysicalMemoryPercent
        {
            get
            {
                // With 2,000,000 free out of 8,000,000 total this gives 25.0. A zero total yields
                // NaN or infinity instead of an exception, because the division is in double.
                double freePerc = 100d * ((System.Convert.ToDouble(this.freePhysicalMemory)) / Convert.ToDouble(this.totalVisibleMemorySize));

                return (freePerc);
            }
        }

        public long TotalVisibleMemorySize
        {
            get
            {
                return totalVisibleMemorySize;
            }
        }

        public long UsedPhysicalMemory
        {
            get
            {
                // The units follow the WMI properties, which are in kilobytes.
                return this.totalVisibleMemorySize - this.freePhysicalMemory;
            }
        }

        public double UsedPhysicalMemoryPercent
        {
            get
            {
                return 100d * ((Convert.ToDouble(this.UsedPhysicalMemory)) / System.Convert.ToDouble(this.totalVisibleMemorySize));
            }
        }
    }
}
