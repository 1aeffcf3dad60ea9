/*
 * Declares three data-contract enums: a boiler request, a heating circuit's on/off mode and its
 * party mode. EnumMember lets WCF serialization carry each value by its member name.
 */
namespace AlbeVex
{
    using System.Runtime.Serialization;

    /// <summary>
    /// Members are listed out of numeric order, so the explicit values define each member; 0 is Off
    /// in all three enums.
    /// </summary>
    [DataContract]
    public enum HeatingBoilerRequest
    {
        [EnumMember]
        HeatinCirucitAndWarmWater = 4,
        [EnumMember]
        HeatingCircuitOnly = 2,
        [EnumMember]
        Lock = 1,
        [EnumMember]
        Off = 0,
        [EnumMember]
        WarmWaterOnly = 3
    }

    [DataContract]
    public enum HeatingCircuitOnOff
    {
        [EnumMember]
        Antifreeze = 1,
        [EnumMember]
        Off = 0,
        [EnumMember]
        OnAlways = 3,
        [EnumMember]
        Overpuls = 2,
        [EnumMember]
        Threshold = 4
    }

    [DataContract]
    public enum HeatingCircuitParty
    {
        [EnumMember]
        Day = 1,
        [EnumMember]
        DayWindow = 3,
        [EnumMember]
        Night = 2,
        [EnumMember]
        NightWindow = 4,
        [EnumMember]
        Off = 0
    }
}
