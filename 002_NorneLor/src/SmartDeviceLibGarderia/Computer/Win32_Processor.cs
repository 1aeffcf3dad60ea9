/*
 * Plain data holder whose property names follow the WMI Win32_Processor class. Unsigned 16- and
 * 32-bit properties use ushort and uint, matching the Convert calls in WMI_Utils. Every property
 * is a get/set pair over a private field with no validation, so any value is accepted and unset
 * properties keep their type defaults.
 */
namespace SmartDeviceLibGarderia.Computer
{
    public class Win32_Processor
    {
        /// <summary>
        /// ushort fields take the Convert.ToUInt16 results from WMI_Utils and stay 0 when not
        /// filled.
        /// </summary>
        private ushort addressWidth;
        private ushort architecture;
        private ushort availability;
        /// <summary>
        /// String fields stay null until assigned. WMI_Utils fills most of them with ToString(),
        /// which never yields null.
        /// </summary>
        private string caption;
        private uint configManagerErrorCode;
        private bool configManagerUserConfig;
        private ushort cpuStatus;
        private string creationClassName;
        private uint currentClockSpeed;
        private ushort currentVoltage;
        private ushort dataWidth;
        private string description;
        private string deviceID;
        private bool errorCleared;
        private string errorDescription;
        private uint extClock;
        private ushort family;
        /// <summary>
        /// Defaults to DateTime.MinValue, the same value Convert.ToDateTime gives for a null WMI
        /// value, so an unset date and a missing one look alike.
        /// </summary>
        private System.DateTime installDate;
        private uint l2CacheSize;
        private uint l2CacheSpeed;
        private uint l3CacheSize;
        private uint l3CacheSpeed;
        private uint lastErrorCode;
        private ushort level;
        private ushort loadPercentage;
        private string manufacturer;
        private uint maxClockSpeed;
        private string name;
        private uint numberOfCores;
        private uint numberOfLogicalProcessors;
        private string otherFamilyDescription;
        private string pNPDeviceID;
        /// <summary>
        /// The array reference is stored and returned as is, so changes made through any holder of
        /// it are visible to all of them.
        /// </summary>
        private ushort[] powerManagementCapabilities;
        private bool powerManagementSupported;
        private string processorId;
        private ushort processorType;
        private ushort revision;
        private string role;
        private string socketDesignation;
        private string status;
        private ushort statusInfo;
        /// <summary>
        /// Held as text, while revision and level are numeric.
        /// </summary>
        private string stepping;
        private string systemCreationClassName;
        private string systemName;
        private string uniqueId;
        private ushort upgradeMethod;
        private string version;
        private uint voltageCaps;

        /// <summary>
        /// Expression-bodied accessors read and write the backing fields directly, with no checks
        /// or conversions.
        /// </summary>
        public ushort AddressWidth { get => addressWidth; set => addressWidth = value; }
        public ushort Architecture { get => architecture; set => architecture = value; }
        public ushort Availability { get => availability; set => availability = value; }
        public string Caption { get => caption; set => caption = value; }
        public uint ConfigManagerErrorCode { get => configManagerErrorCode; set => configManagerErrorCode = value; }
        public bool ConfigManagerUserConfig { get => configManagerUserConfig; set => configManagerUserConfig = value; }
        public ushort CpuStatus { get => cpuStatus; set => cpuStatus = value; }
        public string CreationClassName { get => creationClassName; set => creationClassName = value; }
        public uint CurrentClockSpeed { get => currentClockSpeed; set => currentClockSpeed = value; }
        public ushort CurrentVoltage { get => currentVoltage; set => currentVoltage = value; }
        public ushort DataWidth { get => dataWidth; set => dataWidth = value; }
        public string Description { get => description; set => description = value; }
        public string DeviceID { get => deviceID; set => deviceID = value; }
        public bool ErrorCleared { get => errorCleared; set => errorCleared = value; }
        public string ErrorDescription { get => errorDescription; set => errorDescription = value; }
        public uint ExtClock { get => extClock; set => extClock = value; }
        public ushort Family { get => family; set => family = value; }
        public System.DateTime InstallDate { get => installDate; set => installDate = value; }
        public uint L2CacheSize { get => l2CacheSize; set => l2CacheSize = value; }
        public uint L2CacheSpeed { get => l2CacheSpeed; set => l2CacheSpeed = value; }
        public uint L3CacheSize { get => l3CacheSize; set => l3CacheSize = value; }
        public uint L3CacheSpeed { get => l3CacheSpeed; set => l3CacheSpeed = value; }
        public uint LastErrorCode { get => lastErrorCode; set => lastErrorCode = value; }
        public ushort Level { get => level; set => level = value; }
        public ushort LoadPercentage { get => loadPercentage; set => loadPercentage = value; }
        public string Manufacturer { get => manufacturer; set => manufacturer = value; }
        public uint MaxClockSpeed { get => maxClockSpeed; set => maxClockSpeed = value; }
        public string Name { get => name; set => name = value; }
        public uint NumberOfCores { get => numberOfCores; set => numberOfCores = value; }
        public uint NumberOfLogicalProcessors { get => numberOfLogicalProcessors; set => numberOfLogicalProcessors = value; }
        public string OtherFamilyDescription { get => otherFamilyDescription; set => otherFamilyDescription = value; }
        public string PNPDeviceID { get => pNPDeviceID; set => pNPDeviceID = value; }
        public ushort[] PowerManagementCapabilities { get => powerManagementCapabilities; set => powerManagementCapabilities = value; }
        public bool PowerManagementSupported { get => powerManagementSupported; set => powerManagementSupported = value; }
        public string ProcessorId { get => processorId; set => processorId = value; }
        public ushort ProcessorType { get => processorType; set => processorType = value; }
        public ushort Revision { get => revision; set => revision = value; }
        public string Role { get => role; set => role = value; }
        public string SocketDesignation { get => socketDesignation; set => socketDesignation = value; }
        public string Status { get => status; set => status = value; }
        public ushort StatusInfo { get => statusInfo; set => statusInfo = value; }
        public string Stepping { get => stepping; set => stepping = value; }
        public string SystemCreationClassName { get => systemCreationClassName; set => systemCreationClassName = value; }
        public string SystemName { get => systemName; set => systemName = value; }
        public string UniqueId { get => uniqueId; set => uniqueId = value; }
        public ushort UpgradeMethod { get => upgradeMethod; set => upgradeMethod = value; }
        public string Version { get => version; set => version = value; }
        public uint VoltageCaps { get => voltageCaps; set => voltageCaps = value; }
    }
}
